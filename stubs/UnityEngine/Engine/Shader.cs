// Stand-in for UnityEngine's Shader (the Unity engine is not available here): a named shader; nothing is rendered with it.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Shader : Object
	{
		static readonly Dictionary<string, Shader> _shaders = new Dictionary<string, Shader>();

		public static Shader Find(string name)
		{
			if (name == null)
				return null;
			lock (_shaders)
			{
				Shader shader;
				if (!_shaders.TryGetValue(name, out shader))
				{
					shader = new Shader();
					shader.name = name;
					_shaders[name] = shader;
				}
				return shader;
			}
		}
	}
}
