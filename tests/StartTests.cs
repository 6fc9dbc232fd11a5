using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void LevelLoadsThroughTheExampleAndRunsAFrame ()
	{
		CanControlScript truck = Play.Load ();
		Assert.Equal (2, Application.loadedLevel);
		Assert.Equal ("02:00:00", truck.Timertxt.text);
		Assert.Equal (1, PlayerPrefs.GetInt ("LevelsPlayed"));
	}

	[Fact]
	public void DbWritesEachMomentsDefaultOnlyWhereNoneIsSaved ()
	{
		PlayerPrefs.DeleteAll ();
		PlayerPrefs.SetString ("onPause", "3");
		Engine.levelLoader = Level.Build;
		Engine.Load (2);
		Engine.Frame ();
		Assert.Equal ("3", PlayerPrefs.GetString ("onPause"));
		Assert.Equal ("1", PlayerPrefs.GetString ("onGameOver"));
	}
}
