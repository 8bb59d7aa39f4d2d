/*
 * Picks the spoken word clip for the object now on screen and plays it. GetWord asks
 * GetNowSoundFile for a clip and hands it to SoundManager.instance.PlayOneWord. GetNowSoundFile
 * chooses one of sixteen clip arrays by the active category view (GetNowStageName) and the active
 * language object, then indexes it with GetNowStage, which finds the first active "Object1" to
 * "Object15" child under that category's "ViewObject" node. Each getter keeps its last answer in a
 * field, so when no branch matches it returns whatever it found on an earlier call.
 */
using UnityEngine;

public class ObjectSound : MonoBehaviour
{
    /// <summary>
    /// The four views are tested in this order by GetNowStageName, and the first one active in the
    /// hierarchy decides the category.
    /// </summary>
    public GameObject AnimalView;
    public GameObject InstrumentView;
    public GameObject TransportView;
    public GameObject ThingView;
    public GameObject AnswerCanvas;

    /// <summary>
    /// The language objects are tested in the order Kor, Eng, Ch, Jp, and the first active one
    /// picks the array.
    /// </summary>
    public GameObject KorObject;
    public GameObject EngObject;
    public GameObject ChObject;
    public GameObject JpObject;

    [Header("Audio clips")]
    public AudioClip[] AnimalObject_Kor;
    public AudioClip[] AnimalObject_Eng;
    public AudioClip[] AnimalObject_Ch;
    public AudioClip[] AnimalObject_Jp;

    public AudioClip[] InstrumentObject_Kor;
    public AudioClip[] InstrumentObject_Eng;
    public AudioClip[] InstrumentObject_Ch;
    public AudioClip[] InstrumentObject_Jp;

    public AudioClip[] TransportObject_Kor;
    public AudioClip[] TransportObject_Eng;
    public AudioClip[] TransportObject_Ch;
    public AudioClip[] TransportObject_Jp;

    public AudioClip[] ThingObject_Kor;
    public AudioClip[] ThingObject_Eng;
    public AudioClip[] ThingObject_Ch;
    public AudioClip[] ThingObject_Jp;

    /// <summary>
    /// Cached results: nowStageName stays null and nowStage stays 0 until some view or object has
    /// been seen active, and NowSoundFile stays null until a branch assigns it.
    /// </summary>
    private string nowStageName;
    private int nowStage;
    private AudioClip NowSoundFile;

    public void GetWord()
    {
        // SoundManager.instance is set in SoundManager.Awake, so this must not run before that
        // component has woken.
        SoundManager.instance.PlayOneWord(GetNowSoundFile());
    }

    public AudioClip GetNowSoundFile()
    {   
        // Each else-if calls GetNowStageName again, and every branch calls GetNowStage, which
        // itself calls GetNowStageName and several GameObject.Find lookups.
        if(GetNowStageName().Equals("AnimalObject"))
        {
            // If no language object is active, NowSoundFile is not touched and the previous clip
            // is returned.
            if(KorObject.activeInHierarchy)
            {
                NowSoundFile = AnimalObject_Kor[GetNowStage()];
            }
            else if(EngObject.activeInHierarchy)
            {
                NowSoundFile = AnimalObject_Eng[GetNowStage()];
            }
            else if(ChObject.activeInHierarchy)
            {
                NowSoundFile = AnimalObject_Ch[GetNowStage()];
            }
            else if(JpObject.activeInHierarchy)
            {
                NowSoundFile = AnimalObject_Jp[GetNowStage()];
            }
        }

        else if (GetNowStageName().Equals("InstrumentObject"))
        {
            if(KorObject.activeInHierarchy)
            {
                NowSoundFile = InstrumentObject_Kor[GetNowStage()];
            }
            else if(EngObject.activeInHierarchy)
            {
                NowSoundFile = InstrumentObject_Eng[GetNowStage()];
            }
            else if(ChObject.activeInHierarchy)
            {
                NowSoundFile = InstrumentObject_Ch[GetNowStage()];
            }
            else if(JpObject.activeInHierarchy)
            {
                NowSoundFile = InstrumentObject_Jp[GetNowStage()];
            }
        }

        else if (GetNowStageName().Equals("TransportObject"))
        {
            if(KorObject.activeInHierarchy)
            {
                NowSoundFile = TransportObject_Kor[GetNowStage()];
            }
            else if(EngObject.activeInHierarchy)
            {
                NowSoundFile = TransportObject_Eng[GetNowStage()];
            }
            else if(ChObject.activeInHierarchy)
            {
                NowSoundFile = TransportObject_Ch[GetNowStage()];
            }
            else if(JpObject.activeInHierarchy)
            {
                NowSoundFile = TransportObject_Jp[GetNowStage()];
            }
        }

        else if (GetNowStageName().Equals("ThingObject"))
        {
            if(KorObject.activeInHierarchy)
            {
                NowSoundFile = ThingObject_Kor[GetNowStage()];
            }
            else if(EngObject.activeInHierarchy)
            {
                NowSoundFile = ThingObject_Eng[GetNowStage()];
            }
            else if(ChObject.activeInHierarchy)
            {
                NowSoundFile = ThingObject_Ch[GetNowStage()];
            }
            else if(JpObject.activeInHierarchy)
            {
                NowSoundFile = ThingObject_Jp[GetNowStage()];
            }
        }
        
        // Example: AnimalView active, EngObject the first active language and "Object3" the first
        // active object give AnimalObject_Eng[2].
        return NowSoundFile;
    }

    /// <summary>
    /// Returns a stage name that must also be the exact name of a scene GameObject, because
    /// GetNowStage looks it up with GameObject.Find.
    /// </summary>
    public string GetNowStageName(){
        if (this.AnimalView.activeInHierarchy){
            nowStageName = "AnimalObject";
        } else if (this.InstrumentView.activeInHierarchy) {
            nowStageName = "InstrumentObject";
        } else if (this.TransportView.activeInHierarchy)
        {
            nowStageName = "TransportObject";
        } else if (this.ThingView.activeInHierarchy)
        {
            nowStageName = "ThingObject";
        }

        // With no view active, the name from the last call is returned unchanged.
        return nowStageName;
    }

    /// <summary>
    /// Maps the first active child "ObjectN" of "&lt;stage&gt;/ViewObject" to N - 1, checking from
    /// Object1 upward. GameObject.Find only finds active objects, and Transform.Find returns null
    /// for a missing child, so an inactive category root or a missing "ObjectN" before the active
    /// one ends in a NullReferenceException. Example: Object1 and Object2 inactive, Object3 active
    /// gives 2.
    /// </summary>
    public int GetNowStage(){
        string now = GetNowStageName();
        if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.activeInHierarchy)
        {
            nowStage = 0;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.activeInHierarchy)
        {
            nowStage = 1;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.activeInHierarchy)
        {
            nowStage = 2;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.activeInHierarchy)
        {
            nowStage = 3;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.activeInHierarchy)
        {
            nowStage = 4;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.activeInHierarchy)
        {
            nowStage = 5;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.activeInHierarchy)
        {
            nowStage = 6;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.activeInHierarchy)
        {
            nowStage = 7;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.activeInHierarchy)
        {
            nowStage = 8;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.activeInHierarchy)
        {
            nowStage = 9;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.activeInHierarchy)
        {
            nowStage = 10;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.activeInHierarchy)
        {
            nowStage = 11;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.activeInHierarchy)
        {
            nowStage = 12;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.activeInHierarchy)
        {
            nowStage = 13;
        }
        else if (GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.activeInHierarchy)
        {
            nowStage = 14;
        }

        // With none of the fifteen active, the index from the last call is returned.
        return nowStage;
    }


}
