// Stand-in for the Google Mobile Ads plug-in. There is no ad network here: an ad loads at once,
// and Show prints which ad unit's interstitial it showed; each interstitial shows once, and never
// after Destroy.
using System;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build()
			{
				return new AdRequest();
			}
		}
	}

	public class InterstitialAd
	{
		readonly string _adUnitId;
		bool _loaded;

		public InterstitialAd(string adUnitId)
		{
			_adUnitId = adUnitId;
		}

		public void LoadAd(AdRequest request)
		{
			_loaded = true;
		}

		public bool IsLoaded()
		{
			return _loaded;
		}

		public void Destroy()
		{
			_loaded = false;
		}

		public void Show()
		{
			_loaded = false;
			Console.WriteLine("Interstitial shown: " + _adUnitId);
		}
	}
}
