// Stand-in for UnityEngine's Social API (the Unity engine is not available here): the local platform's sign-in does not happen.
using System;

namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
		bool authenticated { get; }
		string userName { get; }
		string id { get; }
		Texture2D image { get; }
		void Authenticate(Action<bool> callback);
	}

	public interface ISocialPlatform
	{
		ILocalUser localUser { get; }
		void ShowAchievementsUI();
		void ReportProgress(string achievementID, double progress, Action<bool> callback);
	}

	// The platform in use when no other is made active: no sign-in service is reachable, so nothing succeeds.
	public class Local : ISocialPlatform, ILocalUser
	{
		public ILocalUser localUser
		{
			get { return this; }
		}

		public bool authenticated
		{
			get { return false; }
		}

		public string userName
		{
			get { return string.Empty; }
		}

		public string id
		{
			get { return string.Empty; }
		}

		public Texture2D image
		{
			get { return null; }
		}

		public void Authenticate(Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}

		public void ShowAchievementsUI()
		{
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			if (callback != null)
				callback(false);
		}
	}
}

namespace UnityEngine
{
	using UnityEngine.SocialPlatforms;

	public static class Social
	{
		public static ISocialPlatform Active { get; set; } = new Local();

		public static ILocalUser localUser
		{
			get { return Active.localUser; }
		}

		public static void ShowAchievementsUI()
		{
			Active.ShowAchievementsUI();
		}

		public static void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			Active.ReportProgress(achievementID, progress, callback);
		}
	}
}
