namespace GooglePlayGames
{
    /// <summary>
    /// Version information for the Google Play Game Services Plugin for Unity.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// Gets an identifier for this version of the plugin in the Unity builds for C++.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// Gets an identifier for this version of the plugin in the Unity builds for U5
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// Gets an identifier for this version of the plugin in the Unity builds compatible with Unity 2.7/3.0, Save patch
        /// </summary>
        public const string VersionKey27Patch = "00927a";

        /// <summary>
        /// Gets an identifier for this version of the plugin in the Unity builds for the Jar Resolver.
        /// </summary>
        public const string VersionKeyJarResolver = "00928";

        /// <summary>
        /// Gets an identifier for this of the plugin in the Unity builds compatible with Raw/Native CRM approach, with "in-game" purchases.
        /// </summary>
        public const string VersionKeyNativeCRM = "00930";

        /// <summary>
        /// Gets an identifier for this of the plugin in the Unity builds compatible with statically linked JNI-based call statistics.
        /// </summary>
        public const string VersionKeyJNIStats = "00934";

        /// <summary>
        /// Gets an identifier for this of the plugin in the Unity builds compatible with the external dll dependency resolution.
        /// </summary>
        public const string VersionKeyJarResolverDLL = "00935";

        /// <summary>
        /// Gets an identifier for this of the plugin as an integer.
        /// </summary>
        public const int VersionInt = 2358;

        /// <summary>
        /// Gets an identifier for this version of the plugin as a String.
        /// </summary>
        public const string VersionString = "0.9.36";

        /// <summary>
        /// Gets an identifier for this version of the plugin in the Unity builds.
        /// </summary>
        public const string VersionKey = "00936";

        /// <summary>
        /// Gets a minimum client version.
        /// </summary>
        public const int MinGmsCoreVersionCode = 8487000;

        /// <summary>
        /// Version requirements for Play Services.
        /// </summary>
        public const string PlayServicesVersionConstraint = "9+";
    }
}  // namespace GooglePlayGames
