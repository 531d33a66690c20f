// Stand-in for the Google Play Games plugin: the social platform that the game activates and reports
// through. It hands every call to the client that PlayGamesClientFactory gives it.
using System;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.SocialPlatforms;

namespace GooglePlayGames
{
	public class PlayGamesPlatform : ISocialPlatform, ILocalUser
	{
		private static PlayGamesPlatform instance;
		private readonly IPlayGamesClient client;

		private PlayGamesPlatform(IPlayGamesClient client) { this.client = client; }

		/// <summary>One platform for the run, made with its client on first use.</summary>
		public static PlayGamesPlatform Instance =>
			instance ?? (instance = new PlayGamesPlatform(PlayGamesClientFactory.GetPlatformPlayGamesClient(new PlayGamesClientConfiguration())));

		/// <summary>Makes this platform the one that Social reports to.</summary>
		public static PlayGamesPlatform Activate()
		{
			Social.Active = Instance;
			return Instance;
		}

		public ILocalUser localUser => this;
		public bool authenticated => client.IsAuthenticated();
		public void Authenticate(Action<bool> callback) { client.Authenticate(callback); }
		public void ReportScore(long score, string board, Action<bool> callback) { client.SubmitScore(board, score, callback); }
		public void ReportProgress(string achievementID, double progress, Action<bool> callback) { client.ReportProgress(achievementID, progress, callback); }
		public void ShowAchievementsUI() { client.ShowAchievementsUI(); }
		public void ShowLeaderboardUI(string leaderboardId) { client.ShowLeaderboardUI(leaderboardId); }
	}
}

namespace GooglePlayGames.OurUtils
{
	public static class Logger
	{
		public static void d(string message) { Debug.Log(message); }
	}
}
