// Stand-in for the Google Play Games plugin for Unity (GooglePlayGames.PlayGamesPlatform): nobody is signed in,
// a sign-in attempt fails, achievement look-ups answer nothing and reports are not taken.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform
	{
		private const string NotSignedIn = "Not signed in to Google Play Games";

		private static PlayGamesPlatform instance;

		public static PlayGamesPlatform Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new PlayGamesPlatform();
				}
				return instance;
			}
		}

		/// <summary>No one is signed in, so there is no local user.</summary>
		public ILocalUser localUser
		{
			get { return null; }
		}

		public bool IsAuthenticated()
		{
			return false;
		}

		public void Authenticate(Action<bool, string> callback)
		{
			callback(false, NotSignedIn);
		}

		public void SignOut()
		{
		}

		public void ShowAchievementsUI()
		{
		}

		public void LoadAchievements(Action<IAchievement[]> callback)
		{
			callback(new IAchievement[0]);
		}

		public Achievement GetAchievement(string achievementId)
		{
			return null;
		}

		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			callback(false);
		}

		public void IncrementAchievement(string achievementId, int steps, Action<bool> callback)
		{
			callback(false);
		}
	}
}
