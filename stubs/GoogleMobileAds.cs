// Stand-in for the Google Mobile Ads plug-in (GoogleMobileAds.Api). No network: loading marks an ad loaded,
// showing prints it and uses it up.
using System;

namespace GoogleMobileAds.Api
{
	public enum AdPosition { Bottom }

	public class AdSize
	{
		public static readonly AdSize Banner = new AdSize ();
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build () { return new AdRequest (); }
		}
	}

	public class BannerView
	{
		string id;
		AdPosition position;

		public BannerView (string adUnitId, AdSize adSize, AdPosition position) { id = adUnitId; this.position = position; }

		public void LoadAd (AdRequest request) { Console.WriteLine ("AdMob banner " + id + " shown at " + position); }

		public void Destroy () { Console.WriteLine ("AdMob banner " + id + " destroyed"); }
	}

	public class InterstitialAd
	{
		string id;
		bool loaded;

		public InterstitialAd (string adUnitId) { id = adUnitId; }

		/// <summary>
		/// Loaded at once here; the real plug-in fetches ads over the network, so IsLoaded turns
		/// true only later.
		/// </summary>
		public void LoadAd (AdRequest request) { loaded = true; }

		public bool IsLoaded () { return loaded; }

		public void Show ()
		{
			if (loaded)
				Console.WriteLine ("AdMob interstitial " + id + " shown");
			loaded = false;
		}

		public void Destroy () { loaded = false; }
	}
}
