/*
 * Lets the player choose another player, either a friend for a gift or a clan member to promote to
 * sub-master or hand the master role to. Show stores the mode and the gift item, and Refresh fills
 * the labels and opens the clan tab. Tab clicks clear the list and send a request. handleEvent
 * stores each reply on the local player and redraws the list only if that tab is still active. A
 * pick comes from a list cell (_selected) or a typed nickname (_input). OnClickOK confirms and
 * sends the clan change.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using sylefen;
using Global;

public class Panel_FriendsClans : PopupPanel, EventListener
{
	/// <summary>
	/// Joined with the gift item's param1 to make the sprite name; a param1 of "3" gives
	/// "icon_gas_3".
	/// </summary>
	private const string GAS_ICON_PREFIX = "icon_gas_";
	private const string GAS_PRICE_PREFIX = "txt_gas_";
	/// <summary>
	/// Sprite names swapped between the two tab buttons to mark which tab is pressed.
	/// </summary>
	private const string TAB_PRESSED = "list_tap_a_p";
	private const string TAB_NORMAL = "list_tap_a_n";
	
	/// <summary>
	/// Mode set by Show. It picks the labels in Refresh, the list filter in ShowClanUsersList and
	/// the action in OnClickOK and OnSubmitNicknameOnKeyboard.
	/// </summary>
	private Type _type;
	
    [SerializeField]
    private UILabel _okLabel;
    [SerializeField]
    private UILabel _cancelLabel;
    [SerializeField]
    private UISprite _clanUsersButton;// 클랜 유저 버튼
    [SerializeField]
    private UISprite _friendsButton; // 친구 리스트 버튼
    [SerializeField]
    private UIDraggablePanel2 _scrollView;// 스타 리스트
	[SerializeField]
	private UILabel _giftWhoLabel;// 선물 할 아이디 받는사람			
	[SerializeField]
	private GameObject _giftLabels;// 선물 받는 사람 영역/선감 안보냄
	[SerializeField]
	private GameObject _nominateLabels;// 자격주기  받는사람 영역
	[SerializeField]
	private UILabel _labelGiftTop;// 선물 보내는사람과 받는사람
	[SerializeField]
	private UILabel _labelGiftBottom;// 선물 보내는사람과 받는사람
	[SerializeField]
	private UILabel _labelNominateTop;// 자격주기 맴버 정보
	[SerializeField]
	private UILabel _labelNominateBottom;// 자격주기 맴버 정보
	[SerializeField]
	private UI2DSprite _giftPrice; // 선물 가격
	[SerializeField]
	private UISprite _giftImage; // 선물 이미지
	[SerializeField]
	private UIInput _inputUserNickname;//닉네임 입력 필드
	[SerializeField]
	private UILabel _giftText;// 선물 확인 라벨 
	[SerializeField]
	private UILabel _clanPosition;// 클랜 직위 
	[SerializeField]
	private GameObject _clansUsersTab;// 양쪽 텝
	[SerializeField]
	private GameObject _friendsTab;// 양쪽 텝
	[SerializeField]
	private GameObject _giftBodyGasGift;
	[SerializeField]
	private GameObject _giftBodyClan;
	
    private bool _waitForPurchase;
	/// <summary>
	/// Starts at NONE so the first OnClickClan call from Refresh passes its same-tab check.
	/// </summary>
	private Tabs _currentTab = Tabs.NONE;
	private ResourceItem _itemToGift;
	/// <summary>
	/// Player picked from a list cell. OnUserSelected clears _input after setting this, and the
	/// nickname path clears this before setting _input.
	/// </summary>
	private TPlayer _selected;
	private Panel_FriendsClans_Cell _selectedCell;
	/// <summary>
	/// Player found from a typed nickname, by the server in GIFT mode or in the local clan list
	/// otherwise. If both fields end up set, OnClickOK uses this one, while the info panels use
	/// _selected.
	/// </summary>
	private TPlayer _input;

    void Start()
    {
        ClientManager.Get().AddListener(this);
        GameManager.Get().addListener(this);
    }

    void OnDestroy()
    {
        ClientManager.Get().RemoveListener(this);
        GameManager.Get().removeListener(this);
    }

    public void Show(Panel_FriendsClans.Type type, ResourceItem itemToGift = null)
    {
        gameObject.SetActive(true);
        ClientManager.Get().AddListener(this);
        if (GameManager.Get().isListener(this) == false)
            GameManager.Get().addListener(this);
		_type = type;
		_itemToGift = itemToGift;
		// In GIFT mode itemToGift must not be null, because Refresh reads its param1.
		Refresh ();		
    }

	
	/// <summary>
	/// Asks the server for the clan. The GET_CLAN_RESULT reply is handled in handleEvent and
	/// redraws the clan list.
	/// </summary>
	protected void RequestGetClans()
	{
		Packet request = new Packet ();
		request.type = Packet.Type.GET_CLAN;
		GetClan body = new GetClan ();
		Utility.AppendValue (request, body);
		ClientManager.SendPacket (request);
	}

	protected void RequestGetFriends()
	{		
		Packet request = new Packet ();
		request.type = Packet.Type.GET_FRIENDS;
		GetFriends body = new GetFriends ();
		Utility.AppendValue (request, body);
		ClientManager.SendPacket (request);
	}

	/// <summary>
	/// Looks up a player by exact nickname and sends the client language. QUERY_PLAYER_RESULT in
	/// handleEvent either sets _input or shows the server message.
	/// </summary>
	protected void RequestQueryPlayer( string nickname )
	{		
		Packet request = new Packet ();
		request.type = Packet.Type.QUERY_PLAYER;
		QueryPlayer body = new QueryPlayer ();
		body.type = (int)QueryPlayer.Type.NICKNAME;
		body.value = nickname;
		body.lang = (int)GlobalManager.Get().language;
		Utility.AppendValue (request, body);
		ClientManager.SendPacket (request);
	}

	void Refresh()
	{
        _okLabel.text = Type.GIFT == _type ? LocalizerUtility.Localized("GIFT") : LocalizerUtility.Localized("NOMINATION");
        _cancelLabel.text = LocalizerUtility.Localized("TO_CLAN_LIST");

		if (_type == Type.GIFT)
		{
			_giftImage.spriteName = GAS_ICON_PREFIX + _itemToGift.param1;
			_giftPrice.sprite2D = Utility.LoadResource(GAS_PRICE_PREFIX + _itemToGift.param1, typeof(Sprite)) as Sprite;
			_giftPrice.MakePixelPerfect ();
			_giftWhoLabel.text = LocalizerUtility.Localized("SEND_GIFT_TO");
			_giftBodyGasGift.SetActive(true);
		} 
		else if (_type == Type.CLAN_SUBMASTER)
		{
			_giftText.text = LocalizerUtility.Localized("SHOW_SALARY");
			_friendsTab.SetActive(false);
			_giftWhoLabel.text = LocalizerUtility.Localized("CLAN_SUBMASTER");
			_giftBodyClan.SetActive(true);
			_clanPosition.text = LocalizerUtility.Localized("INVITE_TO_CLAN");
		} 
		else if (_type == Type.CLAN_MASTER)
		{
			_giftText.text = LocalizerUtility.Localized("YOU_NEED_PVP_LEVEL");
			_friendsTab.SetActive(false);
			_giftWhoLabel.text = LocalizerUtility.Localized("CLAN_MASTER");
			_giftBodyClan.SetActive(true);
			_clanPosition.text = LocalizerUtility.Localized("ADD_CLAN_MEMBER");
		}

		// Ends on the clan tab. If the clan tab is already current, OnClickClan returns at once,
		// so no new request is sent.
		OnClickClan();
	}

	void ShowFriendsList()
	{
		List<TPlayer> friends = GameManager.Get().myPlayer.tfriends;
		// The scroll view asks for cells by index. Each cell is bound to friends[index] and marked
		// selected when its player == _selected, so the pick stays marked while cells are reused.
		_scrollView.Init (friends.Count, delegate(UIListItem item, int index)
		                  {
			GameObject go = item.Target;
			if (go != null)
			{
				Panel_FriendsClans_Cell cell = go.GetComponent<Panel_FriendsClans_Cell> ();
				if (cell != null)
				{
					TPlayer tplayer = friends[index];
					cell.Initialize(this, tplayer, tplayer == _selected);
				}
			}
		}
		, false);

	}

	void ShowClanUsersList()
	{
		TClan myClan = GameManager.Get().myPlayer.tclan;
		if (myClan == null)
        {
            // Without a clan the list stays empty, since Clear emptied it before the request was
            // sent.
            return;
        }
		
		List<TPlayer> clanUsers = myClan.players;
		
		// Drops the local player so they cannot nominate themselves.
		clanUsers.RemoveAll(player=>{return player.id == GameManager.Get().myPlayer.id;
		});  
		
		if (_type == Type.CLAN_MASTER)
		{
			// A master hand-over may only go to an existing sub-owner, so every other member is
			// removed.
			clanUsers.RemoveAll(player=>{return !Utility.IsSubOwner(player.id, myClan);
			});  
		}
		else if (_type == Type.CLAN_SUBMASTER)
		{
			// Sub-owners are removed because they already hold that role.
			clanUsers.RemoveAll(player=>{return Utility.IsSubOwner(player.id, myClan);
			});  
		}
		
		_scrollView.Init (clanUsers.Count, delegate(UIListItem item, int index)
		                  {
			GameObject go = item.Target;
			if (go != null)
			{
				Panel_FriendsClans_Cell membersCell = go.GetComponent<Panel_FriendsClans_Cell> ();
				if (membersCell != null)
				{
					TPlayer tplayer = clanUsers[index];
					membersCell.Initialize(this, tplayer, tplayer == _selected);
				}
			}
		}
		, false);
	}

    public void OnClickOK()
    {       
		TPlayerPublic selectedPlayer = null;
		
		if (_selected != null)
		{
			// _input is checked after this and wins when both are set.
			selectedPlayer = _selected.@public;
		}
		
		if (_input != null)
		{
			selectedPlayer = _input.@public;
		}
		
		if (selectedPlayer == null)
		{
			return;
		}
		
		// Only the two clan modes ask for confirmation and send a request from here. The player is
		// shown through UserLevelAndNick in the prompt, and the request is sent by name.
		if (_type == Type.CLAN_SUBMASTER)
		{
			GameManager.Get().showAlert( 
			                            String.Format( LocalizerUtility.Localized("WANT_TO_BE_CLAN_SUBMASTER"), Utility.UserLevelAndNick(selectedPlayer) ),
			                            Panel_Alert.ButtonType.YES_NO,
			                            delegate(Panel_Alert alert, int result)
			                            {
				//Yes
				if ( result == 1 )
				{
					SetMemberAsSubMaster( selectedPlayer.name );
				}
			});
		}
		else if (_type == Type.CLAN_MASTER)
		{
			GameManager.Get().showAlert( 
			                            String.Format( LocalizerUtility.Localized("WANT_CHANGE_CLAN_MASTER"), Utility.UserLevelAndNick(selectedPlayer) ),
			                            Panel_Alert.ButtonType.YES_NO,
			                            delegate(Panel_Alert alert, int result)
			                            {
				//Yes
				if ( result == 1 )
				{
					SetMemberAsMaster( selectedPlayer.name );
				}
			});      
		}
	}
	
	/// <summary>
	/// Sends SET_MEMBER_AS with the nickname and permission 1 to promote the member.
	/// </summary>
	private void SetMemberAsSubMaster( string userNickname )
	{       
		Packet packet = new Packet();
		
		packet.type = Packet.Type.SET_MEMBER_AS;
		SetClanMemberAs setMemberAs = new SetClanMemberAs ();
		setMemberAs.userName = userNickname;
		setMemberAs.permission = 1; // SUB_MASTER
		Utility.AppendValue(packet, setMemberAs);
		ClientManager.SendPacket (packet);
	}

	/// <summary>
	/// Sends CHANGE_CLAN_MASTER, which names the member who takes over the clan.
	/// </summary>
	private void SetMemberAsMaster( string userNickname )
	{       
		Packet packet = new Packet();
		
		packet.type = Packet.Type.CHANGE_CLAN_MASTER;
		ChangeClanMaster setMemberAs = new ChangeClanMaster ();
		setMemberAs.userName = userNickname;
		Utility.AppendValue(packet, setMemberAs);
		ClientManager.SendPacket (packet);
	}

	public void OnClickCancel()
	{
		// The clan refresh is sent before the panel is destroyed. OnDestroy then removes the
		// listeners, so this panel never handles that reply.
		RequestGetClans ();
		DestroyImmediate (gameObject);
    }

	public void handleEvent(GameEvent e)
	{
		GameEventType t = e.type;
		
		if (t == GameEventType.SOCKET_GOT_PACKET)
		{
			Packet p = e.args[0] as Packet;
			
			if (p != null)
			{
				if (p.type == Packet.Type.GET_CLAN_RESULT)
				{
					GetClanResult gcResult = Utility.GetExtensible<sylefen.GetClanResult> (p);
					// The clan is stored even when another tab is showing, so later nickname
					// lookups use fresh data. The list is only redrawn for the clan tab.
					GameManager.Get().myPlayer.tclan = gcResult.clan;
					if (_currentTab == Tabs.CLAN)
						ShowClanUsersList();
				}
				else if ( p.type == Packet.Type.GET_FRIENDS_RESULT )
				{
					GetFriendsResult gfResult = Utility.GetExtensible<sylefen.GetFriendsResult> (p);
					GameManager.Get().myPlayer.handleGetFriendsResult(gfResult);
					if (_currentTab == Tabs.FRIENDS)
						ShowFriendsList();
				} else if ( p.type == Packet.Type.QUERY_PLAYER_RESULT ) {
					QueryPlayerResult QPResult = Utility.GetExtensible<sylefen.QueryPlayerResult> (p);
					// On failure the server message is shown, the typed name is cleared and
					// ShowGiftInfo hides the gift labels unless a list cell has been picked since.
					if (LMPacketResult.isSuccess(QPResult.status))
					{
						_input = QPResult.player;
						ShowGiftInfo ();
					} else {
						GameManager.Get().showAlert( QPResult.message, Panel_Alert.ButtonType.OKAY, null);						
						_input = null;
						_inputUserNickname.value=string.Empty;
						ShowGiftInfo();
					}
				}
			}
		}
	}

	public void OnUserSelected(Panel_FriendsClans_Cell cell, TPlayer selected)
	{
		_selected = selected;
		
		//The latest cell is deselected
		if (_selectedCell != null && _selectedCell.gameObject != null)
		{
			_selectedCell.OnUnselected();
		}
		
		_selectedCell = cell;
		
		if (_type == Type.GIFT)
		{
			ShowGiftInfo ();
		}
		else if ( _type == Type.CLAN_MASTER || _type == Type.CLAN_SUBMASTER)
		{
			ShowNominateInfo();
		}
		
		// Runs after the info panel update, so the panel already shows the clicked player before
		// the typed nickname is cleared.
		ResetInput ();
	}

    private void ShowGiftInfo()
    {
        // Visible when either a cell or a queried player is set. The receiver prefers _selected.
        bool show = _selectedCell != null || _input != null;
        _giftLabels.SetActive(show);

        if (!show)
        {
            return;
        }

        TPlayer receiver = _selected != null ? _selected : _input;
        string line1 = string.Empty, line2 = string.Empty;

        // Some translations put the name slot in the first sentence and others in the confirmation
        // line. The presence of "{0}" in SENDING_GIFT_TO_X decides which line gets formatted with
        // the receiver.
        if (LocalizerUtility.Localized("SENDING_GIFT_TO_X").Contains("{0}"))
        {
            line1 = String.Format(LocalizerUtility.Localized("SENDING_GIFT_TO_X"), Utility.UserLevelAndNick(receiver.@public));
            line2 = LocalizerUtility.Localized("SENDING_GIFT_CONFIRM");
        }
        else
        {
            line1 = LocalizerUtility.Localized("SENDING_GIFT_TO");
            line2 = String.Format(LocalizerUtility.Localized("SENDING_GIFT_CONFIRM"), Utility.UserLevelAndNick(receiver.@public));
        }

        _labelGiftTop.text = line1;
        _labelGiftBottom.text = line2;
    }

    private void ShowNominateInfo(bool onlySubMaster = false)
    {
        TClan myClan = GameManager.Get().myPlayer.tclan;

        // A typed player from another clan, or a non-sub-owner when onlySubMaster is true, returns
        // early and leaves the labels as they were. When _input is set, myPlayer.tclan must not be
        // null.
        if ( _input != null )
        {
            if (_input.@public.clanID != myClan.id)
            {
                return;
            }

            if (onlySubMaster && !Utility.IsSubOwner(_input.id, myClan))
            {
                return;
            }
        }

        bool show = _selectedCell != null || _input != null;
        _nominateLabels.SetActive(show);
        if (!show)
            return;

        TPlayer target = _selected != null ? _selected : _input;
        _labelNominateTop.text = String.Format(LocalizerUtility.Localized("X_APPOINT_AS_CLAN_MEMBER"), Utility.UserLevelAndNick(target.@public));
        _labelNominateBottom.text = LocalizerUtility.Localized("APPOINT_OR_DEPRIVE_AS_CLAN_MEMBER");
    }

	public void OnSubmitNicknameOnKeyboard()
	{
		// Called when the keyboard submits the nickname field. An empty value does nothing.
		string userNickname = _inputUserNickname.value;
		
		if (Utility.IsNullOrEmpty(userNickname))
		{
			return;
		}
		
		TClan myClan = GameManager.Get().myPlayer.tclan;
		List<TPlayer> clanUsers = myClan != null ? myClan.players : new List<TPlayer>();
		
		if (_type == Type.GIFT)
		{
			// The exact String.Equals comparison stops the player from gifting to their own name.
			if (String.Equals(userNickname, GameManager.Get().myPlayer.tplayer.@public.name))
			{
				GameManager.Get().showAlert( LocalizerUtility.Localized("CANT_INVITE_YOUR_SELF"), Panel_Alert.ButtonType.OKAY, null);
				ResetInput();
				return;
			}
			
			// Clears the list pick before the server query, so the reply's player becomes the only
			// receiver.
			ResetSelected();
			RequestQueryPlayer(userNickname);
		}
		else if (_type == Type.CLAN_SUBMASTER)
		{
			// Takes the first clan player whose name matches exactly. Sub-owners are not excluded
			// here, unlike in the list filter.
			for (int idx = 0; idx < clanUsers.Count; idx++)
			{
				if (String.Equals(clanUsers[idx].@public.name, userNickname))
				{
					_input = clanUsers[idx];
					ResetSelected();
					ShowNominateInfo();
					return;
				}
			}
			
			// After a miss the typed text is cleared, and ShowNominateInfo then falls back to any
			// cell still selected, or hides the labels.
			GameManager.Get().showAlert(LocalizerUtility.Localized("CANT_APPOINT_MEMBER_AS_SUBMASTER"), Panel_Alert.ButtonType.OKAY, null);
			ResetInput();
			ShowNominateInfo();
		}
		else if (_type == Type.CLAN_MASTER)
		{
			for (int idx = 0; idx < clanUsers.Count; idx++)
			{
				// A master hand-over also needs the matched member to be a sub-owner. Otherwise it
				// counts as a miss.
				if (String.Equals(clanUsers[idx].@public.name, userNickname) && Utility.IsSubOwner(clanUsers[idx].id, myClan))
				{
					_input = clanUsers[idx];
					ResetSelected();
					ShowNominateInfo();
					return;
				}
			}
			
			GameManager.Get().showAlert(LocalizerUtility.Localized("UNKNOWN_USER_NICKNAME"), Panel_Alert.ButtonType.OKAY, null);
			ResetInput();
			ShowNominateInfo();
		}
    }
	
	private void ResetSelected()
	{
		// Unmarks the cell's visual state before the reference is dropped.
		if (_selectedCell != null)
		{
			_selectedCell.OnUnselected();
			_selectedCell = null;
		}
		
		_selected = null;
	}
	
	private void ResetInput()
	{
		_input = null;
		_inputUserNickname.value = string.Empty;
	}

    public void OnClickClan()
    {
		// Clicking the current tab again does nothing, so no duplicate request is sent and the
		// pick is not lost.
		if (_currentTab == Tabs.CLAN)
        {
			return;
        }
        
		// Clears the old pick and list before the request. The new rows appear only when
		// handleEvent gets GET_CLAN_RESULT.
		Clear ();
		_currentTab = Tabs.CLAN;
		
		_friendsButton.spriteName = TAB_NORMAL;
		_clanUsersButton.spriteName = TAB_PRESSED;
        
		RequestGetClans();
    }

    public void OnClickFriends()
    {
		//Clicked the same tab
		if (_currentTab == Tabs.FRIENDS)
        {
			return;
        }
		
		Clear ();
		_currentTab = Tabs.FRIENDS;
		
		_friendsButton.spriteName = TAB_PRESSED;
		_clanUsersButton.spriteName = TAB_NORMAL;
        
		// The friends list is filled when GET_FRIENDS_RESULT arrives and the friends tab is still
		// current.
		RequestGetFriends();
    }

	public void Clear()
	{
		// Drops both pick sources and empties the scroll view. The info panel call then hides its
		// labels, since nothing is selected.
		ResetSelected();
		ResetInput();
		
		_scrollView.RemoveAll();
		_scrollView.ResetPosition();
		
		if (_type == Type.GIFT)
		{
			ShowGiftInfo();
		}
		else
		{
			ShowNominateInfo();
		}
	}

    public override bool OnBack()
    {
        // When open, the back press acts like Cancel, closing the panel, and returns true.
        // Otherwise it returns false.
        if (isOpen)
        {
			OnClickCancel();
            return true;
        }
        else
        {
            return false;
        }
    }

    /// <summary>
    /// NONE is only the starting value before the first tab is opened.
    /// </summary>
    public enum Tabs { NONE = -1,  CLAN, FRIENDS }
    /// <summary>
    /// Numeric values are fixed, one per mode handled in Refresh and OnClickOK.
    /// </summary>
    public enum Type { GIFT = 0, CLAN_SUBMASTER = 1, CLAN_MASTER = 2}
}
