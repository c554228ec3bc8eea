// Stand-in for the Unity Ads service: it is ready once initialized, unless a test sets Offline,
// counts the ads asked for and shows nothing.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool isInitialized { get; private set; }
		public static int ShowCount { get; private set; }
		public static bool Offline { get; set; }

		public static void Initialize(string gameId, bool testMode) => isInitialized = true;
		public static bool IsReady() => isInitialized && !Offline;
		public static void Show() => ShowCount++;

		internal static void Reset()
		{
			isInitialized = false;
			ShowCount = 0;
			Offline = false;
		}
	}
}
