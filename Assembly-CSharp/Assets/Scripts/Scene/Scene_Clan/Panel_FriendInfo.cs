/*
 * A friend detail popup: ShowInfo stores the player, shows the level and nickname, and opens it;
 * back closes it only when it is open.
 */
using UnityEngine;
using sylefen;

public class Panel_FriendInfo : PopupPanel
{
	public UILabel nameLabel;

	private TPlayer _player;

	public TPlayer Player
	{
		get { return _player; }
	}

	public void ShowInfo(TPlayer player)
	{
		_player = player;
		nameLabel.text = Utility.UserLevelAndNick(player.@public);

		Utility.SetActive(this, true);
	}

	public override bool OnBack()
	{
		if (!isOpen)
			return false;

		Utility.SetActive(this, false);
		return true;
	}
}
