// Stand-in for the ad size of the Google Mobile Ads Unity plugin (not the vendor's code).
namespace GoogleMobileAds.Api {
	public class AdSize {
		public static readonly AdSize Banner = new AdSize(320, 50);

		private readonly int width;
		private readonly int height;

		public AdSize(int width, int height) {
			this.width = width;
			this.height = height;
		}

		public override string ToString() {
			return width + "x" + height;
		}
	}
}
