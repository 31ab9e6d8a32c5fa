/*
 * Runs the friends screen. It sends friend requests (get list, add, remove, comment, recommend,
 * follow) through ClientManager and handles their result packets in handleEvent. Start calls
 * requestGetFriend. The GET_FRIENDS_RESULT handler stores the comment, recommended name and
 * incoming requests, then calls RefreshTab with the saved idx to redraw the visible tab.
 * Successful add, remove and recommend results call requestGetFriend again, so lists are rebuilt
 * after each change. The shared field idx decides which refresh runs, and tab 2 has no refresh
 * step.
 */
using sylefen;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using UnityEngine;
using UnityEngine.UI;

public class Scene_Friend : Scene_Base
{
	/// <summary>
	/// Indexed in ShowTab by the same i as tabs, so it needs at least as many entries as tabs.
	/// </summary>
	public UISprite[] tabButtons;

	/// <summary>
	/// One panel per tab, in the order used by RefreshTab and the menu handlers: 0 friend list, 1
	/// incoming requests, 2 manage, 3 lover.
	/// </summary>
	public UIPanel[] tabs;

	public Panel_TopBar topBar;

	/// <summary>
	/// The tab the user has open. A later GET_FRIENDS_RESULT redraws this same tab instead of
	/// jumping back to the first one.
	/// </summary>
	private int idx;

	public UILabel recommnedUser;

	public UIDraggablePanel2 friendListScrollView;

	public Panel_FriendInfo friendInfo;

	public UIInput friendOneMadiInput;

	public UILabel friendCount;

	public UILabel friendRecommendLabel;

	public UIInput friendRecommendInput;

	public GameObject afterRecommendHide;

	public GameObject friendRequestCell;

	public UITable friendRequestTable;

	public UIScrollView friendReqScrollView;

	public UIDraggablePanel2 friendRequestScrollView;

	/// <summary>
	/// Replaced on every GET_FRIENDS_RESULT and null until the first one arrives. While it is null,
	/// RefreshFriendRequestList leaves only the empty-field text showing.
	/// </summary>
	private List<TPlayer> incomingPlayers;

	[SerializeField]
	private GameObject _haveCouplePanel;

	[SerializeField]
	private GameObject _dayNumObject;

	[SerializeField]
	private UILabel _myName;

	[SerializeField]
	private UILabel _loverName;

	[SerializeField]
	private GameSprite _myCharactor;

	[SerializeField]
	private GameSprite _loverCharactor;

	[SerializeField]
	private Animator _heartAni;

	[SerializeField]
	private GameObject _noCouplePanel;

	[SerializeField]
	private GameObject _letter;

	[SerializeField]
	private GameSprite _witch;

	[SerializeField]
	private UILabel _noCoupleMessage;

	[SerializeField]
	private UI2DSprite _noCoupleMessageGra;

	[SerializeField]
	private GameObject _loverBtn;

	[SerializeField]
	private UILabel _emptyFieldText;

	/// <summary>
	/// Digit sprites for the couple day count, index 0 being the ones digit. RefreshLover fills at
	/// most these four.
	/// </summary>
	[SerializeField]
	private UISprite[] _dayNums = new UISprite[4];

	/// <summary>
	/// Public name of the recommended player from the last friends result. It keeps its old value
	/// when a result carries no recommendation.
	/// </summary>
	public string recommendedFriend;

	public GameObject recommendUILayer;

	public Scene_Friend()
	{

	}

	/// <summary>
	/// Only socket packets are handled here, after the base handler has run. Each result case hides
	/// the loading alert, and most report status through an OKAY alert.
	/// </summary>
	public override void handleEvent(GameEvent e)
	{
		base.handleEvent(e);
		if (e.type != GameEventType.SOCKET_GOT_PACKET)
		{
			return;
		}
		Packet packet = e.args[0] as Packet;
		switch (GetPacketType(packet))
		{
			case Packet.Type.GET_FRIENDS_RESULT:
			{
				hideLoadingAlert();
				GetFriendsResult getFriendsResult = Utility.GetExtensible<GetFriendsResult>(packet);
				// myPlayer must take the new friend list before RefreshTab below, because
				// RefreshFriendList reads myPlayer.tfriends.
				GameManager.Get().myPlayer.handleGetFriendsResult(getFriendsResult);
				friendOneMadiInput.value = GetMyComment(getFriendsResult);
				// The recommended player may be absent, and recommendedFriend is only overwritten
				// when one is present.
				if (GetRecommended(getFriendsResult) != null)
				{
					recommendedFriend = GetPublicName(GetPublicInfo(GetRecommended(getFriendsResult)));
				}
				incomingPlayers = GetIncomingPlayers(getFriendsResult);
				SetGameObjectActive(recommendUILayer, GetShowRecommendFriend(getFriendsResult));
				RefreshTab(idx);
				break;
			}
			case Packet.Type.ADD_FRIEND_RESULT:
			{
				AddFriendResult addFriendResult = Utility.GetExtensible<AddFriendResult>(packet);
				hideLoadingAlert();
				// The server message is shown on success and on failure alike. Only a success
				// triggers a fresh friend list request.
				GameManager.Get().showAlert(GetAddFriendMessage(addFriendResult), Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess(GetAddFriendStatus(addFriendResult)))
				{
					requestGetFriend();
				}
				break;
			}
			case Packet.Type.REMOVE_FRIEND_RESULT:
			{
				RemoveFriendResult removeFriendResult = Utility.GetExtensible<RemoveFriendResult>(packet);
				hideLoadingAlert();
				// Declined requests also arrive here, because FriendRequestDisaccept sends
				// REMOVE_FRIEND. They get the same alert, panel close and reload.
				if (LMPacketResult.isSuccess(GetRemoveFriendStatus(removeFriendResult)))
				{
					GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.nq<string>(1756969045u)), Panel_Alert.ButtonType.OKAY, null);
					Utility.SetActive(friendInfo, false);
					requestGetFriend();
				}
				else
				{
					GameManager.Get().showAlert(GetRemoveFriendMessage(removeFriendResult), Panel_Alert.ButtonType.OKAY, null);
				}
				break;
			}
			case Packet.Type.SET_RECOMMEND_FRIEND_RESULT:
			{
				SetRecommendFriendResult setRecommendFriendResult = Utility.GetExtensible<SetRecommendFriendResult>(packet);
				hideLoadingAlert();
				// On success the input is disabled and afterRecommendHide is hidden, so this
				// screen offers no second recommendation. The label text is replaced as well.
				if (LMPacketResult.isSuccess(GetRecommendFriendStatus(setRecommendFriendResult)))
				{
					GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.np<string>(3044173255u)), Panel_Alert.ButtonType.OKAY, null);
					friendRecommendLabel.text = LocalizerUtility.Localized(Module1.np<string>(963530996u));
					SetBehaviourEnabled(friendRecommendInput, false);
					SetGameObjectActive(afterRecommendHide, false);
					requestGetFriend();
				}
				else
				{
					GameManager.Get().showAlert(GetRecommendFriendMessage(setRecommendFriendResult), Panel_Alert.ButtonType.OKAY, null);
				}
				break;
			}
			// Unlike add, remove and recommend, a saved comment does not request the friend list
			// again.
			case Packet.Type.SET_FRIEND_COMMENT_RESULT:
			{
				SetFriendCommentResult setFriendCommentResult = Utility.GetExtensible<SetFriendCommentResult>(packet);
				hideLoadingAlert();
				if (LMPacketResult.isSuccess(GetFriendCommentStatus(setFriendCommentResult)))
				{
					GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.no<string>(1503141428u)), Panel_Alert.ButtonType.OKAY, null);
				}
				else
				{
					GameManager.Get().showAlert(GetFriendCommentMessage(setFriendCommentResult), Panel_Alert.ButtonType.OKAY, null);
				}
				break;
			}
		}
	}

	/// <summary>
	/// If the init scene is not loaded yet, another scene is loaded and base.Awake is skipped, so
	/// none of this screen's setup runs. Otherwise it opens tab 0 and sends a TRACK_PAGE packet.
	/// </summary>
	public override void Awake()
	{
		if (!GameManager.Get().isSceneInitLoaded)
		{
			LoadScene(Module1.nq<string>(4086446791u));
			return;
		}
		base.Awake();
		idx = 0;
		// Hidden until a tab refresh decides whether its list is empty.
		Utility.SetActive(_emptyFieldText, false);
		ShowTab(idx);
		TrackPage trackPage = CreateTrackPage();
		SetTrackPageName(trackPage, Module1.nr<string>(2176730431u));
		ClientManager.SendPacket(Packet.Type.TRACK_PAGE, trackPage);
		if (GameManager.Get().showSnow)
		{
			ShowSnowParticle();
		}
	}

	/// <summary>
	/// Starts the request and response cycle. The lover button is only active when the couple
	/// feature is enabled.
	/// </summary>
	public override void Start()
	{
		base.Start();
		requestGetFriend();
		SetGameObjectActive(_loverBtn, GameManager.Get().CoupleEnabled);
	}

	/// <summary>
	/// Builds a GET_FRIENDS packet with an empty body and sends it. The loading alert shown here is
	/// hidden in the GET_FRIENDS_RESULT case.
	/// </summary>
	private void requestGetFriend()
	{
		Packet packet = CreatePacket();
		SetPacketType(packet, Packet.Type.GET_FRIENDS);
		GetFriends getFriends = CreateGetFriends();
		Utility.AppendValue(packet, getFriends);
		ClientManager.SendPacket(packet, true);
		showLoadingAlert(LocalizerUtility.Localized(Module1.no<string>(4220555312u)));
	}

	/// <summary>
	/// When OnBackBase returns true nothing more happens; otherwise the lobby is loaded.
	/// </summary>
	public override void OnBack()
	{
		if (OnBackBase())
		{
			return;
		}
		AwesomeSceneManager.Get().LoadLobby(false);
	}

	/// <summary>
	/// Stores the index so later results redraw the same tab, then switches panels. Indexes 0, 1
	/// and 3 rebuild content, and 2 only switches panels.
	/// </summary>
	private void RefreshTab(int idx)
	{
		this.idx = idx;
		ShowTab(this.idx);
		// Cleared first so an empty-list message from the previous tab does not stay on screen.
		// The list refreshes turn it back on themselves.
		Utility.SetActive(_emptyFieldText, false);
		if (idx == 0)
		{
			RefreshFriendList();
		}
		else if (idx == 1)
		{
			RefreshFriendRequestList();
		}
		else if (idx == 3)
		{
			RefreshLover();
		}
	}

	public void OnFriendListMenu()
	{
		RefreshTab(0);
	}

	public void OnFriendRequestListMenu()
	{
		RefreshTab(1);
	}

	public void OnFriendManageMenu()
	{
		RefreshTab(2);
	}

	public void OnLoverMenu()
	{
		RefreshTab(3);
	}

	/// <summary>
	/// An empty comment is ignored with no alert. Text caught by BadWordFilter gets an alert and no
	/// packet. Whitespace is not trimmed here, so a comment of only spaces is sent.
	/// </summary>
	public void OnClickSaveComment()
	{
		string value = friendOneMadiInput.value;
		if (IsNullOrEmpty(value))
		{
			return;
		}
		if (BadWordFilter.isFilterString(value))
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.np<string>(2700940764u)), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		showLoadingAlert(LocalizerUtility.Localized(Module1.nr<string>(2050883379u)));
		Packet packet = CreatePacket();
		SetPacketType(packet, Packet.Type.SET_FRIEND_COMMENT);
		SetFriendComment setFriendComment = CreateSetFriendComment();
		SetFriendCommentText(setFriendComment, value);
		Utility.AppendValue(packet, setFriendComment);
		ClientManager.SendPacket(packet, true);
	}

	/// <summary>
	/// Type 0 sends the text as a user ID and 1 sends it as a name. Any other type sends ADD_FRIEND
	/// with neither set. The trimmed copy is used only for the empty check, and value itself goes
	/// into the packet.
	/// </summary>
	public void PostAddFriend(int type, string value)
	{
		string addString = TrimText(value);
		if (IsNullOrEmpty(addString))
		{
			return;
		}
		showLoadingAlert(LocalizerUtility.Localized(Module1.no<string>(4220555312u)));
		Packet packet = CreatePacket();
		SetPacketType(packet, Packet.Type.ADD_FRIEND);
		AddFriend addFriend = CreateAddFriend();
		if (type == 0)
		{
			SetAddFriendUserId(addFriend, value);
		}
		if (type == 1)
		{
			SetAddFriendName(addFriend, value);
		}
		Utility.AppendValue(packet, addFriend);
		ClientManager.SendPacket(packet, true);
	}

	public void OnClickAddById()
	{
		// The dialog is used as a Panel_Input_Alert, and its text is the typed entry. Any result
		// of 1 or more counts as confirm. The title is set on the alert object the call returns.
		GameManager.Get().showCustomAlert(Module1.np<string>(1380765038u), LocalizerUtility.Localized(Module1.nq<string>(3385184460u)), delegate(Panel_Alert alert, int result)
		{
			if (result >= 1)
			{
				PostAddFriend(0, ((Panel_Input_Alert)alert).text);
			}
		}, Panel_Alert.ButtonType.YES_NO, null, null, false).title = LocalizerUtility.Localized(Module1.np<string>(1748975610u));
	}

	public void OnClickAddByName()
	{
		GameManager.Get().showCustomAlert(Module1.ns<string>(3558631571u), LocalizerUtility.Localized(Module1.ns<string>(2648221738u)), delegate(Panel_Alert alert, int result)
		{
			if (result >= 1)
			{
				PostAddFriend(1, ((Panel_Input_Alert)alert).text);
			}
		}, Panel_Alert.ButtonType.YES_NO, null, null, false).title = LocalizerUtility.Localized(Module1.nr<string>(1296730541u));
	}

	/// <summary>
	/// Only a result of exactly 1 deletes. The null argument makes PostFriendDelete take the player
	/// shown in friendInfo.
	/// </summary>
	public void OnClickDeleteFriend()
	{
		GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.ns<string>(1482165212u)), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
		{
			if (result == 1)
			{
				PostFriendDelete(null);
			}
		});
	}

	/// <summary>
	/// A null player means the player currently in friendInfo. Nothing here checks
	/// friendInfo.Player, so that panel must hold a player before this runs with null.
	/// </summary>
	public void PostFriendDelete(TPlayer player = null)
	{
		showLoadingAlert(LocalizerUtility.Localized(Module1.np<string>(772032375u)));
		Packet.Type type = Packet.Type.REMOVE_FRIEND;
		RemoveFriend removeFriend = CreateRemoveFriend();
		RemoveFriend friend = removeFriend;
		long playerID;
		if (player == null)
		{
			playerID = GetPlayerId(friendInfo.Player);
		}
		else
		{
			playerID = GetPlayerId(player);
		}
		SetRemoveFriendPlayerId(friend, playerID);
		ClientManager.SendPacket(type, removeFriend);
	}

	/// <summary>
	/// If the local patch version differs from the server's, the user is offered a reload instead.
	/// Confirming resets asset loading and loads another scene. Otherwise FOLLOW_FRIEND is sent for
	/// friendInfo's player. handleEvent has no case for a follow result.
	/// </summary>
	public void OnClickFollowFriend()
	{
		if (!AssetBundleManager.@get().IsPatchVersionEqualsToServer())
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized(Module1.np<string>(2441901235u)), Panel_Alert.ButtonType.YES_NO, delegate(Panel_Alert alert, int result)
			{
				if (result == 1)
				{
					AssetBundleManager.@get().ResetLoad(true);
					LoadScene(Module1.ns<string>(540181507u));
				}
			});
			return;
		}
		showLoadingAlert(LocalizerUtility.Localized(Module1.nr<string>(2050883379u)));
		Packet.Type type = Packet.Type.FOLLOW_FRIEND;
		FollowFriend followFriend = CreateFollowFriend();
		SetFollowFriendPlayerId(followFriend, GetPlayerId(friendInfo.Player));
		ClientManager.SendPacket(type, followFriend);
	}

	/// <summary>
	/// The trimmed ID is what gets sent, and blank input is ignored. The
	/// SET_RECOMMEND_FRIEND_RESULT case then locks the input on success.
	/// </summary>
	public void onRecommendFriend()
	{
		string text = TrimText(friendRecommendInput.value);
		if (IsNullOrEmpty(text))
		{
			return;
		}
		showLoadingAlert(LocalizerUtility.Localized(Module1.nq<string>(3922076967u)));
		Packet.Type type = Packet.Type.SET_RECOMMEND_FRIEND;
		SetRecommendFriend packet = CreateSetRecommendFriend();
		SetRecommendFriendUserId(packet, text);
		ClientManager.SendPacket(type, packet);
	}

	/// <summary>
	/// Accepting a request sends ADD_FRIEND by numeric player ID without showing a loading alert.
	/// The ADD_FRIEND_RESULT case shows the server message and reloads on success.
	/// </summary>
	public void FriendRequestAccept(long id)
	{
		Packet.Type type = Packet.Type.ADD_FRIEND;
		AddFriend packet = CreateAddFriend();
		SetAddFriendPlayerId(packet, id);
		ClientManager.SendPacket(type, packet);
	}

	/// <summary>
	/// Declining reuses REMOVE_FRIEND by player ID, so its result goes through the same handler as
	/// deleting a friend.
	/// </summary>
	public void FriendRequestDisaccept(long id)
	{
		Packet.Type type = Packet.Type.REMOVE_FRIEND;
		RemoveFriend packet = CreateRemoveFriend();
		SetRemoveFriendPlayerId(packet, id);
		ClientManager.SendPacket(type, packet);
	}

	/// <summary>
	/// The empty text is turned on first and stays on when the list is null or has no entries. If
	/// the list is null, Init is not called, so the scroll view keeps whatever cells it had.
	/// </summary>
	private void RefreshFriendList()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		List<TPlayer> tfriends = myPlayer.tfriends;
		Utility.SetActive(_emptyFieldText, true);
		this._emptyFieldText.text = LocalizerUtility.Localized(Module1.nr<string>(1677116499u));
		if (tfriends == null)
		{
			return;
		}
		if (tfriends.Count > 0)
		{
			Utility.SetActive(_emptyFieldText, false);
		}
		// Init takes the item count and a callback that fills each list item by index. Each
		// FriendMemberCell gets this scene, the scroll view, its player and the shared friendInfo
		// panel.
		friendListScrollView.Init(tfriends.Count, delegate(UIListItem item, int index)
		{
			GameObject target = item.Target;
			TPlayer player = tfriends[index];
			FriendMemberCell memberCell = target.GetComponent<FriendMemberCell>();
			memberCell.init(this, friendListScrollView, player, friendInfo);
		}, false);
		friendListScrollView.UpdateCurrentPosition();
	}

	/// <summary>
	/// Follows the same pattern as RefreshFriendList, but reads incomingPlayers, which each
	/// GET_FRIENDS_RESULT replaces.
	/// </summary>
	private void RefreshFriendRequestList()
	{
		Utility.SetActive(_emptyFieldText, true);
		_emptyFieldText.text = LocalizerUtility.Localized(Module1.ns<string>(3702460119u));
		if (incomingPlayers == null)
		{
			return;
		}
		if (incomingPlayers.Count > 0)
		{
			Utility.SetActive(_emptyFieldText, false);
		}
		friendRequestScrollView.Init(incomingPlayers.Count, delegate(UIListItem item, int index)
		{
			GameObject target = item.Target;
			// The callback reads the field, not a copy, and a later result can replace it with a
			// shorter list. Indexes past its end are skipped.
			if (index >= incomingPlayers.Count)
			{
				return;
			}
			TPlayer player = incomingPlayers[index];
			FriendRequestCell reqCell = target.GetComponent<FriendRequestCell>();
			// The cell receives friendReqScrollView, not friendRequestScrollView, which built the
			// list.
			reqCell.Init(this, friendReqScrollView, player);
		}, false);
		friendRequestScrollView.UpdateCurrentPosition();
	}

	/// <summary>
	/// A couple name different from string.Empty selects the couple panel; a null name also counts
	/// as different. Without a couple, the no-couple panel shows a letter or the witch depending on
	/// item 1024.
	/// </summary>
	private void RefreshLover()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		TPlayerPublic coupleInfo = GetPublicInfo(myPlayer.tplayer);
		string text = GetCoupleName(coupleInfo);
		if (AreDifferent(text, string.Empty))
		{
			SetGameObjectActive(this._haveCouplePanel, true);
			SetGameObjectActive(this._noCouplePanel, false);
			// Splits the day count into four decimal digits, ones first: array[i] = days %
			// 10^(i+1) / 10^i. For 305 the array is [5,0,3,0].
			int num = 4;
			int num2 = GetCoupleDay(coupleInfo);
			int[] array = new int[4];
			int num3 = 1;
			for (int i = 0; i < num; i++)
			{
				array[i] = num2 % (num3 * 10) / num3;
				num3 *= 10;
			}
			int shownCount = num;
			// Drops zero digits from the top end, so 305 shows 3 digits. A count of 0 shows none
			// and leaves the offset at 0.
			for (int k = num - 1; k >= 0 && array[k] == 0; k--)
			{
				shownCount--;
			}
			int num4 = 0;
			// Digit 0 keeps its own position, and each higher digit is placed further left by half
			// of its width plus half of the previous digit's width. With all widths 20, the digits
			// sit at 0, -20 and -40 and num4 ends at 40.
			for (int m = 0; m < shownCount; m++)
			{
				this._dayNums[m].spriteName = FormatText(Module1.no<string>(3365132433u), array[m]);
				this._dayNums[m].MakePixelPerfect();
				Utility.SetActive(this._dayNums[m], true);
				if (m != 0)
				{
					num4 += (this._dayNums[m].width + this._dayNums[m - 1].width) / 2;
					GetTransform(this._dayNums[m]).localPosition = new Vector3((float)(-num4), 0f);
				}
			}
			// Moves the group right by half the total spread, 20 in that example, so the digits
			// end up centred. The y position is fixed at -27.
			this._dayNumObject.transform.localPosition = new Vector3((float)(num4 / 2), -27f, 0f);
			this._myName.text = coupleInfo.name;
			this._loverName.text = text;
			// A missing resource unit leaves that character's sprite as it was, but the action and
			// Play calls below still run on it.
			ResourceUnit resourceUnit = ResourceManager.@get().getUnitByID(myPlayer.tplayer.@private.humanAvatarID);
			if (resourceUnit != null)
			{
				this._myCharactor.resourceSprite = resourceUnit.sprite;
				this._myCharactor.actionName = Module1.np<string>(561948115u);
				this._myCharactor.Play(-1);
				this._myCharactor.MakePixelPerfect();
			}
			ResourceUnit resourceUnit2 = ResourceManager.@get().getUnitByID(coupleInfo.coupleAvatarID);
			if (resourceUnit2 != null)
			{
				this._loverCharactor.resourceSprite = resourceUnit2.sprite;
				this._loverCharactor.actionName = Module1.ns<string>(4004905506u);
				this._loverCharactor.Play(-1);
				this._loverCharactor.MakePixelPerfect();
			}
			// After the heart trigger, both characters get new action names and play again,
			// replacing the actions set just above.
			this._heartAni.SetTrigger(Module1.no<string>(1268255773u));
			this._myCharactor.actionName = Module1.ns<string>(4004905506u);
			this._loverCharactor.actionName = Module1.nq<string>(1633882947u);
			this._myCharactor.Play(-1);
			this._loverCharactor.Play(-1);
			return;
		}
		this._haveCouplePanel.SetActive(false);
		this._noCouplePanel.SetActive(true);
		// Holding valid item 1024 shows the witch, using resource 5215, in place of the letter,
		// along with a different message.
		if (myPlayer.hasValidItem(1024, false))
		{
			this._letter.SetActive(false);
			Utility.SetActive(this._witch, true);
			this._noCoupleMessage.text = LocalizerUtility.Localized(Module1.nr<string>(3384600202u));
			ResourceUnit resourceUnit3 = ResourceManager.@get().getUnitByID(5215);
			if (resourceUnit3 != null)
			{
				this._witch.resourceSprite = resourceUnit3.sprite;
				this._witch.actionName = Module1.nq<string>(4285966443u);
				this._witch.Play(-1);
				this._witch.MakePixelPerfect();
			}
		}
		else
		{
			this._letter.SetActive(true);
			Utility.SetActive(this._witch, false);
			this._noCoupleMessage.text = LocalizerUtility.Localized(Module1.no<string>(2215480127u));
		}
		// The witch's action is reset and played in both branches, including when it has just been
		// hidden.
		this._witch.actionName = Module1.np<string>(3553391739u);
		this._witch.Play(-1);
	}

	/// <summary>
	/// Activates only tabs[idx] and gives its button one sprite name and all the others another. An
	/// idx outside the array, such as -1, deactivates every tab.
	/// </summary>
	private void ShowTab(int idx)
	{
		for (int i = 0; i < tabs.Length; i++)
		{
			NGUITools.SetActive(GetGameObject(tabs[i]), i == idx);
			UISprite uISprite = tabButtons[i];
			string text;
			if (i == idx)
			{
				text = Module1.np<string>(1631944886u);
			}
			else
			{
				text = Module1.nq<string>(234375874u);
			}
			uISprite.spriteName = text;
		}
	}

	public void GoToShop()
	{
		AwesomeSceneManager.Get().LoadShop();
	}

	/// <summary>
	/// Each internal static helper from here to the end is a single field read, field write,
	/// constructor or library call, with no checks of its own.
	/// </summary>
	internal static Packet.Type GetPacketType(Packet packet)
	{
		return packet.type;
	}

	internal static int GetRemoveFriendStatus(RemoveFriendResult result)
	{
		return result.status;
	}

	internal static string GetRemoveFriendMessage(RemoveFriendResult result)
	{
		return result.message;
	}

	internal static int GetFriendCommentStatus(SetFriendCommentResult result)
	{
		return result.status;
	}

	internal static string GetFriendCommentMessage(SetFriendCommentResult result)
	{
		return result.message;
	}

	internal static int GetRecommendFriendStatus(SetRecommendFriendResult result)
	{
		return result.status;
	}

	internal static void SetBehaviourEnabled(Behaviour behaviour, bool enabled)
	{
		behaviour.enabled = enabled;
	}

	internal static void SetGameObjectActive(GameObject gameObject, bool active)
	{
		gameObject.SetActive(active);
	}

	internal static string GetRecommendFriendMessage(SetRecommendFriendResult result)
	{
		return result.message;
	}

	internal static string GetAddFriendMessage(AddFriendResult result)
	{
		return result.message;
	}

	internal static int GetAddFriendStatus(AddFriendResult result)
	{
		return result.status;
	}

	internal static string GetMyComment(GetFriendsResult result)
	{
		return result.myComment;
	}

	internal static TPlayer GetRecommended(GetFriendsResult result)
	{
		return result.recommended;
	}

	internal static TPlayerPublic GetPublicInfo(TPlayer player)
	{
		return player.@public;
	}

	internal static string GetPublicName(TPlayerPublic info)
	{
		return info.name;
	}

	internal static List<TPlayer> GetIncomingPlayers(GetFriendsResult result)
	{
		return result.incomingPlayers;
	}

	internal static bool GetShowRecommendFriend(GetFriendsResult result)
	{
		return result.showRecommendFriend;
	}

	internal static void LoadScene(string sceneName)
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene(sceneName);
	}

	internal static TrackPage CreateTrackPage()
	{
		return new TrackPage();
	}

	internal static void SetTrackPageName(TrackPage trackPage, string page)
	{
		trackPage.page = page;
	}

	internal static Packet CreatePacket()
	{
		return new Packet();
	}

	internal static void SetPacketType(Packet packet, Packet.Type type)
	{
		packet.type = type;
	}

	internal static GetFriends CreateGetFriends()
	{
		return new GetFriends();
	}

	/// <summary>
	/// Whitespace-only text is not empty here, so callers trim first where blanks must be rejected.
	/// </summary>
	internal static bool IsNullOrEmpty(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	internal static SetFriendComment CreateSetFriendComment()
	{
		return new SetFriendComment();
	}

	internal static void SetFriendCommentText(SetFriendComment comment, string text)
	{
		comment.text = text;
	}

	internal static string TrimText(string text)
	{
		return text.Trim();
	}

	internal static AddFriend CreateAddFriend()
	{
		return new AddFriend();
	}

	internal static void SetAddFriendUserId(AddFriend addFriend, string userID)
	{
		addFriend.userID = userID;
	}

	internal static void SetAddFriendName(AddFriend addFriend, string name)
	{
		addFriend.name = name;
	}

	internal static RemoveFriend CreateRemoveFriend()
	{
		return new RemoveFriend();
	}

	internal static long GetPlayerId(TPlayer player)
	{
		return player.id;
	}

	internal static void SetRemoveFriendPlayerId(RemoveFriend removeFriend, long playerID)
	{
		removeFriend.playerID = playerID;
	}

	internal static FollowFriend CreateFollowFriend()
	{
		return new FollowFriend();
	}

	internal static void SetFollowFriendPlayerId(FollowFriend followFriend, long playerID)
	{
		followFriend.playerID = playerID;
	}

	internal static SetRecommendFriend CreateSetRecommendFriend()
	{
		return new SetRecommendFriend();
	}

	internal static void SetRecommendFriendUserId(SetRecommendFriend recommendFriend, string userID)
	{
		recommendFriend.userID = userID;
	}

	internal static void SetAddFriendPlayerId(AddFriend addFriend, long playerID)
	{
		addFriend.playerID = playerID;
	}

	internal static string GetCoupleName(TPlayerPublic info)
	{
		return info.coupleName;
	}

	/// <summary>
	/// Plain string inequality, so null and string.Empty count as different, which RefreshLover
	/// depends on for its couple test.
	/// </summary>
	internal static bool AreDifferent(string first, string second)
	{
		return first != second;
	}

	internal static int GetCoupleDay(TPlayerPublic info)
	{
		return info.coupleDay;
	}

	internal static string FormatText(string format, object arg)
	{
		return string.Format(format, arg);
	}

	internal static Transform GetTransform(Component component)
	{
		return component.transform;
	}

	internal static GameObject GetGameObject(Component component)
	{
		return component.gameObject;
	}
}
