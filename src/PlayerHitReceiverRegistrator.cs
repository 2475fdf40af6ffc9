/*
 * Adds a PlayerHitReceiver where one is missing, both to the mouth trigger prefab and to the
 * matching child of the player prefab.
 */
using UnityEngine;


public class PlayerHitReceiverRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = PrefabResources.MouthTriggerPrefab;
		var receiver = currentGO.GetComponent<PlayerHitReceiver>();		
		
		if (receiver == null) {
			receiver = currentGO.AddComponent<PlayerHitReceiver>();	
		}
		
		GameObject parent = PrefabResources.PlayerPrefab;
		// Find returns null when the player prefab has no child with this name, and the next line
		// then throws.
		Transform child = parent.transform.Find(GameStrings.MouthTrigger);
		var functionality = child.GetComponent<PlayerHitReceiver>();
		
		if (functionality == null) {
			functionality = child.gameObject.AddComponent<PlayerHitReceiver>();
		}
		
	}
}
