// Stand-in for the Google Mobile Ads plugin: an interstitial shows by printing a line; the ad service
// is not rebuilt.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		private readonly string adUnitId;
		private bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }
		public void LoadAd(AdRequest request) { loaded = true; }

		/// <summary>Shows nothing when it was never loaded.</summary>
		public void Show()
		{
			if (loaded) Debug.Log("Interstitial ad shown: " + adUnitId);
		}
	}

	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build() => new AdRequest();
		}
	}

	public class AdSize { }
	public class AdFailedToLoadEventArgs : EventArgs { }
	public class CustomNativeEventArgs : EventArgs { }
}
