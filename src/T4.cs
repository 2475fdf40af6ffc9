using UnityEngine;


public class T4 : T42
{
	
	
	
	public override void Registrate()
	{
		var currentGO = T99.P158;
		var positionFun = currentGO.GetComponent<T5>();		
		
		if (positionFun == null) {
			positionFun = currentGO.AddComponent<T5>();	
		}
	}
	
	
}
