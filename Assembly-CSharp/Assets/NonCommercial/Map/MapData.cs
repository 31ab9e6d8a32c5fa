/*
 * Loads a named map resource: it checks a text signature, skips a header block, un-reverses and
 * zlib-inflates the rest, and parses that as BSON. From the BSON it fills the map size and name,
 * object sources, placed objects, a walkable grid and tile layers. It also loads the matching AIO_
 * PNG texture. Every grid is sized from the width and height read first and is indexed [y, x].
 * Objects named HOME, FROM…, ENTRY_A and ENTRY_B are remembered as they are read, so
 * GetStartPosition can choose a spawn object without searching.
 */
using System;
using UnityEngine;
using System.IO;
using System.Collections.Generic;
using Kernys.Bson;
using Ionic.Zlib;
using sylefen;

public class MapData
{
	public class ObjectType
	{	
		public static string GATE = "gate";
		public static string SPRITE = "sprite";
	}


	public class EventRunType
	{	
		public static string BY_TOUCH = "By Touch";
		public static string AUTO = "Auto";
	}

	public class MapObjectSource
	{
		public int id;
		public string name;
		public string type;
		
		public MapObjectSource(string name, int id, string type)
		{
			this.id = id;
			this.name = name;
			this.type = type;
		}
	}

	public class MapObject
	{
		public string name;
		public int sourceID;
		public string sourceType;
		public int x;
		public int y;

		public float scaleX;
		public float scaleY;

		public string eventRunType;
		public string eventMethodName;
		public string selectedActionName;
		
		public bool visible;

		/// <summary>
		/// Trims whitespace so names from the file compare exactly, e.g. "HOME " becomes "HOME".
		/// </summary>
		static string ts(string s)
		{
			return s.Trim();
		}

		public MapObject(BSONValue v)
		{
			name = ts(v["name"].stringValue);
			sourceID = v["sourceID"].int32Value;
			sourceType = ts(v["sourceType"].stringValue);
			x = v["x"].int32Value;
			y = v["y"].int32Value;
			scaleX = (float) v["scaleX"].doubleValue;
			scaleY = (float) v["scaleY"].doubleValue;
			eventRunType = ts(v["eventRunType"].stringValue);
			eventMethodName = ts(v["eventMethodName"].stringValue);
			// An absent selectedActionName key gives null instead of a trimmed string.
			selectedActionName = v["selectedActionName"].isNone == true ? null : ts(v["selectedActionName"].stringValue);

			visible = v["visible"].boolValue;
		}

		/// <summary>
		/// Pixel size comes from a 32-pixel unit: scaleX 1.5 gives a width of 48.
		/// </summary>
		public float width
		{
			get { return scaleX * 32f; }
		}

		public float height
		{
			get { return scaleY * 32f; }
		}
	}

	public class MapTile
	{
		private int sourceID;
		private int tileID;
		public int aioTileID;

		public MapTile(int aioTileID)
		{
			this.aioTileID = aioTileID;
		}
	}

	public class MapTileLayer
	{
		public MapTile[,] tiles;

		public MapTileLayer(int width, int height)
		{
			// Rows come first: the array is [height, width], matching the [y, x] indexer.
			tiles = new MapTile[height, width];
		}

		public virtual MapTile this[int y, int x]
		{
			get { return tiles[y, x]; }
			set { tiles[y, x] = value; }
		}
	}
	
	public int mWidth;
	public int mHeight;
	public string mName;
	public Texture2D mTileSource;
	public int mAIOTileXCount;
	public int mAIOWidth;
	public int mAIOHeight;

	public List<MapObjectSource> mObjectSources = new List<MapObjectSource>();
	public List<MapObject> mObjects = new List<MapObject>();
	public List<MapTileLayer> mTiles = new List<MapTileLayer>();

	public bool[,] mMovables;
	
	MapObject _homeObj;
	MapObject _fromObj;
	MapObject _entryAObj;
	MapObject _entryBObj;


	public MapData(string name)
	{
		var bytes = Utility.LoadResource("Map\\" + name, typeof(byte[]), true) as byte[];
		var reader = new BinaryReader(new MemoryStream(bytes));
		var signature = "sylefen";
		var length = signature.Length;

		// The data must start with the signature's characters; any other start throws before
		// anything is parsed.
		if (!new string(reader.ReadChars(length)).Equals(signature))
			throw new Exception();

		reader.ReadInt32();

		// The stored value is XORed with a fixed constant to get the count of bytes to skip before
		// the compressed body.
		var skipLength = (int)reader.ReadUInt32() ^ -1852689390;
		reader.ReadBytes(skipLength);

		// Reads everything left; the body is stored byte-reversed, so it is reversed back before
		// zlib inflation.
		bytes = reader.ReadBytes((int)reader.BaseStream.Length);
		Array.Reverse(bytes, 0, bytes.Length);
		bytes = ZlibStream.UncompressBuffer(bytes);

		BSONValue dict = SimpleBSON.Load(bytes);

		mWidth = dict["width"].int32Value;
		mHeight = dict["height"].int32Value;
		mName = dict["name"].stringValue;

		// The texture sits beside the map as AIO_<name>.png, e.g. "town/field" loads
		// "Map\town/AIO_field.png".
		mTileSource = Utility.LoadResource("Map\\" + Path.GetDirectoryName(name) + "/AIO_" + Path.GetFileNameWithoutExtension(name) + ".png", typeof(Texture2D), true) as Texture2D;

		// Tiles are 32 pixels wide, so a 256-pixel texture gives 8 tiles per row.
		mAIOTileXCount = mTileSource.width / 32;
		mAIOWidth = mTileSource.width;
		mAIOHeight = mTileSource.height;

		Utility.Log(string.Format("aio size : {0}, {1}", mAIOWidth, mAIOHeight));

		var arr = dict["objectSources"] as BSONArray;

		for (int i = 0; i < arr.Count; i++)
		{
			var v = arr[i];

			mObjectSources.Add(new MapObjectSource(v["name"].stringValue, v["id"].int32Value, v["type"].stringValue));
		}

		_homeObj = null;
		_fromObj = null;
		_entryAObj = null;
		_entryBObj = null;

		var objArr = dict["mapObjects"] as BSONArray;

		for (int i = 0; i < objArr.Count; i++)
		{
			var v = objArr[i];

			var mapObj = new MapObject(v);

			// A later match overwrites an earlier one, so with several FROM-prefixed objects the
			// last one read is kept; every object still goes into mObjects.
			if (string.Equals(mapObj.name, "HOME", StringComparison.OrdinalIgnoreCase))
				_homeObj = mapObj;

			if (mapObj.name.StartsWith("FROM", StringComparison.OrdinalIgnoreCase))
				_fromObj = mapObj;

			if (string.Equals(mapObj.name, "ENTRY_A", StringComparison.OrdinalIgnoreCase))
				_entryAObj = mapObj;

			if (string.Equals(mapObj.name, "ENTRY_B", StringComparison.OrdinalIgnoreCase))
				_entryBObj = mapObj;


			mObjects.Add(mapObj);
		}

		mMovables = new bool[mHeight, mWidth];

		var movableData = dict["movables"].binaryValue;
		var index = 0;

		// Bytes are row-major: cell (y, x) is at y * mWidth + x, so in a 10-wide map cell (2, 3)
		// reads index 23, and any nonzero byte counts as movable.
		for (int mY = 0; mY < mHeight; mY++)
		{
			for (int mX = 0; mX < mWidth; mX++)
			{
				mMovables[mY, mX] = movableData[index] != 0;
				index++;
			}
		}

		var tileLayerArr = dict["tileLayers"] as BSONArray;

		for (int i = 0; i < tileLayerArr.Count; i++)
		{
			var v = tileLayerArr[i];
			var data = v.binaryValue;

			var tileLayer = new MapTileLayer(mWidth, mHeight);
			var tileMemStream = new MemoryStream(data);
			var tileReader = new BinaryReader(tileMemStream);

			// Each layer blob starts with two Int32 values that are read and discarded; one Int32
			// tile ID per cell follows in row-major order.
			tileReader.ReadInt32();
			tileReader.ReadInt32();

			for (int tY = 0; tY < mHeight; tY++)
			{
				for (int tX = 0; tX < mWidth; tX++)
				{
					tileLayer[tY, tX] = new MapTile(tileReader.ReadInt32());
				}
			}

			mTiles.Add(tileLayer);
		}
	}
	
	/// <summary>
	/// Prefers HOME, then the FROM object; only without both does the local player's team pick
	/// ENTRY_A (team 0) or ENTRY_B (team 1). Returns null when that object is absent or the player
	/// or its game is null.
	/// </summary>
	public MapObject GetStartPosition()
	{
		if (_homeObj != null)
			return _homeObj;
		if (_fromObj != null)
			return _fromObj;

		var tPlayer = Scene_Game.Get().room.myTPlayer;

		if (tPlayer != null && tPlayer.game != null)
		{
			int team = tPlayer.game.team;
			if (team == 0)
			{
				if (_entryAObj != null)
					return _entryAObj;
			}
			else if (team == 1)
			{
				if (_entryBObj != null)
					return _entryBObj;
			}
		}

		return null;
	}
}
