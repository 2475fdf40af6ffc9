using UnityEngine;


public class RandomSpriteRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var prefabs = new GameObject[]{ T99.P105, T99.P104 };
		foreach(var prefab in prefabs)
		{
			var spritePicker = prefab.GetComponent<RandomSprite>();
			
			if (spritePicker == null) {
				spritePicker = prefab.AddComponent<RandomSprite>();	
			}
			
			// Both prefabs get the same twelve sprites by index, and the order has to match
			// the array built in OnStart.
			spritePicker.Sprite0 = T100.M208(9);
			spritePicker.Sprite1 = T100.M208(10);
		    spritePicker.Sprite2 = T100.M208(11);
			spritePicker.Sprite3 = T100.M208(12);
			spritePicker.Sprite4 = T100.M208(62);
			spritePicker.Sprite5 = T100.M208(63);
			spritePicker.Sprite6 = T100.M208(64);
			spritePicker.Sprite7 = T100.M208(65);
			spritePicker.Sprite8 = T100.M208(66);
			spritePicker.Sprite9 = T100.M208(67);
			spritePicker.Sprite10 = T100.M208(68);
			spritePicker.Sprite11 = T100.M208(69);
		}
		
		
	}
}
