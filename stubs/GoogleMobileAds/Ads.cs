// Stand-in only (no counterpart in the Google Mobile Ads Unity plugin, not the vendor's code): the record
// and the switches of the ad stand-ins in this folder.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api {
	public static class Ads {
		/// <summary>
		/// What the game did with its ads, in order, e.g. "banner: load", "interstitial: show".
		/// </summary>
		public static readonly List<string> Calls = new List<string>();

		/// <summary>
		/// When a test sets it, loads succeed; otherwise every load fails with "No fill".
		/// </summary>
		public static bool Fill;

		// Loads not answered yet; the real service answers later, never inside LoadAd.
		internal static readonly List<Action> Pending = new List<Action>();

		/// <summary>
		/// Answers every pending load by raising AdLoaded or AdFailedToLoad, as the service would
		/// later; the host calls it, e.g. once a frame.
		/// </summary>
		public static void Answer() {
			Action[] answers = Pending.ToArray();
			Pending.Clear();
			foreach (Action answer in answers) {
				answer();
			}
		}
	}
}
