using UnityEngine;


public class AchievementsButtonRegistrator : Registrator
{
	
	
	
	public override void Registrate()
	{
		// AchievementsButton is added only when GetComponent finds none, so repeated Registrate
		// calls leave exactly one on the prefab.
		var currentGO = PrefabResources.AchievementsButtonPrefab;
		var button = currentGO.GetComponent<AchievementsButton>();		
		
		if (button == null) {
			button = currentGO.AddComponent<AchievementsButton>();	
		}
	}
	
	
}
