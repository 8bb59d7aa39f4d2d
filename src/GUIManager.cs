/*
 * Switches the app between its screens by turning scene objects on and off: the main menu, the
 * category list, the four category lists and their views, a popup, and the language objects with
 * their buttons. Awake registers a static instance and calls intro, which shows the main menu and
 * picks a language object from the system language. On Android, Update routes the back key through
 * AndroidBackKey, which goes back one level based on whichever screen is active. Navigation
 * methods also call the AdMobManager, SoundManager and UnityAdsManager singletons. ScreenRatio
 * reduces the screen size to its smallest whole-number ratio.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class GUIManager : MonoBehaviour
{
    /// <summary>
    /// Set only by the first GUIManager whose Awake runs; a later instance leaves it unchanged but
    /// still runs intro on its own references.
    /// </summary>
    public static GUIManager instance;
    public GameObject MainObject;
    public GameObject MainCanvas;
    public GameObject ListObject;
    public GameObject AnimalList;
    public GameObject AnimalView;
    public GameObject InstrumentList;
    public GameObject InstrumentView;
    public GameObject TransportList;
    public GameObject TransportView;
    public GameObject ThingList;
    public GameObject ThingView;
    public GameObject PopupCanvas;
    public GameObject ButtonCanvas;
    public GameObject ObjectsButton;
    public GameObject AnswerCanvas;
    public GameObject KorObject;
    public GameObject EngObject;
    public GameObject ChObject;
    public GameObject JpObject;
    public GameObject KorObjectBtn;
    public GameObject EngObjectBtn;
    public GameObject ChObjectBtn;
    public GameObject JpObjectBtn;
    public GameObject QuitObject;

    GUIManager() { }

    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }

        intro(); /* intro 출력 */
    }

    /// <summary>
    /// Polls every frame, but only on Android, where the system back button arrives as
    /// KeyCode.Escape.
    /// </summary>
    void Update()
    {
        if (Application.platform == RuntimePlatform.Android)
        {
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                /* Android Back키 핸들러 */
                AndroidBackKey();
            }
        }
    }

    /// <summary>
    /// The checks run in a fixed order and only the first active screen decides the action, so from
    /// the main menu the app quits. If none of the listed objects is active, nothing happens.
    /// </summary>
    public void AndroidBackKey()
    {
        if (MainObject.activeInHierarchy)
        {
            Application.Quit();
        }

        else if (ListObject.activeInHierarchy)
        {
            /* 메인 메뉴로 이동 */
            onMainObject();
        }

        else if (AnimalList.activeInHierarchy || InstrumentList.activeInHierarchy || TransportList.activeInHierarchy || ThingList.activeInHierarchy)
        {
            /* 리스트 메뉴로 이동 */
            onListObject();
        }

        else if (AnimalView.activeInHierarchy || InstrumentView.activeInHierarchy || TransportView.activeInHierarchy || ThingView.activeInHierarchy)
        {
            /* 리스트 뷰 뒤로가기 */
            onViewBackLink();
        }
    }

	#region Object Controll

    /// <summary>
    /// Turns the main objects on without turning anything else off, so it depends on the other
    /// screens starting inactive in the scene.
    /// </summary>
    public void intro()
    {
        MainObject.SetActive(true);
        MainCanvas.SetActive(true);
        LanguageSetting();
    }

    /// <summary>
    /// Hides the banner and requests an interstitial before switching screens. It then leaves only
    /// the main menu active; the language objects and their buttons are left untouched.
    /// </summary>
    public void onMainObject()
    {
        AdMobManager.instance.HideBannerAd();
        AdMobManager.instance.ShowInterstitialAd();

        MainObject.SetActive(true);
        MainCanvas.SetActive(true);
        ListObject.SetActive(false);

        PopupCanvas.SetActive(false);
        AnimalList.SetActive(false);
        AnimalView.SetActive(false);
        InstrumentList.SetActive(false);
        InstrumentView.SetActive(false);
        TransportList.SetActive(false);
        TransportView.SetActive(false);
        ThingList.SetActive(false);
        ThingView.SetActive(false);

        ButtonCanvas.SetActive(false);
        ObjectsButton.SetActive(false);
        AnswerCanvas.SetActive(false);
    }

    /// <summary>
    /// Shows the banner, then leaves the category list and button canvas as the only active
    /// screens. It re-enables the button of the first active language object, checked in the order
    /// Kor, Eng, Ch, Jp, and does not turn the other language buttons off.
    /// </summary>
    public void onListObject()
    {
        AdMobManager.instance.ShowBannerAd();

        ListObject.SetActive(true);
        ButtonCanvas.SetActive(true);

        MainObject.SetActive(false);
        MainCanvas.SetActive(false);
        PopupCanvas.SetActive(false);

        AnimalList.SetActive(false);
        AnimalView.SetActive(false);
        InstrumentList.SetActive(false);
        InstrumentView.SetActive(false);
        TransportList.SetActive(false);
        TransportView.SetActive(false);
        ThingList.SetActive(false);
        ThingView.SetActive(false);

        ObjectsButton.SetActive(false);
        AnswerCanvas.SetActive(false);

        // Because only one branch runs, a single language button is re-enabled here, even if more
        // than one language object is active.
        if (KorObject.activeInHierarchy)
        {
            KorObjectBtn.SetActive(true);
        }

        else if (EngObject.activeInHierarchy)
        {
            EngObjectBtn.SetActive(true);
        }

        else if (ChObject.activeInHierarchy)
        {
            ChObjectBtn.SetActive(true);
        }

        else if (JpObject.activeInHierarchy)
        {
            JpObjectBtn.SetActive(true);
        }

        SoundManager.instance.PlayClick();
    }

    /// <summary>
    /// Goes back from the category list to the main menu after a 0.1 second delay, or from a
    /// category list straight back to the category list. From any other screen it does nothing.
    /// </summary>
    public void onBackLink()
    {
        if (ListObject.activeInHierarchy)
        {
            // Invoke finds the method by its name string, so renaming ListObjectBack would stop
            // this call without a compile error.
            Invoke("ListObjectBack", 0.1f);
        }

        else if (AnimalList.activeInHierarchy || InstrumentList.activeInHierarchy || TransportList.activeInHierarchy || ThingList.activeInHierarchy)
        {
            onListObject();
        }
    }

    /// <summary>
    /// onMainObject also hides the banner and then requests an interstitial, so the banner is
    /// hidden before any ad is shown.
    /// </summary>
    public void ListObjectBack()
    {
        AdMobManager.instance.HideBannerAd();
        onMainObject();

        SoundManager.instance.PlayClick();
    }

    /// <summary>
    /// Resumes background music, plays a click and may show a Unity ad before it changes screens.
    /// Then the first active view, checked in the order Animal, Instrument, Transport, Thing, is
    /// replaced by its list, with all four language buttons hidden.
    /// </summary>
    public void onViewBackLink()
    {
        SoundManager.instance.bg_music(true);
        SoundManager.instance.PlayClick();

        UnityAdsManagers();

        if (AnimalView.activeInHierarchy)
        {
            AnimalList.SetActive(true);
            ButtonCanvas.SetActive(true);
            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
            AnimalView.SetActive(false);
            ObjectsButton.SetActive(false);
            AnswerCanvas.SetActive(false);
        }

        else if (InstrumentView.activeInHierarchy)
        {
            InstrumentList.SetActive(true);
            ButtonCanvas.SetActive(true);
            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
            InstrumentView.SetActive(false);
            ObjectsButton.SetActive(false);
            AnswerCanvas.SetActive(false);
        }

        else if (TransportView.activeInHierarchy)
        {
            TransportList.SetActive(true);
            ButtonCanvas.SetActive(true);
            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
            TransportView.SetActive(false);
            ObjectsButton.SetActive(false);
            AnswerCanvas.SetActive(false);
        }

        else if (ThingView.activeInHierarchy)
        {
            ThingList.SetActive(true);
            ButtonCanvas.SetActive(true);
            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
            ThingView.SetActive(false);
            ObjectsButton.SetActive(false);
            AnswerCanvas.SetActive(false);
        }
    }

    /// <summary>
    /// The popup opens only while the category list is active; otherwise the call has no effect and
    /// plays no sound.
    /// </summary>
    public void OnPopupCanvas()
    {
        if (ListObject.activeInHierarchy)
        {
            PopupCanvas.SetActive(true);
            SoundManager.instance.PlayClick();
        }
    }

    public void ClosePopupCanvas()
    {
        PopupCanvas.SetActive(false);
        SoundManager.instance.PlayClick();
    }

    /// <summary>
    /// For "ko", "eng", "ch" or "jp", exactly one language object and its matching button are left
    /// active. Any other code changes nothing but still plays the click. A null argument throws
    /// when Equals is called on it.
    /// </summary>
    public void OnLanguage(string lang)
    {
        if (lang.Equals("ko"))
        {
            KorObject.SetActive(true);
            EngObject.SetActive(false);
            ChObject.SetActive(false);
            JpObject.SetActive(false);

            KorObjectBtn.SetActive(true);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
        }

        else if (lang.Equals("eng"))
        {
            KorObject.SetActive(false);
            EngObject.SetActive(true);
            ChObject.SetActive(false);
            JpObject.SetActive(false);
            
            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(true);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(false);
        }

        else if (lang.Equals("ch"))
        {
            KorObject.SetActive(false);
            EngObject.SetActive(false);
            ChObject.SetActive(true);
            JpObject.SetActive(false);

            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(true);
            JpObjectBtn.SetActive(false);
        }

        else if (lang.Equals("jp"))
        {
            KorObject.SetActive(false);
            EngObject.SetActive(false);
            ChObject.SetActive(false);
            JpObject.SetActive(true);

            KorObjectBtn.SetActive(false);
            EngObjectBtn.SetActive(false);
            ChObjectBtn.SetActive(false);
            JpObjectBtn.SetActive(true);
        }

        SoundManager.instance.PlayClick();
    }

    /// <summary>
    /// Next(1, 100) returns 1 to 99 because the upper bound is exclusive, so 25 of 99 values show
    /// an ad, about 25.3%. A new Random is seeded on each call.
    /// </summary>
    public void UnityAdsManagers()
    {
        System.Random rand = new System.Random();
        int randad = rand.Next(1, 100);

        if (randad <= 25)
        {
            UnityAdsManager.instance.ShowTestAds();
        }
    }

    /// <summary>
    /// Returns the width and height divided by their greatest common divisor, width first. Example
    /// for 1080x1920: the pairs go (1080,1920), (1920,1080), (1080,840), (840,240), (240,120). The
    /// loop then stops with 120, giving {9, 16}.
    /// </summary>
    public int[] ScreenRatio()
    {
        int screenWidth = Screen.width;
        int screenHeight = Screen.height;

        int a, b;

        // Puts the smaller side in a, though the first loop pass swaps the two sides anyway when a
        // is smaller than b.
        if(screenWidth < screenHeight )
        {
            a = screenWidth;
            b = screenHeight;
        }

        else
        {
            a = screenHeight;
            b = screenWidth;
        }

        int tmp;
      
        // This is Euclid's algorithm. When a % b is zero, b divides the previous pair, so b is the
        // common divisor.
        while(a % b != 0)
        {
            tmp = a % b;
            a = b;
            b = tmp;
        }

        int remain = b;

        int ratioWidth = screenWidth / remain;
        int ratioHeight = screenHeight / remain;

        int[] ratio = new int[2] { ratioWidth, ratioHeight };
        return ratio;
    }

    #endregion

    #region Language Auto Setting

    /// <summary>
    /// Compares the enum's name as a string, and only the exact names Korean, Chinese and Japanese
    /// match; every other value activates English. It only turns one object on, without turning
    /// others off or setting the language buttons.
    /// </summary>
    public void LanguageSetting()
    {
        SystemLanguage sysLanguage = Application.systemLanguage;

        if(sysLanguage.ToString().Equals("Korean"))
        {
            KorObject.SetActive(true);
        }

        else if (sysLanguage.ToString().Equals("Chinese"))
        {
            ChObject.SetActive(true);
        }

        else if (sysLanguage.ToString().Equals("Japanese"))
        {
            JpObject.SetActive(true);
        }

        else
        {
            EngObject.SetActive(true);
        }
    }

    #endregion
}
