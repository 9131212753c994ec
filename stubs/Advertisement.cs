// Stand-in for Unity Ads (UnityEngine.Advertisements): no ad network here; it counts the ads shown.
namespace UnityEngine.Advertisements {

	public static class Advertisement {
		static bool initialized;
		public static int shown;

		public static void Initialize (string gameId, bool testMode) { initialized = true; }
		public static bool IsReady () { return initialized; }
		public static void Show () { shown++; }
	}
}
