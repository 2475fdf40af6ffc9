using UnityEngine;


public class T34 : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P112;
		var logic = currentGO.GetComponent<T35>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<T35>();	
		}
		
		// This is the lifetime in seconds; blinking starts at half of it, 5 seconds.
		logic.F78 = 10;
	}
	
	
}
