// Stand-in for Google's mobile ads plugin: its sample script GoogleMobileAdsDemoScript and the one class of
// GoogleMobileAds.Api that it uses. An ad service: it shows nothing and says what it would show.
using GoogleMobileAds.Api;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		public bool IsLoaded() => true;

		public void Show() => Engine.Print("AdMob: would show an interstitial");
	}
}

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	InterstitialAd interstitial;

	public void RequestInterstitial()
	{
		interstitial = new InterstitialAd();
		Engine.Print("AdMob: interstitial requested");
	}

	public void ShowInterstitial()
	{
		if (interstitial != null && interstitial.IsLoaded())
		{
			interstitial.Show();
			interstitial = null;
		}
		else Engine.Print("AdMob: interstitial is not ready yet");
	}
}
