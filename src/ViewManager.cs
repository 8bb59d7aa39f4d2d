using UnityEngine;

/// <summary>
/// Opens one item from whichever category list is visible in that category's single-item view.
/// </summary>
public class ViewManager : MonoBehaviour
{
    public GameObject MainObject; // 해당 영역의 오브젝트목록을 선택할수있는 화면 Canvas
    public GameObject MainCanvas; // 해당 영역 버튼이 포함된 Canvas

    //Object목록 view화면
    public GameObject ListObject;
    public GameObject AnimalList; // 해당 영역의 오브젝트목록을 선택할수있는 화면 Canvas
    public GameObject AnimalView; // 1개의 오브젝트를 보여주는 화면 canvas
    public GameObject InstrumentList;
    public GameObject InstrumentView;
    public GameObject TransportList;
    public GameObject TransportView;
    public GameObject ThingList;
    public GameObject ThingView;

    public GameObject PopupCanvas; //팝업의 Canvas
    public GameObject ButtonCanvas;// 버튼들이 포함된 Canvas
    public GameObject ObjectsButton; // 목록화면으로 돌아가기 버튼
    public GameObject AnswerCanvas; // 정답화면의 Canvas   

    void Update()
    {
        //mouse 커서의 좌표를 screen 상에서 world 상으로 이동시킨다.
        Vector2 mousePosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

        //2D(convert) 광선을 월드 좌표(mousePosition) 0 방향(Vector2.zero)으로 쏜다. 거리는 0, hit에 광선에 부딪힌 오브젝트의 정보가 포함된다.
        RaycastHit2D hit = Physics2D.Raycast(mousePosition, Vector2.zero, 0f);

        //마우스가 클릭되어있을때, 광선에 맞은 것이 있을때 함수 실행
        if (Input.GetMouseButtonDown(0) && hit.collider != null && PopupCanvas.activeInHierarchy == false)
        {
            // Reached only while no popup is showing. The collider name picks the item to open,
            // for example "Object3".
            viewObjectShow(hit.collider.name);
        }

        //오브젝트 클릭사운드 정지
        SoundManager.instance.ObjectSoundStop();
    }

    //버튼의 이름에 따른 각 영역의 오브젝트 목록창 보여주기
    public void viewObjectShow(string tagName)
    {
        // These three steps run before the list check, so they still happen when no list is active
        // and nothing else changes.
        ButtonCanvas.SetActive(false);
        SoundManager.instance.PlayClick();
        SoundManager.instance.bg_music(false);

        // Only the first active list is handled, checked in the order animal, instrument,
        // transport, thing.
        if (AnimalList.activeInHierarchy)
        {
            AnimalList.SetActive(false);
            AnimalView.SetActive(true);
            ObjectsButton.SetActive(true);
            for (int i = 1; i <= 15; i++)
            {
                // ViewObject must hold children Object1 to Object15, or Find returns null and
                // .gameObject throws. GameObject.Find sees only active objects, so "AnimalObject"
                // must be active here.
                GameObject.Find("AnimalObject").transform.Find("ViewObject").transform.Find("Object" + i).gameObject.SetActive(false);
            }
            // Showing after hiding all fifteen leaves exactly this item visible. tagName must name
            // a child of ViewObject.
            GameObject.Find("AnimalObject").transform.Find("ViewObject").transform.Find(tagName).gameObject.SetActive(true);
        }
        else if (InstrumentList.activeInHierarchy)
        {
            InstrumentList.SetActive(false);
            InstrumentView.SetActive(true);
            ObjectsButton.SetActive(true);
            for (int i = 1; i <= 15; i++)
            {
                GameObject.Find("InstrumentObject").transform.Find("ViewObject").transform.Find("Object" + i).gameObject.SetActive(false);
            }
            GameObject.Find("InstrumentObject").transform.Find("ViewObject").transform.Find(tagName).gameObject.SetActive(true);
        }
        else if (TransportList.activeInHierarchy)
        {
            TransportList.SetActive(false);
            TransportView.SetActive(true);
            ObjectsButton.SetActive(true);
            for (int i = 1; i <= 15; i++)
            {
                GameObject.Find("TransportObject").transform.Find("ViewObject").transform.Find("Object" + i).gameObject.SetActive(false);
            }
            GameObject.Find("TransportObject").transform.Find("ViewObject").transform.Find(tagName).gameObject.SetActive(true);
        }
        else if (ThingList.activeInHierarchy)
        {
            ThingList.SetActive(false);
            ThingView.SetActive(true);
            ObjectsButton.SetActive(true);
            for (int i = 1; i <= 15; i++)
            {
                GameObject.Find("ThingObject").transform.Find("ViewObject").transform.Find("Object" + i).gameObject.SetActive(false);
            }
            GameObject.Find("ThingObject").transform.Find("ViewObject").transform.Find(tagName).gameObject.SetActive(true);
        }

    }
}
