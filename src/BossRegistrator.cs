using Assets.Scripts.Shared.Enemies;
using UnityEngine;


public class BossRegistrator : Registrator
{
	
	public override void Registrate()
	{
		// The null check adds Boss only once, so repeated Registrate calls still leave one Boss
		// component.
		var currentGO = PrefabResources.BossPrefab;
		var boss = currentGO.GetComponent<Boss>();		
		
		if (boss == null) {
			boss = currentGO.AddComponent<Boss>();	
		}
	}
}
