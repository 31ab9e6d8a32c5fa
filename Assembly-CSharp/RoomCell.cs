/*
 * A lobby room row: scene and roomID are set at runtime, and a click passes roomID back to scene.
 * SetEvent turns the event badge on or off.
 */
using UnityEngine;
using sylefen;

public class RoomCell : MonoBehaviour {

	public UILabel nameLabel;
	public UISprite background;
	public UILocalizedSprite localizedBackground;
	public UIDragScrollView dragScrollView;

	public UISprite locked;
	public UISprite vip;
	public UITexture modeImage;
    public UILabel voteLabel;
	public UISprite recommend;

	public GameObject eventSprite;
	public UISpriteController eventSpriteAnim;

	/// <summary>
	/// Not serialized, so these are not kept in the prefab; scene must be set before onClickCell
	/// runs.
	/// </summary>
	[System.NonSerialized]
	public Scene_Lobby scene;
	[System.NonSerialized]
	public long roomID;

    [System.NonSerialized]
	public int voteCount;

    /// <summary>
    /// true shows the badge and plays "EventCell"; false hides it and stops the animation.
    /// </summary>
    public void SetEvent(bool value) {
        if (value) {
			eventSprite.SetActive(value);
			eventSpriteAnim.Play("EventCell");
		} else {
			eventSprite.SetActive(value);
			eventSpriteAnim.Stop();
		}
	}

	public void onClickCell()
	{
		scene.onClickRoomCell (roomID);
	}
}
