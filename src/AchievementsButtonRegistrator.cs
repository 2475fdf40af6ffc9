using UnityEngine;


public class AchievementsButtonRegistrator : Registrator
{
	
	
	
	public override void Registrate()
	{
		var currentGO = T99.P158;
		var button = currentGO.GetComponent<AchievementsButton>();		
		
		if (button == null) {
			button = currentGO.AddComponent<AchievementsButton>();	
		}
	}
	
	
}
