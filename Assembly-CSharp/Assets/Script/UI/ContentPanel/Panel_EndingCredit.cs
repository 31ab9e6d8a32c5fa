/*
 * Fills the ending-credit slots from the room's player list. Slots past the player count are
 * hidden, and each player's slot gets their name and avatar ID.
 */
using System.Collections.Generic;
using sylefen;
using UnityEngine;


public class Panel_EndingCredit : MonoBehaviour
{
	public ECUser[] userSlots;

	public void Start()
	{
		List<TPlayer> players = GameManager.Get().room.troom.players;
		for (int i = 0; i < userSlots.Length; i++)
		{
			Utility.SetActive(userSlots[i], players.Count > i);
		}
		for (int j = 0; j < players.Count; j++)
		{
			userSlots[j].Set(players[j].@public.name, players[j].@public.humanAvatarID);
		}
	}
}
