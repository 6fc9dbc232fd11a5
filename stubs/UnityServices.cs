// Stand-in for the Unity engine's services (UnityEngine): time, screen, levels, input, the immediate GUI, preferences and resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1;
		public static float deltaTime { get { return timeScale / 60; } }	//One frame at 60 fps, scaled
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Screen
	{
		public static int width = 1280;
		public static int height = 720;
	}

	public static class Application
	{
		public static int loadedLevel;

		// Takes effect after this frame.
		public static void LoadLevel (int index) { Engine.levelToLoad = index; }
	}

	public static class Debug
	{
		public static void Log (object message) { Console.WriteLine (message); }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public int fingerId;
		public Vector2 position;
		public TouchPhase phase;
	}

	// Set by the host; what is "this frame" only is cleared after each frame.
	public static class Input
	{
		public static Vector3 mousePosition;			//Pixels, y up
		public static bool mouseHeld, mouseDown, mouseUp;	//Button 0
		public static List<KeyCode> keys = new List<KeyCode> ();	//Keys down this frame
		public static Touch[] touches = new Touch[0];

		public static int touchCount { get { return touches.Length; } }
		public static bool anyKey { get { return mouseHeld || keys.Count > 0; } }
		public static bool anyKeyDown { get { return mouseDown || keys.Count > 0; } }

		public static bool GetMouseButton (int button) { return button == 0 && mouseHeld; }
		public static bool GetMouseButtonDown (int button) { return button == 0 && mouseDown; }
		public static bool GetMouseButtonUp (int button) { return button == 0 && mouseUp; }
		public static bool GetKey (KeyCode key) { return keys.Contains (key); }

		internal static void EndFrame ()
		{
			mouseDown = mouseUp = false;
			keys.Clear ();
			touches = new Touch[0];
		}
	}

	public class GUIStyle
	{
		public string name;
		public int fontSize;
	}

	public class GUISkin
	{
		public GUIStyle label = new GUIStyle ();
		public GUIStyle[] customStyles;
	}

	// Each call adds what it shows to the frame's screen.
	public static class GUI
	{
		public static GUISkin skin;
		public static Matrix4x4 matrix;

		public static void DrawTexture (Rect position, Texture image) { Show ("texture " + (image == null ? "none" : image.name), position); }

		public static void Label (Rect position, string text) { Show ("label \"" + text + "\"", position); }

		public static void Label (Rect position, string text, GUIStyle style) { Label (position, text); }

		// True on the frame whose mouse-up falls inside the rect.
		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Show ("button " + style.name, position);
			return Input.mouseUp && position.Contains (new Vector2 (Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}

		static void Show (string what, Rect position) { Engine.screen.Add (what + " " + position + (matrix.rotation != 0 ? " rotated " + matrix.rotation : "")); }
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot (float angle, Vector2 pivotPoint) { GUI.matrix.rotation += angle; }
	}

	// Saved to a file beside the program, so a later run reads them back.
	public static class PlayerPrefs
	{
		public static readonly string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");
		static Dictionary<string, object> prefs = Read ();

		public static int GetInt (string key) { return prefs.TryGetValue (key, out object value) && value is int i ? i : 0; }
		public static string GetString (string key) { return prefs.TryGetValue (key, out object value) && value is string s ? s : ""; }
		public static bool HasKey (string key) { return prefs.ContainsKey (key); }
		public static void SetInt (string key, int value) { Set (key, value); }
		public static void SetString (string key, string value) { Set (key, value); }

		public static void DeleteAll ()
		{
			prefs.Clear ();
			File.Delete (file);
		}

		static void Set (string key, object value)
		{
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (p => (p.Value is int ? "int" : "string") + "\t" + p.Key + "\t" + p.Value));
		}

		static Dictionary<string, object> Read ()
		{
			Dictionary<string, object> read = new Dictionary<string, object> ();
			if (File.Exists (file))
				foreach (string[] line in File.ReadAllLines (file).Select (l => l.Split ('\t')))
					read[line[1]] = line[0] == "int" ? int.Parse (line[2]) : line[2];
			return read;
		}
	}

	// Loads from the Resources folder beside the program: art and sounds by their file's name, a GameObject from its layout file.
	public static class Resources
	{
		public static Object Load (string path, Type systemTypeInstance)
		{
			string folder = Path.Combine (AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string name = Path.GetFileName (path);
			string file = Directory.Exists (folder) ? Directory.GetFiles (folder, name + ".*").FirstOrDefault () : null;
			if (file == null)
				return null;
			if (systemTypeInstance == typeof (GameObject))
				return Layout (name, file);
			if (systemTypeInstance == typeof (AudioClip))
				return new AudioClip { name = name };
			return new Texture2D { name = name };
		}

		// Each line of the layout is a child with a GUITexture: name, then x, y, width and height in pixels from the bottom left.
		static GameObject Layout (string name, string file)
		{
			GameObject root = new GameObject (name);
			foreach (string[] line in File.ReadAllLines (file).Select (l => l.Split (' ', StringSplitOptions.RemoveEmptyEntries)).Where (l => l.Length == 5)) {
				GameObject child = new GameObject (line[0]);
				child.transform.parent = root.transform;
				child.AddComponent<GUITexture> ().screenRect = new Rect (float.Parse (line[1]), float.Parse (line[2]), float.Parse (line[3]), float.Parse (line[4]));
				Engine.objects.Remove (child);
			}
			Engine.objects.Remove (root);
			return root;
		}
	}
}
