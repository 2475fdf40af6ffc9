using UnityEngine;


public class BackgroundMoverRegistrator : Registrator
{
	
	public override void Registrate()
	{
		// GetComponent runs first, so a second Registrate call finds the existing BackgroundMover
		// instead of adding another.
		var currentGO = PrefabResources.BackgroundMoverPrefab;
		var movementLogic = currentGO.GetComponent<BackgroundMover>();		
		
		if (movementLogic == null) {
			movementLogic = currentGO.AddComponent<BackgroundMover>();	
		}
	}
}
