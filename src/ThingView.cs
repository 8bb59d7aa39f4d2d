/*
 * Lets the player tap one of fifteen objects to start its animation with a randomly chosen clip,
 * and tap it again to stop both. Awake gets each object's Animator and freezes all of them at
 * speed 0. Every frame Update casts a 2D ray at the pointer, and a left-button press that hits a
 * collider while AnswerCanvas is hidden passes that collider's GameObject name to SetNowStage. An
 * animator's speed serves as its play state, with 0 meaning stopped. animatStates freezes all
 * fifteen before starting one, so at most one object moves at a time, and RandIndex always belongs
 * to the object that is moving.
 */
using UnityEngine;

public class ThingView : MonoBehaviour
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
    /// Filled by AnimatorInitial. SetNowStage reads each speed to decide whether a tap starts or
    /// stops that object.
    /// </summary>
    private Animator animatVal = null;
    private Animator animatVal2 = null;
    private Animator animatVal3 = null;
    private Animator animatVal4 = null;
    private Animator animatVal5 = null;
    private Animator animatVal6 = null;
    private Animator animatVal7 = null;
    private Animator animatVal8 = null;
    private Animator animatVal9 = null;
    private Animator animatVal10 = null;
    private Animator animatVal11 = null;
    private Animator animatVal12 = null;
    private Animator animatVal13 = null;
    private Animator animatVal14 = null;
    private Animator animatVal15 = null;

    /// <summary>
    /// While this is active in the hierarchy, taps are ignored.
    /// </summary>
    public GameObject AnswerCanvas;

    /// <summary>
    /// Each object needs an Animator, or GetComponent returns null and the speed assignment in
    /// AnimatorInitial throws. Taps are matched by the hit collider's GameObject name, so the
    /// collider must sit on a GameObject named "Object1" through "Object15".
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
        AnimatorInitial();
    }

    void Update()
    {
        // ScreenToWorldPoint returns a Vector3 whose z is dropped by the conversion to Vector2. A
        // zero direction and distance make the raycast report a collider that contains the point.
        Vector2 touchpos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(touchpos, Vector2.zero, 0.0f);

        // The ray is cast every frame, but only a press in the same frame, not a held button,
        // triggers a toggle.
        if (Input.GetMouseButtonDown(0) && hit.collider != null && !AnswerCanvas.activeInHierarchy)
        {
            SetNowStage(hit.collider.name);
        }
    }

    public void AnimatorInitial()
    {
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


        {
            // All objects start frozen, so the first tap on any of them takes the start branch.
            animatVal.speed = 0;animatVal2.speed = 0;animatVal3.speed = 0;animatVal4.speed = 0;animatVal5.speed = 0;
            animatVal6.speed = 0;animatVal7.speed = 0;animatVal8.speed = 0;animatVal9.speed = 0;animatVal10.speed = 0;
            animatVal11.speed = 0; animatVal12.speed = 0; animatVal13.speed = 0; animatVal14.speed = 0; animatVal15.speed = 0;
        }
    }

    /// <summary>
    /// Index of the clip that the moving item plays, so that its stop names the same clip.
    /// </summary>
    int RandIndex;

    /// <summary>
    /// A name that matches none of the fifteen does nothing.
    /// </summary>
    public void SetNowStage(string tagName)
    {
        // A new generator is made on each call, seeded from the system clock.
        System.Random rnd = new System.Random();

        if (tagName.Equals("Object1"))
        {
            // Speed 0 means stopped, so this tap starts the object.
            if (animatVal.speed == 0)
            {
                // animatStates freezes the other fourteen but does not stop sounds they may still
                // be playing.
                animatStates(animatVal);
                // The upper bound is exclusive: with three clips, RandIndex is 0, 1 or 2.
                RandIndex = rnd.Next(0, Obj1Sound.Length);
                SoundManager.instance.PlayOne(Obj1Sound[RandIndex]);
            }
            else if (animatVal.speed != 0)
            {
                // Setting speed to 0 pauses the animation where it is instead of resetting it.
                // Only the last started object can be running, so RandIndex still points at one of
                // its own clips.
                animatVal.speed = 0;
                // StopSound stops the whole object source, so any sound left from an earlier
                // object ends here as well.
                SoundManager.instance.StopSound(Obj1Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object2"))
        {
            if (animatVal2.speed == 0)
            {
                animatStates(animatVal2);
                RandIndex = rnd.Next(0, Obj2Sound.Length);
                SoundManager.instance.PlayOne(Obj2Sound[RandIndex]);
            }
            else if (animatVal2.speed != 0)
            {
                animatVal2.speed = 0;
                SoundManager.instance.StopSound(Obj2Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object3"))
        {
            if (animatVal3.speed == 0)
            {
                animatStates(animatVal3);
                RandIndex = rnd.Next(0, Obj3Sound.Length);
                SoundManager.instance.PlayOne(Obj3Sound[RandIndex]);
            }
            else if (animatVal3.speed != 0)
            {
                animatVal3.speed = 0;
                SoundManager.instance.StopSound(Obj3Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object4"))
        {
            if (animatVal4.speed == 0)
            {
                animatStates(animatVal4);
                RandIndex = rnd.Next(0, Obj4Sound.Length);
                SoundManager.instance.PlayOne(Obj4Sound[RandIndex]);
            }
            else if (animatVal4.speed != 0)
            {
                animatVal4.speed = 0;
                SoundManager.instance.StopSound(Obj4Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object5"))
        {
            if (animatVal5.speed == 0)
            {
                animatStates(animatVal5);
                RandIndex = rnd.Next(0, Obj5Sound.Length);
                SoundManager.instance.PlayOne(Obj5Sound[RandIndex]);
            }
            else if (animatVal5.speed != 0)
            {
                animatVal5.speed = 0;
                SoundManager.instance.StopSound(Obj5Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object6"))
        {
            if (animatVal6.speed == 0)
            {
                animatStates(animatVal6);
                RandIndex = rnd.Next(0, Obj6Sound.Length);
                SoundManager.instance.PlayOne(Obj6Sound[RandIndex]);
            }
            else if (animatVal6.speed != 0)
            {
                animatVal6.speed = 0;
                SoundManager.instance.StopSound(Obj6Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object7"))
        {
            if (animatVal7.speed == 0)
            {
                animatStates(animatVal7);
                RandIndex = rnd.Next(0, Obj7Sound.Length);
                SoundManager.instance.PlayOne(Obj7Sound[RandIndex]);
            }
            else if (animatVal7.speed != 0)
            {
                animatVal7.speed = 0;
                SoundManager.instance.StopSound(Obj7Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object8"))
        {
            if (animatVal8.speed == 0)
            {
                animatStates(animatVal8);
                RandIndex = rnd.Next(0, Obj8Sound.Length);
                SoundManager.instance.PlayOne(Obj8Sound[RandIndex]);
            }
            else if (animatVal8.speed != 0)
            {
                animatVal8.speed = 0;
                SoundManager.instance.StopSound(Obj8Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object9"))
        {
            if (animatVal9.speed == 0)
            {
                animatStates(animatVal9);
                RandIndex = rnd.Next(0, Obj9Sound.Length);
                SoundManager.instance.PlayOne(Obj9Sound[RandIndex]);
            }
            else if (animatVal9.speed != 0)
            {
                animatVal9.speed = 0;
                SoundManager.instance.StopSound(Obj9Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object10"))
        {
            if (animatVal10.speed == 0)
            {
                animatStates(animatVal10);
                RandIndex = rnd.Next(0, Obj10Sound.Length);
                SoundManager.instance.PlayOne(Obj10Sound[RandIndex]);
            }
            else if (animatVal10.speed != 0)
            {
                animatVal10.speed = 0;
                SoundManager.instance.StopSound(Obj10Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object11"))
        {
            if (animatVal11.speed == 0)
            {
                animatStates(animatVal11);
                RandIndex = rnd.Next(0, Obj11Sound.Length);
                SoundManager.instance.PlayOne(Obj11Sound[RandIndex]);
            }
            else if (animatVal11.speed != 0)
            {
                animatVal11.speed = 0;
                SoundManager.instance.StopSound(Obj11Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object12"))
        {
            if (animatVal12.speed == 0)
            {
                animatStates(animatVal12);
                RandIndex = rnd.Next(0, Obj12Sound.Length);
                SoundManager.instance.PlayOne(Obj12Sound[RandIndex]);
            }
            else if (animatVal12.speed != 0)
            {
                animatVal12.speed = 0;
                SoundManager.instance.StopSound(Obj12Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object13"))
        {
            if (animatVal13.speed == 0)
            {
                animatStates(animatVal13);
                RandIndex = rnd.Next(0, Obj13Sound.Length);
                SoundManager.instance.PlayOne(Obj13Sound[RandIndex]);
            }
            else if (animatVal13.speed != 0)
            {
                animatVal13.speed = 0;
                SoundManager.instance.StopSound(Obj13Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object14"))
        {
            if (animatVal14.speed == 0)
            {
                animatStates(animatVal14);
                RandIndex = rnd.Next(0, Obj14Sound.Length);
                SoundManager.instance.PlayOne(Obj14Sound[RandIndex]);
            }
            else if (animatVal14.speed != 0)
            {
                animatVal14.speed = 0;
                SoundManager.instance.StopSound(Obj14Sound[RandIndex]);
            }
        }
        else if (tagName.Equals("Object15"))
        {
            if (animatVal15.speed == 0)
            {
                animatStates(animatVal15);
                RandIndex = rnd.Next(0, Obj15Sound.Length);
                SoundManager.instance.PlayOne(Obj15Sound[RandIndex]);
            }
            else if (animatVal15.speed != 0)
            {
                animatVal15.speed = 0;
                SoundManager.instance.StopSound(Obj15Sound[RandIndex]);
            }
        }
    }

    /// <summary>
    /// Freezes every object, then starts nowObj. The order matters: nowObj is one of the fifteen
    /// fields, so setting its speed first would be undone by the freeze.
    /// </summary>
    public void animatStates(Animator nowObj)
    {
        {
            animatVal.speed = 0;animatVal2.speed = 0;animatVal3.speed = 0;animatVal4.speed = 0;animatVal5.speed = 0;
            animatVal6.speed = 0;animatVal7.speed = 0;animatVal8.speed = 0;animatVal9.speed = 0;animatVal10.speed = 0;
            animatVal11.speed = 0;animatVal12.speed = 0;animatVal13.speed = 0;animatVal14.speed = 0;animatVal15.speed = 0;
        }

        // Speed 1 runs the animation at its normal rate and marks the object as running for the
        // next tap.
        nowObj.speed = 1;
    }
}
