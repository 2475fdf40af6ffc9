using UnityEngine;


public class T32 : T42
{
	
	public override void Registrate()
	{
		var backgrounds = new GameObject[]{ T99.P105, T99.P104 };
		foreach(var background in backgrounds)
		{
			var spritePicker = background.GetComponent<T33>();
			
			if (spritePicker == null) {
				spritePicker = background.AddComponent<T33>();	
			}
			
			// Both backgrounds get the same twelve sprites by index, and the order has to match
			// the array built in OnStart.
			spritePicker.F56 = T100.M208(9);
			spritePicker.F57 = T100.M208(10);
		    spritePicker.F58 = T100.M208(11);
			spritePicker.F59 = T100.M208(12);
			spritePicker.F60 = T100.M208(62);
			spritePicker.F61 = T100.M208(63);
			spritePicker.F62 = T100.M208(64);
			spritePicker.F63 = T100.M208(65);
			spritePicker.F64 = T100.M208(66);
			spritePicker.F65 = T100.M208(67);
			spritePicker.F66 = T100.M208(68);
			spritePicker.F67 = T100.M208(69);
		}
		
		
	}
}
