namespace GooglePlayGames.BasicApi
{
        /// <summary>
        /// The DataSource to use when fetching from the PlayGames ApI
        /// </summary>
        public enum DataSource
        {
            /// <summary>
            /// Values are explicit; ReadCacheOrNetwork is 0, so it is the default.
            /// </summary>
            ReadCacheOrNetwork = 0,
            ReadNetworkOnly = 1,
        }
}
