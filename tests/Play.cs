// Loads a level through the example's own loader and drives it with the example's commands.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]	//The engine's state is static

public static class Play
{
	// A fresh level with its first frame run, no preferences saved and no input held.
	public static CanControlScript Load (int level = 2)
	{
		PlayerPrefs.DeleteAll ();
		CanControlScript.GameOver = false;
		Input.mouseHeld = false;
		Engine.sounds.Clear ();
		Engine.levelLoader = Level.Build;
		Engine.Load (level);
		Engine.Frame ();
		return Level.truck;
	}

	public static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}
}
