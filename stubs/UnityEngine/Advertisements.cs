// Stand-in for the Unity Ads SDK (UnityEngine.Advertisements), written for this project: no
// network. Once initialized an ad is ready, and showing it writes a line to the engine's log.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		static bool initialized;

		public static void Initialize (string gameId)
		{
			initialized = true;
		}

		public static bool IsReady ()
		{
			return initialized;
		}

		public static void Show ()
		{
			if (initialized)
				Debug.Log ("ad shown: Unity Ads");
		}
	}
}
