using UnityEngine;
using GoogleMobileAds.Api;

public static class Ads
{
	private static InterstitialAd interstitial;

	public static string adUnitId { get; private set;}
	
	/// <summary>
	/// Each call destroys the held interstitial and starts a fresh load.
	/// </summary>
	public static void RequestInterstitial()
	{
		adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";
		if (interstitial != null)
			interstitial.Destroy();
		// Initialize an InterstitialAd.
		interstitial = new InterstitialAd(adUnitId);
		
		// Create an empty ad request.
		AdRequest request = new AdRequest.Builder()
			.Build();
		
		// Load the interstitial with the request.
		interstitial.LoadAd(request);
	}

	public static void ShowAd()
	{
		// Does nothing if loading hasn't finished.
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
		}
	}
}
