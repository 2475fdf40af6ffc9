// Stand-in for the interstitial ad of the Google Mobile Ads Unity plugin (not the vendor's code). It
// shows nothing: each call is written to Ads.Calls, and a load is answered by Ads.Answer.
using System;

namespace GoogleMobileAds.Api {
	public class InterstitialAd {
		private bool destroyed;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		public InterstitialAd(string adUnitId) {
			Ads.Calls.Add("interstitial: create " + adUnitId);
		}

		public void LoadAd(AdRequest request) {
			Ads.Calls.Add("interstitial: load");
			Ads.Pending.Add(Answer);
		}

		private void Answer() {
			if (destroyed) {
				return;
			}
			if (Ads.Fill) {
				Ads.Calls.Add("interstitial: loaded");
				AdLoaded?.Invoke(this, EventArgs.Empty);
			} else {
				Ads.Calls.Add("interstitial: failed to load");
				AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs("No fill"));
			}
		}

		public void Show() {
			Ads.Calls.Add("interstitial: show");
		}

		public void Destroy() {
			destroyed = true;
			Ads.Calls.Add("interstitial: destroy");
		}
	}
}
