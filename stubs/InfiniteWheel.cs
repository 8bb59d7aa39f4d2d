// Stand-in for the two outside scripts of the "infinite wheel" control that src/ uses and that
// can't be had: only the members that src/ calls, written from their callers.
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
        /// <summary>The wheel's scroll offset, set by whoever turns it.</summary>
        public float offset;
    }
}
