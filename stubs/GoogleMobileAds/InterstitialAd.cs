// Stand-in for the interstitial ad of the Google Mobile Ads Unity plugin (not the vendor's code).
namespace GoogleMobileAds.Api {
	public class InterstitialAd : Ad {
		public InterstitialAd(string adUnitId) : base("interstitial", adUnitId) {
		}
	}
}
