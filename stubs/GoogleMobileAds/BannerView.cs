// Stand-in for the banner ad of the Google Mobile Ads Unity plugin (not the vendor's code). It shows
// nothing: each call is written to Ads.Calls, and a load is answered by Ads.Answer.
using System;

namespace GoogleMobileAds.Api {
	public class BannerView {
		private bool destroyed;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		/// <summary>
		/// The position is the game's own AdPosition enum, which this assembly cannot name, so any enum
		/// is taken.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, Enum position) {
			Ads.Calls.Add("banner: create " + adUnitId + " " + adSize + " " + position);
		}

		public void LoadAd(AdRequest request) {
			Ads.Calls.Add("banner: load");
			Ads.Pending.Add(Answer);
		}

		private void Answer() {
			if (destroyed) {
				return;
			}
			if (Ads.Fill) {
				Ads.Calls.Add("banner: loaded");
				AdLoaded?.Invoke(this, EventArgs.Empty);
			} else {
				Ads.Calls.Add("banner: failed to load");
				AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs("No fill"));
			}
		}

		public void Show() {
			Ads.Calls.Add("banner: show");
		}

		public void Hide() {
			Ads.Calls.Add("banner: hide");
		}

		public void Destroy() {
			destroyed = true;
			Ads.Calls.Add("banner: destroy");
		}
	}
}
