/*
 * Lets the player click one of fifteen scene objects to toggle its animation and a randomly chosen
 * sound. Awake caches each object's Animator and pauses it by setting its speed to zero. Each
 * frame, Update raycasts the mouse position; on a left click while AnswerCanvas is hidden, it
 * passes the hit collider's name to SetNowStage. SetNowStage treats speed zero as stopped. To
 * start an object it calls animatStates, which pauses all the others first, then stores a clip
 * index in ranVal and plays that clip; to stop it, it pauses the object and stops the clip at
 * ranVal. Playback goes through the shared SoundManager.instance.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AnimalView : MonoBehaviour
{
    [Header("Audio clips")]
    public AudioClip[] Obj1Sound;
    public AudioClip[] Obj2Sound;
    public AudioClip[] Obj3Sound;
    public AudioClip[] Obj4Sound;
    public AudioClip[] Obj5Sound;
    public AudioClip[] Obj6Sound;
    public AudioClip[] Obj7Sound;
    public AudioClip[] Obj8Sound;
    public AudioClip[] Obj9Sound;
    public AudioClip[] Obj10Sound;
    public AudioClip[] Obj11Sound;
    public AudioClip[] Obj12Sound;
    public AudioClip[] Obj13Sound;
    public AudioClip[] Obj14Sound;
    public AudioClip[] Obj15Sound;


    /// <summary>
    /// Filled once by AnimatorInitial; each speed doubles as the play state, 0 meaning paused and 1
    /// meaning playing.
    /// </summary>
    private Animator animatVal;
    private Animator animatVal2;
    private Animator animatVal3;
    private Animator animatVal4;
    private Animator animatVal5;
    private Animator animatVal6;
    private Animator animatVal7;
    private Animator animatVal8;
    private Animator animatVal9;
    private Animator animatVal10;
    private Animator animatVal11;
    private Animator animatVal12;
    private Animator animatVal13;
    private Animator animatVal14;
    private Animator animatVal15;


    /// <summary>
    /// While this object is active in the hierarchy, clicks are ignored, so no object starts or
    /// stops.
    /// </summary>
    public GameObject AnswerCanvas;

    /// <summary>
    /// Each needs an Animator, and its GameObject must be named exactly Object1 to Object15 for
    /// SetNowStage to match the clicked collider's name.
    /// </summary>
    public GameObject Object1;
    public GameObject Object2;
    public GameObject Object3;
    public GameObject Object4;
    public GameObject Object5;
    public GameObject Object6;
    public GameObject Object7;
    public GameObject Object8;
    public GameObject Object9;
    public GameObject Object10;
    public GameObject Object11;
    public GameObject Object12;
    public GameObject Object13;
    public GameObject Object14;
    public GameObject Object15;

    void Awake()
    {
        // Runs in Awake so the Animators are cached before the first Update uses them.
        AnimatorInitial();
    }

    // Update is called once per frame
    void Update()
    {



        // Screen pixels become world coordinates; the Vector2 conversion drops the z component.
        Vector2 mousepoint = Camera.main.ScreenToWorldPoint(Input.mousePosition);


        // A zero direction and zero distance make the cast report a collider containing the point
        // itself, that is, whatever lies under the cursor.
        RaycastHit2D hitinfo = Physics2D.Raycast(mousepoint, Vector2.zero, 0);

        // The raycast runs every frame, but a toggle happens only on the frame the left button
        // goes down over a collider while AnswerCanvas is hidden.
        if (Input.GetMouseButtonDown(0) && hitinfo.collider != null && !AnswerCanvas.activeInHierarchy)
        {

            SetNowStage(hitinfo.collider.name);
        }
    }

   /// <summary>
   /// Every ObjectN must be assigned and carry an Animator; otherwise the speed assignments below
   /// hit a null reference.
   /// </summary>
   public void AnimatorInitial(){
        animatVal = Object1.GetComponent<Animator>();
        animatVal2 = Object2.GetComponent<Animator>();
        animatVal3 = Object3.GetComponent<Animator>();
        animatVal4 = Object4.GetComponent<Animator>();
        animatVal5 = Object5.GetComponent<Animator>();
        animatVal6 = Object6.GetComponent<Animator>();
        animatVal7 = Object7.GetComponent<Animator>();
        animatVal8 = Object8.GetComponent<Animator>();
        animatVal9 = Object9.GetComponent<Animator>();
        animatVal10 = Object10.GetComponent<Animator>();
        animatVal11 = Object11.GetComponent<Animator>();
        animatVal12 = Object12.GetComponent<Animator>();
        animatVal13 = Object13.GetComponent<Animator>();
        animatVal14 = Object14.GetComponent<Animator>();
        animatVal15 = Object15.GetComponent<Animator>();

        // Speed 0 freezes each animation at its current frame, so all objects start paused and
        // SetNowStage treats them as stopped.
        animatVal.speed = 0;
        animatVal2.speed = 0;
        animatVal3.speed = 0;
        animatVal4.speed = 0;
        animatVal5.speed = 0;
        animatVal6.speed = 0;
        animatVal7.speed = 0;
        animatVal8.speed = 0;
        animatVal9.speed = 0;
        animatVal10.speed = 0;
        animatVal11.speed = 0;
        animatVal12.speed = 0;
        animatVal13.speed = 0;
        animatVal14.speed = 0;
        animatVal15.speed = 0;
    }

    /// <summary>
    /// Index of the clip that the moving figure plays, so that its stop names the same clip.
    /// </summary>
    int ranVal;

    /// <summary>
    /// Names other than Object1 to Object15 fall through every branch and change nothing. Every
    /// branch repeats one pattern, so adding an object needs a new branch plus its own field,
    /// Animator and clip array.
    /// </summary>
    public void SetNowStage(string tagName)
    {
        // Next(0, n) returns 0 to n-1; with three clips the index is 0, 1 or 2.
        System.Random r = new System.Random();
        if (tagName.Equals("Object1"))
        {
            // Speed 0 means paused, so this click starts the object; any other speed means it is
            // playing, so this click pauses it.
            if (animatVal.speed == 0)
            {
                // animatStates pauses the other fourteen first, so at most one object animates at
                // a time.
                animatStates(animatVal);
                ranVal = r.Next(0, Obj1Sound.Length);
                SoundManager.instance.PlayOne(Obj1Sound[ranVal]);
  
                
           }
           else
           {
               // Pausing keeps the current frame, so the next start resumes from here; the clip
               // stopped is the one indexed by the current ranVal.
               animatVal.speed = 0;
                SoundManager.instance.StopSound(Obj1Sound[ranVal]);
           }

        }
        else if (tagName.Equals("Object2"))
        {

            if (animatVal2.speed == 0)
            {

                animatStates(animatVal2);
                ranVal = r.Next(0, Obj2Sound.Length);
                SoundManager.instance.PlayOne(Obj2Sound[ranVal]);
            }
            else
            {
                animatVal2.speed = 0;
                SoundManager.instance.StopSound(Obj2Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object3"))
        {
            if (animatVal3.speed == 0)
            {

                animatStates(animatVal3);
                 ranVal = r.Next(0, Obj3Sound.Length);
                 SoundManager.instance.PlayOne(Obj3Sound[ranVal]);
            }
            else
            {
                animatVal3.speed = 0;
                 SoundManager.instance.StopSound(Obj3Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object4"))
        {
            if (animatVal4.speed == 0)
            {

                animatStates(animatVal4);
                 ranVal = r.Next(0, Obj4Sound.Length);
                 SoundManager.instance.PlayOne(Obj4Sound[ranVal]);
            }
            else
            {
                animatVal4.speed = 0;
                 SoundManager.instance.StopSound(Obj4Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object5"))
        {
            if (animatVal5.speed == 0)
            {

                animatStates(animatVal5);
                 ranVal = r.Next(0, Obj5Sound.Length);
                 SoundManager.instance.PlayOne(Obj5Sound[ranVal]);
            }
            else
            {
                animatVal5.speed = 0;
                 SoundManager.instance.StopSound(Obj5Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object6"))
        {
            if (animatVal6.speed == 0)
            {

                animatStates(animatVal6);
                 ranVal = r.Next(0, Obj6Sound.Length);
                 SoundManager.instance.PlayOne(Obj6Sound[ranVal]);
            }
            else
            {
                animatVal6.speed = 0;
                 SoundManager.instance.StopSound(Obj6Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object7"))
        {
            if (animatVal7.speed == 0)
            {

                animatStates(animatVal7);
                 ranVal = r.Next(0, Obj7Sound.Length);
                 SoundManager.instance.PlayOne(Obj7Sound[ranVal]);
            }
            else
            {
                animatVal7.speed = 0;
                 SoundManager.instance.StopSound(Obj7Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object8"))
        {
            if (animatVal8.speed == 0)
            {

                animatStates(animatVal8);
                 ranVal = r.Next(0, Obj8Sound.Length);
                 SoundManager.instance.PlayOne(Obj8Sound[ranVal]);
            }
            else
            {
                animatVal8.speed = 0;
                 SoundManager.instance.StopSound(Obj8Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object9"))
        {
            if (animatVal9.speed == 0)
            {

                animatStates(animatVal9);
                 ranVal = r.Next(0, Obj9Sound.Length);
                 SoundManager.instance.PlayOne(Obj9Sound[ranVal]);
            }
            else
            {
                animatVal9.speed = 0;
                 SoundManager.instance.StopSound(Obj9Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object10"))
        {
            if (animatVal10.speed == 0)
            {

                animatStates(animatVal10);
                 ranVal = r.Next(0, Obj10Sound.Length);
                 SoundManager.instance.PlayOne(Obj10Sound[ranVal]);
            }
            else
            {
                animatVal10.speed = 0;
                 SoundManager.instance.StopSound(Obj10Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object11"))
        {
            if (animatVal11.speed == 0)
            {

                animatStates(animatVal11);
                 ranVal = r.Next(0, Obj11Sound.Length);
                 SoundManager.instance.PlayOne(Obj11Sound[ranVal]);
            }
            else
            {
                animatVal11.speed = 0;
                 SoundManager.instance.StopSound(Obj11Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object12"))
        {
            if (animatVal12.speed == 0)
            {

                animatStates(animatVal12);
                 ranVal = r.Next(0, Obj12Sound.Length);
                 SoundManager.instance.PlayOne(Obj12Sound[ranVal]);
            }
            else
            {
                animatVal12.speed = 0;
                 SoundManager.instance.StopSound(Obj12Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object13"))
        {
            if (animatVal13.speed == 0)
            {

                animatStates(animatVal13);
                 ranVal = r.Next(0, Obj13Sound.Length);
                 SoundManager.instance.PlayOne(Obj13Sound[ranVal]);
            }
            else
            {
                animatVal13.speed = 0;
                 SoundManager.instance.StopSound(Obj13Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object14"))
        {
            if (animatVal14.speed == 0)
            {

                animatStates(animatVal14);
                 ranVal = r.Next(0, Obj14Sound.Length);
                 SoundManager.instance.PlayOne(Obj14Sound[ranVal]);
            }
            else
            {
                animatVal14.speed = 0;
                 SoundManager.instance.StopSound(Obj14Sound[ranVal]);
            }
        }
        else if (tagName.Equals("Object15"))
        {
            if (animatVal15.speed == 0)
            {

                animatStates(animatVal15);
                 ranVal = r.Next(0, Obj15Sound.Length);
                 SoundManager.instance.PlayOne(Obj15Sound[ranVal]);
            }
            else
            {
                animatVal15.speed = 0;
                 SoundManager.instance.StopSound(Obj15Sound[ranVal]);
            }
        }

    }


    /// <summary>
    /// Pauses all fifteen Animators, then sets only nowObj to 1; because the pause comes first,
    /// nowObj ends up playing even though it is also in that list.
    /// </summary>
    public void animatStates(Animator nowObj)
    {

        animatVal.speed = 0;
        animatVal2.speed = 0;
        animatVal3.speed = 0;
        animatVal4.speed = 0;
        animatVal5.speed = 0;
        animatVal6.speed = 0;
        animatVal7.speed = 0;
        animatVal8.speed = 0;
        animatVal9.speed = 0;
        animatVal10.speed = 0;
        animatVal11.speed = 0;
        animatVal12.speed = 0;
        animatVal13.speed = 0;
        animatVal14.speed = 0;
        animatVal15.speed = 0;

        // Normal playback rate, and the non-zero value SetNowStage reads as playing.
        nowObj.speed = 1;

    }

}
