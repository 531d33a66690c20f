using UnityEngine;
using GooglePlayGames.BasicApi;
using GooglePlayGames.OurUtils;

namespace GooglePlayGames
{
    internal class PlayGamesClientFactory
    {
        /// <summary>
        /// Create a IPlayGamesClient instance for using play game services on Android.
        /// In the Unity Editor a dummy client is used; otherwise the native
        /// play services client is used.
        /// </summary>
        internal static IPlayGamesClient GetPlatformPlayGamesClient(PlayGamesClientConfiguration config)
        {
            if (Application.isEditor)
            {
                Logger.d("Creating IPlayGamesClient in editor, using DummyClient.");
                return new BasicApi.DummyClient();
            }
            else
            {
                Logger.d("Creating Android IPlayGamesClient Client");
                // Only this branch uses config: it goes to the native client together with a new
                // Android client, while the editor's dummy client ignores it.
                return new GooglePlayGames.Native.NativeClient (config,
                                                           new GooglePlayGames.Android.AndroidClient ());
            }
        }
    }
}
