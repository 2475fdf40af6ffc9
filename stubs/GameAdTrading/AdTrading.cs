// Stand-in only (no counterpart in the GameAdTrading ad plugin, not the vendor's code): the record of the
// ad stand-ins in this folder.
using System.Collections.Generic;

namespace GameAdTrading {
	public static class AdTrading {
		/// <summary>
		/// What the ad components did, in order, e.g. "manager: start", "adspace 0: show".
		/// </summary>
		public static readonly List<string> Calls = new List<string>();
	}
}
