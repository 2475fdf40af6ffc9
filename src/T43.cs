using UnityEngine;


public class T43 : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P101;
		var movementLogic = currentGO.GetComponent<T44>();		
		
		if (movementLogic == null) {
			movementLogic = currentGO.AddComponent<T44>();	
		}
	}
}
