/*
 * Static helpers for logging, protobuf packet work with per-type extension fields, a hand-built
 * move packet and tile parser, and XML and key-value parsing with defaults. Further helpers cover
 * resource loading with an optional cache, GameObject activation and search, game-to-client
 * coordinates, NGUI and uGUI markup, nickname colours, colour packing, and time, ping and version
 * formatting. The shared state is the single serializer and the _cached dictionary, which only
 * ClearCached empties.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using ProtoBuf;
using sylefen;
using UnityEngine;

public static class Utility
{
	/// <summary>
	/// One tile decoded by parseItmeTile; each field holds a sign-extended 16-bit value.
	/// </summary>
	public class TileInfo
	{
		public int x;
		public int y;
		public int tileID;
	}

	/// <summary>
	/// Width limit for IsTooLongNickname, where ASCII counts 1 and any other character 2.
	/// </summary>
	private const int NICKNAME_MAX_WIDTH = 16;
	private const int FRONT_LAYER = 31;
	/// <summary>
	/// 8760 hours is 365 days; durations at or past it count as infinite.
	/// </summary>
	private const double INFINITE_HOURS = 8760.0;

	private static readonly SyleFenSerializer _serializer = new SyleFenSerializer();
	/// <summary>
	/// Cache for LoadResource keyed by path plus type name, filled only when a caller asks to
	/// cache.
	/// </summary>
	private static Dictionary<string, object> _cached = new Dictionary<string, object>();

	/// <summary>
	/// Matches NGUI colour tags [RRGGBB], [RRGGBBAA] or the closing [-]; group 1 holds the hex
	/// digits.
	/// </summary>
	private static readonly Regex _nguiColor = new Regex(@"\[([0-9A-Fa-f]{6}|[0-9A-Fa-f]{8})\]|\[-\]");
	/// <summary>
	/// Matches any NGUI tag: colour and [-], b, i, u and s on and off, c, sub, sup, and url with an
	/// optional target.
	/// </summary>
	private static readonly Regex _nguiSymbol = new Regex(@"\[([0-9A-Fa-f]{6}|[0-9A-Fa-f]{8}|-|/?[bius]|/?c|/?sub|/?sup|/?url(=[^\]]*)?)\]");

	// logging

	public static void Log(object message)
	{
		// Only Log is switched off by Constants.LOG; warnings, errors and exceptions always reach
		// the console.
		if (Constants.LOG)
		{
			Debug.Log(message);
		}
	}

	public static void Log(string format, params object[] args)
	{
		if (Constants.LOG)
		{
			// With no args the format is logged as is, so braces in it need no escaping.
			Debug.Log(args == null || args.Length == 0 ? format : string.Format(format, args));
		}
	}

	public static void LogWarning(object message)
	{
		Debug.LogWarning(message);
	}

	public static void LogError(object message)
	{
		Debug.LogError(message);
	}

	public static void LogException(Exception e)
	{
		Debug.LogException(e);
	}

	// packets

	public static byte[] SerializePacket(Packet packet)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			_serializer.Serialize(stream, packet);
			// The bytes are copied out before the stream is disposed.
			return stream.ToArray();
		}
	}

	public static Packet DeserializePacket(byte[] data)
	{
		using (MemoryStream stream = new MemoryStream(data))
		{
			return (Packet)_serializer.Deserialize(stream, null, typeof(Packet));
		}
	}

	// the message rides in the Packet as an extension field whose number is the packet type
	public static void AppendValue(Packet packet, IExtensible value)
	{
		// packet.type must be set before appending, because it picks the field number.
		Extensible.AppendValue(_serializer, packet, (int)packet.type, DataFormat.Default, value);
	}

	public static T GetExtensible<T>(Packet packet) where T : class, IExtensible
	{
		object value;
		// Returns null when the packet has no field under its type number or the value is not a T.
		if (Extensible.TryGetValue(_serializer, typeof(T), packet, (int)packet.type, DataFormat.Default, true, out value))
		{
			return value as T;
		}
		return null;
	}

	public static Packet.Type GetPacketType(Packet packet)
	{
		return packet.type;
	}

	public static int convertEndian(int value)
	{
		// Reverses the bytes on a little-endian host, e.g. 1 becomes 0x01000000; a big-endian host
		// gets the value unchanged.
		return IPAddress.HostToNetworkOrder(value);
	}

	/// <summary>
	/// Builds a 36-byte record: the 8-byte id, then seven 4-byte values (x, y, directionX,
	/// directionY, fieldID, state, moveSpeed). Floats go as their IEEE bit patterns. BinaryWriter
	/// writes little-endian, so on a little-endian host each value lands big-endian.
	/// </summary>
	public static byte[] makeMovePacket(long id, float x, float y, float directionX, float directionY, int fieldID, int state, float moveSpeed)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			BinaryWriter writer = new BinaryWriter(stream);
			writer.Write(IPAddress.HostToNetworkOrder(id));
			writer.Write(convertEndian(BitConverter.SingleToInt32Bits(x)));
			writer.Write(convertEndian(BitConverter.SingleToInt32Bits(y)));
			writer.Write(convertEndian(BitConverter.SingleToInt32Bits(directionX)));
			writer.Write(convertEndian(BitConverter.SingleToInt32Bits(directionY)));
			writer.Write(convertEndian(fieldID));
			writer.Write(convertEndian(state));
			writer.Write(convertEndian(BitConverter.SingleToInt32Bits(moveSpeed)));
			// Flushes so every value is in the stream before ToArray.
			writer.Flush();
			return stream.ToArray();
		}
	}

	// each item tile is three big-endian shorts: x, y, tileID
	public static List<TileInfo> parseItmeTile(byte[] data)
	{
		List<TileInfo> list = new List<TileInfo>();
		if (data == null)
		{
			return list;
		}
		// Trailing bytes short of a full 6-byte record are dropped; e.g. 14 bytes give 2 tiles.
		for (int i = 0; i + 6 <= data.Length; i += 6)
		{
			TileInfo info = new TileInfo();
			// The short cast sign-extends, so bytes FF FE give -2, not 65534.
			info.x = (short)((data[i] << 8) | data[i + 1]);
			info.y = (short)((data[i + 2] << 8) | data[i + 3]);
			info.tileID = (short)((data[i + 4] << 8) | data[i + 5]);
			list.Add(info);
		}
		return list;
	}

	public static Dictionary<string, TKeyValue> ToMap(this List<TKeyValue> keyValues)
	{
		Dictionary<string, TKeyValue> map = new Dictionary<string, TKeyValue>();
		if (keyValues != null)
		{
			for (int i = 0; i < keyValues.Count; i++)
			{
				// A later entry with the same key overwrites an earlier one; a null list gives an
				// empty map.
				map[keyValues[i].key] = keyValues[i];
			}
		}
		return map;
	}

	public static bool BoolValue(this TKeyValue keyValue)
	{
		return ToBoolean(keyValue.value, false);
	}

	public static int IntValue(this TKeyValue keyValue)
	{
		int value;
		// Null or any non-integer text gives 0.
		return int.TryParse(keyValue.value, out value) ? value : 0;
	}

	// xml

	public static string GetChildText(XmlNode node, string name, string defaultValue = null)
	{
		// The name is an XPath expression, so a plain name picks the first child element with that
		// name; a null node or a missing child gives defaultValue.
		XmlNode child = node == null ? null : node.SelectSingleNode(name);
		return child == null ? defaultValue : child.InnerText;
	}

	public static int GetChildInt(XmlNode node, string name, int defaultValue = 0)
	{
		int value;
		// A missing child gives null text, which fails to parse and yields defaultValue.
		return int.TryParse(GetChildText(node, name), out value) ? value : defaultValue;
	}

	public static float GetChildFloat(XmlNode node, string name, float defaultValue = 0f)
	{
		float value;
		// Invariant culture makes 1.5 parse the same even where the system uses a decimal comma.
		return float.TryParse(GetChildText(node, name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
	}

	public static bool GetChildBoolean(XmlNode node, string name, bool defaultValue = false)
	{
		return ToBoolean(GetChildText(node, name), defaultValue);
	}

	public static string GetAttributeText(XmlNode node, string name, string defaultValue = null)
	{
		// Non-element nodes have a null Attributes collection and fall through to defaultValue.
		XmlAttribute attribute = node == null || node.Attributes == null ? null : node.Attributes[name];
		return attribute == null ? defaultValue : attribute.Value;
	}

	public static int GetAttributeInt(XmlNode node, string name, int defaultValue = 0)
	{
		int value;
		return int.TryParse(GetAttributeText(node, name), out value) ? value : defaultValue;
	}

	public static float GetAttributeFloat(XmlNode node, string name, float defaultValue = 0f)
	{
		float value;
		return float.TryParse(GetAttributeText(node, name), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value) ? value : defaultValue;
	}

	/// <summary>
	/// Tries true or false in any letter case first, then 1, Y or y and 0, N or n. Anything else,
	/// and null or empty, gives defaultValue; e.g. " TRUE " gives true, while yes gives the
	/// default.
	/// </summary>
	private static bool ToBoolean(string text, bool defaultValue)
	{
		if (string.IsNullOrEmpty(text))
		{
			return defaultValue;
		}
		text = text.Trim();
		bool value;
		if (bool.TryParse(text, out value))
		{
			return value;
		}
		if (text == "1" || text == "Y" || text == "y")
		{
			return true;
		}
		if (text == "0" || text == "N" || text == "n")
		{
			return false;
		}
		return defaultValue;
	}

	// resources

	public static object LoadResource(string path, Type type, bool cache = false)
	{
		// Path and type both form the key, so one path loaded as string and as bytes is cached
		// twice.
		string key = path + "|" + type.FullName;
		object result;
		// Lookup happens before the path is normalised, so a hit needs the same spelling of the
		// path used when caching.
		if (_cached.TryGetValue(key, out result))
		{
			return result;
		}

		// Resources.Load wants forward slashes and no extension; e.g. Data\level.xml becomes
		// Data/level.
		string resourcePath = path.Replace('\\', '/');
		if (Path.HasExtension(resourcePath))
		{
			resourcePath = Path.ChangeExtension(resourcePath, null);
		}

		// string and byte[] come from a TextAsset as text or raw bytes; any other type loads
		// directly.
		if (type == typeof(string) || type == typeof(byte[]))
		{
			TextAsset textAsset = Resources.Load(resourcePath, typeof(TextAsset)) as TextAsset;
			if (textAsset != null)
			{
				result = type == typeof(string) ? (object)textAsset.text : textAsset.bytes;
			}
		}
		else
		{
			result = Resources.Load(resourcePath, type);
		}

		// Failures are never cached, so a missing resource is looked up again on every call.
		if (result == null)
		{
			LogWarning("LoadResource is Fail! " + path);
		}
		else if (cache)
		{
			_cached[key] = result;
		}
		return result;
	}

	public static void ClearCached()
	{
		_cached.Clear();
	}

	public static void SaveImage(string path, byte[] bytes)
	{
		// Creates the target folder first when the path has one; WriteAllBytes replaces any
		// existing file.
		string directory = Path.GetDirectoryName(path);
		if (!string.IsNullOrEmpty(directory))
		{
			Directory.CreateDirectory(directory);
		}
		File.WriteAllBytes(path, bytes);
	}

	// game objects

	public static void SetActive(GameObject go, bool active)
	{
		// Ignores null, which in Unity also covers destroyed objects, and skips the call when the
		// state already matches.
		if (go != null && go.activeSelf != active)
		{
			go.SetActive(active);
		}
	}

	public static void SetActive(this Component component, bool active)
	{
		if (component != null)
		{
			SetActive(component.gameObject, active);
		}
	}

	public static bool IsActive(GameObject go)
	{
		// activeSelf ignores parents, so a child of an inactive parent still reports true.
		return go != null && go.activeSelf;
	}

	public static bool IsActive(Component component)
	{
		return component != null && IsActive(component.gameObject);
	}

	public static void SetActiveNGUI(GameObject go, bool active)
	{
		SetActive(go, active);
		if (active && go != null)
		{
			// After activation, every widget below, including inactive ones, is marked changed.
			UIWidget[] widgets = go.GetComponentsInChildren<UIWidget>(true);
			for (int i = 0; i < widgets.Length; i++)
			{
				widgets[i].MarkAsChanged();
			}
		}
	}

	public static void SetActiveNGUI(Component component, bool active)
	{
		if (component != null)
		{
			SetActiveNGUI(component.gameObject, active);
		}
	}

	public static void SetFrontLayer(GameObject go)
	{
		if (go != null)
		{
			go.layer = FRONT_LAYER;
		}
	}

	public static void SetFrontLayerRecursively(GameObject go)
	{
		if (go == null)
		{
			return;
		}
		SetFrontLayer(go);
		// Recurses over all descendants, active or not.
		foreach (Transform child in go.transform)
		{
			SetFrontLayerRecursively(child.gameObject);
		}
	}

	/// <summary>
	/// Depth-first search by exact name, checking the root first and then children in order;
	/// returns the first match or null.
	/// </summary>
	public static GameObject Search(GameObject root, string name)
	{
		if (root == null)
		{
			return null;
		}
		if (root.name == name)
		{
			return root;
		}
		foreach (Transform child in root.transform)
		{
			GameObject found = Search(child.gameObject, name);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	public static GameObject Search(Component root, string name)
	{
		return root == null ? null : Search(root.gameObject, name);
	}

	/// <summary>
	/// Walks from last to first and returns false at the first item where func returns false; an
	/// empty list returns true.
	/// </summary>
	public static bool ReverseIterator<T>(List<T> list, Func<T, bool> func)
	{
		for (int i = list.Count - 1; i >= 0; i--)
		{
			// Skips indices that func's removals pushed past the end, so func may remove items as
			// it goes.
			if (i >= list.Count)
			{
				continue;
			}
			if (!func(list[i]))
			{
				return false;
			}
		}
		return true;
	}

	// positions

	public static Vector2 ToVector2(List<float> values)
	{
		// Null or fewer than two values give zero; extra values are ignored.
		if (values == null || values.Count < 2)
		{
			return Vector2.zero;
		}
		return new Vector2(values[0], values[1]);
	}

	public static Vector3 FloorPosition(Transform transform)
	{
		Vector3 position = transform.position;
		// Floors x and y but keeps z as is.
		return new Vector3(Mathf.Floor(position.x), Mathf.Floor(position.y), position.z);
	}

	// the same depth a unit gets from its game position in UnitBase.gamePosition
	public static float GetZPos(float y)
	{
		float mapHeight = MapHeight();
		// y from 0 to the map height maps onto z from -200 to -300; e.g. half the height gives
		// -250.
		return -200f - 100f * (y / mapHeight);
	}

	public static Vector3 ToClientPos(Vector3 gamePosition)
	{
		float mapHeight = MapHeight();
		// Adds 16 to x and flips y against the map height; e.g. with height 640, game (0,0)
		// becomes client (16, 624).
		return new Vector3(gamePosition.x + 16f, mapHeight - gamePosition.y - 16f, GetZPos(gamePosition.y));
	}

	private static float MapHeight()
	{
		Terrain2D terrain = Scene_Game.Get() == null ? null : Scene_Game.Get().terrain;
		// No scene, no terrain or a map under 32 units high gives float.MaxValue, which keeps
		// GetZPos near -200.
		if (terrain == null || terrain.mapBounds.height < 32f)
		{
			return float.MaxValue;
		}
		return terrain.mapBounds.height;
	}

	/// <summary>
	/// Coroutine that calls onValue once a frame with a point lerped from from toward to, and
	/// always ends with an exact call for to. A duration of zero or less skips the loop and sends
	/// only to.
	/// </summary>
	public static IEnumerator ProcessByValue(Vector3 from, Vector3 to, float duration, Action<Vector3> onValue)
	{
		float elapsed = 0f;
		while (elapsed < duration)
		{
			onValue(Vector3.Lerp(from, to, elapsed / duration));
			yield return null;
			elapsed += Time.deltaTime;
		}
		onValue(to);
	}

	public static int getEnemyTag(TUnit unit)
	{
		return unit.enemyTag;
	}

	// text

	public static bool IsNullOrEmpty(string text)
	{
		return string.IsNullOrEmpty(text);
	}

	public static string Format(string format, params object[] args)
	{
		return string.Format(format, args);
	}

	public static string ToSafeString(string text)
	{
		return text ?? string.Empty;
	}

	public static string EncodeBase64(string text)
	{
		// Null is treated as an empty string, so it encodes to an empty result.
		return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? string.Empty));
	}

	public static string DecodeBase64(string text)
	{
		try
		{
			// Null gives empty, and input that is not valid Base64 comes back unchanged instead of
			// throwing.
			return Encoding.UTF8.GetString(Convert.FromBase64String(text ?? string.Empty));
		}
		catch (FormatException)
		{
			return text;
		}
	}

	private static int TextWidth(char c)
	{
		// ASCII counts 1 and every other char 2, so a surrogate pair counts 4.
		return c < 0x80 ? 1 : 2;
	}

	public static bool IsTooLongNickname(string nickname)
	{
		int width = 0;
		for (int i = 0; i < nickname.Length; i++)
		{
			width += TextWidth(nickname[i]);
		}
		// E.g. 16 ASCII letters pass and 17 fail; 8 non-ASCII characters fill the limit exactly.
		return width > NICKNAME_MAX_WIDTH;
	}

	public static string ZHSubstring(string text, int maxWidth, bool ellipsis)
	{
		if (text == null)
		{
			return string.Empty;
		}
		int width = 0;
		for (int i = 0; i < text.Length; i++)
		{
			width += TextWidth(text[i]);
			// Cuts before the character that passes maxWidth. E.g. with maxWidth 4, two ASCII
			// letters then two wide characters run 1, 2, 4, 6, so three characters are kept. The
			// ellipsis is added on top of that width.
			if (width > maxWidth)
			{
				return text.Substring(0, i) + (ellipsis ? "..." : string.Empty);
			}
		}
		return text;
	}

	public static string ToMoneyNum(long value)
	{
		// Groups thousands with the current culture's separator; e.g. 1234567 gives 1,234,567 in
		// English cultures.
		return value.ToString("#,##0");
	}

	public static string UserLevelAndNick(TPlayerPublic player)
	{
		return string.Format("Lv.{0} {1}", player.level, player.name);
	}

	public static bool IsSubOwner(long playerID, TClan clan)
	{
		if (clan == null)
		{
			return false;
		}
		// A player is a sub-owner either as the single subOwnerID or as one of subOwnerIDs.
		return clan.subOwnerID == playerID || (clan.subOwnerIDs != null && clan.subOwnerIDs.Contains(playerID));
	}

	public static string GetNewEmblemName(int emblemID)
	{
		ResourceEmblem emblem = ResourceManager.Get().GetEmblemByID(emblemID);
		// Unknown emblem ids give an empty name.
		return emblem == null ? string.Empty : emblem.name;
	}

	// NGUI / uGUI rich text

	public static string escapeNGUISymbols(string text)
	{
		// A zero-width space after each [ breaks every tag in the text while it looks the same.
		return text == null ? string.Empty : text.Replace("[", "[\u200B");
	}

	public static string RemoveNGUISymbols(string text)
	{
		return text == null ? string.Empty : _nguiSymbol.Replace(text, string.Empty);
	}

	public static string CloseNGUISymbols(string text)
	{
		// Closes [c] and a colour without checking whether either was opened.
		return text + "[/c][-]";
	}

	public static string RemoveColor(string text)
	{
		// Strips only colour tags; unlike RemoveNGUISymbols it keeps bold and the other tags.
		return text == null ? string.Empty : _nguiColor.Replace(text, string.Empty);
	}

	public static string ToUguiFormat(string text)
	{
		if (text == null)
		{
			return string.Empty;
		}
		// Colour tags become <color=#hex> and [-] becomes </color>; e.g. [FF0000]Hi[-] turns into
		// <color=#FF0000>Hi</color>.
		text = _nguiColor.Replace(text, delegate(Match m)
		{
			return m.Value == "[-]" ? "</color>" : "<color=#" + m.Groups[1].Value + ">";
		});
		// Bold and italic map across and [c] tags are dropped; u, s, sub, sup and url tags stay as
		// they are.
		return text.Replace("[b]", "<b>").Replace("[/b]", "</b>").Replace("[i]", "<i>").Replace("[/i]", "</i>").Replace("[c]", string.Empty).Replace("[/c]", string.Empty);
	}

	// colour ids count from 1: first the plain colours, then the rare ones that colour each letter in turn
	public static string NickColor(string name, int colorID)
	{
		if (name == null || colorID <= 0)
		{
			return name;
		}
		if (colorID <= Constants.NickNameColorCodes.Length)
		{
			// Id n picks plain colour n-1, so id 1 uses the first code.
			return string.Format("[{0}]{1}[-]", Constants.NickNameColorCodes[colorID - 1], name);
		}
		// Rare sets start right after the plain ones; e.g. with 10 plain codes, id 11 picks rare
		// set 0. Ids past both tables return the name uncoloured.
		int rare = colorID - Constants.NickNameColorCodes.Length - 1;
		if (rare >= Constants.RareNickColorCodes.Length)
		{
			return name;
		}
		string[] codes = Constants.RareNickColorCodes[rare];
		StringBuilder builder = new StringBuilder();
		for (int i = 0; i < name.Length; i++)
		{
			// Each letter gets its own tag and the set repeats; with 3 codes, letters 0, 3 and 6
			// share the first.
			builder.AppendFormat("[{0}]{1}[-]", codes[i % codes.Length], name[i]);
		}
		return builder.ToString();
	}

	public static string NickColorUGUI(string name, int colorID)
	{
		// Builds the NGUI markup first and then converts it, so both forms give the same colours.
		return ToUguiFormat(NickColor(name, colorID));
	}

	/// <summary>
	/// Takes RRGGBB or RRGGBBAA with an optional #, alpha defaulting to 255; null or empty gives
	/// white. E.g. #FF8000 gives (1, 0.502, 0, 1).
	/// </summary>
	public static Color HexToColor(string hex)
	{
		if (string.IsNullOrEmpty(hex))
		{
			return Color.white;
		}
		hex = hex.TrimStart('#');
		byte r = Convert.ToByte(hex.Substring(0, 2), 16);
		byte g = Convert.ToByte(hex.Substring(2, 2), 16);
		byte b = Convert.ToByte(hex.Substring(4, 2), 16);
		byte a = hex.Length >= 8 ? Convert.ToByte(hex.Substring(6, 2), 16) : (byte)255;
		return new Color(r / 255f, g / 255f, b / 255f, a / 255f);
	}

	public static string ColorToHex(Color color)
	{
		// Drops alpha and rounds each channel to 0-255 as two upper-case hex digits.
		return string.Format("{0:X2}{1:X2}{2:X2}", (int)Mathf.Round(color.r * 255f), (int)Mathf.Round(color.g * 255f), (int)Mathf.Round(color.b * 255f));
	}

	public static long ToColor(Color32 color)
	{
		// Packs RGBA into the low 32 bits, red highest, and ColorFrom reverses it; e.g. opaque red
		// gives 0xFF0000FF.
		return ((long)color.r << 24) | ((long)color.g << 16) | ((long)color.b << 8) | color.a;
	}

	public static Color32 ColorFrom(long value)
	{
		// Each byte cast keeps only the low 8 bits of its shift, so only the low 32 bits of value
		// matter.
		return new Color32((byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value);
	}

	// time

	public static long getTime()
	{
		// Whole seconds since the Unix epoch in UTC.
		return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
	}

	public static float time()
	{
		return Time.time;
	}

	public static DateTime FromUnixTime(long seconds)
	{
		// The result is in the device's local time zone.
		return DateTimeOffset.FromUnixTimeSeconds(seconds).LocalDateTime;
	}

	public static string ToDateFromJava(long milliseconds)
	{
		// Takes milliseconds since the epoch and formats the local date as yyyy.MM.dd.
		return DateTimeOffset.FromUnixTimeMilliseconds(milliseconds).LocalDateTime.ToString("yyyy.MM.dd");
	}

	public static bool IsInfiniteInSeconds(long seconds)
	{
		// E.g. 31,536,000 seconds is 8760 hours and counts as infinite.
		return seconds / 3600.0 >= INFINITE_HOURS;
	}

	public static bool IsInfiniteInDays(int days)
	{
		return days * 24.0 >= INFINITE_HOURS;
	}

	/// <summary>
	/// Uses the largest unit present: days (plus hours in long form), else hours (plus minutes),
	/// else minutes, at least 1. E.g. 90000 s gives 1D or 1D 1H, and 59 s gives 1M. Negative values
	/// count as 0 and so also give 1M.
	/// </summary>
	public static string ItemBeautyTime(long seconds, bool shortForm)
	{
		if (IsInfiniteInSeconds(seconds))
		{
			return LocalizerUtility.Localized("Infinite");
		}
		if (seconds < 0)
		{
			seconds = 0;
		}
		long days = seconds / 86400;
		long hours = seconds % 86400 / 3600;
		long minutes = seconds % 3600 / 60;
		if (days > 0)
		{
			return shortForm ? string.Format("{0}D", days) : string.Format("{0}D {1}H", days, hours);
		}
		if (hours > 0)
		{
			return shortForm ? string.Format("{0}H", hours) : string.Format("{0}H {1}M", hours, minutes);
		}
		return string.Format("{0}M", Math.Max(minutes, 1));
	}

	public static string beautyTime(int seconds)
	{
		// Minutes can pass 59; e.g. 3725 gives 62:05.
		return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
	}

	public static string beautyTime2(float seconds)
	{
		int whole = (int)seconds;
		// Hundredths are truncated; e.g. 65.257 gives 01:05.25.
		return string.Format("{0:00}:{1:00}.{2:00}", whole / 60, whole % 60, (int)((seconds - whole) * 100f));
	}

	public static string ToPrettyFormat(TimeSpan span)
	{
		// Whole units are truncated: 30 hours gives 1D, 90 minutes gives 1H, and negative spans
		// give 0M.
		if (span.TotalDays >= 1)
		{
			return string.Format("{0}D", (int)span.TotalDays);
		}
		if (span.TotalHours >= 1)
		{
			return string.Format("{0}H", (int)span.TotalHours);
		}
		return string.Format("{0}M", Math.Max((int)span.TotalMinutes, 0));
	}

	// ping: a player's ping travels in milliseconds; its quality is the suffix of the Ping_ sprites, 0 (good) to 2 (bad)

	public static float FromTransferPing(int ping)
	{
		// E.g. 250 ms becomes 0.25 seconds, which getPingQuality rates 1.
		return ping / 1000f;
	}

	/// <summary>
	/// Under 0.1 s gives 0, under 0.3 s gives 1, and anything slower gives 2.
	/// </summary>
	public static int getPingQuality(float seconds)
	{
		if (seconds < 0.1f)
		{
			return 0;
		}
		if (seconds < 0.3f)
		{
			return 1;
		}
		return 2;
	}

	// "1.2.3" -> 10203
	public static int GetVersionInt(string version)
	{
		// Only the first three parts count, two digits each. Parts over 99 spill into the next
		// place, and missing or non-numeric parts count 0; e.g. 2.10 gives 21000.
		string[] parts = version.Split('.');
		int value = 0;
		for (int i = 0; i < 3; i++)
		{
			int part = 0;
			if (i < parts.Length)
			{
				int.TryParse(parts[i], out part);
			}
			value = value * 100 + part;
		}
		return value;
	}
}
