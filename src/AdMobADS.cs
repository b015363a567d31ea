using UnityEngine;
using GoogleMobileAds.Api;

public class AdMobADS : MonoBehaviour 
{
	public string adUnitId;
	private InterstitialAd interstitial;

	void Start () 
	{
		interstitial = new InterstitialAd (adUnitId);
		interstitial.LoadAd (new AdRequest.Builder ().Build ());
	}

	public void Reklama ()
	{
		if (interstitial.IsLoaded ()) 
		{
			interstitial.Show ();
		}
	}
}
