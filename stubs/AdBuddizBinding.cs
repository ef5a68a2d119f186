// Stand-in for the AdBuddiz ad SDK's binding: it keeps what it is given and shows no ad.
public static class AdBuddizBinding
{
	public enum ABLogLevel { Info }

	public static ABLogLevel logLevel;
	public static string androidPublisherKey;
	public static string iOSPublisherKey;
	public static bool adsCached;

	public static void SetLogLevel (ABLogLevel level) { logLevel = level; }
	public static void SetAndroidPublisherKey (string key) { androidPublisherKey = key; }
	public static void SetIOSPublisherKey (string key) { iOSPublisherKey = key; }
	public static void CacheAds () { adsCached = true; }
}
