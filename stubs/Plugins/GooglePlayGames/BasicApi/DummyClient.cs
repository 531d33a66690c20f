// Stand-in for the Google Play Games service: the client that signs the player in on this machine and
// keeps, for the run, the best score of each leaderboard and the progress of each achievement. Also the
// device's client, which is not rebuilt, and the plugin types that no job uses, as empty declarations.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
	/// <summary>What PlayGamesPlatform asks of a client.</summary>
	public interface IPlayGamesClient
	{
		void Authenticate(Action<bool> callback);
		bool IsAuthenticated();
		void SubmitScore(string leaderboardId, long score, Action<bool> callback);
		void ReportProgress(string achievementId, double progress, Action<bool> callback);
		void ShowAchievementsUI();
		void ShowLeaderboardUI(string leaderboardId);
	}

	public class DummyClient : IPlayGamesClient
	{
		private bool signedIn;
		private readonly Dictionary<string, long> bestScores = new Dictionary<string, long>();
		private readonly Dictionary<string, double> achievements = new Dictionary<string, double>();

		public void Authenticate(Action<bool> callback)
		{
			signedIn = true;
			Debug.Log("Play Games: signed in");
			callback(true);
		}

		public bool IsAuthenticated() => signedIn;

		public void SubmitScore(string leaderboardId, long score, Action<bool> callback)
		{
			if (signedIn && (!bestScores.TryGetValue(leaderboardId, out long best) || score > best)) bestScores[leaderboardId] = score;
			callback(signedIn);
		}

		public void ReportProgress(string achievementId, double progress, Action<bool> callback)
		{
			if (signedIn) achievements[achievementId] = progress;
			callback(signedIn);
		}

		public void ShowAchievementsUI()
		{
			if (!signedIn) { Debug.Log("Play Games: not signed in"); return; }
			Debug.Log("Play Games achievements: " + (achievements.Count == 0 ? "none reported"
				: string.Join(", ", achievements.Select(a => a.Key + " " + a.Value + "%"))));
		}

		public void ShowLeaderboardUI(string leaderboardId)
		{
			if (!signedIn) { Debug.Log("Play Games: not signed in"); return; }
			Debug.Log("Play Games leaderboard " + leaderboardId + ": "
				+ (bestScores.TryGetValue(leaderboardId, out long best) ? "best score " + best : "no score"));
		}
	}

	public class PlayGamesClientConfiguration { }
	public enum CommonStatusCodes { }
	public class PlayerStats { }
}

namespace GooglePlayGames.Native
{
	/// <summary>Stands for the device's client, which is not rebuilt: it works as the dummy client.</summary>
	public class NativeClient : BasicApi.DummyClient
	{
		public NativeClient(BasicApi.PlayGamesClientConfiguration config, Android.AndroidClient client) { }
	}
}

namespace GooglePlayGames.Native.PInvoke
{
	public class PlatformConfiguration { }
}

namespace GooglePlayGames.Android
{
	public class AndroidClient { }
}
