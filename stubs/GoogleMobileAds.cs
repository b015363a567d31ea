// Stand-in for the Google Mobile Ads plug-in, an ad service: an interstitial loads at once, and
// showing it prints one line. No ad is fetched or shown. Not the plug-in's code.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
			this.adUnitId = adUnitId;
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		public void Show ()
		{
			loaded = false;
			Console.WriteLine ("ad shown: interstitial " + adUnitId);
		}
	}
}
