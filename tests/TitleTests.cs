/*
 * Drives the title level 0 and the loading level 1: the intro's end state, the rate-us and play
 * buttons, an early play press, and the interstitial on loading; Title and Loading are shared with
 * the whole-game test.
 */
using UnityEngine;
using Xunit;

public class TitleTests : GameTest
{
	public static readonly string[] Title = { "wait 6", "click play_button" };
	public static readonly string[] Loading = { "wait 5.2" };

	[Fact]
	public void IntroPlaysThenRateUsOpensTheStoreAndPlayLoadsLevel1 ()
	{
		Start (0);
		Play ("wait 6");

		Assert.Equal (1.13f, At ("title").position.y, 0.01f);
		Assert.Equal (-4.58f, At ("car").position.x, 0.01f);
		Assert.Equal (At ("main_menu"), At ("tyre1").parent);
		Assert.Equal ("door-opened", Sprite ("door").Collection.spriteNames[Sprite ("door").spriteId]);
		Assert.Equal (-1.995f, At ("play_button").position.y, 0.01f);
		Assert.True (Enabled ("play_button") && Enabled ("rateus_button"));
		Assert.Contains ("sound started: car_skid", Engine.log);
		Play ("click rateus_button");
		Assert.Contains (Engine.log, line => line.StartsWith ("URL opened: https://play.google.com/store/apps/details?id="));
		AssertClickLoads ("play_button", 1);
	}

	[Fact]
	public void PlayPressedBeforeTheButtonsAreEnabledDoesNothing ()
	{
		Start (0);
		// A play click at 5.7, short of the intro test's wait 6, must not load; the extra 0.5
		// gives any load time to happen.
		Play ("wait 5.7", "click play_button", "wait 0.5");

		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void LoadingShowsAnInterstitialThenLoadsTheNextAndLevel2 ()
	{
		Start (1);
		Play ("wait 0.1");
		Assert.Contains (Engine.log, line => line.StartsWith ("ad shown: AdMob interstitial"));

		Play (Loading);
		AssertLevel (2);
		// The next interstitial is loaded, ready for the next show.
		ShowAds.Instance.ShowAdmobInterstitial ();
		Assert.Equal (2, Engine.log.FindAll (line => line.StartsWith ("ad shown: AdMob interstitial")).Count);
		AssertNoScriptException ();
	}
}
