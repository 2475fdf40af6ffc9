/*
 * Loads the ad manager and the bottom and left banner prefabs from Resources. For each one it uses
 * the existing component, or adds one when GetComponent finds none. It then sets the web ad space
 * id on both banner components.
 */
using UnityEngine;

using GameAdTrading;

public class GameAdTradingRegistrator : Registrator {
	private const int BottomAdSpaceId = 0; // placeholder
	private const int LeftAdSpaceId = 0; // placeholder

	public override void Registrate() {
		var ad = Resources.Load<GameObject>("GameAdTradingManager");
		var script = ad.GetComponent<AdManagerComponent>();
		if(script == null) {
			script = ad.AddComponent<AdManagerComponent>();
		}

		var adspaceBottom = Resources.Load<GameObject>("GameAdTradingBanner_Bottom");
		var adBottom = adspaceBottom.GetComponent<AdSpaceGUIComponent>();
		if(adBottom == null) {
			adBottom = adspaceBottom.AddComponent<AdSpaceGUIComponent>();
		}
		// With both constants at 0, the bottom and left banners get the same web ad space id.
		adBottom.adSpaceIDWeb = BottomAdSpaceId;

		var adspaceLeft = Resources.Load<GameObject>("GameAdTradingBanner_Left");
		var adLeft = adspaceLeft.GetComponent<AdSpaceGUIComponent>();
		if(adLeft == null) {
			adLeft = adspaceLeft.AddComponent<AdSpaceGUIComponent>();
		}
		adLeft.adSpaceIDWeb = LeftAdSpaceId;
	}
}
