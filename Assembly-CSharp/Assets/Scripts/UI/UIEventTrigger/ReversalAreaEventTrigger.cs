/*
 * Fires onPress when a touch begins outside this object's box collider, found by raycasting from
 * the UI camera through each new touch.
 */
using UnityEngine;
using System.Collections.Generic;

public class ReversalAreaEventTrigger : MonoBehaviour {
	public	List<EventDelegate> onPress = new List<EventDelegate>();

	private	BoxCollider _collider;
	private UIEventTrigger _eventTrigger;

    void Awake()
    {
        try
        {
            _collider = GetComponent<BoxCollider>();
        }
        catch(System.Exception e)
        {
            Utility.LogError(e);
        }
    }
	private void Update() {
		var touches = Input.touches;
		// The flag is reset for each touch that began this frame, so when several touches begin
		// together only the last one decides, and onPress runs at most once per frame.
		bool touchedOutside = false;
		for (int k = 0; k < touches.Length; ++k) {
			var touch = touches[k];

			if (touch.phase == TouchPhase.Began) {
				touchedOutside = true;

				Ray ray = UICamera.currentCamera.ScreenPointToRay(touch.position);
				RaycastHit[] hits = Physics.RaycastAll(ray);

				for (int i = 0; i < hits.Length; ++i) {
					if (hits[i].collider == _collider) {
						touchedOutside = false;
						break;
					}
				}
			}
		}

		if (touchedOutside) {
			EventDelegate.Execute(onPress);
		}
	}
}
