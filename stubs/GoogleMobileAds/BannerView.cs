// Stand-in for the banner ad of the Google Mobile Ads Unity plugin (not the vendor's code).
using System;

namespace GoogleMobileAds.Api {
	public class BannerView : Ad {
		/// <summary>
		/// The position is the game's own AdPosition enum, which this assembly cannot name, so any enum
		/// is taken.
		/// </summary>
		public BannerView(string adUnitId, AdSize adSize, Enum position) : base("banner", adUnitId + " " + adSize + " " + position) {
		}

		public void Hide() {
			Record("hide");
		}
	}
}
