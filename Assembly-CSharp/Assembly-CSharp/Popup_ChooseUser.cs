/*
 * Lets the player pick another player, either to receive a gift item or to be nominated as clan
 * master or sub-master, from three tabs: clan members, friends, or a nickname search. Switching to
 * the clan or friends tab clears the list and sends a server request. handleEvent then stores the
 * response on the local player and rebuilds the cells if that tab is still current. The nickname
 * tab queries the server when gifting, and searches the cached clan roster when nominating.
 * RefreshDesc and OnClickOK read the choice from _selected on the list tabs and from
 * _nicknamePlayer on the nickname tab; OnClickOK hands it to the callback given to Initialize.
 */
using System;
using System.Collections.Generic;
using Global;
using Hospital;
using sylefen;
using UnityEngine;
using UnityEngine.UI;

public class Popup_ChooseUser : PopupBase, EventListener
{
	/// <summary>
	/// Receives the player that was chosen when OK is pressed.
	/// </summary>
	public delegate void ChooseUserCallbacck(TPlayer selected);

	/// <summary>
	/// CLAN, FRIENDS and NICKNAME equal the indices that OnClickTab receives; NONE means no tab has
	/// been opened yet.
	/// </summary>
	public enum Tabs
	{
		NONE = -1,
		CLAN = 0,
		FRIENDS = 1,
		NICKNAME = 2
	}

	/// <summary>
	/// Sets the OK label, the description template and which clan members can be listed or found by
	/// name.
	/// </summary>
	public enum Type
	{
		GIFT = 0,
		CLAN_SUBMASTER = 1,
		CLAN_MASTER = 2
	}

	private const string NICKNAME_PLACEHOLDER = "FriendsClans_NicknameDefault";

	private const string CHOOSE_USER_TO_GIFT = "Popup_ChooseUser_ChooseUserToGift";

	private const string GIFT_TO_USER = "Popup_ChooseUser_GiftToUser";

	private const string CHOOSE_USER_TO_NOMINATE = "Popup_ChooseUser_ChooseNominate";

	private const string NOMINATE_USER = "Popup_ChooseUser_NominateUser";

	private const string MASTER = "ClanMaster";

	private const string SUB_MASTER = "ClanSubMaster";

	private const string GIFT = "FriendsClans_Gift";

	private const string NOMINATE = "FriendsClans_Nominate";

	private const string NO_FRIENDS = "Popup_ChooseUser_NoFriends";

	private const string NO_CLAN = "Popup_ChooseUser_NoClan";

	[SerializeField]
	private GameObject _friendsTab;

	[SerializeField]
	private FreeWidthGridLayout _layout;

	[SerializeField]
	private ScrollRect _scrollRect;

	[SerializeField]
	private Text _desc;

	[SerializeField]
	private Text _okBtnText;

	[SerializeField]
	private Popup_ChooseUser_Cell _cellPrefab;

	[SerializeField]
	private TabManager _tabManager;

	[SerializeField]
	private Text _placeHolder;

	[SerializeField]
	private InputField _nicknameField;

	[SerializeField]
	private GameObject _nicknameGameObj;

	[SerializeField]
	private Text _nicknameDesc;

	[SerializeField]
	private Text _centerDesc;

	private Type _type;

	/// <summary>
	/// Starts at NONE so the first tab click always passes the same-tab guard and loads its
	/// content.
	/// </summary>
	private Tabs _currentTab = Tabs.NONE;

	/// <summary>
	/// For GIFT, RefreshDesc formats this item's name into every description, so Initialize needs
	/// an item in that mode.
	/// </summary>
	private ResourceItem _itemToGift;

	/// <summary>
	/// The highlighted cell on the clan or friends list; it is cleared whenever the tab changes or
	/// the list is rebuilt.
	/// </summary>
	private Popup_ChooseUser_Cell _selected;

	/// <summary>
	/// The player found on the nickname tab; OnClickOK gives it priority over _selected.
	/// </summary>
	private TPlayer _nicknamePlayer;

	private ChooseUserCallbacck _callback;

	/// <summary>
	/// Registers with both managers so that server responses reach handleEvent, and gives
	/// OnClickTab to the tab manager as its click handler.
	/// </summary>
	public override void OnPopupOpen()
	{
		ClientManager.Get().AddListener(this);
		GameManager.Get().addListener(this);
		_tabManager.Init(OnClickTab, true);
	}

	/// <summary>
	/// Unregisters so that packets arriving after close no longer update this popup.
	/// </summary>
	public override void OnPopupClose()
	{
		ClientManager.Get().RemoveListener(this);
		GameManager.Get().removeListener(this);
	}

	/// <summary>
	/// The isListener check keeps GameManager from registering this popup a second time when
	/// OnPopupOpen has already run.
	/// </summary>
	public void Initialize(Type type, ChooseUserCallbacck callback, ResourceItem itemToGift = null)
	{
		ClientManager.Get().AddListener(this);
		if (!GameManager.Get().isListener(this))
		{
			GameManager.Get().addListener(this);
		}
		_type = type;
		_callback = callback;
		_itemToGift = itemToGift;
		Refresh();
	}

	/// <summary>
	/// When _currentTab is NONE, neither visibility branch runs and the panels stay as they are.
	/// Both clan types get the nominate label.
	/// </summary>
	private void Refresh()
	{
		ResetCenterDesc();
		ResetInput();
		if (_currentTab == Tabs.CLAN || _currentTab == Tabs.FRIENDS)
		{
			_nicknameGameObj.SetActive(false);
			_scrollRect.SetActive(true);
		}
		else if (_currentTab == Tabs.NICKNAME)
		{
			_nicknameGameObj.SetActive(true);
			_scrollRect.SetActive(false);
			_placeHolder.text = LocalizerUtility.Localized("FriendsClans_NicknameDefault");
			_nicknameField.text = string.Empty;
		}
		_okBtnText.text = LocalizerUtility.Localized("FriendsClans_Gift");
		if (_type != Type.GIFT)
		{
			_okBtnText.text = LocalizerUtility.Localized("FriendsClans_Nominate");
		}
		RefreshDesc();
	}

	private void ClearScrollRect()
	{
		_layout.Clear();
		// In a ScrollRect, a normalized vertical position of 1 is the top of the content.
		_scrollRect.verticalNormalizedPosition = 1f;
	}

	private void ResetCenterDesc()
	{
		_centerDesc.text = null;
		_centerDesc.SetActive(false);
	}

	/// <summary>
	/// Reads the cached friend list, which handleGetFriendsResult fills. If it is empty, a centered
	/// message is shown instead of cells. Each cell is given this popup so that its clicks come
	/// back through OnClickCell.
	/// </summary>
	private void ShowFriendsList()
	{
		List<TPlayer> tfriends = GameManager.Get().myPlayer.tfriends;
		if (tfriends.Count == 0)
		{
			_centerDesc.SetActive(true);
			_centerDesc.text = LocalizerUtility.Localized("Popup_ChooseUser_NoFriends");
			RefreshDesc();
			return;
		}
		int num = 0;
		while (num < tfriends.Count)
		{
			Popup_ChooseUser_Cell popup_ChooseUser_Cell = _layout.AddFromPrefab<Popup_ChooseUser_Cell>(_cellPrefab.gameObject);
			popup_ChooseUser_Cell.Initialize(tfriends[num], this);
			num++;
		}
		RefreshDesc();
	}

	/// <summary>
	/// Works on a copy so that RemoveAll leaves the cached clan untouched. The local player is
	/// dropped first. CLAN_MASTER keeps only sub-owners, CLAN_SUBMASTER drops them, and GIFT keeps
	/// everyone else. Example: 5 members including me and 2 sub-owners give 2 rows for master, 2
	/// for sub-master and 4 for gift.
	/// </summary>
	private void ShowClanUsersList()
	{
		TClan myClan = GameManager.Get().myPlayer.tclan;
		if (myClan == null)
		{
			_centerDesc.SetActive(true);
			_centerDesc.text = LocalizerUtility.Localized("Popup_ChooseUser_NoClan");
			RefreshDesc();
			return;
		}
		List<TPlayer> list = new List<TPlayer>(myClan.players);
		list.RemoveAll((TPlayer tPlayer) => tPlayer.id == GameManager.Get().myPlayer.id);
		if (_type == Type.CLAN_MASTER)
		{
			list.RemoveAll((TPlayer player) => !Utility.IsSubOwner(player.id, myClan));
		}
		if (_type == Type.CLAN_SUBMASTER)
		{
			list.RemoveAll((TPlayer player) => Utility.IsSubOwner(player.id, myClan));
		}
		for (int i = 0; i < list.Count; i++)
		{
			Popup_ChooseUser_Cell popup_ChooseUser_Cell = _layout.AddFromPrefab<Popup_ChooseUser_Cell>(_cellPrefab.gameObject);
			popup_ChooseUser_Cell.Initialize(list[i], this);
		}
		RefreshDesc();
	}

	/// <summary>
	/// arg stays empty for GIFT and becomes the localized role name otherwise. The list tabs read
	/// _selected; the nickname tab, or NONE, reads _nicknamePlayer. With a player chosen, the
	/// template gets level and nickname plus the item or role; without one, only the item or role.
	/// </summary>
	private void RefreshDesc()
	{
		string arg = string.Empty;
		if (_type == Type.CLAN_MASTER)
		{
			arg = LocalizerUtility.Localized("ClanMaster");
		}
		else if (_type == Type.CLAN_SUBMASTER)
		{
			arg = LocalizerUtility.Localized("ClanSubMaster");
		}
		if (_type == Type.GIFT)
		{
			if (_currentTab == Tabs.CLAN || _currentTab == Tabs.FRIENDS)
			{
				if (_selected != null)
				{
					_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_ChooseUserToGift"), Utility.UserLevelAndNick(_selected.tPlayer.@public), _itemToGift.name);
				}
				else
				{
					_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_GiftToUser"), _itemToGift.name);
				}
			}
			else if (_nicknamePlayer != null)
			{
				_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_ChooseUserToGift"), Utility.UserLevelAndNick(_nicknamePlayer.@public), _itemToGift.name);
			}
			else
			{
				_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_GiftToUser"), _itemToGift.name);
			}
		}
		else if (_currentTab == Tabs.CLAN || _currentTab == Tabs.FRIENDS)
		{
			if (_selected != null)
			{
				_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_ChooseNominate"), Utility.UserLevelAndNick(_selected.tPlayer.@public), arg);
			}
			else
			{
				_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_NominateUser"), arg);
			}
		}
		else if (_nicknamePlayer != null)
		{
			_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_ChooseNominate"), Utility.UserLevelAndNick(_nicknamePlayer.@public), arg);
		}
		else
		{
			_desc.text = string.Format(LocalizerUtility.Localized("Popup_ChooseUser_NominateUser"), arg);
		}
	}

	/// <summary>
	/// Clears the typed text, the found player and the lookup result line together, so no stale
	/// match remains.
	/// </summary>
	private void ResetInput()
	{
		_nicknameField.text = string.Empty;
		_nicknamePlayer = null;
		_nicknameDesc.text = string.Empty;
	}

	/// <summary>
	/// Indices other than 0 to 2 are ignored.
	/// </summary>
	public void OnClickTab(int idx)
	{
		switch (idx)
		{
		case 0:
			OnClickClan();
			break;
		case 1:
			OnClickFriends();
			break;
		case 2:
			OnClickNickname();
			break;
		}
	}

	/// <summary>
	/// Clicking the current tab again does nothing. The list is cleared and the UI refreshed before
	/// the request, so the response fills an empty list.
	/// </summary>
	public void OnClickFriends()
	{
		if (_currentTab != Tabs.FRIENDS)
		{
			_selected = null;
			_currentTab = Tabs.FRIENDS;
			ClearScrollRect();
			Refresh();
			RequestGetFriends();
		}
	}

	/// <summary>
	/// Empty input is ignored. For GIFT, typing your own name is rejected locally; any other name
	/// goes to the server, and the answer arrives in handleEvent. Nominations are searched only in
	/// the cached clan roster by exact, case-sensitive name. The first match wins, and master mode
	/// also requires a sub-owner. Without a clan, nothing happens.
	/// </summary>
	public void OnClickCheckNickname()
	{
		string text = _nicknameField.text;
		if (Utility.IsNullOrEmpty(text))
		{
			return;
		}
		TClan myClan = GameManager.Get().myPlayer.tclan;
		if (_type == Type.GIFT)
		{
			if (text == GameManager.Get().myPlayer.tplayer.@public.name)
			{
				Popup_OneBtn.Show(LocalizerUtility.Localized("FriendsClans_WrongNickname"), null, null, null);
				ResetInput();
				RefreshDesc();
			}
			else
			{
				RequestQueryPlayer(text);
			}
		}
		else if (_type == Type.CLAN_SUBMASTER)
		{
			if (myClan == null)
			{
				return;
			}
			List<TPlayer> list = myClan.players;
			for (int i = 0; i < list.Count; i++)
			{
				if (list[i].@public.name == text)
				{
					_nicknamePlayer = list[i];
					RefreshDesc();
					return;
				}
			}
			Popup_OneBtn.Show(LocalizerUtility.Localized(""), null, null, null);
			ResetInput();
			RefreshDesc();
		}
		else if (_type == Type.CLAN_MASTER)
		{
			if (myClan == null)
			{
				return;
			}
			List<TPlayer> players = myClan.players;
			for (int j = 0; j < players.Count; j++)
			{
				if (players[j].@public.name == text && Utility.IsSubOwner(players[j].id, myClan))
				{
					_nicknamePlayer = players[j];
					RefreshDesc();
					return;
				}
			}
			Popup_OneBtn.Show(LocalizerUtility.Localized(""), null, null, null);
			ResetInput();
			RefreshDesc();
		}
	}

	/// <summary>
	/// Follows the same steps as OnClickFriends but requests clan data.
	/// </summary>
	public void OnClickClan()
	{
		if (_currentTab != Tabs.CLAN)
		{
			_selected = null;
			_currentTab = Tabs.CLAN;
			ClearScrollRect();
			Refresh();
			RequestGetClans();
		}
	}

	/// <summary>
	/// Sends no request; _selected is kept, but OnClickOK ignores it on this tab.
	/// </summary>
	public void OnClickNickname()
	{
		if (_currentTab != Tabs.NICKNAME)
		{
			_nicknamePlayer = null;
			_currentTab = Tabs.NICKNAME;
			Refresh();
		}
	}

	/// <summary>
	/// The answer comes back as GET_CLAN2_RS in handleEvent.
	/// </summary>
	private void RequestGetClans()
	{
		Packet packet = new Packet();
		packet.type = Packet.Type.GET_CLAN2_RQ;
		GetClan inst = new GetClan();
		Utility.AppendValue(packet, inst);
		ClientManager.SendPacket(packet, true);
	}

	private void RequestGetFriends()
	{
		Packet packet = new Packet();
		packet.type = Packet.Type.GET_FRIENDS_RQ;
		GetFriends inst = new GetFriends();
		Utility.AppendValue(packet, inst);
		ClientManager.SendPacket(packet, true);
	}

	/// <summary>
	/// The answer comes back as QUERY_PLAYER_RS in handleEvent.
	/// </summary>
	private void RequestQueryPlayer(string nickname)
	{
		Packet packet = new Packet();
		packet.type = Packet.Type.QUERY_PLAYER_RQ;
		QueryPlayer queryPlayer = new QueryPlayer();
		queryPlayer.type = 1;
		queryPlayer.value = nickname;
		queryPlayer.lang = (int)GlobalManager.Get().language;
		QueryPlayer inst = queryPlayer;
		Utility.AppendValue(packet, inst);
		ClientManager.SendPacket(packet, true);
	}

	/// <summary>
	/// Clan and friends responses always update the cached data on myPlayer, but the list is
	/// rebuilt only if that tab is still open. Query results are applied whichever tab is open.
	/// </summary>
	public void handleEvent(GameEvent e)
	{
		switch (e.type)
		{
		case GameEventType.SOCKET_GOT_PACKET:
		{
			Packet packet = e.args[0] as Packet;
			if (packet != null)
			{
				if (packet.type == Packet.Type.GET_CLAN2_RS)
				{
					GetClanResult extensible3 = Utility.GetExtensible<GetClanResult>(packet);
					GameManager.Get().myPlayer.tclan = extensible3.clan;
					if (_currentTab == Tabs.CLAN)
					{
						_selected = null;
						ClearScrollRect();
						ShowClanUsersList();
					}
				}
				if (packet.type == Packet.Type.GET_FRIENDS_RS)
				{
					GetFriendsResult extensible2 = Utility.GetExtensible<GetFriendsResult>(packet);
					GameManager.Get().myPlayer.handleGetFriendsResult(extensible2);
					if (_currentTab == Tabs.FRIENDS)
					{
						_selected = null;
						ClearScrollRect();
						ShowFriendsList();
					}
				}
				if (packet.type == Packet.Type.QUERY_PLAYER_RS)
				{
					QueryPlayerResult extensible = Utility.GetExtensible<QueryPlayerResult>(packet);
					if (LMPacketResult.isSuccess(extensible.status))
					{
						_nicknameDesc.text = Utility.UserLevelAndNick(extensible.player.@public);
						_nicknamePlayer = extensible.player;
						RefreshDesc();
					}
					else
					{
						// ResetInput runs first because it blanks _nicknameDesc, which then shows
						// the server's message.
						ResetInput();
						_nicknameDesc.text = extensible.message;
						RefreshDesc();
					}
				}
			}
			break;
		}
		}
	}

	/// <summary>
	/// The previous cell is unhighlighted before the new one is highlighted. Clicking the same cell
	/// again resets it and then selects it again.
	/// </summary>
	public void OnClickCell(Popup_ChooseUser_Cell cell)
	{
		if (_selected != null)
		{
			_selected.RefreshNormal();
		}
		_selected = cell;
		_selected.RefreshSelected();
		RefreshDesc();
	}

	/// <summary>
	/// _nicknamePlayer is checked second, so it wins over a list selection. With no player or no
	/// callback, nothing happens, and the popup is not closed here.
	/// </summary>
	public void OnClickOK()
	{
		TPlayer tPlayer = null;
		if (_selected != null && _currentTab != Tabs.NICKNAME)
		{
			tPlayer = _selected.tPlayer;
		}
		if (_nicknamePlayer != null)
		{
			tPlayer = _nicknamePlayer;
		}
		if (tPlayer != null && _callback != null)
		{
			_callback(tPlayer);
		}
	}
}
