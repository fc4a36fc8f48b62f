using UnityEngine;
using UnityEngine.Advertisements;
using GoogleMobileAds.Api;
using ChartboostSDK;

/// <summary>
/// A plain class, like GameManager, so its single instance and the interstitial it has loaded
/// outlive scene loads.
/// </summary>
public class ShowAds {

	// Placeholders for the app's own ids.
	const string s_AdmobInterstitialId = "ca-app-pub-0000000000000000/0000000000";
	const string s_UnityAdsGameId = "0000000";

	InterstitialAd interstitial;

	/// <summary>
	/// Private, so Instance is the only way to get the object. The loading screen shows an
	/// interstitial before it asks for the next, so the first one is loaded here.
	/// </summary>
	private ShowAds()
	{
		InitializeAdmobInterstitial();
		Advertisement.Initialize(s_UnityAdsGameId);
	}

	// Instance
	static ShowAds instance = null;
	public static ShowAds Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new ShowAds();
			}

			return instance;
		}
	}

	/// <summary>
	/// Loads the next interstitial for ShowAdmobInterstitial.
	/// </summary>
	public void InitializeAdmobInterstitial()
	{
		interstitial = new InterstitialAd(s_AdmobInterstitialId);
		interstitial.LoadAd(new AdRequest());
	}

	public void ShowAdmobInterstitial()
	{
		if (interstitial.IsLoaded())
			interstitial.Show();
	}

	public void ShowUnityAd()
	{
		if (Advertisement.IsReady())
			Advertisement.Show();
	}

	public void ShowChartboost()
	{
		Chartboost.showInterstitial(CBLocation.Default);
	}
}
