// The level loader the example gives the engine: builds the fire-truck level's scene, every field set as the scene would.
using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Level
{
	public static CanControlScript truck;			//The loaded level's truck, null on the main menu
	public static GameObject fire;					//The fire the truck puts out

	public static void Build (int level)
	{
		// Cleared first so that after a load of level 1 the truck stays null, which is what
		// Program.Report checks before it prints the truck's state.
		truck = null;
		// Engine.Load has already emptied the scene, so returning here leaves level 1 with no
		// objects at all.
		if (level == 1) {
			Console.WriteLine ("Level 1 is the main menu, which is not part of this project: the scene is empty.");
			return;
		}
		// The fire sits at x 0, z 100; FireScript's Start puts its static health back to 2000 on
		// the first frame after each load.
		fire = Place ("Fire", 0, 100);
		fire.AddComponent<FireScript> ();
		GameObject destination = Place ("Destination", 50, 200);
		GameObject bomb = Place ("Bomb", 40, 60);
		bomb.tag = "Bomb";
		// Children of this inactive object are not active in the hierarchy, so their behaviours
		// never run and tag searches skip them; a clone made by Instantiate has no parent and
		// copies its own activeSelf, which is true, so the clone is live.
		GameObject prefabs = new GameObject ("Prefabs");		//Holds what the level instantiates, out of play
		prefabs.SetActive (false);

		GameObject body = new GameObject ("FireTruck");
		body.AddComponent<Rigidbody> ();
		body.AddComponent<AudioSource> ().clip = Clip ("Engine");
		// Every field below is set before any frame runs; the engine calls CanControlScript's
		// Awake and Start only in the next Engine.Frame, so they already see a complete truck.
		truck = body.AddComponent<CanControlScript> ();
		truck.FL = Wheel ("FL");
		truck.FR = Wheel ("FR");
		truck.RL = Wheel ("RL");
		truck.RR = Wheel ("RR");
		truck.FL_Transform = new GameObject ("FL_Mesh").transform;
		truck.FR_Transform = new GameObject ("FR_Mesh").transform;
		truck.RL_Transform = new GameObject ("RL_Mesh").transform;
		truck.RR_Transform = new GameObject ("RR_Mesh").transform;
		truck.RL1_Transform = new GameObject ("RL1_Mesh").transform;
		truck.RR1_Transform = new GameObject ("RR1_Mesh").transform;
		truck.waterFall = Place ("WaterFall", 0, 3);
		truck.waterFall.AddComponent<AudioSource> ().clip = Clip ("Water");
		truck.waterFall.AddComponent<ParticleEmitter> ();
		truck.alarm = new GameObject ("AlarmLight");
		truck.alarm.AddComponent<AudioSource> ().clip = Clip ("Siren");
		truck.firePlace = fire;
		truck.destination2 = destination;
		truck.Timertxt = new GameObject ("Timer").AddComponent<Text> ();
		// GUI.Button prints the style's name, so naming all 21 styles lets the report show which
		// index each button uses, for example "button restart" for index 10.
		truck.skin = new GUISkin { customStyles = new GUIStyle[21] };
		for (int i = 0; i < 21; i++)
			truck.skin.customStyles[i] = new GUIStyle { name = "style" + i };
		truck.skin.customStyles[2].name = "yes";
		truck.skin.customStyles[3].name = "no";
		truck.skin.customStyles[9].name = "quit";
		truck.skin.customStyles[10].name = "restart";
		truck.skin.customStyles[11].name = "next";
		truck.skin.customStyles[20].name = "resume";
		// DrawTexture prints the texture's name, so these names are what the report shows for each
		// screen.
		truck.GamePauseTex = new Texture2D { name = "GamePaused" };
		truck.LevelClearTex = new Texture2D { name = "LevelClear" };
		truck.GameOverTex = new Texture2D { name = "GameOver" };
		truck.steeringWheelTexture = new Texture2D { name = "SteeringWheel" };
		truck.gamePlayHelpTex = new Texture2D { name = "GamePlayHelp" };
		truck.CarCrash = Clip ("CarCrash");
		truck.blastSFX = Clip ("Blast");
		truck.FireEffect = new GameObject ("FireEffect");
		truck.FireEffect.transform.parent = prefabs.transform;
		truck.blastEff = new GameObject ("BlastEffect");
		truck.blastEff.transform.parent = prefabs.transform;
		truck.bombb = bomb;
		truck.GoalTimer = 120;
		truck.TopSpeed = 60;
		truck.ReverseTopSpeed = -20;

		// Each target array holds one transform: the fire first, then the destination.
		ArrowDirection arrow = new GameObject ("Arrow").AddComponent<ArrowDirection> ();
		arrow.target = new Transform[] { fire.transform };
		arrow.target2 = new Transform[] { destination.transform };
		arrow.rotationSpeed = 2;

		// ObjectCount reads the count of active "loadObj" objects on every Update.
		new GameObject ("ObjectCount").AddComponent<ObjectCount> ();
		// Six load objects stand at x 2 and z 0 to 5; each "deliver" command deactivates one, so
		// the count falls by one per delivery until it reaches 0.
		for (int i = 0; i < 6; i++)
			Place ("Load" + i, 2, i).tag = "loadObj";

		GameObject ads = new GameObject ("Ads");
		InitializeSDK sdk = ads.AddComponent<InitializeSDK> ();
		// AdTests expects these two strings back from PlayerPrefs under "AdmobInter" and
		// "AdmobBanner" after the first frame.
		sdk.AdmobInter = "admob-interstitial";
		sdk.AdmobBanner = "admob-banner";
		DB db = ads.AddComponent<DB> ();
		db.DefaultLoad = db.DefaultPause = db.DefaultGameOver = db.DefaultLevelClear = db.DefaultReward = 1;	//AdMob at every moment
		AdCallerScript caller = ads.AddComponent<AdCallerScript> ();
		caller.launchAd = true;
		caller.displayBanner = true;
		caller.intendedAdPosition = AdPosition.Bottom;
	}

	/// <summary>
	/// Every placed object stands at ground height, y 0.
	/// </summary>
	static GameObject Place (string name, float x, float z)
	{
		GameObject placed = new GameObject (name);
		placed.transform.position = new Vector3 (x, 0, z);
		return placed;
	}

	static WheelCollider Wheel (string name) { return new GameObject (name).AddComponent<WheelCollider> (); }

	static AudioClip Clip (string name) { return new AudioClip { name = name }; }
}
