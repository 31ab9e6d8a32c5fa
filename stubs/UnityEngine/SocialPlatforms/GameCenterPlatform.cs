// Stand-in for UnityEngine's Game Center platform (the Unity engine is not available here; there is no Game Center, so sign-in does not happen).
namespace UnityEngine.SocialPlatforms.GameCenter
{
	public class GameCenterPlatform : Local
	{
	}
}
