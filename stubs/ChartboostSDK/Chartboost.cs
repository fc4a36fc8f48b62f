// Stand-in for the Chartboost SDK, written for this project: no network. Showing an
// interstitial writes a line to the engine's log.
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation ("Default");
		readonly string name;

		CBLocation (string name)
		{
			this.name = name;
		}

		public override string ToString ()
		{
			return name;
		}
	}

	public class Chartboost
	{
		public static void showInterstitial (CBLocation location)
		{
			Debug.Log ("ad shown: Chartboost interstitial at " + location);
		}
	}
}
