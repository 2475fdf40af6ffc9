// Stand-in only (not the vendor's code): what the banner and interstitial stand-ins share. It shows
// nothing: each call is written to Ads.Calls, and a load is answered by Ads.Answer.
using System;

namespace GoogleMobileAds.Api {
	public abstract class Ad {
		private readonly string kind;
		private bool destroyed;

		public event EventHandler<EventArgs> AdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> AdFailedToLoad;

		protected Ad(string kind, string created) {
			this.kind = kind;
			Record("create " + created);
		}

		protected void Record(string call) {
			Ads.Calls.Add(kind + ": " + call);
		}

		public void LoadAd(AdRequest request) {
			Record("load");
			Ads.Pending.Add(Answer);
		}

		private void Answer() {
			if (destroyed) {
				return;
			}
			if (Ads.Fill) {
				Record("loaded");
				AdLoaded?.Invoke(this, EventArgs.Empty);
			} else {
				Record("failed to load");
				AdFailedToLoad?.Invoke(this, new AdFailedToLoadEventArgs("No fill"));
			}
		}

		public void Show() {
			Record("show");
		}

		public void Destroy() {
			destroyed = true;
			Record("destroy");
		}
	}
}
