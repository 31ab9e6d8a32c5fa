/*
 * Keeps one TCP connection to a game server and moves Packet objects over it. Each outgoing frame
 * is a length prefix passed through Utility.convertEndian, followed by the serialized bytes XORed
 * with a fixed key; incoming frames are reassembled the same way. The asynchronous read callback
 * adds decoded packets to a locked list, and LateUpdate, run once per frame, drains that list on
 * the main thread. LateUpdate also answers server pings, advances the server-synchronized clock,
 * sends its own ping every five seconds and closes the link after 30 seconds with no server ping.
 * An optional delay mode holds outgoing packets and releases them one at a time after random
 * intervals.
 */
using System;
using System.Net.Sockets;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using sylefen;
using ProtoBuf;

public class GameClient : EventDispatcher
{
	private ClientManager.ClientType _type;
	public ClientManager.ClientType type { get { return _type; } }

	private const int READ_BUFFER_SIZE = 81920;
	private byte[] tempBuffer = new byte[READ_BUFFER_SIZE];
	/// <summary>
	/// Body length from a frame header whose body has not fully arrived. A value of zero or less
	/// means the next four bytes are a header. It is kept across DoRead calls because the header
	/// bytes are already consumed when the buffer is rebuilt.
	/// </summary>
	private int lastPacketLength = -1;
	private MemoryStream readBuffer = new MemoryStream();
	private List<Packet> packets = new List<Packet>();
	
	private TcpClient client;

	public bool connected { get { return client != null && client.Connected; } }

	private float pingTimer = 5.0f;

	private long _serverSyncTime;
	/// <summary>
	/// Set only on connect and on a server PING, so the 30-second check in LateUpdate measures the
	/// silence since the last server ping.
	/// </summary>
	private float lastPingAt = Time.time;

	/// <summary>
	/// Set by the read callback when the remote side closes, so that close() runs on the main
	/// thread in LateUpdate.
	/// </summary>
	private bool _requestClose;

	public GameClient(ClientManager.ClientType type) {
		_type = type;
	}
	
	public void LateUpdate () {
		if (_requestClose) {
			_requestClose = false;
			close();
		}

		float deltaTime = Time.deltaTime;
		List<Packet> currentPackets = packets;
		
		// Holding the lock makes the read thread wait before adding packets, so no packet is added
		// between handling and Clear.
		lock (currentPackets) {
			for (int i = 0; i < packets.Count; i++) {
				try {
					handlePacket(packets[i]);
				} catch (Exception ex) {
					Utility.LogException(ex);
				}
			}
			
			packets.Clear();
		}

		if (client != null && !client.Connected) {
			handleDisconnected();
		}
		
		// Advances the clock in whole milliseconds between server pings. For example, a deltaTime
		// of 0.0166 adds 16, because the cast truncates.
		_serverSyncTime += (long)(deltaTime * 1000);

		if(_delayMode) 
			HandleDelayedPackets(deltaTime);

		if (client != null && client.Connected) {
			pingTimer += deltaTime;

			// pingTimer starts at 5, so the first connected frame sends a ping at once.
			if (pingTimer > 5.0f) {
				pingTimer = 0.0f;
				
				// send ping.
				Packet ping = new Packet();
				ping.type = Packet.Type.PING;
				Ping payload = new Ping();
				payload.time = Time.time;
				
				Utility.AppendValue(ping, payload);
				sendPacket(ping);
			}
			
			if ((Time.time - lastPingAt) > 30) {
				close();
			}
		}
	}

	public void sendPacket(Packet p, bool withTime = true, bool force = false) {
		if (client == null) {
			Utility.LogWarning("GameClient:sendPacket:TcpClient is not initiated.");
			return;
		}

		// A forced send skips stamping and queueing only while delay mode is on. Otherwise the
		// packet is stamped and, in delay mode, queued.
		if (!force || !_delayMode) {	//delayMode ignores on force mode
			if(withTime) 
				p.time = _serverSyncTime;

			if(_delayMode) {
				_delayedPackets.Enqueue(p);
				return;
			}
		}

		try {
			WritePacket(p);
		}
		catch (Exception) {
			Utility.LogWarning("socket is dead? retry?");
		}

	}

	private void WritePacket(Packet p) {
		byte[] data = Utility.SerializePacket(p);
		BinaryWriter writer = new BinaryWriter(client.GetStream());
		// The prefix is the serialized length, which the XOR step leaves unchanged.
		writer.Write(Utility.convertEndian(data.Length));
		// MakeXor rewrites data in place and returns the same array.
		writer.Write(MakeXor(data));

		// no buffering.
		writer.Flush();
	}

	public void sendPacket(Packet.Type packetType, IExtensible ext) {
		Packet packet = new Packet();
		packet.type = packetType;
		Utility.AppendValue(packet, ext);
		sendPacket(packet);
	}
	
	/// <summary>
	/// Any existing connection is closed first. The TcpClient constructor blocks until it connects
	/// or throws, and on failure the address is added to the failed-server list.
	/// </summary>
	public void connect(string address, int port = 8283) {
		close();
		try {
			Utility.Log("Connecting to {0}:{1}", address, port);
			Singleton<PopupManager>.Get().ShowLoadingAlert(null);
			
			client = new TcpClient(address, port);

			try {
				client.NoDelay = true;
			} catch (Exception) { }

			// Reset the read state so that leftover bytes from an earlier connection are not
			// parsed as frames.
			readBuffer = new MemoryStream();
			packets.Clear();
			lastPacketLength = -1;
			
			// Connection is done.
			client.GetStream().BeginRead(tempBuffer, 0, READ_BUFFER_SIZE, new AsyncCallback(DoRead), client);
			handleConnected();
		} catch (Exception ex) {
			dispatchEvent(new GameEvent(GameEventType.SOCKET_CONNECT_FAILED));
			ServerManager.Get().failedServerList.Add(address);
			Utility.LogWarning("Unable to connect server. because: " + ex.ToString());
		}
	}

	public void close() {
		if (client != null) {
			try {
				client.Close();
			} catch (Exception) {
			}

			handleDisconnected();
			
			client = null;
		}

	}

	public void handleConnected() {
		Utility.Log("server connection accepted");
		lastPingAt = Time.time;
		dispatchEvent(new GameEvent(GameEventType.SOCKET_CONNECTED));
	}

	public void handleDisconnected() {
		Scene_Base activeScene = GameManager.Get().currentScene;
		// While a game scene is active with the game server in use, the lobby client drops without
		// raising a disconnect event.
		if (GameManager.Get().useGameServer && activeScene is Scene_Game) {
			if (type == ClientManager.ClientType.LOBBY) {
				client = null;
				return;
			}
		}

		if (activeScene != null) {
			// The event is delayed one frame by a coroutine on the active scene. With no active
			// scene, no event is raised.
			activeScene.StartCoroutine(DispatchEventCo(new GameEvent(GameEventType.SOCKET_DISCONNECTED)));
		}

		client = null;
	}


	public IEnumerator DispatchEventCo(GameEvent e) {
		yield return null;
		
		dispatchEvent(e);
	}

	/// <summary>
	/// XOR is its own inverse, so this one routine both encodes outgoing frames and decodes
	/// incoming ones.
	/// </summary>
	private byte[] MakeXor(byte[] InputBuffer, int startIndex = 0){
		byte xorKey = (byte)0x78;

		for (int Count = startIndex; Count < InputBuffer.Length; Count++)
		{                
			InputBuffer[Count] = (byte)(InputBuffer[Count] ^ xorKey);
		}

		return InputBuffer;
	}

	private void DoRead (IAsyncResult ar)
	{
		// Ignores callbacks from a client that has since been closed or replaced.
		if (client == null || ar.AsyncState != client) return;

		try
		{
			int recieved = client.GetStream().EndRead(ar);
			if (recieved < 1)
			{
				_requestClose = true;
				return;
			}

			byte[] buffer = new byte[recieved];
			Buffer.BlockCopy(tempBuffer, 0, buffer, 0, recieved);
			readBuffer.Seek(0, SeekOrigin.End);
			readBuffer.Write(buffer, 0, recieved);
			BinaryReader reader = new BinaryReader(readBuffer);
			readBuffer.Position = 0;

			// 패킷 다 받은 것인지 확인.
			while (lastPacketLength > 0 || readBuffer.Length - readBuffer.Position >= 4)
			{
				// Example: a header of 100 followed by 60 body bytes breaks out of the loop with
				// 100 kept. The 60 bytes carry over, and the next read's 40 bytes complete the
				// frame without reading the header again.
				lastPacketLength = lastPacketLength > 0 ? lastPacketLength : Utility.convertEndian(reader.ReadInt32());

				if (lastPacketLength > readBuffer.Length - readBuffer.Position)
				{
					break;
				}

				try
				{
					// A frame that fails to deserialize is logged and dropped, and parsing goes on
					// with the next frame.
					Packet p = Utility.DeserializePacket(MakeXor(reader.ReadBytes(lastPacketLength)));

					lock (packets)
					{
						packets.Add(p);
					}
				}
				catch (Exception ex)
				{
					Utility.LogWarning("ERROR:DeserializePacket()");
					Utility.LogException(ex);
				}

				lastPacketLength = -1;
			}

			// 버퍼를 새로 만들고
			MemoryStream newBuffer = new MemoryStream();
			// 아직 읽지 않은 바이트들만 새 버퍼로 복사.
			newBuffer.Write(readBuffer.GetBuffer(), (int)readBuffer.Position,
				(int)(readBuffer.Length - readBuffer.Position));
			readBuffer = newBuffer;
			// The next read starts only after parsing, so one read is outstanding at a time. An
			// exception in this block stops further reads.
			client.GetStream().BeginRead(tempBuffer, 0, READ_BUFFER_SIZE, new AsyncCallback(DoRead), client);
		}
		catch (Exception ex)
		{
			Utility.LogWarning(ex.Message);
		}
	}

	private void handlePacket(Packet packet) {
		if (packet.type == Packet.Type.PING) {
			SyncPing serverSyncPing = Utility.GetExtensible<SyncPing>(packet);
			// A server ping overwrites the local clock, which LateUpdate then advances frame by
			// frame.
			_serverSyncTime = serverSyncPing.time;

			Packet syncPong = new Packet();
			syncPong.type = Packet.Type.SYNC_PONG;

			SyncPong pong = new SyncPong();
			Utility.AppendValue(syncPong, pong);

			// send response.
			sendPacket(syncPong);

			lastPingAt = Time.time;
		}
		else if (packet.type == Packet.Type.PONG) {
			// weill not be received.
		}
		else {
			GameEvent e = new GameEvent(GameEventType.SOCKET_GOT_PACKET);
			e.args[0] = packet;
			dispatchEvent(e);
		}
	}

	//#########################Network Delay Part
	private bool _delayMode = false;
	private float _minDelayTime = 0f;
	private float _maxDelayTime = 0f;

	//deflect by sending time
	private float _delayTimer;
	private float _nextDelay;

	private Queue<Packet> _delayedPackets = new Queue<Packet>();
	/// <summary>
	/// Turning the mode off flushes the queue through sendPacket, which restamps each packet with
	/// the current clock and writes it at once.
	/// </summary>
	public void SetNetworkDelay(bool set, float min = 0, float max = 0) {
		bool prevsetting = _delayMode;
		_delayMode = set;
		
		//set default due to inspector interface bug
		if(!set) {
			_minDelayTime = 0;
			_maxDelayTime = 0;
			
			//if mode closed, then send packets immediately
			while(_delayedPackets.Count != 0)
				sendPacket(_delayedPackets.Dequeue());
		} else {
			_minDelayTime = min;
			_maxDelayTime = max;

			// A new interval starts only when the mode switches on, so changing the range while it
			// is on keeps the running timer.
			if(!prevsetting)
				SetNextDelay();
		}
	}

	private void HandleDelayedPackets(float deltaTime) {
		_delayTimer += deltaTime;
		// At most one packet leaves per interval. An interval that ends with an empty queue just
		// starts the next one.
		if (_delayTimer > _nextDelay) {
			Packet p = null;
			if (_delayedPackets.Count > 0) {
				p = _delayedPackets.Dequeue();
			}
			// set new delay time
			SetNextDelay();
			
			if(p != null) {
				Utility.Log("delayed packet="+p.type + "  nxtdelay=" + _delayTimer);
				// Forced and unstamped, so the packet keeps the time it was given when queued.
				sendPacket(p, false, true);			//no time stamp;
			}
		}
	}

	void SetNextDelay() {
		_delayTimer = 0;
		_nextDelay = UnityEngine.Random.Range(_minDelayTime, _maxDelayTime);
	}
}
