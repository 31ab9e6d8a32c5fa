/*
 * Runs the clan screen: button handlers confirm actions through alerts and send request packets,
 * and handleEvent processes the server's result packets. Most state-changing results show the
 * server message and, on success, call requestGetClan. Its GET_CLAN_RESULT stores the clan on
 * myPlayer and calls Reload, which rebuilds every label, the clan mark and the member list. A
 * loading alert is shown before a request goes out and hidden when the matching result arrives.
 * The mark editor fields (markID, markColor, backgroundID, backgroundColor, price) are seeded by
 * Reload from the clan, stepped by OnClickClanMarkChange, priced by ShowSetClanMark and sent by
 * OnClickSaveClanMark.
 */
using System;
using Global;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using ProtoBuf;
using sylefen;

/// <summary>
/// Scene component for the clan screen. Awake stores the live instance in a static field so other
/// code can reach it through Get().
/// </summary>
public class Scene_Clan : Scene_Base 
{
	/// <summary>
	/// Widgets of the mark editor panel, which previews the chosen mark and background with their
	/// colors and the mineral price.
	/// </summary>
	public UISprite setClanMark_Mark;
	public UISprite setClanMark_Background;
	public UILabel setClanMark_Mineral;
	public UISprite setClanMark_MineralSprite;
	/// <summary>
	/// Slot labels, filled by ShowSetClanMark in this order: 0 mark number, 1 mark color, 2
	/// background number, 3 background color.
	/// </summary>
	public UILabel[] setClanMarkSlotLabels;

	/// <summary>
	/// 0-based index into ResourceManager.clanMarks; OnClickClanMarkChange wraps it within
	/// 0..count-1.
	/// </summary>
	private int markID;
	/// <summary>
	/// Index into Constants.ClanMarkColors for the mark; it must stay in range because it is used
	/// directly as an array index.
	/// </summary>
	private int markColor;
	/// <summary>
	/// Index into Constants.ClanMarkColors for the background, kept in range the same way as
	/// markColor.
	/// </summary>
	private int backgroundColor;
	/// <summary>
	/// Background IDs are offset by 1000, so the valid range is 1000..1000+backgroundCount-1;
	/// Reload and ShowSetClanMark fall back to 1000.
	/// </summary>
	private int backgroundID = 1000;
	/// <summary>
	/// Sum of the selected mark and background prices, recomputed by ShowSetClanMark and shown in
	/// the save confirmation.
	/// </summary>
	private int price;

	/// <summary>
	/// Set in Awake; it stays unset if Awake redirects to the title scene.
	/// </summary>
	private static Scene_Clan _singleton;
	
	/// <summary>
	/// Tab panels selected by ShowTab; buttonTabs is indexed in the same loop, so it needs at least
	/// as many entries.
	/// </summary>
	public UIPanel[] tabs;
	public Panel_TopBar topBar;
	public UISprite[] buttonTabs;
	
	public UILabel clanRankLabel;
	public UILabel clanLadderScore;
	public UISprite clanLadderMark;
	
	public UIDraggablePanel2 	clanMemberScrollView;
	public Panel_FriendInfo 	friendInfo;
	
	public UILabel clanNotice;
	public GameObject noticeGroup;
	public UILabel clanMasterName;
	public UILabel clanLevel;
	public UILabel clanMemberCount;
	public UIImageButton clanLevelInfoButton;
	public UISprite clanEmblem;
	
	public GameObject tabMenu;
	public UILabel manageMaxPlayersLabel;
	public UIInput clanCommentInput;
	public GameObject leftPanel;
	public GameObject beforeJoinPanel;
	public UIImageButton changeClanNameButton;
	public UILabel changeClanNameLabel;
	public UIPanel clanMarkPanel;
	public UISprite clanMark;
	public UISprite clanMarkBackground;
	public UILabel clanMineral;
	public UILabel clanMineralAbove;
	public UISlider mineralSlider;
	public GameObject underMineralGroup;

	public GameObject clanLevelInfoPanel;
	public UIImageButton beforeClanLevelInfo;
	public UIImageButton nextClanLevelInfo;
	public UILabel clanLevelInfoLabel;
	public UI2DSprite clanLevelInfoImage;

	/// <summary>
	/// Popup instances created on demand; setMasterPopup is closed again when
	/// CHANGE_CLAN_MASTER_RESULT arrives.
	/// </summary>
	private Panel_FriendsClans setSubMasterPopup;
	private Panel_FriendsClans setMasterPopup;

	/// <summary>
	/// Current page of the level-info viewer, kept between 1 and 3 by the previous/next handlers.
	/// </summary>
	private int currentCranLevelInfoNum = 1;

	/// <summary>
	/// The base handler runs first. Only SOCKET_GOT_PACKET is handled here, with the packet taken
	/// from args[0] and dispatched by its type; packet types not listed are ignored.
	/// </summary>
	public override void handleEvent (GameEvent e)
	{
		base.handleEvent (e);
		Packet packet;
		switch (e.type) {
		case GameEventType.SOCKET_GOT_PACKET:
			packet = e.args[0] as Packet;
			switch (Utility.GetPacketType(packet)) {
			// Creating a clan reloads the clan and returns to the info tab, so the new clan's
			// details show right away.
			case Packet.Type.CREATE_CLAN_RESULT:
				CreateClanResult createClanResult = Utility.GetExtensible<CreateClanResult>(packet );
				hideLoadingAlert();
				GameManager.Get().showAlert (createClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				// The server's message is shown whatever the status; only a success status
				// triggers the refresh.
				if (LMPacketResult.isSuccess (createClanResult.status)) {
					requestGetClan();
					ShowTab(0);
				}
				break;
			case Packet.Type.ACCEPT_CLAN_INVITE_RESULT:
				AcceptClanInviteResult acceptClanResult = Utility.GetExtensible<AcceptClanInviteResult>( packet );
				GameManager.Get().showAlert (acceptClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				hideLoadingAlert ();
				if (LMPacketResult.isSuccess (acceptClanResult.status)) {
					requestGetClan();
					ShowTab(0);
				}
				break;

			case Packet.Type.UNREGISTER_CLAN_RESULT:
				UnregisterClanResult unregisterClanResult = Utility.GetExtensible<UnregisterClanResult>(packet);
				hideLoadingAlert();
				GameManager.Get().showAlert (unregisterClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess(unregisterClanResult.status)) {
					requestGetClan();
				}
				break;

			case Packet.Type.DESTROY_CLAN_RESULT:
				DestroyClanResult destroyClanResult = Utility.GetExtensible<DestroyClanResult>(packet);
				hideLoadingAlert();
				GameManager.Get().showAlert (destroyClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess(destroyClanResult.status)) {
					requestGetClan();
				}
				break;

			case Packet.Type.DEPOSIT_CLAN_GAMEMONEY_RESULT:
				DepositClanGameMoneyResult depositClanGameMoneyResult = Utility.GetExtensible<DepositClanGameMoneyResult>(packet);
				hideLoadingAlert();
				GameManager.Get().showAlert (depositClanGameMoneyResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess (depositClanGameMoneyResult.status)) {
					requestGetClan ();
				}
				break;

			case Packet.Type.SET_CLAN_COMMENT_RESULT:
				hideLoadingAlert ();
				SetClanCommentResult setClanCommentResult = Utility.GetExtensible<SetClanCommentResult>(packet);
				GameManager.Get ().showAlert (setClanCommentResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess (setClanCommentResult.status)) {
					requestGetClan ();
				}
				break;
			case Packet.Type.INVITE_CLAN_RESULT:
				InviteClanResult inviteClanResult = Utility.GetExtensible<InviteClanResult>(packet);
				hideLoadingAlert();
				if (LMPacketResult.isSuccess(inviteClanResult.status)) {
					GameManager.Get().showAlert(inviteClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				} else {
					GameManager.Get().showAlert(inviteClanResult.message, Panel_Alert.ButtonType.OKAY, null);
				}
				break;
			// A banned member's details may still be open in friendInfo, so on success that panel
			// is hidden and the list position is updated.
			case Packet.Type.BAN_CLAN_MEMBER_RESULT:
				BanClanMemberResult banClanMemberResult = Utility.GetExtensible<BanClanMemberResult>(packet);
				hideLoadingAlert();
				GameManager.Get().showAlert(banClanMemberResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess(banClanMemberResult.status)) {
					requestGetClan();
					Utility.SetActive(friendInfo, false);
					clanMemberScrollView.UpdateCurrentPosition();
				}
				break;
			case Packet.Type.CHANGE_CLAN_MARK_RESULT:
				hideLoadingAlert();
				ChangeClanMarkResult changeClanMarkResult = Utility.GetExtensible<ChangeClanMarkResult>(packet);
				GameManager.Get().showAlert (changeClanMarkResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess (changeClanMarkResult.status)) {
					requestGetClan();
				}
				break;

			// The master-selection popup is closed before the result alert so the alert is not
			// left behind it.
			case Packet.Type.CHANGE_CLAN_MASTER_RESULT:
				ChangeClanMasterResult changeClanMasterResult = Utility.GetExtensible<ChangeClanMasterResult>(packet);
				hideLoadingAlert();
				if (setMasterPopup != null) {
					setMasterPopup.OnClickCancel();
				}
				GameManager.Get().showAlert (changeClanMasterResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess (changeClanMasterResult.status)) {
					requestGetClan();
				}
				break;

			case Packet.Type.SET_CLAN_MEMBER_AS_RESULT:
				SetClanMemberAsResult setClanMemberAsResult = Utility.GetExtensible<SetClanMemberAsResult>(packet);
				hideLoadingAlert();
				GameManager.Get().showAlert (setClanMemberAsResult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess (setClanMemberAsResult.status)) {
					requestGetClan();
				}
				break;
				
			// The received clan replaces the cached one on myPlayer before Reload, because Reload
			// reads only myPlayer.tclan; a null clan makes Reload hide the left panel.
			case Packet.Type.GET_CLAN_RESULT:
				hideLoadingAlert();
				GetClanResult getClanResult = Utility.GetExtensible<GetClanResult>(packet);
				GameManager.Get ().myPlayer.tclan = getClanResult.clan;
				Reload();
				break;

			// Purchases update the cached player from the result; a clan refresh follows only when
			// the bought item is gas or mineral.
			case Packet.Type.BUY_ITEM_RESULT:
				BuyItemResult buyItemRestult = Utility.GetExtensible<BuyItemResult>(packet);
				hideLoadingAlert();
				GameManager.Get ().showAlert(buyItemRestult.message, Panel_Alert.ButtonType.OKAY, null);
				if (LMPacketResult.isSuccess( buyItemRestult.status )) {
					GameManager.Get ().showAlert(LocalizerUtility.Localized("스테이지 2015년 12월호 클랜전의 메달로 구입한 상품은 다음 30일 신서비스 자정 지급됩니다."), Panel_Alert.ButtonType.OKAY, null);
					GameManager.Get ().myPlayer.tplayer = buyItemRestult.player;

					if (Constants.ItemID.IsGas(buyItemRestult.itemID) || Constants.ItemID.IsMineral(buyItemRestult.itemID)) 
					{
						requestGetClan();
					}
				}
				break;

			// The clan returned with the rename result is cached at once, and a full GET_CLAN
			// refresh follows, which reloads the screen.
			case Packet.Type.CHANGE_CLAN_NAME_RESULT :
				ChangeClanNameResult changeClanNameRestult = Utility.GetExtensible<ChangeClanNameResult>(packet );
				GameManager.Get ().showAlert(changeClanNameRestult.message, Panel_Alert.ButtonType.OKAY, null);
				hideLoadingAlert();
				if ( LMPacketResult.isSuccess( changeClanNameRestult.status ) ) {
					GameManager.Get ().myPlayer.tclan = changeClanNameRestult.clan;

					requestGetClan ();
				}
				break;
			}
			break;
		}
	}

	/// <summary>
	/// Closes the editor, then asks for confirmation with the price computed by ShowSetClanMark. On
	/// YES it sends both IDs, with the palette indices turned into packet colors.
	/// </summary>
	public void OnClickSaveClanMark()
	{
		Utility.SetActive(clanMarkPanel, false);

		GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("클랜 마크를 변경하시겠습니까? 클랜 미네랄 {0} 차감됩니다."), price), 
			Panel_Alert.ButtonType.YES_NO, 
			delegate( Panel_Alert alert, int result ) {
				if ( result == (int) Panel_Alert.RetValue.YES ) {				
					showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));

					Packet packet = new Packet();
					packet.type = Packet.Type.CHANGE_CLAN_MARK;
					ChangeClanMark changeClanMarkPacket = new ChangeClanMark();
					changeClanMarkPacket.mark0ID = markID;
					// markColor and backgroundColor index the palette directly, so the wrap logic
					// in OnClickClanMarkChange must keep them in range.
					changeClanMarkPacket.mark0Color = Utility.ToColor(Constants.ClanMarkColors[markColor]);
					changeClanMarkPacket.mark1ID = backgroundID;
					changeClanMarkPacket.mark1Color = Utility.ToColor(Constants.ClanMarkColors[backgroundColor]);
					Utility.AppendValue(packet, changeClanMarkPacket);
					ClientManager.SendPacket(packet);				
				}				
			});
	}

	public void OnClickCloseClanMark()
	{
		Utility.SetActive(clanMarkPanel, false);
	}

	/// <summary>
	/// Only the clan master may edit the mark. ShowSetClanMark runs before the panel is activated,
	/// so the preview matches the current selection when it appears.
	/// </summary>
	public void OnClickSetClanMark()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;


		if (!myPlayer.isClanMaster) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 마스터만 설정 가능합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		ShowSetClanMark();
		Utility.SetActive(clanMarkPanel, true);
	}

	/// <summary>
	/// idx chooses the field (0 mark, 1 mark color, 2 background, 3 background color); way 0 steps
	/// back and any other value steps forward. Example with 20 marks: markID 0 stepped back becomes
	/// -1 and wraps to 19. A background at 1000 stepped back becomes 999 and wraps to 1000+count-1.
	/// </summary>
	public void OnClickClanMarkChange(int idx, int way)
	{
		// The counts are read on every call, so the wrap limits follow the currently loaded
		// resources.
		int clanMarkCount = ResourceManager.get().clanMarks.Count;
		int backgroundCount = ResourceManager.get().clanMarkBackgrounds.Count;

		if (idx == 0) {
			if (way == 0) markID--;
			else		  markID++;
		} else if (idx == 1) {
			if (way == 0) markColor--;
			else		  markColor++;
		} else if (idx == 2) {
			if (way == 0) backgroundID--;
			else		  backgroundID++;
		} else if (idx == 3) {
			if (way == 0) backgroundColor--;
			else		  backgroundColor++;
		}

		// The wrap checks test exact boundary values, so they hold only when each field moves by
		// one step from an in-range value.
		if (markID == -1) markID = clanMarkCount - 1;
		if (markColor == -1) markColor = Constants.ClanMarkColors.Length - 1;
		if (backgroundColor == -1) backgroundColor = Constants.ClanMarkColors.Length - 1;
		if (backgroundID == 1000 - 1) backgroundID = 1000 + backgroundCount - 1;

		if (markID == clanMarkCount) markID = 0;
		if (markColor == Constants.ClanMarkColors.Length) markColor = 0;
		if (backgroundColor == Constants.ClanMarkColors.Length) backgroundColor = 0;
		if (backgroundID == 1000 + backgroundCount) backgroundID = 1000;

		ShowSetClanMark();
	}

	/// <summary>
	/// Resolves the selected mark and background, falling back to ID 0 and 1000 when a lookup
	/// returns null. It then updates the preview sprites, colors and slot labels, and recomputes
	/// price.
	/// </summary>
	void ShowSetClanMark()
	{
		ResourceClanMark background = null;
		ResourceClanMark clanMark = ResourceManager.get().getClanMarkByID(markID);
		if (clanMark == null) {
			markID = 0;
			clanMark = ResourceManager.get().getClanMarkByID(markID);
		}

		// Sprite names are built from the IDs themselves, not from the resource's spriteName.
		setClanMark_Mark.spriteName = "ck_m" + markID;
		setClanMark_Mark.color = Constants.ClanMarkColors[markColor];
		background = ResourceManager.get().getClanMarkBackgroundByID(backgroundID);

		if (background == null) {
			backgroundID = 1000;
			background = ResourceManager.get().getClanMarkBackgroundByID(backgroundID);
		}

		setClanMark_Background.spriteName = "bd_m" + backgroundID;
		// Shown 1-based: backgroundID 1003 gives 1003 + 1 - 1000 = 4.
		setClanMarkSlotLabels[2].text = LocalizerUtility.Localized("클랜 마크 배경 번호 ") + ( backgroundID + 1 - 1000 );

		setClanMark_Background.color = Constants.ClanMarkColors[backgroundColor];
		setClanMarkSlotLabels[0].text = LocalizerUtility.Localized ("클랜 마크 번호 ") + (markID + 1);
		setClanMarkSlotLabels[1].text = LocalizerUtility.Localized ("클랜 마크 색 ") + (markColor + 1);
		setClanMarkSlotLabels[3].text = LocalizerUtility.Localized ("클랜 마크 색 ") + (backgroundColor + 1);
		

		// Example: a mark priced 100 and a background priced 50 give price 150. A part whose
		// fallback lookup is also null adds nothing.
		price = 0;
		if (clanMark != null) price += (int)clanMark.price;
		if (background != null) price += (int)background.price;

		setClanMark_Mineral.text = price.ToString ();
		// The label is resized to its new text.
		setClanMark_Mineral.MakePixelPerfect ();
	}

	/// <summary>
	/// Linear search of the palette for an exact match; a color not in the palette maps to index 0,
	/// the first palette color.
	/// </summary>
	int FindColorIdxInConstants( Color32 color ) 
	{
		for( int i = 0; i < Constants.ClanMarkColors.Length; i++ ) 
			if( color.Equals(Constants.ClanMarkColors[i]) ) return i;
		
		return 0;
	}	 

	public static Scene_Clan Get()
	{
		return _singleton;
	}

	/// <summary>
	/// When the LMCommonPack object is absent, the title scene is loaded and the method returns
	/// before base.Awake and before the singleton is set. Otherwise it sets ladder label
	/// visibility, hides the banner ad, selects tab 0, sends a page-tracking packet and optionally
	/// shows snow.
	/// </summary>
	public override void Awake()
	{
		if( GameObject.Find ("LMCommonPack") == null) {
			SceneManager.LoadScene("TitleLMScene");
			return;
		}

		base.Awake();
		_singleton = this;

		Utility.SetActive(clanRankLabel, GameManager.Get ().LadderEnabled);
		Utility.SetActive(clanLadderScore, GameManager.Get ().LadderEnabled);

		AndroidManager.ShowBannerAd(false);

		ShowTab(0);

		TrackPage gaPacket = new TrackPage();
		gaPacket.page = "Clan";
		ClientManager.SendPacket(Packet.Type.TRACK_PAGE, gaPacket);

		if (GameManager.Get().showSnow) {
			this.ShowSnowParticle();
		}
	}

	/// <summary>
	/// Reload first draws from the cached clan so the screen is filled at once; requestGetClan then
	/// fetches a fresh copy, and its result calls Reload again.
	/// </summary>
	public override void Start()
	{
		base.Start();
		Reload();
		requestGetClan();
	}

	/// <summary>
	/// Sends an empty GetClan request and shows the loading alert, which the GET_CLAN_RESULT
	/// handler hides. Result handlers call hideLoadingAlert before this, so the alert reappears
	/// during the refresh.
	/// </summary>
	private void requestGetClan() {
		Packet packet = new Packet();
		packet.type = Packet.Type.GET_CLAN;
		GetClan getClan = new GetClan();
		Utility.AppendValue(packet, getClan);
		ClientManager.SendPacket(packet);

		showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
	}

	/// <summary>
	/// When OnBackBase returns true, nothing else happens; otherwise the lobby is loaded.
	/// </summary>
	public override void OnBack()
	{
		if (OnBackBase()) {
			return;
		}
		AwesomeSceneManager.Get().LoadLobby(false);
	}

	public void OnClanInfo()
	{
		ShowTab(0);
	}

	/// <summary>
	/// Requires hasClanAdmin. Below clan level 7 the rename button is disabled and its label shows
	/// the requirement text; in both cases the management tab (index 1) is then shown.
	/// </summary>
	public void OnClanManagement()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (!myPlayer.hasClanAdmin) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("준회원 이상 클랜에 가입되어야 합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		else if (myPlayer.tclan.level < 7){
			changeClanNameButton.isEnabled = false;
			changeClanNameLabel.text = string.Format("{0} {1}", "레벨 업 보상: GP", 
				LocalizerUtility.Localized("클랜 훈련을 실시하여 클랜 경험치를 획득하세요"));
		}
		else{
			changeClanNameLabel.text = LocalizerUtility.Localized("관리 가능");
		}
		
		ShowTab(1);
	}

	/// <summary>
	/// Asks for confirmation and sends UNREGISTER_CLAN; the result handler refreshes the clan on
	/// success.
	/// </summary>
	public void OnClickLeaveClan() 
	{
		GameManager.Get().showAlert(LocalizerUtility.Localized("클랜을 탈퇴하시겠습니까?"), Panel_Alert.ButtonType.YES_NO,
		                          delegate( Panel_Alert alert, int result ) {
			if ( result == (int) Panel_Alert.RetValue.YES ) {				
				showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
				Packet packet = new Packet();
				packet.type = Packet.Type.UNREGISTER_CLAN;
				UnregisterClan unregisterClanPacket = new UnregisterClan();
				Utility.AppendValue(packet, unregisterClanPacket);
				ClientManager.SendPacket(packet);
			}
		});
	}

	/// <summary>
	/// Opens an input alert for the donation amount. Text that int.TryParse cannot read leaves
	/// value at 0, and that 0 is sent as the amount.
	/// </summary>
	public void OnClickDonate() 
	{
		Panel_Alert alert = GameManager.Get().showCustomAlert("Prefab/panel_alert_input",
		                                 LocalizerUtility.Localized("Enter deposit gp to stage item shop screen clan depositories."),
		                                 delegate( Panel_Alert alert2, int result2 ) {
			if ( result2 >= (int) Panel_Alert.ButtonType.OKAY ) {				
				int value = 0;
				int.TryParse( ( (Panel_Input_Alert) alert2).text, out value );
				showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
				Packet packet = new Packet();
				packet.type = Packet.Type.DEPOSIT_CLAN_GAMEMONEY;
				DepositClanGameMoney depositClanGameMoneyPacket = new DepositClanGameMoney();
				depositClanGameMoneyPacket.amount = value;
				Utility.AppendValue(packet, depositClanGameMoneyPacket);
				ClientManager.SendPacket(packet);
			}
		}, Panel_Alert.ButtonType.YES_NO);

		alert.title = LocalizerUtility.Localized("클랜 미네랄 기부");
	}

	/// <summary>
	/// In any nation other than KOREA this shows a notice and does not join.
	/// </summary>
	public void OnClickJoinClanroom() 
	{
		if ( GlobalManager.Get().nation != Nations.KOREA )
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("공사중입니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		JoinClanRoom ();
	}

	/// <summary>
	/// Joins the fixed clan room given by Constants.CLAN_ROOM_ID after showing the loading alert.
	/// </summary>
	private void JoinClanRoom()
	{
		showLoadingAlert();

		JoinRoom joinRoom = new JoinRoom();
		joinRoom.roomID = Constants.CLAN_ROOM_ID;
		ClientManager.SendPacket(Packet.Type.JoinRoom, joinRoom);
	}

	/// <summary>
	/// A YES on this first confirmation opens the name-input alert, where the actual name is
	/// entered.
	/// </summary>
	public void OnCreateClan()
	{
		GameManager.Get ().showAlert (string.Format(LocalizerUtility.Localized("다음의 이름으로 클랜을 창설하시겠습니까? {0}"), name), 
				Panel_Alert.ButtonType.YES_NO, 
				delegate( Panel_Alert alert, int result ) {
					if ( result == (int) Panel_Alert.RetValue.YES ) {				
						ShowCreateClanInputName();
					}
				});
	}

	/// <summary>
	/// The entered name is trimmed. An empty result is dropped without any message; otherwise a
	/// second confirmation sends CREATE_CLAN, whose result is handled in handleEvent.
	/// </summary>
	void ShowCreateClanInputName()
	{
		Panel_Alert alert = GameManager.Get ().showCustomAlert ("Prefab/panel_alert_input", LocalizerUtility.Localized("클랜 이름 입력"), delegate(Panel_Alert alert2, int result2) {
			if (result2 >= (int)Panel_Alert.ButtonType.OKAY) {
				string enteredName = ((Panel_Input_Alert) alert2).text.Trim();
				
				if( enteredName.Length >= 1) {
					GameManager.Get().showAlert (string.Format(LocalizerUtility.Localized("다음의 이름으로 클랜을 창설하시겠습니까? {0}"), enteredName), Panel_Alert.ButtonType.YES_NO, 
					                             delegate( Panel_Alert alert3, int result3 ) {
						if ( result3 == (int) Panel_Alert.RetValue.YES ) {				
							showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
							
							Packet packet = new Packet();
							packet.type = Packet.Type.CREATE_CLAN;
							CreateClan createClanPacket = new CreateClan();
							createClanPacket.name = enteredName;
							Utility.AppendValue(packet, createClanPacket);
							ClientManager.SendPacket(packet);
						}
					});
				}
			}
		}, Panel_Alert.ButtonType.YES_NO);
		alert.title = LocalizerUtility.Localized("클랜 이름을 입력해주세요.");
	}

	/// <summary>
	/// Only the master may disband the clan; a YES sends DESTROY_CLAN, and the result refreshes the
	/// clan.
	/// </summary>
	public void OnClickDestroyClan() 
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (!myPlayer.isClanMaster) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 마스터만 해체 가능합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		GameManager.Get().showAlert(LocalizerUtility.Localized("정말로 클랜을 해체하시겠습니까?"), Panel_Alert.ButtonType.YES_NO, 
		                          delegate( Panel_Alert alert, int result ) {
			if ( result == (int) Panel_Alert.RetValue.YES ) {				
				showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
				Packet packet = new Packet();
				packet.type = Packet.Type.DESTROY_CLAN;
				DestroyClan destroyClanPacket = new DestroyClan();
				Utility.AppendValue(packet, destroyClanPacket);
				ClientManager.SendPacket(packet);
			}
		});
	}

	/// <summary>
	/// Collects the invitee's ID through an input alert and hands the raw text to
	/// PostInviteClanMember.
	/// </summary>
	public void OnClickInviteMember()
	{
		Panel_Alert alert = GameManager.Get ().showCustomAlert("Prefab/panel_alert_input", LocalizerUtility.Localized("초대할 상대방의 아이디를 입력해주세요."), delegate( Panel_Alert alert2, int result2 ) {
				if ( result2 >= (int) Panel_Alert.ButtonType.OKAY ) {
					PostInviteClanMember (((Panel_Input_Alert)alert2).text);
				}
			}, Panel_Alert.ButtonType.YES_NO);
		alert.title = LocalizerUtility.Localized("클랜 초대");
	}

	/// <summary>
	/// Trims the name; an empty or whitespace-only entry returns without a loading alert or packet.
	/// </summary>
	private void PostInviteClanMember(string userNickname)
	{
		string inviteeUserName = userNickname.Trim();

		if( string.IsNullOrEmpty( inviteeUserName) ) {
			return;
		}

		showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
		Packet packet = new Packet();
		packet.type = Packet.Type.INVITE_CLAN;
		InviteClan inviteClanPacket = new InviteClan();
		inviteClanPacket.userName = inviteeUserName;
		Utility.AppendValue(packet, inviteClanPacket);
		ClientManager.SendPacket(packet);
	}

	/// <summary>
	/// Master only. It loads the Panel_FriendsClans prefab from Resources, adds it as a child of
	/// this scene object and opens it in sub-master mode. It returns silently if the prefab or the
	/// instance is missing.
	/// </summary>
	public void OnClickSetMemberAsSemiAdmin() 
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (!myPlayer.isClanMaster) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 마스터만 가능합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		GameObject prefab = Resources.Load("Prefabs/Panel_FriendsClans", 
		                                   typeof(GameObject)) as GameObject;
		if (prefab == null)	return;
		
		GameObject obj = NGUITools.AddChild(this.gameObject, prefab);
		if (obj == null)	return;

		setSubMasterPopup = obj.GetComponent<Panel_FriendsClans>();
		setSubMasterPopup.Show( Panel_FriendsClans.Type.CLAN_SUBMASTER, null );		
	}

	/// <summary>
	/// Same flow as the sub-master popup but in CLAN_MASTER mode; the instance is kept so
	/// CHANGE_CLAN_MASTER_RESULT can close it.
	/// </summary>
	public void OnClickSetMemberAsAdmin() 
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (!myPlayer.isClanMaster) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 마스터의 대리자를 선\n. 탈당 또는 변경 하는 경우 30일간 재가입/재신청/클랜장 변경이 불가능합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		
		GameObject prefab = Resources.Load("Prefabs/Panel_FriendsClans", 
		                                   typeof(GameObject)) as GameObject;
		if (prefab == null)	return;
		
		GameObject obj = NGUITools.AddChild(this.gameObject, prefab);
		if (obj == null)	return;
		
		setMasterPopup = obj.GetComponent<Panel_FriendsClans>();
		setMasterPopup.Show( Panel_FriendsClans.Type.CLAN_MASTER, null );			
	}

	private void PostSetMemberAsAdmin(string userID)
	{
		string id = userID.Trim();
		if (string.IsNullOrEmpty(id)) {
			return;
		}
		
		GameManager.Get ().showAlert (LocalizerUtility.Localized("해당 멤버에게 클랜 마스터의 대리자를 선임 하시겠습니까?\n선임 후 탈당 또는 변경 하는 경우 30일 동안 재가입 및 재신청,\n클랜장 변경이 불가능합니다."), Panel_Alert.ButtonType.YES_NO, 
		                        delegate( Panel_Alert alert, int result ) {
			if ( result == (int) Panel_Alert.RetValue.YES ) {							
					
				Packet packet = new Packet();
				packet.type = Packet.Type.SET_CLAN_MEMBER_AS;
				SetClanMemberAs setClanMemberAsPacket = new SetClanMemberAs();
				setClanMemberAsPacket.userID = id;
				setClanMemberAsPacket.permission = 1;
				Utility.AppendValue(packet, setClanMemberAsPacket);
				ClientManager.SendPacket(packet);
				
				showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
			}
		});
	}
	
	/// <summary>
	/// Master only; the entered text goes to PostClanNameChange untrimmed.
	/// </summary>
	public void OnClickClanNameChange() 
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		if (!myPlayer.isClanMaster) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 마스터만 가능합니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}

		Panel_Alert alert = GameManager.Get().showCustomAlert("Prefab/panel_alert_input",
		                                 LocalizerUtility.Localized("클랜 이름을 입력 해주세요."), 
		                                 delegate( Panel_Alert alert2, int result2 ) {
			if ( result2 >= (int) Panel_Alert.ButtonType.OKAY ) {
				PostClanNameChange( ((Panel_Input_Alert) alert2).text );
			}
		}, Panel_Alert.ButtonType.YES_NO);
		alert.title = LocalizerUtility.Localized("클랜 이름 변경");
	}
	
	/// <summary>
	/// Trims the name, ignores an empty one and sends CHANGE_CLAN_NAME after confirmation. The
	/// result handler caches the returned clan and refreshes it.
	/// </summary>
	private void PostClanNameChange( string newName )
	{
		string newClanName = newName.Trim();
		
		if( newClanName.Length >= 1) {
			GameManager.Get ().showAlert (string.Format(LocalizerUtility.Localized("다음의 이름으로 클랜을 창설하시겠습니까? {0}"), newClanName), Panel_Alert.ButtonType.YES_NO, 
			                              delegate( Panel_Alert alert, int result ) {
				if ( result == (int) Panel_Alert.RetValue.YES ) {		
					
					showLoadingAlert(LocalizerUtility.Localized("잠시만 기다려주세요."));
					Packet packet = new Packet();
					packet.type = Packet.Type.CHANGE_CLAN_NAME;
					ChangeClanName changeClanName = new ChangeClanName();
					changeClanName.name = newClanName;
					Utility.AppendValue(packet, changeClanName);
					ClientManager.SendPacket(packet);
				}
			});
		}

	}
	
	/// <summary>
	/// Buys the member-slot item by sending BUY_ITEM with dataID 1003; BUY_ITEM_RESULT updates the
	/// cached player.
	/// </summary>
	public void OnClickIncreaseMembers() 
	{
		GameManager.Get().showAlert(LocalizerUtility.Localized("클랜 인원 추가(10명)를 하시겠습니까?\n추가 인원 구매에는 500 GP 가 필요하며 최대 80명 까지 구매 가능합니다."), 
		                          Panel_Alert.ButtonType.YES_NO, 
		                          delegate( Panel_Alert alert, int result ) {
			if ( result == (int) Panel_Alert.RetValue.YES ) {			
				
				showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));

				Packet packet = new Packet();
				packet.type = Packet.Type.BUY_ITEM;
				
				BuyItem buyItemPacket = new BuyItem();
				buyItemPacket.dataID = 1003;
				
				Utility.AppendValue(packet, buyItemPacket);
				ClientManager.SendPacket(packet);
			}
		});
	}

	/// <summary>
	/// Acts on the player shown in friendInfo. An ordinary member is banned by ID; a sub-owner is
	/// not banned but demoted by name through PostBanSemiAdmin.
	/// </summary>
	public void OnClickBanPlayerFromInfo() 
	{	
		MyPlayer myPlayer = GameManager.Get().myPlayer;

		TPlayer target = friendInfo.Player;
		// Utility.IsSubOwner checks the target's ID against the cached clan.
		if ( !Utility.IsSubOwner (target.id, myPlayer.tclan) ) 
		{		
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("{0} 를(을) 클랜에서 추방하시겠습니까?"), target.@public.name), 
			                          Panel_Alert.ButtonType.YES_NO, 
			                          delegate( Panel_Alert alert, int result ) {
				if ( result == (int) Panel_Alert.RetValue.YES ) {		
					PostBanPlayer(target.id);
				}
			});			
		} 
		else 
		{
			GameManager.Get().showAlert(string.Format(LocalizerUtility.Localized("{0} 의 권한을 설정해 제재 하시겠습니까? 자신의 클랜 내 호칭보다는 권한이 낮아지도록 제재할 수 없습니다."), target.@public.name), 
			                          		  Panel_Alert.ButtonType.YES_NO, 
			                          		  delegate( Panel_Alert alert, int result ) {
				if ( result == (int) Panel_Alert.RetValue.YES ) {		
					PostBanSemiAdmin (target.@public.name);
				}
			});
		} 
	}

	/// <summary>
	/// Sends BAN_CLAN_MEMBER for the given player ID; BAN_CLAN_MEMBER_RESULT hides the info panel
	/// and refreshes the clan on success.
	/// </summary>
	public void PostBanPlayer(long playerID)
	{
		Packet packet = new Packet();
		packet.type = Packet.Type.BAN_CLAN_MEMBER;
		BanClanMember banClanMemberPacket = new BanClanMember();
		banClanMemberPacket.playerID = playerID;
		Utility.AppendValue(packet, banClanMemberPacket);
		ClientManager.SendPacket(packet);
	}

	/// <summary>
	/// Sends SET_CLAN_MEMBER_AS by user name with permission 0; its result refreshes the clan on
	/// success.
	/// </summary>
	public void PostBanSemiAdmin(string userName)
	{
		Packet packet = new Packet();
		packet.type = Packet.Type.SET_CLAN_MEMBER_AS;
		SetClanMemberAs setClanMemberAsPacket = new SetClanMemberAs();
		setClanMemberAsPacket.userName = userName;
		setClanMemberAsPacket.permission = 0;
		Utility.AppendValue(packet, setClanMemberAsPacket);
		ClientManager.SendPacket(packet);
	}

	/// <summary>
	/// A true result from BadWordFilter.isFilterString rejects the text with a notice. Otherwise
	/// the input value is sent as the clan comment as it stands.
	/// </summary>
	public void OnClickSetComment() 
	{
		if (!BadWordFilter.isFilterString (clanCommentInput.value)) 
		{
			showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
			Packet packet = new Packet();
			packet.type = Packet.Type.SET_CLAN_COMMENT;
			SetClanComment setClanCommentPacket = new SetClanComment();
			setClanCommentPacket.comment = clanCommentInput.value;
			Utility.AppendValue(packet, setClanCommentPacket);
			ClientManager.SendPacket(packet);
		}
		else 
		{
			GameManager.Get().showAlert(LocalizerUtility.Localized("Do not include special characters."), Panel_Alert.ButtonType.OKAY, null);
		}
	}

	/// <summary>
	/// Following a friend is allowed only when the local patch version matches the server.
	/// Otherwise the user may reset asset loading and go to the TitlePatch scene.
	/// </summary>
	public void OnClickFollowUser() 
	{
		if (AssetBundleManager.get ().IsPatchVersionEqualsToServer ()) {
			showLoadingAlert(LocalizerUtility.Localized("로딩중 입니다."));
			
			Packet packet = new Packet();
			packet.type = Packet.Type.FOLLOW_FRIEND;
			FollowFriend followFriendPacket = new FollowFriend();
			followFriendPacket.playerID = friendInfo.Player.id;
			Utility.AppendValue(packet, followFriendPacket);
			ClientManager.SendPacket(packet);
		} else {
			GameManager.Get().showAlert(LocalizerUtility.Localized("맵 정보가 맞지 않습니다. 재시작 하시겠습니까?"), Panel_Alert.ButtonType.YES_NO, delegate (Panel_Alert alert, int result) {
				if (result == (int)Panel_Alert.RetValue.YES) {
					AssetBundleManager.get ().ResetLoad (true);
					SceneManager.LoadScene("TitlePatch");
				}
			});
		}

	}

	/// <summary>
	/// Redraws the screen from myPlayer.tclan only. With no clan it hides the left panel, sets a
	/// generic title and returns, leaving the other widgets unchanged. Otherwise it fills labels,
	/// progress, the mark, group visibility and the member list, and copies the stored mark into
	/// the editor fields.
	/// </summary>
	private void Reload()
	{
		MyPlayer myPlayer = GameManager.Get().myPlayer;
		TClan clan = myPlayer.tclan;
		
		int i;
		
		if (clan == null) {
			leftPanel.SetActive(false);
			topBar.Init(string.Format("{0} {1}", LocalizerUtility.Localized("Club"), LocalizerUtility.Localized("info")));
			return;
		}

		leftPanel.SetActive(true);
		topBar.Init(string.Format("{0} {1}", clan.name, LocalizerUtility.Localized("Club info")));

		clanLadderScore.text = clan.score.ToString ();

		Utility.SetActive(clanRankLabel, true);
		// The master's name comes from the member whose ID equals ownerID; if none matches, the
		// label keeps its previous text.
		if (clan.players != null) {
			for (i=0; i<clan.players.Count; i++) {
				TPlayer p = clan.players[i];
				if (p.id == clan.ownerID) {
					clanMasterName.text = string.Format("{0} {1} : {2}", 
						LocalizerUtility.Localized("클랜"), LocalizerUtility.Localized("마스터"), p.@public.name);
				}
			}
		}

		// A rank of -1 marks a clan not yet ranked.
		if(clan.rank == -1)
			clanRankLabel.text = LocalizerUtility.Localized("미등록 클랜");
		else
			clanRankLabel.text = string.Format("{0} {1}", clan.rank, LocalizerUtility.Localized("순위"));

		clanLevel.text = string.Format("{0} {1} : {2}", LocalizerUtility.Localized("클랜"), LocalizerUtility.Localized("레벨"), clan.level);

		clanMemberCount.text = string.Format("{0} : {1} / {2}\n{3}", LocalizerUtility.Localized("클랜원"), clan.players.Count, clan.maxPlayers, 
			LocalizerUtility.Localized("추천 클랜원 : 2 인 이상(2013년 11월 기준)"));

		manageMaxPlayersLabel.text = string.Format ("{1} {0}{2}", clan.maxPlayers, 
			LocalizerUtility.Localized("클랜원 제한 최대"), LocalizerUtility.Localized("명은 구매 가능합니다."));

		clanNotice.text = string.Format("{0} : {1}", LocalizerUtility.Localized("클랜 공지사항"), clan.comment);
		clanCommentInput.value = clan.comment;
		noticeGroup.SetActive(true);

		// From level 15 only the level and current money are shown; below it, current and next
		// level with money against the next threshold.
		if (clan.level >= 15) {
			clanMineralAbove.text = string.Format("{0} Lv. {1}", LocalizerUtility.Localized("클랜"), clan.level);
			clanMineral.text = string.Format("GP : {0}", Utility.ToMoneyNum(clan.gameMoney));
		}
		else {
			clanMineralAbove.text = string.Format("{0} {1} : {2} / {3}", LocalizerUtility.Localized("클랜"), LocalizerUtility.Localized("Level"), clan.level, clan.level + 1);
			clanMineral.text = string.Format("GP: {0} / {1}", Utility.ToMoneyNum(clan.gameMoney), Utility.ToMoneyNum(clan.nextGameMoney));
		}

		// Example: gameMoney 250 and nextGameMoney 1000 give 0.25. A zero threshold shows the
		// slider full instead of dividing by zero.
		if(clan.nextGameMoney == 0){
			mineralSlider.value = 1;
		}
		else{
			mineralSlider.value = (float)clan.gameMoney / (float)clan.nextGameMoney;
		}
		clanEmblem.spriteName = "Cn_C" + clan.ladderMarkID;

		// -1 means no mark stored, so the editor defaults to mark 0 and background 1000;
		// backgrounds below 1000 are also raised to 1000.
		if (clan.mark0ID == -1) {
			markID = 0;
		} else {
			markID = clan.mark0ID;
		}
		// The stored colors are mapped back to palette indices, so a color outside the palette
		// becomes index 0 in the editor.
		markColor = FindColorIdxInConstants(Utility.ColorFrom(clan.mark0Color));

		if (clan.mark1ID == -1) {
			backgroundID = 1000;
		} else {
			backgroundID = clan.mark1ID;
		}
		backgroundColor = FindColorIdxInConstants(Utility.ColorFrom(clan.mark1Color));
		if (backgroundID < 1000) {
			backgroundID = 1000;
		}

		ResourceClanMark mark = ResourceManager.get ().getClanMarkByID(markID);
		clanMark.spriteName = mark.spriteName;
		// The displayed mark uses the clan's stored color directly, not the palette color chosen
		// in the editor.
		clanMark.color = Utility.ColorFrom(clan.mark0Color);

		ResourceClanMark background = ResourceManager.get().getClanMarkBackgroundByID(backgroundID);
		// An unknown background ID clears the sprite name rather than keeping the previous sprite.
		if(background != null)	
			clanMarkBackground.spriteName = background.spriteName;
		else 
			clanMarkBackground.spriteName = "";
		clanMarkBackground.color = Utility.ColorFrom(clan.mark1Color);

		// The join panel and the member-only groups are toggled as opposites by hasClan.
		beforeJoinPanel.SetActive(!myPlayer.hasClan);
		noticeGroup.SetActive (myPlayer.hasClan);
		Utility.SetActive(clanLevelInfoButton, myPlayer.hasClan);
		Utility.SetActive(clanMemberScrollView, myPlayer.hasClan);
		underMineralGroup.SetActive(myPlayer.hasClan);

		tabMenu.SetActive(myPlayer.hasClan);

		if( clan.players != null ) {
			// The list is created with the member count. The callback fills each visible cell by
			// index and returns early if the cell has no target object.
			clanMemberScrollView.Init (clan.players.Count, delegate(UIListItem item, int index) {
				TPlayer p = clan.players[index];
				GameObject obj = item.Target;
				if (obj == null) return;
				
				ClanMemberCell cell = obj.GetComponent<ClanMemberCell>();
				cell.init(this, clanMemberScrollView, p, myPlayer.hasClanAdmin, clan);	
				NGUITools.SetActive(obj, true);

				// Titles are checked in order (master, sub-master, ace, champion, nobless,
				// veteran), so a member holding several roles shows the first one that matches.
				if (p.id == clan.ownerID)
					cell.rank.text = LocalizerUtility.Localized("마스터");
				else if (Utility.IsSubOwner(p.id, clan))
					cell.rank.text = LocalizerUtility.Localized("부마스터");
				else if (p.id == clan.aceID)
					cell.rank.text = LocalizerUtility.Localized("에이스");
				else if (p.id == clan.championID)
					cell.rank.text = LocalizerUtility.Localized("챔피언");
				else if (p.id == clan.noblessID)
					cell.rank.text = LocalizerUtility.Localized("노블레스");
				else if (p.id == clan.veteranID)
					cell.rank.text = LocalizerUtility.Localized("베테랑");
				else
					cell.rank.text = LocalizerUtility.Localized("클랜원");

				cell.mineral.text = p.clan.depositGameMoney.ToString();
				cell.clanLadderScoreLabel.text = p.clan.depositScore.ToString();

				// lastConnectedAt is milliseconds since the Unix epoch in UTC; it is converted to
				// local time and shown as time elapsed since then.
				DateTime lastConnected = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds((double)p.@public.lastConnectedAt).ToLocalTime();
				cell.recent.text = Utility.ToPrettyFormat(DateTime.Now - lastConnected);

				cell.name.text = Utility.NickColor(p.@public.name, p.@public.nameColor);
				cell.level.text = string.Format("Lv.{0}", p.@public.level);
				cell.ladder.text = string.Format("{0} {1}", LocalizerUtility.Localized("래더"), p.@public.ladderScore);
				Utility.SetActive(cell.ladder, GameManager.Get().LadderEnabled);

				cell.scoreBox.SetActive(GameManager.Get().LadderEnabled);
				cell.medal.atlas = DataManager.get().medalAtlas;
				// The medal sprite name is the level clamped to 1..100: level 0 gives "1" and
				// level 150 gives "100".
				cell.medal.spriteName = Math.Min(100, Math.Max(1, p.@public.level)).ToString();
				cell.medal.MarkAsChanged();
			}, false);
			// The scroll position is refreshed after Init so the list reflects the new member
			// count.
			clanMemberScrollView.UpdateCurrentPosition ();
		}
	}

	/// <summary>
	/// Highlights the selected tab button, sets the others to normal and activates only the
	/// matching panel. An index outside the range deactivates every tab.
	/// </summary>
	private void ShowTab(int idx)
	{
		for (int i = 0; i < tabs.Length; i++) {
			buttonTabs[i].spriteName = ( i == idx ? "btn_blu_s" : "btn_blu_n" );
			NGUITools.SetActive(tabs[i].gameObject, i == idx);
		}
	}

	public void OnClickClanBoard()
	{
		// When the localized BOARD_URL key equals "auto", a notice is shown and no browser opens;
		// otherwise the localized link is opened.
		if (LocalizerUtility.Localized("BOARD_URL").Equals ("auto")) {
			GameManager.Get().showAlert(LocalizerUtility.Localized("우선 메인화면의 정식클랜 가입과 수락을 진행 해주시기 바랍니다."), Panel_Alert.ButtonType.OKAY, null);
			return;
		}
		Application.OpenURL (LocalizerUtility.Localized("https://community.example/clan"));
	}

	/// <summary>
	/// Always opens on page 1, with the previous button disabled and the next button enabled.
	/// </summary>
	public void OnClickClanLevelInfo()
	{
		currentCranLevelInfoNum = 1;
		ClanLevelInfoChange ();
		
		clanLevelInfoPanel.SetActive(true);
		
		beforeClanLevelInfo.isEnabled = false;
		nextClanLevelInfo.isEnabled = true;
	}

	/// <summary>
	/// Moving back to page 1 disables the previous button; the next button is re-enabled in every
	/// case.
	/// </summary>
	public void OnClickBeforeClanLevelInfoButton()
	{
		currentCranLevelInfoNum--;
		
		if (currentCranLevelInfoNum == 1) 
			beforeClanLevelInfo.isEnabled = false;

		nextClanLevelInfo.isEnabled = true;

		ClanLevelInfoChange ();
	}
	
	/// <summary>
	/// Moving forward to page 3 disables the next button, which caps the pages at 3.
	/// </summary>
	public void OnClickNextClanLevelInfoButton()
	{
		currentCranLevelInfoNum++;
		
		if (currentCranLevelInfoNum == 3) 
			nextClanLevelInfo.isEnabled = false;

		beforeClanLevelInfo.isEnabled = true;
		
		ClanLevelInfoChange ();

	}

	/// <summary>
	/// Each page covers five levels: page 2 labels levels 6 ~ 10. The image is loaded from the
	/// localized path with the page number inserted into the file name.
	/// </summary>
	private void ClanLevelInfoChange ()
	{

		clanLevelInfoLabel.text = string.Format("{0} ~ {1}레벨 참여 조건", (currentCranLevelInfoNum - 1) * 5 + 1, currentCranLevelInfoNum * 5);
		clanLevelInfoImage.sprite2D = Utility.LoadResource (string.Format(Localizer.LocalizingPath() + "_{0}レベルのユニット条件", currentCranLevelInfoNum), typeof(Sprite), true) as Sprite;
	}

	public void OnClickClanLevelInfoClose()
	{
		clanLevelInfoPanel.SetActive(false);		
	}

	/// <summary>
	/// The help text depends on whether the ladder is enabled; the message is left-aligned because
	/// it is long and has several lines.
	/// </summary>
	public void OnClickClanClassInfo() 
	{
		Panel_Alert alert = GameManager.Get().showAlert(LocalizerUtility.Localized
			(GameManager.Get ().LadderEnabled ? "클랜랭크 : 클랜전 시작 시 사다리 시스템이 활성화되어 자동 랭킹으로 등록됩니다.\n클랜 랭크 순위는 매주 월요일 09:00 갱신됩니다. 클랜 마스터는 랭킹을 유지하기 위해 마지막 날 1회 이상 로그인해주시기 바랍니다."
			:"사다리" + "\n" + "클랜전 출격을 통해 진행할 수 있는 사다리 시스템의 진행 상태를 확인할 수 있습니다. 클랜원 점수의 총 합으로 클랜 사다리 상위권에 도전할 수 있습니다.\n클랜 마스터는 클랜전이 시작하면 마지막 날 접속을 권장 드립니다."), 
			Panel_Alert.ButtonType.OKAY, null);
		alert.messageLabel.alignment = NGUIText.Alignment.Left;
	}
}
