// The start: plays the engine's part. Loads level 2, the fire-truck level, and takes commands, one a line, from
// standard input, printing after each what the last frame showed.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	static void Main ()
	{
		// The loader must be set before Load, because Load calls it straight away.
		Engine.levelLoader = Level.Build;
		Engine.Load (2);
		string line;
		while ((line = Console.ReadLine ()) != null) {
			// A blank line runs no frame and prints no report.
			if (line.Trim () == "")
				continue;
			try {
				Command (line);
			} catch (Exception e) {
				// Methods reached through SendMessage or the frame loop are called by reflection,
				// so their exceptions arrive wrapped; the inner message is the one worth printing.
				Console.WriteLine ("> " + line + ": " + (e.InnerException ?? e).Message);
			}
			// The report is printed even after a failed command.
			Report ();
		}
	}

	// Runs one command; those that change the world run one frame after it.
	public static void Command (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		// Any command that changes the world runs one frame; "frames 0" runs none.
		int frames = 1;
		switch (words[0]) {
		case "frames":
			frames = int.Parse (words[1]);
			break;
		case "press":
			Input.mousePosition = new Vector3 (float.Parse (words[1]), float.Parse (words[2]));
			// Engine.Frame ends by clearing mouseDown, while mouseHeld stays set until "release".
			Input.mouseHeld = Input.mouseDown = true;
			break;
		case "move":
			Input.mousePosition = new Vector3 (float.Parse (words[1]), float.Parse (words[2]));
			break;
		case "release":
			Input.mouseHeld = false;
			// mouseUp lasts one frame; GUI.Button returns true in that frame when the pointer,
			// with y flipped to count from the top, lies inside its rect.
			Input.mouseUp = true;
			break;
		case "touch":
			Touch touch = new Touch { fingerId = int.Parse (words[1]), phase = Enum.Parse<TouchPhase> (words[2]), position = new Vector2 (float.Parse (words[3]), float.Parse (words[4])) };
			Input.touches = Input.touches.Append (touch).ToArray ();
			// No frame runs here, so several touches can build up, as in "touch 0 Began 100 200"
			// then "touch 1 Began 900 200"; the next command's frame sees both, and then EndFrame
			// empties the array.
			frames = 0;
			break;
		case "key":
			Input.keys.Add (Enum.Parse<KeyCode> (words[1]));
			break;
		case "goto":
			// On level 1 the truck is null, so this throws, and Main reports the error.
			Level.truck.transform.position = new Vector3 (float.Parse (words[1]), float.Parse (words[2]), float.Parse (words[3]));
			break;
		case "rpm":
			// The host stands in for the physics, setting one rpm on all four wheels.
			Level.truck.FL.rpm = Level.truck.FR.rpm = Level.truck.RL.rpm = Level.truck.RR.rpm = float.Parse (words[1]);
			break;
		case "hit":
			GameObject other = new GameObject (words[1]);
			other.tag = words[1];
			other.SetActive (false);			//Only met, never part of the level
			Level.truck.gameObject.SendMessage ("OnCollisionEnter", new Collision (other));
			break;
		case "douse":
			// Only while the water emits; for example, "douse 50" takes the fire from 2000 to 1950
			// unless FireScript is paused.
			if (Level.truck.waterFall.particleEmitter.emit)
				for (int i = 0; i < int.Parse (words[1]); i++)
					Level.fire.SendMessage ("OnParticleCollision", Level.truck.waterFall);
			break;
		case "deliver":
			// Tag searches return active objects only, so each delivery deactivates the next
			// remaining load; once none are left, nothing happens.
			GameObject.FindGameObjectsWithTag ("loadObj").FirstOrDefault ()?.SetActive (false);
			break;
		case "prefs":
			Console.WriteLine (File.Exists (PlayerPrefs.file) ? File.ReadAllText (PlayerPrefs.file) : "no preferences saved");
			frames = 0;
			break;
		default:
			throw new ArgumentException ("unknown command");
		}
		for (int i = 0; i < frames; i++)
			Engine.Frame ();
	}

	static void Report ()
	{
		Console.WriteLine ("level " + Application.loadedLevel + ", time scale " + Time.timeScale);
		foreach (string shown in Engine.screen)
			Console.WriteLine ("  " + shown);
		Console.WriteLine ("  buttons: " + string.Join (" ", Engine.objects.Where (o => o.activeInHierarchy && o.GetComponent<GUITexture> () != null).Select (o => o.name)));
		Console.WriteLine ("  sounded: " + string.Join (", ", Engine.sounds));
		// Cleared after printing, so each report lists only what sounded since the one before.
		Engine.sounds.Clear ();
		if (Level.truck == null)
			return;
		Console.WriteLine ("  timer " + Level.truck.Timertxt.text + ", fire " + FireScript.fireHealth + ", water " + (Level.truck.waterFall.particleEmitter.emit ? "on" : "off") + ", alarm " + (Level.truck.alarm.activeSelf ? "on" : "off"));
		foreach (WheelCollider wheel in new[] { Level.truck.FL, Level.truck.FR, Level.truck.RL, Level.truck.RR })
			Console.WriteLine ("  wheel " + wheel.gameObject.name + ": motor " + wheel.motorTorque + ", brake " + wheel.brakeTorque + ", steer " + wheel.steerAngle);
	}
}
