using Assets.Scripts.Shared.Enemies;
using UnityEngine;


public class BossRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P107;
		var boss = currentGO.GetComponent<T48>();		
		
		if (boss == null) {
			boss = currentGO.AddComponent<T48>();	
		}
	}
}
