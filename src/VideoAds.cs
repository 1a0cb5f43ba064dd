using UnityEngine;
using GoogleMobileAds.Api;

public static class VideoAds
{
	
	private static InterstitialAd interstitial;
	
	public static string adUnitId { get; private set;}
	
	/// <summary>
	/// Destroys any earlier ad and starts loading a new one.
	/// </summary>
	public static void RequestInterstitial()
	{
		adUnitId = "ca-app-pub-XXXXXXXXXXXXXXXX/YYYYYYYYYY";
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
	
	/// <summary>
	/// Returns whether the ad was shown, so callers can tell when it wasn't loaded yet.
	/// </summary>
	public static bool ShowAd()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
			return true;
		}
		return false;
	}
}
