/*
 * A mouse press and release over this collider runs the linked item's Action.
 */
using UnityEngine;

namespace InfiniteWheel{
	public class InfiniteWheelCollider : MonoBehaviour {
		public InfiniteWheelItem ruletaItem;

        private void OnMouseUpAsButton()
        {
            ruletaItem.Action();
        }


    }
}
