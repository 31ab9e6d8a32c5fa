/*
 * Row for a pending friend request. Init stores the scene and player, labels the row with level
 * and nickname, and hooks drags to the scroll view; accept and decline pass the player's id to the
 * scene.
 */
using UnityEngine;
using sylefen;

public class FriendRequestCell : MonoBehaviour
{
	public UILabel nameLabel;

	private Scene_Friend _scene;
	private TPlayer _player;

	public void Init(Scene_Friend scene, UIScrollView scrollView, TPlayer player)
	{
		_scene = scene;
		_player = player;

		nameLabel.text = Utility.UserLevelAndNick(player.@public);
		GetComponent<UIDragScrollView>().scrollView = scrollView;
	}

	public void OnAccept()
	{
		_scene.FriendRequestAccept(_player.id);
	}

	public void OnDisaccept()
	{
		_scene.FriendRequestDisaccept(_player.id);
	}
}
