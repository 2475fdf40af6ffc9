/*
 * Gives the background tile prefab a BackgroundTile component, adding one only when it is missing.
 */
using UnityEngine;


public class BackgroundTileRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = PrefabResources.BackgroundTilePrefab;
		var logic = currentGO.GetComponent<BackgroundTile>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<BackgroundTile>();	
		}
	}
}
