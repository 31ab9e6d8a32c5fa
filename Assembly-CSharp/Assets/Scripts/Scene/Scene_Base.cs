using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using sylefen;

/// <summary>
/// Base of every scene. Awake makes it the current scene and the alerts' root and registers it with
/// both managers. OnDestroy undoes that, and Start replays packets an earlier scene gathered.
/// </summary>
public abstract class Scene_Base : MonoBehaviour, EventListener
{
	// packets that arrive while a scene gathers them (login while the channel assets load); the next scene replays them
	public static List<Packet> WAITING_PACKETS = new List<Packet>();

	public Canvas canvas;
	// the scene's NGUI panel that GameManager's alerts open under
	public UIPanel root;
	public GameObject snowParticle;

	[HideInInspector]
	public bool gatheringPackets;

	[HideInInspector]
	public List<string> needToUnload = new List<string>();

	protected Panel_Alert loadingAlert;

	// the scene under this one when it is loaded over it (the notices over the lobby)
	Scene_Base below;

	public virtual void Awake()
	{
		// This must be read before currentScene is overwritten, or an overlay would record itself
		// as the scene below.
		below = GameManager.Get().currentScene;
		GameManager.Get().currentScene = this;
		GameManager.Get().root = root;

		ClientManager.Get().AddListener(this);
		GameManager.Get().addListener(this);
	}

	public virtual void Start()
	{
		if (WAITING_PACKETS.Count == 0)
		{
			return;
		}

		// Copied and cleared before replaying. A replayed WelcomeRoom turns gathering on, and the
		// packets after it are added back to WAITING_PACKETS for the next scene, which would
		// change the list while it is iterated.
		List<Packet> packets = new List<Packet>(WAITING_PACKETS);
		WAITING_PACKETS.Clear();

		for (int i = 0; i < packets.Count; i++)
		{
			GameEvent e = new GameEvent(GameEventType.SOCKET_GOT_PACKET);
			e.args[0] = packets[i];
			handleEvent(e);
		}
	}

	public virtual void LateUpdate()
	{
		ClientManager.Get().LateUpdate();
	}

	public virtual void OnDestroy()
	{
		ClientManager.Get().RemoveListener(this);
		GameManager.Get().removeListener(this);

		// Only the current scene clears or restores it. A scene already replaced leaves the newer
		// one in place.
		if (GameManager.Get().currentScene == this)
		{
			GameManager.Get().currentScene = null;
			// an overlay that goes gives the scene under it back its place and its alerts' root
			if (below != null)
			{
				GameManager.Get().currentScene = below;
				GameManager.Get().root = below.root;
			}
		}

		if (needToUnload.Count > 0)
		{
			AssetBundleManager.get().UnloadAll(needToUnload, false, false);
			needToUnload.Clear();
		}
	}

	public virtual void handleEvent(GameEvent e)
	{
		// logged out (GameManager.clear, then ClientManager.Close) outside the login screen: back to it
		if (e.type == GameEventType.SOCKET_DISCONNECTED && GameManager.Get().loginResult == null && GameManager.Get().currentScene == this && !(this is Scene_Login))
		{
			UnityEngine.SceneManagement.SceneManager.LoadScene("Title");
			return;
		}

		if (e.type != GameEventType.SOCKET_GOT_PACKET)
		{
			return;
		}

		Packet packet = e.args[0] as Packet;
		// While gathering, the base handling below is skipped for every packet.
		if (gatheringPackets)
		{
			WAITING_PACKETS.Add(packet);
		}
		else if (packet.type == Packet.Type.LoginResult)
		{
			// a successful login is taken here in every scene; each scene handles a refused one itself
			LoginResult loginResult = Utility.GetExtensible<LoginResult>(packet);
			if (LMPacketResult.isSuccess(loginResult.status))
			{
				LoginManager.Get().RecvLoginResult(loginResult);
			}
		}
		else if (packet.type == Packet.Type.PlayerUpdated)
		{
			// the player's new money and items, which a scene's top bar shows after this (the lab, the settings, the lobby)
			GameManager.Get().myPlayer.tplayer = Utility.GetExtensible<PlayerUpdated>(packet).player;
		}
		else if (packet.type == Packet.Type.WelcomeRoom)
		{
			// a room entered from any scene (a lobby's cell, a friend or a clan member followed, the clan's room) loads it;
			// what the room sends while its scene loads is the room scene's
			hideLoadingAlert();
			// Set before the load starts so packets arriving until the room scene starts are kept
			// for it.
			gatheringPackets = true;
			GameManager.Get().handleJoinRoom(Utility.GetExtensible<WelcomeRoom>(packet).room);
			AwesomeSceneManager.Get().Load("PlayGame");
		}
		else if (packet.type == Packet.Type.FollowFriendResult)
		{
			hideLoadingAlert();
			GameManager.Get().showAlert(Utility.GetExtensible<FollowFriendResult>(packet).message, Panel_Alert.ButtonType.OKAY, null);
		}
		else if (packet.type == Packet.Type.RequestPostboxResult || packet.type == Packet.Type.RequestGetPostResult)
		{
			// the post box's answers go to the open post box panel
			Panel_PostBox postBox = FindObjectOfType<Panel_PostBox>();
			if (postBox != null)
			{
				HandlePostBox(postBox, packet);
			}
		}
	}

	void HandlePostBox(Panel_PostBox postBox, Packet packet)
	{
		if (packet.type == Packet.Type.RequestPostboxResult)
		{
			postBox.OnGetPostResult(Utility.GetExtensible<RequestPostboxResult>(packet).posts);
			return;
		}

		RequestGetPostResult result = Utility.GetExtensible<RequestGetPostResult>(packet);
		if (!LMPacketResult.isSuccess(result.status))
			GameManager.Get().showAlert(result.message, Panel_Alert.ButtonType.OKAY, null);
		else if (result.postID == -1)
			postBox.OnGetAllSuccess(result.message);
		else
			postBox.OnGetSuccess(result.postID, result.message, result.gachaSkinID, result.gachaSkinDayCount);
	}

	public virtual void OnBack()
	{
		OnBackBase();
	}

	/// <summary>
	/// Returns true when a popup was closed, so callers stop there.
	/// </summary>
	public bool OnBackBase()
	{
		return GameManager.Get().hidePopup();
	}

	public virtual void doTest()
	{
	}

	public virtual Panel_Alert showLoadingAlert(string text = null)
	{
		text = text ?? LocalizerUtility.Localized("loading");
		// One loading alert at a time. A second call only changes its text, so a single hide
		// removes it.
		if (loadingAlert != null)
			loadingAlert.messageLabel.text = text;
		else
			loadingAlert = GameManager.Get().showAlert(text, Panel_Alert.ButtonType.NONE, null);

		return loadingAlert;
	}

	public void hideLoadingAlert()
	{
		if (loadingAlert != null)
		{
			loadingAlert.hide();
		}

		// Cleared even when already null, so the next show opens a fresh alert.
		loadingAlert = null;
	}

	public void PlayBGM(string bgm)
	{
		if (Utility.IsNullOrEmpty(bgm))
		{
			return;
		}

		AudioController.PlayMusic(bgm);
	}

	public void ShowSnowParticle()
	{
		if (snowParticle != null)
		{
			snowParticle.SetActive(true);
		}
	}

	public void RefreshTopbar()
	{
		if (Topbar.Get() != null)
		{
			Topbar.Get().RefreshMoney();
		}

		Panel_TopBar topBar = FindObjectOfType<Panel_TopBar>();
		if (topBar != null)
		{
			topBar.Refresh();
		}
	}

	public void SendBuyItemRequest(int dataID, int param1 = 0, List<int> setItemID = null, string signedData = null, string signature = null, int option = -1, int eventBuy = 0)
	{
		BuyItem buyItem = new BuyItem();
		buyItem.dataID = dataID;
		buyItem.param1 = param1;
		// Null arguments leave those packet fields unset.
		if (setItemID != null)
			buyItem.setItemID.AddRange(setItemID);
		if (signedData != null)
			buyItem.signedData = signedData;
		if (signature != null)
			buyItem.signature = signature;
		buyItem.option = option;
		buyItem.onestore = Constants.ONESTORE;
		buyItem.eventBuy = eventBuy;

		Utility.Log("SendBuyItemRequest " + dataID);
		ClientManager.SendPacket(Packet.Type.BuyItem, buyItem);
	}

	public void SendGiftItem(int dataID, int target, string signedData, string signature)
	{
		GiftItem giftItem = new GiftItem();
		giftItem.dataID = dataID;
		giftItem.targetID = target;
		if (signedData != null)
			giftItem.signedData = signedData;
		if (signature != null)
			giftItem.signature = signature;
		giftItem.onestore = Constants.ONESTORE;

		Utility.Log("SendGiftItem " + dataID + " to " + target);
		ClientManager.SendPacket(Packet.Type.GiftItem, giftItem);
	}

	protected virtual IEnumerator EP2_OutroAnimation()
	{
		yield break;
	}
}
