/*
 * Drives the ad scripts through the fire-truck level. The tests check that loading keeps ad
 * settings already saved in PlayerPrefs and stores the AdMob ids. They also check that the banner
 * and launch interstitial appear, that a raised Pause or GameOver flag brings one more
 * interstitial, and that unreadable network values fall back to AdMob. The engine scene and the
 * PlayerPrefs file are static and shared, so each test loads the level afresh.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The ad settings and the ads shown at each moment.
public class AdTests
{
	[Fact]
	public void AdSettingsKeepWhatIsSavedAndTheAdmobIdsAreSaved ()
	{
		// Earlier runs leave their preferences in the file, so they are wiped first.
		PlayerPrefs.DeleteAll ();
		// The saved "3" must survive the load, while "onGameOver", which was not saved, takes the
		// default "1".
		PlayerPrefs.SetString ("onPause", "3");
		Engine.levelLoader = Level.Build;
		Engine.Load (2);
		Engine.Frame ();
		Assert.Equal ("3", PlayerPrefs.GetString ("onPause"));
		Assert.Equal ("1", PlayerPrefs.GetString ("onGameOver"));
		Assert.Equal ("admob-interstitial", PlayerPrefs.GetString ("AdmobInter"));
		Assert.Equal ("admob-banner", PlayerPrefs.GetString ("AdmobBanner"));
	}

	[Fact]
	public void BannerAndLaunchAdShowThenEachRaisedMomentShowsAnInterstitial ()
	{
		StringWriter output = Play.Output ();
		Play.Load ();
		Assert.Contains ("AdMob banner admob-banner shown at Bottom", output.ToString ());
		Play.Run ("frames 119");
		Assert.Equal (0, output.Count ("interstitial admob-interstitial shown"));
		// The launch interstitial is expected only between frames 120 and 122, about two seconds
		// in at 1/60 s a frame.
		Play.Run ("frames 3");
		Assert.Equal (1, output.Count ("interstitial admob-interstitial shown"));
		PlayerPrefs.SetInt ("Pause", 1);
		Play.Run ("frames 1");
		Assert.Equal (2, output.Count ("interstitial admob-interstitial shown"));
		// The Pause flag is expected to be reset to 0 once its interstitial has been shown.
		Assert.Equal (0, PlayerPrefs.GetInt ("Pause"));
	}

	[Fact]
	public void UnknownNetworkFallsBackToAdmobAndDestroyBannerDestroysIt ()
	{
		Play.Load ();
		StringWriter output = Play.Output ();
		PlayerPrefs.SetString ("onGameOver", "9");
		PlayerPrefs.SetInt ("GameOver", 1);
		Play.Run ("frames 1");
		Assert.Contains ("Invalid value from server, so show Admob", output.ToString ());
		Assert.Equal (1, output.Count ("interstitial admob-interstitial shown"));
		PlayerPrefs.SetString ("onPause", "x");
		PlayerPrefs.SetInt ("Pause", 1);
		Play.Run ("frames 1");
		Assert.Equal (2, output.Count ("interstitial admob-interstitial shown"));
		// "Ads" is the object Level.Build creates to carry the ad scripts.
		Engine.objects.Find (o => o.name == "Ads").GetComponent<AdCallerScript> ().destroyBanner ();
		Assert.Contains ("AdMob banner admob-banner destroyed", output.ToString ());
	}
}
