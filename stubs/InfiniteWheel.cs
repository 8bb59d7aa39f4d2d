// Stand-in for the two outside scripts of the "infinite wheel" control that src/ uses and that
// can't be had: only the members that src/ calls, written from their callers. The wheel turns as
// the real control does, with a drag over its own collider.
using UnityEngine;

namespace InfiniteWheel
{
    public class InfiniteWheelItem : MonoBehaviour
    {
        /// <summary>The item's click handler, set by the scene.</summary>
        public System.Action onClick;

        public void Action() => onClick?.Invoke();
    }

    public class InfiniteWheelController : MonoBehaviour
    {
        /// <summary>The wheel's scroll offset: a drag over the wheel adds its length.</summary>
        public float offset;
        float pressX;

        void OnMouseDown() => pressX = Camera.main.ScreenToWorldPoint(Input.mousePosition).x;

        void OnMouseUp() => offset += Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pressX;
    }
}
