// Stand-in for Unity Ads (UnityEngine.Advertisements); the game only imports the namespace.
namespace UnityEngine.Advertisements
{
	// Placeholder so that `using UnityEngine.Advertisements;` binds; no type of it is used.
	internal class Placeholder { }
}
