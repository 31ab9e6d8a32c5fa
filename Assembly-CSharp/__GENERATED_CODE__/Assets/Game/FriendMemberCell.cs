/*
 * Row in a friends list. init stores the scene, player and info panel, labels the row with the
 * player's level and nickname, and passes drags to the scroll view; OnInfo and OnDelete forward
 * the stored player.
 */
using UnityEngine;
using sylefen;

public class FriendMemberCell : MonoBehaviour
{
	public UILabel nameLabel;

	private Scene_Friend _scene;
	private TPlayer _player;
	private Panel_FriendInfo _friendInfo;

	/// <summary>
	/// Must run before OnInfo or OnDelete, because both use the fields set here.
	/// </summary>
	public void init(Scene_Friend scene, UIScrollView scrollView, TPlayer player, Panel_FriendInfo friendInfo)
	{
		_scene = scene;
		_player = player;
		_friendInfo = friendInfo;

		nameLabel.text = Utility.UserLevelAndNick(player.@public);
		GetComponent<UIDragScrollView>().scrollView = scrollView;
	}

	public void OnInfo()
	{
		_friendInfo.ShowInfo(_player);
	}

	public void OnDelete()
	{
		_scene.PostFriendDelete(_player);
	}
}
