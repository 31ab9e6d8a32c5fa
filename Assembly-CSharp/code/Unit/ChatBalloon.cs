/*
 * Balloon holder whose Initialize only clears its label's text; it ignores both arguments.
 */
using UnityEngine;

public class ChatBalloon : MonoBehaviour
{
	public GameLabel chat;

	public void Initialize(MovableUnit owner, int balloonType)
	{
		chat.text = string.Empty;
	}
}
