using UnityEngine;


public class T30 : T42
{
	
	public override void Registrate()
	{
		var currentGO = T99.P150;
		var positionFun = currentGO.GetComponent<T31>();		
		
		if (positionFun == null) {
			positionFun = currentGO.AddComponent<T31>();	
		}
		
		GameObject parent = T99.P143;
		// Find searches only direct children by name, and it returns null if the child is missing
		// or renamed.
		Transform child = parent.transform.Find(T146.P349);
		var functionality = child.GetComponent<T31>();
		
		if (functionality == null) {
			functionality = child.gameObject.AddComponent<T31>();
		}
		
	}
}
