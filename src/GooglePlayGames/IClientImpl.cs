using System;
using GooglePlayGames.BasicApi;
using GooglePlayGames.Native.PInvoke;

namespace GooglePlayGames
{

        /**
 * This is the interface that a platform needs to implement for
 * GPG.
 */
	internal interface IClientImpl
	{


	
		PlatformConfiguration CreatePlatformConfiguration ();
		TokenClient CreateTokenClient (string playerId, bool reset);

        /// <summary>
        /// apiClientPtr is a native pointer; the outcome comes back through the callback with a
        /// status code and the stats.
        /// </summary>
        void GetPlayerStats(IntPtr apiClientPtr,
        Action<CommonStatusCodes, PlayerStats> callback);
	}
}
