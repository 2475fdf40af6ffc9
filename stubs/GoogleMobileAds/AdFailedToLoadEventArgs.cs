// Stand-in for the load failure event data of the Google Mobile Ads Unity plugin (not the vendor's code).
using System;

namespace GoogleMobileAds.Api {
	public class AdFailedToLoadEventArgs : EventArgs {
		public AdFailedToLoadEventArgs(string message) {
			Message = message;
		}

		public string Message { get; }
	}
}
