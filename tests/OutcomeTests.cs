/*
 * Drives the truck into collisions, hazards, the countdown and the level's objectives, and checks
 * which end screen follows and after how many frames: bgLF for a lost game, bgLC for a cleared
 * level. Frame counts are split just before and just after each delayed outcome, so a test fails
 * if the delay shifts either way. Some tests call level_complete or set GoalTimer, PlayerScore and
 * fireHealth directly instead of playing up to them.
 */
using System.IO;
using UnityEngine;
using Xunit;

// Damage, hazards, the timer, the objectives and how a level ends.
public class OutcomeTests
{
	[Fact]
	public void CrashesCostHealthAndAtZeroTheTruckBlastsThenTheGameIsOver ()
	{
		CanControlScript truck = Play.Load ();
		// Road, Terrain and loadObj hits are silent. A Car hit plays CarCrash and shortens the
		// health bar's width from -310.4 to -302.95.
		Play.Run ("hit Road", "hit Terrain", "hit loadObj");
		Assert.Empty (Engine.sounds);
		Play.Run ("hit Car");
		Assert.Contains ("CarCrash", Engine.sounds);
		Assert.True (Play.Shows ("texture TruckHealth (430.72, 48.6, -302.95, 14.4)"));
		// Seven Car hits in all bring health to zero, which blasts the truck upward. The game-over
		// screen is absent after 298 frames and shown by 300.
		for (int i = 0; i < 6; i++)
			Play.Run ("hit Car");
		Assert.Contains ("Blast", Engine.sounds);
		Assert.True (truck.GetComponent<Rigidbody> ().force.y > 0);
		Assert.True (Play.Visible ("BlastEffect(Clone)"));
		Play.Run ("frames 298");
		Assert.False (Play.Shows ("texture bgLF"));
		Play.Run ("frames 2");
		Assert.True (Play.Shows ("texture bgLF"));
	}

	[Fact]
	public void FireBurnsWithinTwelveMetresAndHarderWithinEight ()
	{
		CanControlScript truck = Play.Load ();
		// Health is read from the private truckHealth field. It stays at 100 at z 88, drops by 1
		// over nine frames at 92, and drops by 3 more over nine frames at 93.
		Play.Run ("goto 0 0 88", "frames 9");
		Assert.Equal (100, Play.Field<float> (truck, "truckHealth"));
		Play.Run ("goto 0 0 92", "frames 9");
		Assert.Equal (99, Play.Field<float> (truck, "truckHealth"), 3);
		Play.Run ("goto 0 0 93", "frames 9");
		Assert.Equal (96, Play.Field<float> (truck, "truckHealth"), 3);
	}

	[Fact]
	public void WaterDrownsTheBombEndsTheGameASecondLaterAndTheMarkerCompletesTheLevel ()
	{
		Play.Load ();
		// Water ends the game at once and records Sink.
		Play.Run ("hit water");
		Assert.True (Play.Shows ("texture bgLF"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Sink"));

		Play.Load ();
		// A Bomb shows fire, and the game ends 60 frames later.
		Play.Run ("hit Bomb", "frames 58");
		Assert.True (Play.Visible ("FireEffect(Clone)"));
		Assert.False (Play.Shows ("texture bgLF"));
		Play.Run ("frames 2");
		Assert.True (Play.Shows ("texture bgLF"));

		Play.Load ();
		Play.Run ("hit LEVELDESTINATION");
		Assert.True (Play.Shows ("texture bgLC"));
	}

	[Fact]
	public void TimerCountsDownOnceStartedAndAtZeroTheGameIsOver ()
	{
		CanControlScript truck = Play.Load ();
		// The timer reads minutes, seconds and hundredths, so 75.37 shows 01:15:37. Without a
		// press, 30 frames leave it unchanged.
		truck.GoalTimer = 75.37f;
		Play.Run ("frames 30");
		Assert.Equal ("01:15:37", truck.Timertxt.text);
		truck.GoalTimer = 0.5f;
		// A fire at 1500 keeps the reward offer from interrupting the countdown to zero.
		FireScript.fireHealth = 1500;
		Play.Run ("press 640 360", "release", "frames 27");
		Assert.Equal ("00:00:01", truck.Timertxt.text);
		Assert.False (Play.Shows ("texture bgLF"));
		Play.Run ("frames 2");
		Assert.True (Play.Shows ("texture bgLF"));
	}

	[Fact]
	public void NearTheFireTheArrowTurnsToTheDestinationWhichCompletesTheLevel ()
	{
		Play.Load ();
		Transform arrow = Engine.objects.Find (o => o.name == "Arrow").transform;
		// Before the fire is reached, the arrow points at yaw 0, the Destination is hidden, and
		// reaching its spot clears nothing.
		Play.Run ("frames 120");
		Assert.Equal (0, arrow.rotation.eulerAngles.y, 1);
		Assert.False (Play.Visible ("Destination"));
		Play.Run ("goto 50 0 180");
		Assert.False (Play.Shows ("texture bgLC"));
		// Near the fire, the arrow turns to yaw 14 and the Destination appears with its hint. A
		// press then dismisses the hint.
		Play.Run ("goto 0 0 85", "frames 120");
		Assert.True (Play.Visible ("Destination"));
		Assert.True (Play.Shows ("label \"Follow the Arrow to the Next Destination\""));
		Assert.Equal (14, arrow.rotation.eulerAngles.y, 0);
		Play.Run ("press 640 360");
		Assert.False (Play.Shows ("label \"Follow the Arrow"));
		Play.Run ("goto 50 0 180");
		Assert.True (Play.Shows ("texture bgLC"));
	}

	[Fact]
	public void GameOverScreenRaisesItsAdOnceAddsTheScoreOnceThenRestartsAndQuits ()
	{
		Play.Load ();
		StringWriter output = Play.Output ();
		CanControlScript.PlayerScore = 5;
		// Sixty frames after sinking, one ad is shown and the score of 5 is saved once to
		// GameScore.
		Play.Run ("hit water", "frames 60");
		Assert.True (Play.Shows ("button restart") && Play.Shows ("button quit"));
		Assert.Equal (1, output.Count ("interstitial admob-interstitial shown"));
		Assert.Equal (5, PlayerPrefs.GetInt ("GameScore"));
		Play.Run ("press 486 169", "release", "frames 1");
		Assert.Equal (2, PlayerPrefs.GetInt ("LevelsPlayed"));
		Assert.False (Play.Shows ("texture bgLF"));
		Play.Run ("hit water", "press 806 169", "release");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void LevelClearScreenShowsTheScoreAndGoesToTheNextLevelRestartsOrQuits ()
	{
		Play.Load ();
		Play.Run ("hit LEVELDESTINATION");
		Assert.True (Play.Shows ("label \"0\"") && Play.Shows ("button restart") && Play.Shows ("button quit"));
		// From level 2, next loads level 3, restart keeps level 3, and quit loads level 1. Level
		// 11 has no next button.
		Play.Run ("press 358 169", "release");
		Assert.Equal (3, Application.loadedLevel);
		Play.Run ("frames 1", "hit LEVELDESTINATION", "press 640 169", "release");
		Assert.Equal (3, Application.loadedLevel);
		Play.Run ("frames 1", "hit LEVELDESTINATION", "press 922 169", "release");
		Assert.Equal (1, Application.loadedLevel);

		Play.Load (11);
		Play.Run ("hit LEVELDESTINATION");
		Assert.False (Play.Shows ("button next"));
	}

	[Fact]
	public void LevelCompleteCompletesSevenSecondsLaterRaisesItsAdAndUnlocks ()
	{
		CanControlScript truck = Play.Load ();
		StringWriter output = Play.Output ();
		// After level_complete is called directly, the clear screen is absent at 419 frames and
		// shown at 421, with UnlockedLevel2 set. One frame later the ad count reaches 2.
		truck.level_complete ();
		Play.Run ("frames 419");
		Assert.False (Play.Shows ("texture bgLC"));
		Play.Run ("frames 2");
		Assert.True (Play.Shows ("texture bgLC"));
		Assert.Equal ("TRUE", PlayerPrefs.GetString ("UnlockedLevel2"));
		Play.Run ("frames 1");
		Assert.Equal (2, output.Count ("interstitial admob-interstitial shown"));
	}

	[Fact]
	public void LevelCompleteDoesNothingAtZeroHealthAndCompletesTheGameOnLevelSeven ()
	{
		CanControlScript truck = Play.Load ();
		// At zero health, level_complete leaves no clear screen and no unlock. On level 7 it marks
		// GameComplete and unlocks nothing further.
		for (int i = 0; i < 7; i++)
			Play.Run ("hit Car");
		truck.level_complete ();
		Play.Run ("frames 430");
		Assert.False (Play.Shows ("texture bgLC"));
		Assert.False (PlayerPrefs.HasKey ("UnlockedLevel2"));

		truck = Play.Load (7);
		truck.level_complete ();
		Play.Run ("frames 430");
		Assert.Equal ("TRUE", PlayerPrefs.GetString ("GameComplete"));
		Assert.False (PlayerPrefs.HasKey ("UnlockedLevel7"));
	}

	[Fact]
	public void OnceNoLoadObjectsAreLeftTheGameIsOverThreeSecondsLater ()
	{
		Play.Load ();
		Play.Run ("press 640 360", "release");
		// After six deliveries none are left, and the game ends between 170 and 185 frames later.
		for (int i = 0; i < 6; i++)
			Play.Run ("deliver");
		Play.Run ("frames 170");
		Assert.False (Play.Shows ("texture bgLF"));
		Play.Run ("frames 15");
		Assert.True (Play.Shows ("texture bgLF"));
	}
}
