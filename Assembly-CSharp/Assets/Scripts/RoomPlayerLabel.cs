/*
 * Bundles a label and several sprites set in the inspector; on Start it finds the Anim_Button_Ban
 * child under the kick button and caches its Animation.
 */
using UnityEngine;

public class RoomPlayerLabel : MonoBehaviour {
	public UILabel label;
	public UISprite medal;
	public UISprite role;
	public UISprite kickButtonSprite;
	public UISprite ping;
	public UISprite observeIcon;
	public Animation anim;

	public GameObject kickButton {
		get {
			return kickButtonSprite.gameObject;
		}
	}

	public void Start()
	{
		anim = Utility.Search ( kickButton, "Anim_Button_Ban" ).GetComponent<Animation>();
	}
}
