// Stand-in for the ad manager component of the GameAdTrading ad plugin (not the vendor's code). It
// reaches no ad service; starting is written to AdTrading.Calls.
using UnityEngine;

namespace GameAdTrading {
	public class AdManagerComponent : MonoBehaviour {
		void Start() {
			AdTrading.Calls.Add("manager: start");
		}
	}
}
