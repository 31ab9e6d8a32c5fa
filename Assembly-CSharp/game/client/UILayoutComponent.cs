/*
 * Marker component with empty Start and Update, which UILayout looks for.
 */
using UnityEngine;

public class UILayoutComponent : MonoBehaviour {

	private void Start () {
	
	}

	private void Update () {
	
	}
}
