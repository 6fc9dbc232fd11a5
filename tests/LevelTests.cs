/*
 * Checks the level's opening help screen and countdown, the pause menu's resume, restart and quit,
 * and the reward offer that pauses play near the end of the timer. Each test starts from
 * Play.Load, which wipes preferences, so counters such as LevelsPlayed count from that load.
 */
using System.IO;
using UnityEngine;
using Xunit;

// The level's start, the pause menu and the reward offer.
public class LevelTests
{
	[Fact]
	public void LevelStartShowsHelpUntilAPressThenTheTimerRuns ()
	{
		CanControlScript truck = Play.Load ();
		// Ten frames without a press leave the help up and the timer unmoved at 02:00:00.
		Play.Run ("frames 10");
		Assert.True (Play.Shows ("texture GamePlayHelp"));
		Assert.Equal ("02:00:00", truck.Timertxt.text);
		Play.Run ("press 640 360", "release", "frames 57");
		Assert.False (Play.Shows ("texture GamePlayHelp"));
		Assert.True (Play.Shows ("texture TruckHealth (430.72, 48.6, -310.4, 14.4)") && Play.Shows ("texture SteeringWheel"));
		Assert.StartsWith ("01:59:0", truck.Timertxt.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelsPlayed"));
		Assert.Equal (1, AudioListener.volume);

		// Engine.Load reloads without Play.Load's PlayerPrefs.DeleteAll, so the Sound setting
		// survives and LevelsPlayed climbs to 2.
		PlayerPrefs.SetString ("Sound", "FALSE");
		Engine.Load (2);
		Engine.Frame ();
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsPlayed"));
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void PauseStopsTimeAndHidesButtonsThenResumesRestartsAndQuits ()
	{
		Play.Load ();
		// The press at 1220, 660 pauses the game, and the one at 358, 169 resumes it with the Back
		// sound.
		Play.Run ("press 1220 660", "release", "frames 1");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Play.Shows ("texture bgGP"));
		Assert.False (Play.Visible ("Acc"));
		Play.Run ("press 358 169", "release", "frames 1");
		Assert.Equal (1, Time.timeScale);
		Assert.Contains ("Back", Engine.sounds);
		Assert.True (Play.Visible ("Acc"));

		Play.Run ("touch 0 Began 1220 660", "frames 1");
		Assert.Equal (0, Time.timeScale);
		Play.Run ("press 640 169", "release", "frames 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsPlayed"));
		// Escape pauses again, and quitting loads level 1 with no objects left.
		Play.Run ("key Escape", "press 922 169", "release");
		Assert.Equal (1, Application.loadedLevel);
		Assert.Empty (Engine.objects);
	}

	[Fact]
	public void RewardOfferYesAddsTwentySecondsAndShowsTheRewardVideoAd ()
	{
		CanControlScript truck = Play.Load ();
		truck.GoalTimer = 10.5f;
		StringWriter output = Play.Output ();
		// Starting at 10.5 s, 30 frames of play pause the game with the offer. Yes adds twenty
		// seconds, so about 10 s left becomes just under 30, hence the range 29.9 to 30.
		Play.Run ("press 640 360", "release", "frames 30");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Play.Shows ("label \"WATCH REWARD VIDEO"));
		Play.Run ("press 499 367", "release", "frames 1");
		Assert.InRange (truck.GoalTimer, 29.9, 30);
		Assert.Equal (1, output.Count ("interstitial admob-interstitial shown"));
		Assert.Equal (0, PlayerPrefs.GetInt ("RewardVideo"));
	}

	[Fact]
	public void RewardOfferComesOncePerLoadNoResumesAndAWeakFireGetsNone ()
	{
		CanControlScript truck = Play.Load ();
		truck.GoalTimer = 10.1f;
		// Answering No resumes play, and another 60 frames bring no second offer.
		Play.Run ("press 640 360", "release", "frames 10", "press 781 367", "release");
		Assert.Equal (1, Time.timeScale);
		Play.Run ("frames 60");
		Assert.Equal (1, Time.timeScale);

		truck = Play.Load ();
		truck.GoalTimer = 10.1f;
		// With the fire down to 1500, the offer is not made at all.
		FireScript.fireHealth = 1500;
		Play.Run ("press 640 360", "release", "frames 10");
		Assert.Equal (1, Time.timeScale);
	}
}
