using UnityEngine;


public class T45 : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = T99.P103;
		var logic = currentGO.GetComponent<T46>();		
		
		if (logic == null) {
			logic = currentGO.AddComponent<T46>();	
		}
		
		// Set sprites
		logic.F99 = T100.M208(9);
		logic.F100 = T100.M208(10);
		logic.F101 = T100.M208(11);
		logic.F102 = T100.M208(12);
		logic.F103 = T100.M208(62);
		logic.F104 = T100.M208(63);
		logic.F105 = T100.M208(64);
		logic.F106 = T100.M208(65);
		logic.F107 = T100.M208(66);
		logic.F108 = T100.M208(67);
		logic.F109 = T100.M208(68);
		logic.F110 = T100.M208(69);
	}
	
	
}
