// Stand-in for the Google Mobile Ads (AdMob) SDK, written for this project: no network. An
// interstitial loads at once, and showing it writes a line to the engine's log.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		/// <summary>
		/// One show for each load.
		/// </summary>
		public void Show ()
		{
			if (!loaded)
				return;
			loaded = false;
			Debug.Log ("ad shown: AdMob interstitial " + adUnitId);
		}
	}
}
