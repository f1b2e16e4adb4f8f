// Stand-in for Unity Ads (UnityEngine.Advertisements). No network: an initialized service is always
// ready, and Show prints that an ad was shown.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		static bool initialized;

		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool IsReady () { return initialized; }
		public static void Show () { Debug.Log("Unity Ads: an ad was shown"); }
	}
}
