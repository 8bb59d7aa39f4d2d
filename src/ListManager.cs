/*
 * Opens a category's list after a short delay: ObjectView stores the requested category name and
 * schedules ObjectViewDetail 0.1 seconds later. ObjectViewDetail hides the banner, and if the
 * answer canvas is hidden it clears the main and list screens and shows the list for "Animal",
 * "Instrument", "Transport" or "Thing". Awake turns on the four category objects when the
 * component loads.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ListManager : MonoBehaviour
{
    public GameObject Animal;
    public GameObject Instrument;
    public GameObject Transport;
    public GameObject Thing;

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

    public List<Transform> spawnPoints;

    private float CenterPos;
    private float LeftPos = -11f;
    private float RightPos = 11f;
    private float OutPos = 22f;

    private string TagName;

    void Awake()
    {
        Animal.SetActive(true);
        Instrument.SetActive(true);
        Transport.SetActive(true);
        Thing.SetActive(true);
    }

    /// <summary>
    /// TagName is set right after the delayed call is scheduled but before it runs, so the callback
    /// sees the new value. If two calls come within 0.1 seconds, both callbacks read the later tag.
    /// </summary>
    public void ObjectView(string tagName)
    {
        // Invoke finds the method by its name string, so renaming ObjectViewDetail would break
        // this call silently.
        Invoke("ObjectViewDetail", 0.1f);
        TagName = tagName;
    }

    /// <summary>
    /// The banner is hidden even when the answer canvas blocks the switch, or when the tag matches
    /// no category.
    /// </summary>
    public void ObjectViewDetail()
    {
        AdMobManager.instance.HideBannerAd();

        if (!AnswerCanvas.activeInHierarchy)
        {
            if (TagName.Equals("Animal"))
            {
                ListObjectControl();
                AnimalList.SetActive(true);
                SoundManager.instance.PlayClick();
            }

            else if (TagName.Equals("Instrument"))
            {
                ListObjectControl();
                InstrumentList.SetActive(true);
                SoundManager.instance.PlayClick();
            }

            else if (TagName.Equals("Transport"))
            {
                ListObjectControl();
                TransportList.SetActive(true);
                SoundManager.instance.PlayClick();
            }

            else if (TagName.Equals("Thing"))
            {
                ListObjectControl();
                ThingList.SetActive(true);
                SoundManager.instance.PlayClick();
            }
        }
    }

    /// <summary>
    /// Leaves only the button canvas on among the shared screens and hides all four language
    /// buttons. Other category lists and views are not touched here.
    /// </summary>
    public void ListObjectControl()
    {
        ButtonCanvas.SetActive(true);
        MainObject.SetActive(false);
        MainCanvas.SetActive(false);
        ListObject.SetActive(false);
        PopupCanvas.SetActive(false);
        AnswerCanvas.SetActive(false);

        KorObjectBtn.SetActive(false);
        EngObjectBtn.SetActive(false);
        ChObjectBtn.SetActive(false);
        JpObjectBtn.SetActive(false);
    }
}
