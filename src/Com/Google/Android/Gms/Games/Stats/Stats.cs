/*
 * Defines a Result that carries PlayerStats, and a Stats service whose loadPlayerStats takes an
 * API client and a forceReload flag and returns a pending result.
 */
using Com.Google.Android.Gms.Common.Api;


namespace Com.Google.Android.Gms.Games.Stats
{
	public interface Stats_LoadPlayerStatsResult : Result
	{
		Com.Google.Android.Gms.Games.Stats.PlayerStats getPlayerStats  ();

	}
}


namespace Com.Google.Android.Gms.Games.Stats
{
		public interface Stats
		{
		PendingResult<Com.Google.Android.Gms.Games.Stats.Stats_LoadPlayerStatsResultObject> loadPlayerStats (GoogleApiClient apiClient, bool forceReload);

		}
}
