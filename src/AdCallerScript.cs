using System.Runtime;
using UnityEngine;
using GoogleMobileAds.Api;
using ChartboostSDK;
using System.Runtime.InteropServices;


/// <summary>
/// Polls PlayerPrefs flags each frame and shows the ad configured for whichever moment is flagged;
/// other scripts request an ad by setting a flag to 1.
/// </summary>
public class AdCallerScript : MonoBehaviour {
	public bool launchAd;
	public bool displayBanner;
	public AdPosition intendedAdPosition;

	/// <summary>
	/// Unassigned, so the launch moment is 0, matching case 0 in showAds.
	/// </summary>
	private int launchAdValue;
	private int pauseAdValue = 1;
	private int gameOverAdValue = 2;
	private int levelClearAdValue = 3;
	private int rewardVideoAdValue = 4;

	private int numberOfAds = 4;

	/// <summary>
	/// Static, so a new instance replaces the ad objects shared by all instances.
	/// </summary>
	private static InterstitialAd interstitial;
	private static BannerView bannerView;

	public void RequestBanner(){
		if (bannerView != null)
			bannerView.Destroy ();		// A reloaded scene's banner replaces the one still shown

		// Create a 320x50 banner at the intended position.
		bannerView = new BannerView(PlayerPrefs.GetString ("AdmobBanner"), AdSize.Banner, intendedAdPosition);
 
		// Load a banner ad.
		AdRequest request = new AdRequest.Builder().Build();
		bannerView.LoadAd(request);
	}

	public void RequestInterstitial(){
		if (interstitial != null)
			interstitial.Destroy ();	// The one shown, or left by a reloaded scene, is released
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(PlayerPrefs.GetString ("AdmobInter"));
		AdRequest request = new AdRequest.Builder().Build();
		interstitial.LoadAd(request);
	}

	public void destroyBanner(){
		// Throws if RequestBanner never ran, as when displayBanner is false.
		bannerView.Destroy ();
	}

	private void initAds(){

		Debug.Log ("Initializing ADs");

		if (displayBanner) {
			RequestBanner();
		}
		RequestInterstitial ();
		if (launchAd) {
			// Waits two seconds before raising the launch flag; the ad itself shows on the next
			// Update.
			Invoke ("displayLaunchAd", 2.0f);
		}
	}

	/// <summary>
	/// Clears every flag, not just the handled one, so moments raised in the same frame after the
	/// first are dropped.
	/// </summary>
	private void resetPrefs(){
		PlayerPrefs.SetInt ("Load", 0);
		PlayerPrefs.SetInt ("Pause", 0);
		PlayerPrefs.SetInt ("GameOver", 0);
		PlayerPrefs.SetInt ("LevelClear", 0);
		PlayerPrefs.SetInt ("RewardVideo", 0);
	}

	public bool isRewardVideo(){
		return false;
	}

	private bool showChartboost(){
		return false;
	}

	private bool showHeyzapInterAd(){
		return false;
	}

	private bool showHeyzapVideo(){
		return false;
	}

	private bool showAdmob(){
		if (interstitial.IsLoaded ()) {
			interstitial.Show ();
			// A shown interstitial is used up, so the next one is asked for now.
			RequestInterstitial ();
			return true;
		}
		return false;
	}

	private bool showUnity(){
		return false;
	}

	// Use this for initialization
	void Start () {
		initAds ();
	}
	
	// Update is called once per frame
	void Update () {
		// Checked in order, so with several flags set only the launch one through to the first
		// handled is shown before all are reset.
		if (PlayerPrefs.GetInt ("Load") == 1) {
			showAds (launchAdValue);
		}
		if (PlayerPrefs.GetInt ("Pause") == 1) {
			showAds (pauseAdValue);
		}
		if (PlayerPrefs.GetInt ("GameOver") == 1) {
			showAds (gameOverAdValue);
		}
		if (PlayerPrefs.GetInt ("LevelClear") == 1) {
			showAds (levelClearAdValue);
		}
		if (PlayerPrefs.GetInt ("RewardVideo") == 1) {
			showAds (rewardVideoAdValue);
		}
	}

	private void showAds(int adPosition){
		Debug.Log ("In show ads");
		string adPosKey = null;

		switch (adPosition) {
		case 0:
			//Launch ad
			adPosKey = "onLoad";
			break;
		case 1:
			// pause game
			adPosKey = "onPause";
			break;
		case 2:
			// GameOver
			adPosKey = "onGameOver";
			break;
		case 3:
			// Level clear
			adPosKey = "onLevelClear";
			break;
		case 4:
			// Reward Video
			adPosKey = "onRewardVideo";
			break;
		default:
			Debug.Log ("Invalid value from server");
			break;
		}
									 					
		// A non-numeric or missing setting counts as an invalid value and falls back to Admob.
		int adNetwork;
		switch (int.TryParse(PlayerPrefs.GetString(adPosKey), out adNetwork) ? adNetwork : -1) {
		case 0:
			//No ad
			Debug.Log ("No ad here");
			break;
		case 1:
			// Admob
			Debug.Log ("Show Admob interstitial");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 2:
			// Heyzap
			Debug.Log ("Show Heyzap interstitial");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 3:
			// Chartboost
			Debug.Log ("Show Chartboost interstitial");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 4:
			Debug.Log ("Show Heyzap video ad");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 5:
			Debug.Log ("Show Unity Video AD");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 6:
			Debug.Log ("Show chartboost reward video");
			if (showAdmob ()) {
			} else {
			}
			break;
		case 7:
			Debug.Log ("Show Heyzap reward video");
			if (showAdmob ()) {
			} else {
			}
			break;
		default:
			Debug.Log ("Invalid value from server, so show Admob");
			if (showAdmob ()) {
			} else {
			}
			break;
		}

		// Runs after every call so a flag fires once instead of every frame.
		resetPrefs ();
	}
		

	public void displayLaunchAd(){
		if (launchAd) {
			PlayerPrefs.SetInt ("Load", 1);
			Debug.Log ("Calling the launch ad");
		}
	}

	void OnGUI(){
	}
}
