using UnityEngine;
using System.Runtime;
using GoogleMobileAds;
using ChartboostSDK;
using GoogleMobileAds.Api;

public class InitializeSDK : MonoBehaviour {
	public string HeyzapID;
	public string AdmobInter;
	public string AdmobBanner;
	public string UnityID;

	// Use this for initialization
	void Start () {
		// Overwritten on every start so AdCallerScript reads the inspector ids; this must run
		// before its Start builds the ads.
		PlayerPrefs.SetString ("AdmobInter", AdmobInter);
		PlayerPrefs.SetString ("AdmobBanner", AdmobBanner);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
