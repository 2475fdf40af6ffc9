using UnityEngine;


public class BackgroundMoverRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P101;
		var movementLogic = currentGO.GetComponent<BackgroundMover>();		
		
		if (movementLogic == null) {
			movementLogic = currentGO.AddComponent<BackgroundMover>();	
		}
	}
}
