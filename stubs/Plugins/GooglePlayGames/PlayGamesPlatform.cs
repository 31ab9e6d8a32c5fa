// Stand-in for Google Play Games (GooglePlayGames.PlayGamesPlatform, PlayGamesLocalUser; the service is not available here): sign-in does not happen.
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform
	{
		static readonly PlayGamesPlatform instance = new PlayGamesPlatform();
		readonly PlayGamesLocalUser user = new PlayGamesLocalUser();

		public static PlayGamesPlatform Instance { get { return instance; } }

		public static PlayGamesPlatform Activate()
		{
			Social.Active = instance;
			return instance;
		}

		public ILocalUser localUser { get { return user; } }

		public string GetUserId()
		{
			return user.id;
		}

		public void SignOut()
		{
		}

		public void ShowAchievementsUI()
		{
		}

		public void ReportProgress(string achievementID, double progress, Action<bool> callback)
		{
			// Answers false at once and records nothing, where the real platform reports the
			// progress to the service.
			if (callback != null) callback(false);
		}
	}

	public class PlayGamesLocalUser : ILocalUser
	{
		public bool authenticated { get { return false; } }
		public string userName { get { return string.Empty; } }
		public string id { get { return string.Empty; } }
		public Texture2D image { get { return null; } }
		public string Email { get { return string.Empty; } }
		public string accessToken { get { return string.Empty; } }

		public void Authenticate(Action<bool> callback)
		{
			if (callback != null) callback(false);
		}

		public IEnumerator LoadImage()
		{
			yield break;
		}
	}
}
