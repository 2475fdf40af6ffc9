using UnityEngine;


public class BackgroundTileRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P108;
		var logic = currentGO.GetComponent<BackgroundTile>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<BackgroundTile>();	
		}
	}
}
