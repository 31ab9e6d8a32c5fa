// Stand-in for SimpleJSON's node classes (JSONNode, JSONArray, JSONClass, JSONData) behind the game's JSON.Parse; parsing is handed on to System.Text.Json.
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace SimpleJSON
{
	public class JSONNode
	{
		public virtual JSONNode this[int aIndex] { get { return null; } }
		public virtual JSONNode this[string aKey] { get { return null; } }
		public virtual string Value { get { return ""; } }
		public virtual int Count { get { return 0; } }

		public int AsInt
		{
			get
			{
				double v;
				return double.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? (int)v : 0;
			}
		}

		public float AsFloat
		{
			get
			{
				float v;
				return float.TryParse(Value, NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : 0f;
			}
		}

		/// <summary>
		/// In SimpleJSON, a non-empty Value that is not "true" or "false" reads as true. In this
		/// stub it goes through AsInt, so a text such as "yes" reads as false.
		/// </summary>
		public bool AsBool
		{
			get
			{
				bool v;
				if (bool.TryParse(Value, out v)) return v;
				return AsInt != 0;
			}
		}

		public JSONArray AsArray { get { return this as JSONArray; } }
		public JSONClass AsObject { get { return this as JSONClass; } }

		public static implicit operator string(JSONNode d)
		{
			return d == null ? null : d.Value;
		}

		// A key that is not there reads as a node equal to null, as SimpleJSON's lazy creator does.
		public static bool operator ==(JSONNode a, object b)
		{
			if (b == null && a is JSONMissing) return true;
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(JSONNode a, object b)
		{
			return !(a == b);
		}

		public override bool Equals(object obj) { return ReferenceEquals(this, obj); }
		public override int GetHashCode() { return base.GetHashCode(); }
		/// <summary>
		/// SimpleJSON gives JSON text: a string comes back quoted and an object or array comes back
		/// serialized. This stub returns Value, which is the bare text for data and empty for
		/// objects and arrays.
		/// </summary>
		public override string ToString() { return Value; }

		public static JSONNode Parse(string aJSON)
		{
			JsonDocumentOptions options = new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip };
			using (JsonDocument doc = JsonDocument.Parse(aJSON, options))
				return From(doc.RootElement);
		}

		static JSONNode From(JsonElement e)
		{
			switch (e.ValueKind)
			{
				case JsonValueKind.Object:
					JSONClass obj = new JSONClass();
					foreach (JsonProperty p in e.EnumerateObject()) obj.Add(p.Name, From(p.Value));
					return obj;
				case JsonValueKind.Array:
					JSONArray arr = new JSONArray();
					foreach (JsonElement item in e.EnumerateArray()) arr.Add(From(item));
					return arr;
				case JsonValueKind.String:
					return new JSONData(e.GetString());
				default:
					return new JSONData(e.GetRawText());
			}
		}
	}

	public class JSONArray : JSONNode
	{
		readonly List<JSONNode> mList = new List<JSONNode>();

		public override JSONNode this[int aIndex]
		{
			get { return aIndex >= 0 && aIndex < mList.Count ? mList[aIndex] : new JSONMissing(); }
		}

		public override int Count { get { return mList.Count; } }

		public void Add(JSONNode aItem) { mList.Add(aItem); }
	}

	public class JSONClass : JSONNode
	{
		readonly Dictionary<string, JSONNode> mDict = new Dictionary<string, JSONNode>();

		public override JSONNode this[string aKey]
		{
			get
			{
				JSONNode n;
				return mDict.TryGetValue(aKey, out n) ? n : new JSONMissing();
			}
		}

		public override int Count { get { return mDict.Count; } }

		public void Add(string aKey, JSONNode aItem) { mDict[aKey] = aItem; }
	}

	public class JSONData : JSONNode
	{
		readonly string mData;

		public JSONData(string aData)
		{
			mData = aData;
		}

		public override string Value { get { return mData; } }
	}

	internal class JSONMissing : JSONNode
	{
		public override JSONNode this[string aKey] { get { return new JSONMissing(); } }
		public override JSONNode this[int aIndex] { get { return new JSONMissing(); } }
	}
}
