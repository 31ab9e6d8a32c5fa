// Stand-in for UnityEngine's Material (the Unity engine is not available here): holds its shader and the properties set on it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Material : Object
	{
		readonly Dictionary<string, object> _properties;

		public Material(Shader shader)
		{
			this.shader = shader;
			_properties = new Dictionary<string, object>();
		}

		public Material(Material source)
		{
			shader = source.shader;
			renderQueue = source.renderQueue;
			_properties = new Dictionary<string, object>(source._properties);
			name = source.name;
		}

		public Shader shader { get; set; }
		public int renderQueue { get; set; } = -1;

		public Texture mainTexture
		{
			get { return Get("_MainTex") as Texture; }
			set { _properties["_MainTex"] = value; }
		}

		public Color color
		{
			get { object value = Get("_Color"); return value is Color ? (Color)value : Color.white; }
			set { _properties["_Color"] = value; }
		}

		public void SetInt(string name, int value)
		{
			_properties[name] = (float)value;
		}

		public void SetFloat(string name, float value)
		{
			_properties[name] = value;
		}

		public void SetTexture(string name, Texture value)
		{
			_properties[name] = value;
		}

		public void SetColor(string name, Color value)
		{
			_properties[name] = value;
		}

		object Get(string name)
		{
			object value;
			_properties.TryGetValue(name, out value);
			return value;
		}
	}
}
