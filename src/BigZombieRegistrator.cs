using UnityEngine;


public class BigZombieRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P103;
		var logic = currentGO.GetComponent<BigZombie>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<BigZombie>();	
		}
		
		// Set sprites
		logic.Skin0 = T100.M208(9);
		logic.Skin1 = T100.M208(10);
		logic.Skin2 = T100.M208(11);
		logic.Skin3 = T100.M208(12);
		logic.Skin4 = T100.M208(62);
		logic.Skin5 = T100.M208(63);
		logic.Skin6 = T100.M208(64);
		logic.Skin7 = T100.M208(65);
		logic.Skin8 = T100.M208(66);
		logic.Skin9 = T100.M208(67);
		logic.Skin10 = T100.M208(68);
		logic.Skin11 = T100.M208(69);
	}
	
	
}
