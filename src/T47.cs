using Assets.Scripts.Shared.Enemies;
using UnityEngine;


public class T47 : T42
{
	
	public override void Registrate()
	{
		var currentGO = T99.P107;
		var gravityFun = currentGO.GetComponent<T48>();		
		
		if (gravityFun == null) {
			gravityFun = currentGO.AddComponent<T48>();	
		}
	}
}
