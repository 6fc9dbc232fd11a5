/*
 * Writes a default ad-network number for each of five ad moments on start, but only where no value
 * is saved yet, so stored settings survive later launches.
 */
using UnityEngine;
using UnityEngine.UI;

public class DB : MonoBehaviour {

	/// <summary>
	/// Position matches the network numbers AdCallerScript switches on: 0 is no ad, 1 Admob; 8 has
	/// no case there and falls back to Admob.
	/// </summary>
	private string[] AdNetworks = new string[9]{"","Admob","Heyzap Interstitial","Chartboost Interstitial","Heyzap Video", "Unity Ads", "Chartboost Reward", "Heyzap Reward", "Leadbolt"};

	private int onLoadPlace;

	private int onPausePlace = 1;
	private int onGameOverPlace = 2;
	private int onLevelClearPlace = 3;
	private int onRewardVideoPlace = 4;

	public int DefaultLoad;
	public int DefaultPause;
	public int DefaultGameOver;
	public int DefaultLevelClear;
	public int DefaultReward;


	// Use this for initialization
	void Start () {
		if (!keyExists ("onLoad")) {
			// Stored as strings because AdCallerScript reads them with GetString and int.TryParse.
			PlayerPrefs.SetString ("onLoad", DefaultLoad.ToString());
		}
		if (!keyExists ("onPause")) {
			PlayerPrefs.SetString ("onPause", DefaultPause.ToString());
		}
		if (!keyExists ("onGameOver")) {
			PlayerPrefs.SetString ("onGameOver", DefaultGameOver.ToString());
		}
		if (!keyExists ("onLevelClear")) {
			PlayerPrefs.SetString ("onLevelClear", DefaultLevelClear.ToString());
		}
		if (!keyExists ("onRewardVideo")) {
			PlayerPrefs.SetString ("onRewardVideo", DefaultReward.ToString());
		}
	}
	
	// Update is called once per frame
	void Update () {
	}

	/// <summary>
	/// A stored empty string still counts as present here, so it is not replaced by the default.
	/// </summary>
	bool keyExists(string keyID){
		return PlayerPrefs.HasKey (keyID);
	}
}
