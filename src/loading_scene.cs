/*
 * Shows an interstitial ad, then five seconds later readies another and loads scene index 2.
 */
using UnityEngine;

public class loading_scene : MonoBehaviour
{

	private void Start ()
	{

		ShowAds.Instance.ShowAdmobInterstitial ();
		Invoke ("Start_action", 5f);
	}
	
	private void Start_action ()
	{

		ShowAds.Instance.InitializeAdmobInterstitial ();
		Application.LoadLevel (2);
	}
	
	private void Update ()
	{
	
	}
}
