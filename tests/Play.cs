// Loads a level through the example's own loader and drives it with the example's commands.
using System;
using System.IO;
using System.Reflection;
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

	// What the scripts and the ad stand-in print from now on.
	public static StringWriter Output ()
	{
		StringWriter output = new StringWriter ();
		Console.SetOut (output);
		return output;
	}

	public static bool Shows (string what) { return Engine.screen.Exists (shown => shown.StartsWith (what)); }

	public static bool Visible (string name) { return Engine.objects.Exists (o => o.name == name && o.activeInHierarchy); }

	public static int Count (this StringWriter output, string what) { return output.ToString ().Split (what).Length - 1; }

	public static T Field<T> (object target, string name) { return (T)target.GetType ().GetField (name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue (target); }

	public static void Run (params string[] commands)
	{
		foreach (string command in commands)
			Program.Command (command);
	}
}
