/*
 * Each frame, sets the scrollbar to 0.5 plus the wheel controller's offset divided by 20.
 */
using UnityEngine;
using InfiniteWheel;

public class DemoScroller : MonoBehaviour {
    public InfiniteWheelController wheelController;
    public UnityEngine.UI.Scrollbar scroll;

    void Update () {
        scroll.value = 0.5f + wheelController.offset / 20;


    }
}
