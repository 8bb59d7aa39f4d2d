/*
 * Turns clicks on fifteen scene objects into start and stop toggles of their animations and
 * sounds, with at most one animation running at a time. Awake caches each object's Animator and
 * freezes it, so a speed of 0 serves as the stopped state. Each frame, Update probes the point
 * under the cursor. On a left-button press while the answer canvas is hidden, it hands the hit
 * collider's name to SetNowStage. SetNowStage either starts a frozen object through animatStates
 * and plays a random clip from its array, or freezes a running object and stops the clip it
 * started, using the shared rndValue.
 */
using UnityEngine;

public class TransportView : MonoBehaviour
{

    //각 오브젝트 클릭시 보여질 사운드
    [Header("Audio clips")]
    public AudioClip[] Obj1Sound, Obj2Sound, Obj3Sound, Obj4Sound, Obj5Sound, Obj6Sound, Obj7Sound, Obj8Sound, Obj9Sound, Obj10Sound;
    /// <summary>
    /// Each array goes with the object of the same number and needs at least one clip, since the
    /// played index is drawn from 0 up to its Length minus one; an empty array has no index 0.
    /// </summary>
    public AudioClip[] Obj11Sound, Obj12Sound, Obj13Sound, Obj14Sound, Obj15Sound;

    //각 오브젝트의 애니메이터
    private Animator animatVal, animatVal2, animatVal3, animatVal4, animatVal5, animatVal6, animatVal7, animatVal8, animatVal9, animatVal10;
    /// <summary>
    /// Cached in AnimatorInitial; SetNowStage reads a speed of 0 as stopped and any other value as
    /// running.
    /// </summary>
    private Animator animatVal11, animatVal12, animatVal13, animatVal14, animatVal15;

    /// <summary>
    /// While this is active in the hierarchy, Update ignores clicks on the objects.
    /// </summary>
    public GameObject AnswerCanvas; // 정답화면의 Canvas   
    public GameObject Object1, Object2, Object3, Object4, Object5, Object6, Object7, Object8, Object9, Object10;
    public GameObject Object11, Object12, Object13, Object14, Object15;

    /// <summary>
    /// Caching runs in Awake so the animators are in place before the first Update can route a
    /// click to SetNowStage.
    /// </summary>
    void Awake()
    {
        AnimatorInitial();
    }
    /// <summary>
    /// A zero-length raycast in the zero direction only reports a 2D collider lying under the
    /// cursor's world point, and the collider's GameObject name, not a tag, selects the branch in
    /// SetNowStage. Camera.main must exist, and the Vector3 from ScreenToWorldPoint loses its z
    /// when assigned to a Vector2.
    /// </summary>
    void Update()
    {
        //mouse 커서의 좌표를 screen 상에서 world 상으로 이동시킨다.
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        //2D(convert) 광선을 월드 좌표(mousePosition) 0 방향(Vector2.zero)으로 쏜다. 거리는 0, hit에 광선에 부딪힌 오브젝트의 정보가 포함된다.
        RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero, 0f);

        //마우스가 클릭되어있을때, 광선에 맞은 것이 있고, 정답화면이 아닐때 
        if (Input.GetMouseButtonDown(0) && hit.collider != null && AnswerCanvas.activeInHierarchy == false)
        {
            //광선이 맞은 오브젝트의 이름으로 함수 실행
            SetNowStage(hit.collider.name);
        }

    }

    //애니메이터 설정 초기화
    public void AnimatorInitial()
    {
        // Each of the fifteen objects must carry an Animator; otherwise GetComponent gives null
        // and the speed writes below throw.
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

        // Freezing at speed 0 holds each animation on its current frame and marks every object as
        // stopped, so the first click on any of them takes the start branch.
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
    /// Index of the clip that the moving object plays, so that its stop names the same clip.
    /// </summary>
    int rndValue;

    //오브젝트의 이름에 따른 함수지정
    public void SetNowStage(string tagName)
    {

        //클릭시 오브젝트의 상태에따른 애니메이터 실행 및 정지, 사운드 실행 및 정지
        System.Random rnd = new System.Random();
        
        {
            // Equals is an exact match, so "Object1" does not also catch "Object10" to "Object15",
            // and a name matching none of the fifteen leaves everything unchanged.
            if (tagName.Equals("Object1"))
            {
                if (animatVal.speed == 0)
                {
                    // animatStates runs before the clip is chosen, so every other animation is
                    // frozen and this one alone has speed 1.
                    animatStates(animatVal);
                    // Example: with four clips in Obj1Sound, Next(0, 4) yields 0 to 3; if it
                    // yields 2, Obj1Sound[2] plays and rndValue keeps 2 for the stop.
                    rndValue = rnd.Next(0, Obj1Sound.Length);
                    SoundManager.instance.PlayOne(Obj1Sound[rndValue]);
                }
                else
                {
                    // Only the most recently started object can have a nonzero speed, because
                    // starting another one freezes all the rest. So rndValue still holds the index
                    // drawn for this array when the clip is stopped.
                    animatVal.speed = 0;
                    SoundManager.instance.StopSound(Obj1Sound[rndValue]);

                }
            }
            else if (tagName.Equals("Object2"))
            {
                // The branches for Object2 to Object15 repeat the Object1 pattern, each with its
                // own animator and clip array.
                if (animatVal2.speed == 0)
                {
                    animatStates(animatVal2);
                    rndValue = rnd.Next(0, Obj2Sound.Length);
                    // PlayOne receives the clip itself, so StopSound is later handed the same
                    // clip, taken from the same array at the same index.
                    SoundManager.instance.PlayOne(Obj2Sound[rndValue]);
                }
                else
                {
                    animatVal2.speed = 0;
                    SoundManager.instance.StopSound(Obj2Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object3"))
            {
                if (animatVal3.speed == 0)
                {
                    animatStates(animatVal3);
                    rndValue = rnd.Next(0, Obj3Sound.Length);
                    SoundManager.instance.PlayOne(Obj3Sound[rndValue]);
                }
                else
                {
                    animatVal3.speed = 0;
                    SoundManager.instance.StopSound(Obj3Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object4"))
            {
                if (animatVal4.speed == 0)
                {
                    animatStates(animatVal4);
                    rndValue = rnd.Next(0, Obj4Sound.Length);
                    SoundManager.instance.PlayOne(Obj4Sound[rndValue]);
                }
                else
                {
                    animatVal4.speed = 0;
                    SoundManager.instance.StopSound(Obj4Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object5"))
            {
                if (animatVal5.speed == 0)
                {
                    animatStates(animatVal5);
                    rndValue = rnd.Next(0, Obj5Sound.Length);
                    SoundManager.instance.PlayOne(Obj5Sound[rndValue]);
                }
                else
                {
                    animatVal5.speed = 0;
                    SoundManager.instance.StopSound(Obj5Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object6"))
            {
                if (animatVal6.speed == 0)
                {
                    animatStates(animatVal6);
                    rndValue = rnd.Next(0, Obj6Sound.Length);
                    SoundManager.instance.PlayOne(Obj6Sound[rndValue]);
                }
                else
                {
                    animatVal6.speed = 0;
                    SoundManager.instance.StopSound(Obj6Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object7"))
            {
                if (animatVal7.speed == 0)
                {
                    animatStates(animatVal7);
                    rndValue = rnd.Next(0, Obj7Sound.Length);
                    SoundManager.instance.PlayOne(Obj7Sound[rndValue]);
                }
                else
                {
                    animatVal7.speed = 0;
                    SoundManager.instance.StopSound(Obj7Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object8"))
            {
                if (animatVal8.speed == 0)
                {
                    animatStates(animatVal8);
                    rndValue = rnd.Next(0, Obj8Sound.Length);
                    SoundManager.instance.PlayOne(Obj8Sound[rndValue]);
                }
                else
                {
                    animatVal8.speed = 0;
                    SoundManager.instance.StopSound(Obj8Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object9"))
            {
                if (animatVal9.speed == 0)
                {
                    animatStates(animatVal9);
                    rndValue = rnd.Next(0, Obj9Sound.Length);
                    SoundManager.instance.PlayOne(Obj9Sound[rndValue]);
                }
                else
                {
                    animatVal9.speed = 0;
                    SoundManager.instance.StopSound(Obj9Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object10"))
            {
                if (animatVal10.speed == 0)
                {
                    animatStates(animatVal10);
                    rndValue = rnd.Next(0, Obj10Sound.Length);
                    SoundManager.instance.PlayOne(Obj10Sound[rndValue]);
                }
                else
                {
                    animatVal10.speed = 0;
                    SoundManager.instance.StopSound(Obj10Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object11"))
            {
                if (animatVal11.speed == 0)
                {
                    animatStates(animatVal11);
                    rndValue = rnd.Next(0, Obj11Sound.Length);
                    SoundManager.instance.PlayOne(Obj11Sound[rndValue]);
                }
                else
                {
                    animatVal11.speed = 0;
                    SoundManager.instance.StopSound(Obj11Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object12"))
            {
                if (animatVal12.speed == 0)
                {
                    animatStates(animatVal12);
                    rndValue = rnd.Next(0, Obj12Sound.Length);
                    SoundManager.instance.PlayOne(Obj12Sound[rndValue]);
                }
                else
                {
                    animatVal12.speed = 0;
                    SoundManager.instance.StopSound(Obj12Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object13"))
            {
                if (animatVal13.speed == 0)
                {
                    animatStates(animatVal13);
                    rndValue = rnd.Next(0, Obj13Sound.Length);
                    SoundManager.instance.PlayOne(Obj13Sound[rndValue]);
                }
                else
                {
                    animatVal13.speed = 0;
                    SoundManager.instance.StopSound(Obj13Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object14"))
            {
                if (animatVal14.speed == 0)
                {
                    animatStates(animatVal14);
                    rndValue = rnd.Next(0, Obj14Sound.Length);
                    SoundManager.instance.PlayOne(Obj14Sound[rndValue]);
                }
                else
                {
                    animatVal14.speed = 0;
                    SoundManager.instance.StopSound(Obj14Sound[rndValue]);
                }
            }
            else if (tagName.Equals("Object15"))
            {
                if (animatVal15.speed == 0)
                {
                    animatStates(animatVal15);
                    rndValue = rnd.Next(0, Obj15Sound.Length);
                    SoundManager.instance.PlayOne(Obj15Sound[rndValue]);
                }
                else
                {
                    // Freezing here leaves all fifteen animators at speed 0, so the next click on
                    // any object starts it.
                    animatVal15.speed = 0;
                    SoundManager.instance.StopSound(Obj15Sound[rndValue]);
                }
            }
        }
    }

    //애니메이터 상태 실행 및 정지
    public void animatStates(Animator nowObj)
    {
        // All fifteen are zeroed first and nowObj is set last because nowObj is one of them; the
        // reverse order would freeze it again.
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
        // A speed of 1 plays the animation at its normal rate and makes the next click on this
        // object take the stop branch.
        nowObj.speed = 1;
    }
}
