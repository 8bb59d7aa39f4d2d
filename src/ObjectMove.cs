/*
 * Shows one of fifteen pictured objects at a time in the active category (Animal, Instrument,
 * Transport or Thing), each named Object1 to Object15 under a ViewObject child, and shows the word
 * for the object on display in the chosen language. A horizontal drag on this object's collider,
 * or a button that calls ObjectsMove, steps to the next or previous object and wraps from the last
 * back to the first. Before each step, every animator in the category is frozen and object sound
 * is stopped. OnAnswerCanvas finds the current category and object from active flags in the
 * hierarchy, looks up the word in parallel arrays for the active language object, and shows it on
 * the answer canvas. nowStageName caches the last category found, and AnimatorInitial relies on
 * that cache.
 */
using UnityEngine;
using UnityEngine.UI;
public class ObjectMove : MonoBehaviour
{
    //페이지 뷰
    public GameObject AnimalView;
    /// <summary>
    /// With AnimalView above, these are the four category pages. SetNowStageName checks them in the
    /// order Animal, Instrument, Transport, Thing, and the first one active in the hierarchy
    /// decides the category.
    /// </summary>
    public GameObject InstrumentView;
    public GameObject TransportView;
    public GameObject ThingView;

    /// <summary>
    /// While this canvas is active in the hierarchy, MoveDetail will not change the shown object.
    /// Swipes and page buttons only freeze animation and stop sound until CloseAnswerCanvas hides
    /// it.
    /// </summary>
    public GameObject AnswerCanvas;

    //언어 오브젝트
    public GameObject KorObject;
    /// <summary>
    /// With KorObject above, these four objects select the answer language. SetAnswer checks them
    /// in the order Korean, English, Chinese, Japanese and uses the first one active.
    /// </summary>
    public GameObject EngObject;
    public GameObject ChObject;
    public GameObject JpObject;

    /// <summary>
    /// 1-based position (1 to 15) of the active ObjectN in the current category, set by
    /// SetNowStage. If no ObjectN is active, it keeps its previous value.
    /// </summary>
    public int nowStage;
    /// <summary>
    /// Name of the category root GameObject ("AnimalObject", "InstrumentObject", "TransportObject"
    /// or "ThingObject"), refreshed by SetNowStageName. AnimatorInitial reads this cached value and
    /// does not look it up again, so it must be current before AnimatorInitial runs.
    /// </summary>
    public string nowStageName;
    /// <summary>
    /// World-space press point. Only its x is used, to measure horizontal drag distance against
    /// endPos.
    /// </summary>
    Vector2 myPos;
    Vector2 endPos;
    /// <summary>
    /// Signed horizontal drag, start x minus end x: positive when the pointer moved left, negative
    /// when it moved right.
    /// </summary>
    float movePos;
    public Text AnswerText;
    /// <summary>
    /// Each category has four parallel arrays of 15 words (Korean, English, Chinese, Japanese).
    /// Index i holds the word for Object(i+1), so an entry must keep the same position in all four
    /// arrays and match the order of the ObjectN children.
    /// </summary>
    string[] AnimalObjectVal = new string[]{"사자","원숭이","닭","양","오리","돼지","곰","뱀","코끼리","개구리","소","고양이","개","부엉이","코뿔소"};
    string[] AnimalObjectEngVal = new string[]{"Lion","Monkey","Chicken","sheep","Duck","Pig","Bear","Snake","Elephant","Frog","Cow","cat","dog","Owl","Rhinoceros"};
    string[] AnimalObjectChVal = new string[] { "狮子", "猴子", "鸡", "羊", "鸭子", "猪只", "熊", "蛇", "大象", "青蛙", "乳牛", "猫", "小狗", "猫头鹰", "犀牛" };
    string[] AnimalObjectJpVal = new string[] { "ライオン", "サル", "ニワトリ", "羊ひつじ", "カモ", "ブタ", "クマ", "ヘビ", "ゾウ", "カエル", "乳牛", "猫", "犬", "フクロウ", "サイ" };

    /// <summary>
    /// Instrument words, indexed the same way as the ObjectN children of InstrumentObject.
    /// </summary>
    string[] InstrumentObjectVal = new string[]{"기타","실로폰","나팔","바이올린","북","피아노","템버린","마라카스","리코더","캐스터네츠","하모니카","젬베","트라이앵글","하프","심벌즈"};
    string[] InstrumentObjectEngVal = new string[]{"Guitar","Xylophone","bugle","Violin","drum","Piano","Tambourine","Maracas","Recorder","Castanets","Harmonica","jembe","Triangle","Harp","cymbals"};
    string[] InstrumentObjectChVal = new string[] { "吉他", "木琴", "喇叭", "四弦琴", "洋鼓", "钢琴", "手鼓", "马拉卡斯", "直笛", "响板", "口琴", "非洲鼓", "三角铁", "竖琴", "钹" };
    string[] InstrumentObjectJpVal = new string[] { "ギター", "シロホン", "らっぱ", "バイオリン", "太鼓", "ピアノ", "タンバリン", "マラカス", "リコーダー", "カスタネット", "ハーモニカ", "ジャンベ", "トライアングル", "ハープ", "シンバル" };

    /// <summary>
    /// Transport words, indexed the same way as the ObjectN children of TransportObject.
    /// </summary>
    string[] TransportObjectVal = new string[]{" 배","소방차","경찰차","로켓","트렉터","버스","잠수함","스쿠터","트럭","자동차","오토바이","자전거","헬리곱터","비행기","기차"};
    string[] TransportObjectEngVal = new string[]{"ship","fire truck","police car","Rocket","Tractor","Bus","submarine","Scooter","Truck","car","Motorcycle","bicycle","Helicopter","airplane","train"};
    string[] TransportObjectChVal = new string[] { "船", "消防车", "警车", "火箭", "拖拉机", "公共汽车", "潜艇", "踏板车", "卡车", "汽车", "摩托车", "脚踏车", "直升机", "飞机", "火车" };
    string[] TransportObjectJpVal = new string[] { "船舶", "消防車", "覆面パトカー", "ロケット", "トラクター", "バス", "せんすいかん", "スクーター", "トラック", "自動車", "オートバイ", "自転車", "ヘリコプター", "飛行機", "れっしゃ"};

    /// <summary>
    /// Thing words, indexed the same way as the ObjectN children of ThingObject.
    /// </summary>
    string[] ThingObjectVal = new string[]{"냄비","가위","프라이펜","커터칼","연필","세탁기","톱","드릴","변기","삽","도끼","초인종","청소기","망치","시계"};
    string[] ThingObjectEngVal = new string[]{"Pot","Scissors","frying pan","Cutter","Pencil","Washer","saw","Drill","Toilet","shovel","axe","bell","vacuum","hammer","Clock"};
    string[] ThingObjectChVal = new string[] { "锅", "剪刀", "平底煎锅", "裁断机刀", "铅笔", "洗衣机", "锯", "钻子", "便器", "铲子", "斧头", "门铃", "吸尘器", "钉锤", "钟表" };
    string[] ThingObjectJpVal = new string[] { "鍋(なべ", "はさみ", "フライパン", "カッター刃物はもの", "鉛筆", "洗濯機", "のこぎり", "ドリル", "便器", "シャベル", "斧", "呼び鈴", "眞空淸掃器", "ハンマー", "とけい" };

    /// <summary>
    /// Unity calls this when a press lands on this GameObject's collider. The world-space press
    /// point is stored so OnMouseUp can measure the drag.
    /// </summary>
    private void OnMouseDown() 
    {
        //마우스 커서가 눌렸을 때
        myPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
    }
    /// <summary>
    /// Unity calls this on release after a press that began on this collider. It turns the press
    /// and release points into a page step.
    /// </summary>
    private void OnMouseUp() 
    {
        //마우스 커서가 떼어졌을 때 
        endPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Worked example: press at x = 2.0 and release at x = 1.5 gives movePos = 0.5.
        movePos = myPos.x - endPos.x;
        // Only the primary (left) button counts. Other buttons are ignored even if they dragged
        // far enough.
        if(Input.GetMouseButtonUp(0))
            {
                // A drag of 0.3 world units or less either way is treated as a tap and does
                // nothing. With the example movePos of 0.5, it goes on; a release at x = 1.8
                // (movePos 0.2) would not.
                if(movePos>0.3||movePos<-0.3)
                {
                    // A leftward drag (start x greater than end x) sends "right", which advances
                    // to the next object. A rightward drag sends "left", which goes back one.
                    if(myPos.x>endPos.x)
                        MoveDetail("right");
                    else
                        MoveDetail("left");
                }
            }   
    }
    /// <summary>
    /// Entry point for the page buttons. Only the exact string "right" advances; any other string,
    /// including "left", steps back, because MoveDetail only tests for "right".
    /// </summary>
    public void ObjectsMove(string type) //페이지 넘어 가기/돌아가기 버튼
    {
        MoveDetail(type);
    }
    /// <summary>
    /// Order matters here. SetAnswer refreshes nowStageName and nowStage before the canvas appears,
    /// and AnimatorInitial then freezes the animators of that same category.
    /// </summary>
    public void OnAnswerCanvas()
    {
        SoundManager.instance.PlayClick();
        // The text is filled in before the canvas is activated, so the previous word is never
        // shown. If no language object is active, the text becomes empty.
        AnswerText.text = SetAnswer();
        AnswerCanvas.SetActive(true);
        // Object sound is stopped as the answer opens. Word sound is stopped later in
        // CloseAnswerCanvas.
        SoundManager.instance.ObjectSoundStop();
        AnimatorInitial();
    }
    /// <summary>
    /// Hides the answer canvas and stops any word sound. Once the canvas is inactive, MoveDetail
    /// can change pages again.
    /// </summary>
    public void CloseAnswerCanvas()
    {
        SoundManager.instance.PlayClick();
        SoundManager.instance.WordSoundStop();
        AnswerCanvas.SetActive(false);
    }
    /// <summary>
    /// Scans Object1 through Object15 of the current category in order and stores the number of the
    /// first one active in the hierarchy. Each branch repeats the lookup from the category root.
    /// The root must be active, because GameObject.Find only returns active objects.
    /// </summary>
    public int SetNowStage()//현재 페이지 계산
    {
        string now = SetNowStageName();
        // Example: if Object7 is the only active child, the first six checks fail and nowStage
        // becomes 7.
        if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.activeInHierarchy)
        {
            nowStage = 1;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.activeInHierarchy)
        {
            nowStage = 2;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.activeInHierarchy)
        {
            nowStage = 3;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.activeInHierarchy)
        {
            nowStage = 4;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.activeInHierarchy)
        {
            nowStage = 5;
        }
         else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.activeInHierarchy)
        {
            nowStage = 6;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.activeInHierarchy)
        {
            nowStage = 7;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.activeInHierarchy)
        {
            nowStage = 8;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.activeInHierarchy)
        {
            nowStage = 9;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.activeInHierarchy)
        {
            nowStage = 10;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.activeInHierarchy)
        {
            nowStage = 11;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.activeInHierarchy)
        {
            nowStage = 12;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.activeInHierarchy)
        {
            nowStage = 13;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.activeInHierarchy)
        {
            nowStage = 14;
        }
        else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.activeInHierarchy)
        {
            nowStage = 15;
        }
        // If no ObjectN is active, the value returned is whatever nowStage held from an earlier
        // call.
        return nowStage ;
    }
    /// <summary>
    /// Finds the first active category page, in the order Animal, Instrument, Transport, Thing, and
    /// returns the name of its root object for GameObject.Find.
    /// </summary>
    public string SetNowStageName()
    {
        // activeInHierarchy is false when any parent is inactive, so a page counts only if it is
        // really visible in the hierarchy.
        if(AnimalView.activeInHierarchy)
            nowStageName = "AnimalObject";
        else if(InstrumentView.activeInHierarchy)
            nowStageName = "InstrumentObject";
        else if(TransportView.activeInHierarchy)
            nowStageName = "TransportObject";
        else if(ThingView.activeInHierarchy)
            nowStageName = "ThingObject";
        // If no page is active, nowStageName is returned unchanged from the last call.
        return nowStageName;
    }
    /// <summary>
    /// Hides the active ObjectN and shows its neighbor: ObjectN+1 for "right", ObjectN-1 otherwise.
    /// Object15 wraps to Object1 and Object1 wraps to Object15.
    /// </summary>
    public void MoveDetail(string type)
    {
        // Refreshing nowStageName here is also what lets AnimatorInitial on the next line target
        // the correct category.
        string now = SetNowStageName();
        // Freezing and sound stop run on every call, even when the answer canvas is open and the
        // page does not change.
        AnimatorInitial();
        SoundManager.instance.ObjectSoundStop();
        // An open answer canvas blocks paging, so the word shown always matches the visible
        // object.
        if(!AnswerCanvas.activeInHierarchy)
        {
            // The else-if chain handles exactly one step per call. If these were separate ifs,
            // showing Object2 here would make the next check match and advance again, repeating
            // down the chain.
            if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.activeInHierarchy)
            {
                // The current object is hidden before its neighbor is shown, so only one ObjectN
                // is ever active. SetNowStage depends on that when it picks the first active one.
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.SetActive(false);
                // Example: Object1 active with "right" shows Object2; with "left" it wraps to
                // Object15.
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object2").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object3").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object4").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object5").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object6").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object7").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object8").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object9").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object10").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object11").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object12").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.activeInHierarchy)
            {
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object13").gameObject.SetActive(true);
            }
            else if(GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.activeInHierarchy)
            {
                // Last object in the cycle. "right" wraps back to Object1, and anything else steps
                // back to Object14.
                GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object15").gameObject.SetActive(false);
                if(type.Equals("right"))
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object1").gameObject.SetActive(true);
                else
                    GameObject.Find(now).transform.Find("ViewObject").transform.Find("Object14").gameObject.SetActive(true);
            }
           
        }
    }
    /// <summary>
    /// Gets the word for the visible object by combining the category name, the 1-based stage
    /// turned into an array index, and the first active language object.
    /// </summary>
    public string SetAnswer()
    {
        // Converts the 1-based stage into a 0-based array index. For example, with Object4 active,
        // index is 3, which picks "sheep" from AnimalObjectEngVal when English is active.
        int index = SetNowStage()-1;
        string now = SetNowStageName();
        // Stays empty if the category name matches none of the four branches or no language object
        // is active.
        string returnValue = string.Empty;
        // The category name here is the one SetNowStageName just returned, so it matches the page
        // that SetNowStage scanned.
        if(now.Equals("AnimalObject"))
        {
            // Languages are checked in a fixed order, so if several language objects are active at
            // once, Korean wins, then English, then Chinese.
            if(KorObject.activeInHierarchy) returnValue = AnimalObjectVal[index];
            else if(EngObject.activeInHierarchy) returnValue = AnimalObjectEngVal[index];
            else if(ChObject.activeInHierarchy) returnValue = AnimalObjectChVal[index];
            else if(JpObject.activeInHierarchy) returnValue = AnimalObjectJpVal[index];
        }
        else if(now.Equals("InstrumentObject"))
        {
            if(KorObject.activeInHierarchy) returnValue = InstrumentObjectVal[index];
            else if(EngObject.activeInHierarchy) returnValue = InstrumentObjectEngVal[index];
            else if(ChObject.activeInHierarchy) returnValue = InstrumentObjectChVal[index];
            else if(JpObject.activeInHierarchy) returnValue = InstrumentObjectJpVal[index];
        }
        else if(now.Equals("TransportObject"))
        {
            if(KorObject.activeInHierarchy) returnValue = TransportObjectVal[index];
            else if(EngObject.activeInHierarchy) returnValue = TransportObjectEngVal[index];
            else if(ChObject.activeInHierarchy) returnValue = TransportObjectChVal[index];
            else if(JpObject.activeInHierarchy) returnValue = TransportObjectJpVal[index];
        }
        else if(now.Equals("ThingObject"))
        {
            if(KorObject.activeInHierarchy) returnValue = ThingObjectVal[index];
            else if(EngObject.activeInHierarchy) returnValue = ThingObjectEngVal[index];
            else if(ChObject.activeInHierarchy) returnValue = ThingObjectChVal[index];
            else if(JpObject.activeInHierarchy) returnValue = ThingObjectJpVal[index];
        }
        // The empty string is returned as is, and the answer text then shows nothing.
        return returnValue;
    }
    /// <summary>
    /// Pauses all 15 object animators of the cached category by setting Animator.speed to 0. Hidden
    /// objects are included, because Transform.Find also finds inactive children. It reads
    /// nowStageName without refreshing it, so callers update it first.
    /// </summary>
    public void AnimatorInitial()
    {
        // Animal objects nest their animated child one level deeper, under ObjectN/body/obj. The
        // other three categories use ObjectN/obj directly.
        if(nowStageName.Equals("AnimalObject"))
        {
            string view = "AnimalObject";
            // The category root is looked up with GameObject.Find, so it must be active. The
            // lookup chain then goes ViewObject/ObjectN/body/obj, which must each exist and carry
            // an Animator component.
            Animator animator1 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object1").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator2 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object2").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator3 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object3").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator4 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object4").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator5 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object5").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator6 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object6").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator7 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object7").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator8 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object8").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator9 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object9").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator10 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object10").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator11 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object11").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator12 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object12").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator13 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object13").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator14 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object14").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            Animator animator15 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object15").transform.Find("body").transform.Find("obj").GetComponent<Animator>();
            // Speed 0 pauses each animator where it is, without resetting its state.
            animator1.speed = 0;
            animator2.speed = 0;
            animator3.speed = 0;
            animator4.speed = 0;
            animator5.speed = 0;
            animator6.speed = 0;
            animator7.speed = 0;
            animator8.speed = 0;
            animator9.speed = 0;
            animator10.speed = 0;
            animator11.speed = 0;
            animator12.speed = 0;
            animator13.speed = 0;
            animator14.speed = 0;
            animator15.speed = 0;
        }
        else if(nowStageName.Equals("InstrumentObject"))
        {
            string view = "InstrumentObject";
            // Instrument objects keep their Animator directly on ObjectN/obj, with no body level.
            Animator animator1 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object1").transform.Find("obj").GetComponent<Animator>();
            Animator animator2 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object2").transform.Find("obj").GetComponent<Animator>();
            Animator animator3 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object3").transform.Find("obj").GetComponent<Animator>();
            Animator animator4 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object4").transform.Find("obj").GetComponent<Animator>();
            Animator animator5 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object5").transform.Find("obj").GetComponent<Animator>();
            Animator animator6 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object6").transform.Find("obj").GetComponent<Animator>();
            Animator animator7 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object7").transform.Find("obj").GetComponent<Animator>();
            Animator animator8 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object8").transform.Find("obj").GetComponent<Animator>();
            Animator animator9 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object9").transform.Find("obj").GetComponent<Animator>();
            Animator animator10 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object10").transform.Find("obj").GetComponent<Animator>();
            Animator animator11 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object11").transform.Find("obj").GetComponent<Animator>();
            Animator animator12 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object12").transform.Find("obj").GetComponent<Animator>();
            Animator animator13 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object13").transform.Find("obj").GetComponent<Animator>();
            Animator animator14 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object14").transform.Find("obj").GetComponent<Animator>();
            Animator animator15 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object15").transform.Find("obj").GetComponent<Animator>();
            // All fifteen are paused, not just the visible one, so an object shown later by
            // MoveDetail also starts paused.
            animator1.speed = 0;
            animator2.speed = 0;
            animator3.speed = 0;
            animator4.speed = 0;
            animator5.speed = 0;
            animator6.speed = 0;
            animator7.speed = 0;
            animator8.speed = 0;
            animator9.speed = 0;
            animator10.speed = 0;
            animator11.speed = 0;
            animator12.speed = 0;
            animator13.speed = 0;
            animator14.speed = 0;
            animator15.speed = 0;
        }
        else if(nowStageName.Equals("TransportObject"))
        {
            string view = "TransportObject";
            // Transport objects use the same ObjectN/obj layout as instruments.
            Animator animator1 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object1").transform.Find("obj").GetComponent<Animator>();
            Animator animator2 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object2").transform.Find("obj").GetComponent<Animator>();
            Animator animator3 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object3").transform.Find("obj").GetComponent<Animator>();
            Animator animator4 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object4").transform.Find("obj").GetComponent<Animator>();
            Animator animator5 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object5").transform.Find("obj").GetComponent<Animator>();
            Animator animator6 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object6").transform.Find("obj").GetComponent<Animator>();
            Animator animator7 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object7").transform.Find("obj").GetComponent<Animator>();
            Animator animator8 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object8").transform.Find("obj").GetComponent<Animator>();
            Animator animator9 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object9").transform.Find("obj").GetComponent<Animator>();
            Animator animator10 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object10").transform.Find("obj").GetComponent<Animator>();
            Animator animator11 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object11").transform.Find("obj").GetComponent<Animator>();
            Animator animator12 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object12").transform.Find("obj").GetComponent<Animator>();
            Animator animator13 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object13").transform.Find("obj").GetComponent<Animator>();
            Animator animator14 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object14").transform.Find("obj").GetComponent<Animator>();
            Animator animator15 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object15").transform.Find("obj").GetComponent<Animator>();
            animator1.speed = 0;
            animator2.speed = 0;
            animator3.speed = 0;
            animator4.speed = 0;
            animator5.speed = 0;
            animator6.speed = 0;
            animator7.speed = 0;
            animator8.speed = 0;
            animator9.speed = 0;
            animator10.speed = 0;
            animator11.speed = 0;
            animator12.speed = 0;
            animator13.speed = 0;
            animator14.speed = 0;
            animator15.speed = 0;
        }
        else if(nowStageName.Equals("ThingObject"))
        {
            string view = "ThingObject";
            // Thing objects use the same ObjectN/obj layout as instruments and transport.
            Animator animator1 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object1").transform.Find("obj").GetComponent<Animator>();
            Animator animator2 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object2").transform.Find("obj").GetComponent<Animator>();
            Animator animator3 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object3").transform.Find("obj").GetComponent<Animator>();
            Animator animator4 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object4").transform.Find("obj").GetComponent<Animator>();
            Animator animator5 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object5").transform.Find("obj").GetComponent<Animator>();
            Animator animator6 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object6").transform.Find("obj").GetComponent<Animator>();
            Animator animator7 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object7").transform.Find("obj").GetComponent<Animator>();
            Animator animator8 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object8").transform.Find("obj").GetComponent<Animator>();
            Animator animator9 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object9").transform.Find("obj").GetComponent<Animator>();
            Animator animator10 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object10").transform.Find("obj").GetComponent<Animator>();
            Animator animator11 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object11").transform.Find("obj").GetComponent<Animator>();
            Animator animator12 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object12").transform.Find("obj").GetComponent<Animator>();
            Animator animator13 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object13").transform.Find("obj").GetComponent<Animator>();
            Animator animator14 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object14").transform.Find("obj").GetComponent<Animator>();
            Animator animator15 = GameObject.Find(view).transform.Find("ViewObject").transform.Find("Object15").transform.Find("obj").GetComponent<Animator>();
            animator1.speed = 0;
            animator2.speed = 0;
            animator3.speed = 0;
            animator4.speed = 0;
            animator5.speed = 0;
            animator6.speed = 0;
            animator7.speed = 0;
            animator8.speed = 0;
            animator9.speed = 0;
            animator10.speed = 0;
            animator11.speed = 0;
            animator12.speed = 0;
            animator13.speed = 0;
            animator14.speed = 0;
            animator15.speed = 0;
        }
    }

}
