/*
 * Sends the chosen friend's ID as the best-friend choice, then hides the Panel_Alert on this same
 * object.
 */
using UnityEngine;
using sylefen;

public class Panel_SelectBestFriendTarget : MonoBehaviour
{
	private Scene_Lobby _scene;

	public void SetScene(Scene_Lobby scene)
	{
		_scene = scene;
	}

	public void Select(TPlayer friend)
	{
		SendSelectBestFriend select = new SendSelectBestFriend();
		select.playerID = friend.id;
		ClientManager.SendPacket(Packet.Type.SendSelectBestFriend, select);

		GetComponent<Panel_Alert>().hide();
	}
}
