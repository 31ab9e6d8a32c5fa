/*
 * Lists the available channels (the servers in the ServerManager map) in a scrollable table, marks
 * the connected and selected channel, and starts a reconnection to a newly chosen one. show seeds
 * the selection with the connected server and rebuilds the cells. Cell clicks go through
 * OnClickChannel, which updates the shared selection that OnClickLogin checks before asking
 * LoginManager to close and reconnect.
 */
using UnityEngine;
using System.Collections.Generic;

public class Panel_ChangeChannel : PopupPanel {
    [SerializeField]
    private UITable				channelTable;

	[SerializeField] // Set From Editor
	private Scene_Lobby _scene;

	private ServerManager.Server	_selectedServer;	// 진입할 선택 페이지

	[SerializeField]
	private UILabel 				nowChannelLabel;	// 현재 접속한 채널
	/// <summary>
	/// Id of the highlighted channel. It starts as the connected server so that server's cell is
	/// marked when the list is built.
	/// </summary>
	private int 					_selectedServerId;

	public GameObject channelPrefab;
	public UIScrollView channelScrollview;

	private List<ChannelCell>						serverCells = new List<ChannelCell>();

	public void OnClickCancel() {
		for(int i=0;i<serverCells.Count;i++)
			serverCells[i].SetSelected(false, false);
		
		this.gameObject.SetActive(false);
	}

	public void show(Scene_Lobby scene) {
		_scene = scene;
		
		_selectedServerId = GameManager.Get().channel.serverID;
		// The localized text TEXT_UI_439 is stripped from the channel name before
		// SetNowChannelLabel wraps it.
		SetNowChannelLabel(GameManager.Get().channel.name.Replace(
			LocalizerUtility.Localized("TEXT_UI_439"), string.Empty));
		RefreshServers();

		channelScrollview.SetDragAmount(0, 0, false);
		channelScrollview.ResetPosition();

		channelTable.Reposition();

		this.gameObject.SetActive(true);
	}

	public void SetNowChannelLabel(string channelName)
	{
		nowChannelLabel.text = "(" + string.Format(LocalizerUtility.Localized("TEXT_UI_438"), channelName) + ")";
	}
	
	public void RefreshServers()
	{
		// Existing cells under the table are collected so they can be reused in order instead of
		// recreated.
		var objs = new List<GameObject>();
		for (var i = 0; i < channelTable.transform.childCount; i++)
		{
			Transform transform = channelTable.transform.GetChild(i);
			objs.Add(transform.gameObject);
		}
		
		serverCells.Clear();

		var servers = new List<ServerManager.Server>(ServerManager.Get().ServerMap.Values);
		// Example: with 3 existing cells and 5 servers, the first 3 servers reuse those cells and
		// the last 2 get new cells from the prefab. With 5 cells and 3 servers, the 2 leftover
		// cells are hidden.
		for (int i = 0; i < servers.Count; i++) {
			GameObject go = null;
			if (objs.Count > 0) {
				go = objs [0];
				objs.RemoveAt (0);
			}
			this.AddChannel(go, servers [i]);
		}
		for (int i = 0; i < objs.Count; i++) {
			NGUITools.SetActive(objs[i], false);
		}
		
		channelTable.repositionNow = true;
	}

	public void OnClickChannel(ServerManager.Server server) {
		_selectedServer = server;
		
		_selectedServerId = server.id;
		
		for(int i=0;i<serverCells.Count;i++)
			serverCells[i].SetSelected(serverCells[i].server.id.Equals(_selectedServer.id), true);
	}
	
	private void AddChannel(GameObject obj, ServerManager.Server server)
	{
		ChannelCell cell;
		if(obj == null) {
			obj = NGUITools.AddChild(channelTable.gameObject, channelPrefab);
		}
		if(!obj.activeSelf)
			NGUITools.SetActive(obj, true);
		
		cell = obj.GetComponent<ChannelCell>();
		cell.Init(this, channelScrollview, server);
		
		serverCells.Add(cell);
		
		cell.SetSelected(server.id.Equals(_selectedServerId), false);
		
		// The server is written back into the shared map under its own id. A server of type 2 also
		// becomes the game manager's current plaza server.
		Dictionary<int, ServerManager.Server> serverMap = ServerManager.Get().ServerMap;
		
		if (serverMap.ContainsKey(server.id))
		{
			serverMap[server.id] = server;
		}
		
		if (server.type == 2)
			GameManager.Get().curPLAZAServer = server;

	}

	public void OnClickLogin() {
		// Nothing happens when the selected id is 0 or equals the connected server's id.
		if (_selectedServer.id == 0 || _selectedServer.id == GameManager.Get().channel.serverID) {
			return;
		}
		
		if (_scene.isLoading()) {
			Singleton<PopupManager>.Get().
				ShowOneBtnAlert(LocalizerUtility.Localized("TEXT_UI_425"), null);
			return;
		}
		
		// A non-negative move cooldown blocks the switch silently, with no alert.
		if (ChangeChannelManager.channelMoveCoolTime >= 0f) {
			return;
		}
		
		GameManager.Get().ShowLoadingAlert(LocalizerUtility.Localized("TEXT_UI_388"));
		LoginManager.Get().CloseAndConnect(_selectedServer, true);
	}

	/// <summary>
	/// Returns false while the panel is closed, so the back press is reported as unhandled.
	/// Otherwise it cancels the panel and consumes the press.
	/// </summary>
	public override bool OnBack() {
		if(isOpen == false)
			return false;
		else 
		{
			OnClickCancel();
			return true;
		}
	}
}
