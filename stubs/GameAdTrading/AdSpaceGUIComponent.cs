// Stand-in for the ad space component of the GameAdTrading ad plugin (not the vendor's code). It shows
// no ad; showing its space is written to AdTrading.Calls.
using UnityEngine;

namespace GameAdTrading {
	public class AdSpaceGUIComponent : MonoBehaviour {
		public int adSpaceIDWeb;

		void Start() {
			AdTrading.Calls.Add("adspace " + adSpaceIDWeb + ": show");
		}
	}
}
