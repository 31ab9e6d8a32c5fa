using System.Collections.Generic;

namespace Host
{
	// The scenes Unity would have in its build: scene name -> the classes at the scene's root (scenes are not written).
	public static class SceneTable
	{
		static readonly Dictionary<string, string[]> scenes = new Dictionary<string, string[]>
		{
			{ "Scene_Init", new[] { "Scene_Init" } },
		};

		public static IEnumerable<string> Lookup(string sceneName)
		{
			string[] roots;
			return scenes.TryGetValue(sceneName, out roots) ? roots : null;
		}
	}
}
