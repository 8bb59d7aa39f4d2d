/*
 * Plays instruments when they are tapped: each of fifteen objects has an Animator and a set of
 * clips. Awake caches the animators and freezes them all by setting their speed to zero, and that
 * speed then works as the on/off flag. Each frame, Update checks which collider is under the
 * pointer; on a click, if the answer canvas is hidden, it passes that collider's object name to
 * SetNowStage. Tapping a frozen object freezes every other one, starts it, and plays a randomly
 * chosen clip from its array. Tapping the running object freezes it and stops the clip that was
 * chosen.
 */
using UnityEngine;

public class InstrumentView : MonoBehaviour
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

    public GameObject AnswerCanvas;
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
		// The pointer is converted to world space and cast with a zero direction and distance,
		// which turns the raycast into a point query for the collider under the pointer. This runs
		// every frame, even without a click.
		Vector2 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        RaycastHit2D hit = Physics2D.Raycast(mousePos, Vector2.zero, 0);

        if (Input.GetMouseButtonDown(0))
        {
			// hit.collider is null when nothing is under the pointer. Taps are ignored while the
			// answer canvas is showing.
			if (hit.collider != null && !AnswerCanvas.activeInHierarchy)
            {
				// Passes the GameObject name, not its tag, so tappable objects must be named
				// exactly Object1 to Object15 to match a branch.
				SetNowStage(hit.collider.name);
			}
		}
	}

    /// <summary>
    /// Every ObjectN must have an Animator component, or GetComponent returns null and setting its
    /// speed throws.
    /// </summary>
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

        // Freezes each animation where it stands; SetNowStage treats speed 0 as stopped.
        animatVal.speed = 0f;
        animatVal2.speed = 0f;
        animatVal3.speed = 0f;
        animatVal4.speed = 0f;
        animatVal5.speed = 0f;
        animatVal6.speed = 0f;
        animatVal7.speed = 0f;
        animatVal8.speed = 0f;
		animatVal9.speed = 0f;
		animatVal10.speed = 0f;
		animatVal11.speed = 0f;
		animatVal12.speed = 0f;
		animatVal13.speed = 0f;
		animatVal14.speed = 0f;
		animatVal15.speed = 0f;

    }

    /// <summary>
    /// Index of the clip drawn when an object starts, kept so that its stop names the same clip.
    /// </summary>
    int soundIndex;

    /// <summary>
    /// Only one object runs at a time, so the shared soundIndex always belongs to the running one.
    /// Starting a different object freezes the current one through animatStates but calls no
    /// StopSound for its clip. A name that matches no branch does nothing.
    /// </summary>
    public void SetNowStage(string tagName)
    {
        // A sound index is drawn when an object starts; an empty sound array throws there.
        System.Random rand = new System.Random();

        if (tagName.Equals("Object1"))
        {

            // A zero speed means this object is stopped, so the tap starts it; any other speed
            // means it is running, so the tap stops it.
            if (animatVal.speed == 0f)
            {
                animatStates(animatVal);
                // The upper bound is exclusive, so a three-clip array gives index 0, 1 or 2. The
                // index is stored for the stop branch.
                soundIndex = rand.Next(0, Obj1Sound.Length);
                SoundManager.instance.PlayOne(Obj1Sound[soundIndex]);
            }

            else
            {
                animatVal.speed = 0f;
                // Stops the clip chosen when this object was last started; it is still in
                // soundIndex because no other object has started since.
                SoundManager.instance.StopSound(Obj1Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object2"))
        {

            if (animatVal2.speed == 0f)
            {
                animatStates(animatVal2);
                soundIndex = rand.Next(0, Obj2Sound.Length);
                SoundManager.instance.PlayOne(Obj2Sound[soundIndex]);
            }

            else
            {
                animatVal2.speed = 0f;
                SoundManager.instance.StopSound(Obj2Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object3"))
        {

            if (animatVal3.speed == 0f)
            {
                animatStates(animatVal3);
                soundIndex = rand.Next(0, Obj3Sound.Length);
                SoundManager.instance.PlayOne(Obj3Sound[soundIndex]);
            }

            else
            {
                animatVal3.speed = 0f;
                SoundManager.instance.StopSound(Obj3Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object4"))
        {

            if (animatVal4.speed == 0f)
            {
                animatStates(animatVal4);
                soundIndex = rand.Next(0, Obj4Sound.Length);
                SoundManager.instance.PlayOne(Obj4Sound[soundIndex]);
            }

            else
            {
                animatVal4.speed = 0f;
                SoundManager.instance.StopSound(Obj4Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object5"))
        {

            if (animatVal5.speed == 0f)
            {
                animatStates(animatVal5);
                soundIndex = rand.Next(0, Obj5Sound.Length);
                SoundManager.instance.PlayOne(Obj5Sound[soundIndex]);
            }

            else
            {
                animatVal5.speed = 0f;
                SoundManager.instance.StopSound(Obj5Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object6"))
        {

            if (animatVal6.speed == 0f)
            {
                animatStates(animatVal6);
                soundIndex = rand.Next(0, Obj6Sound.Length);
                SoundManager.instance.PlayOne(Obj6Sound[soundIndex]);
            }

            else
            {
                animatVal6.speed = 0f;
                SoundManager.instance.StopSound(Obj6Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object7"))
        {

            if (animatVal7.speed == 0f)
            {
                animatStates(animatVal7);
                soundIndex = rand.Next(0, Obj7Sound.Length);
                SoundManager.instance.PlayOne(Obj7Sound[soundIndex]);
            }

            else
            {
                animatVal7.speed = 0f;
                SoundManager.instance.StopSound(Obj7Sound[soundIndex]);
            }
        }

        else if (tagName.Equals("Object8"))
        {

            if (animatVal8.speed == 0f)
            {
                animatStates(animatVal8);
                soundIndex = rand.Next(0, Obj8Sound.Length);
                SoundManager.instance.PlayOne(Obj8Sound[soundIndex]);
            }

            else
            {
                animatVal8.speed = 0f;
                SoundManager.instance.StopSound(Obj8Sound[soundIndex]);
            }
        }

		else if (tagName.Equals("Object9"))
		{

			// The remaining branches repeat this pattern, each with its own Animator and clip
			// array.
			if (animatVal9.speed == 0f)
			{
				animatStates(animatVal9);
				soundIndex = rand.Next(0, Obj9Sound.Length);
				SoundManager.instance.PlayOne(Obj9Sound[soundIndex]);
			}

			else
			{
				animatVal9.speed = 0f;
				SoundManager.instance.StopSound(Obj9Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object10"))
		{

			if (animatVal10.speed == 0f)
			{
				animatStates(animatVal10);
				soundIndex = rand.Next(0, Obj10Sound.Length);
				SoundManager.instance.PlayOne(Obj10Sound[soundIndex]);
			}

			else
			{
				animatVal10.speed = 0f;
				SoundManager.instance.StopSound(Obj10Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object11"))
		{

			if (animatVal11.speed == 0f)
			{
				animatStates(animatVal11);
				soundIndex = rand.Next(0, Obj11Sound.Length);
				SoundManager.instance.PlayOne(Obj11Sound[soundIndex]);
			}

			else
			{
				animatVal11.speed = 0f;
				SoundManager.instance.StopSound(Obj11Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object12"))
		{

			if (animatVal12.speed == 0f)
			{
				animatStates(animatVal12);
				soundIndex = rand.Next(0, Obj12Sound.Length);
				SoundManager.instance.PlayOne(Obj12Sound[soundIndex]);
			}

			else
			{
				animatVal12.speed = 0f;
				SoundManager.instance.StopSound(Obj12Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object13"))
		{

			if (animatVal13.speed == 0f)
			{
				animatStates(animatVal13);
				soundIndex = rand.Next(0, Obj13Sound.Length);
				SoundManager.instance.PlayOne(Obj13Sound[soundIndex]);
			}

			else
			{
				animatVal13.speed = 0f;
				SoundManager.instance.StopSound(Obj13Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object14"))
		{

			if (animatVal14.speed == 0f)
			{
				animatStates(animatVal14);
				soundIndex = rand.Next(0, Obj14Sound.Length);
				SoundManager.instance.PlayOne(Obj14Sound[soundIndex]);
			}

			else
			{
				animatVal14.speed = 0f;
				SoundManager.instance.StopSound(Obj14Sound[soundIndex]);
			}
		}

		else if (tagName.Equals("Object15"))
		{

			// This is the last name checked; names after Object15, or any other name, fall through
			// without effect.
			if (animatVal15.speed == 0f)
			{
				animatStates(animatVal15);
				soundIndex = rand.Next(0, Obj15Sound.Length);
				SoundManager.instance.PlayOne(Obj15Sound[soundIndex]);
			}

			else
			{
				animatVal15.speed = 0f;
				SoundManager.instance.StopSound(Obj15Sound[soundIndex]);
			}
		}
    }

    /// <summary>
    /// Freezes all fifteen animators first and then sets only the given one to speed 1, so at most
    /// one object runs. If the order were reversed, the loop would freeze the object just started.
    /// </summary>
    public void animatStates(Animator nowObj)
    {
        animatVal.speed = 0f;
        animatVal2.speed = 0f;
        animatVal3.speed = 0f;
        animatVal4.speed = 0f;
        animatVal5.speed = 0f;
        animatVal6.speed = 0f;
        animatVal7.speed = 0f;
        animatVal8.speed = 0f;
		animatVal9.speed = 0f;
		animatVal10.speed = 0f;
		animatVal11.speed = 0f;
		animatVal12.speed = 0f;
		animatVal13.speed = 0f;
		animatVal14.speed = 0f;
		animatVal15.speed = 0f;

        nowObj.speed = 1f;
    }
}
