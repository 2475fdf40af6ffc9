/*
 * Gives the score bar prefab a ScoreBar and sets its Lifetime to 10, so blinking starts after 5
 * seconds.
 */
using UnityEngine;


public class ScoreBarRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = PrefabResources.ScoreBarPrefab;
		var logic = currentGO.GetComponent<ScoreBar>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<ScoreBar>();	
		}
		
		logic.Lifetime = 10;
	}
	
	
}
