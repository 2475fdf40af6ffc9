// Stand-in for the ad request of the Google Mobile Ads Unity plugin (not the vendor's code).
namespace GoogleMobileAds.Api {
	public class AdRequest {
		private AdRequest() {
		}

		public class Builder {
			public AdRequest Build() {
				return new AdRequest();
			}
		}
	}
}
