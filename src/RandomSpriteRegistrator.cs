using UnityEngine;


public class RandomSpriteRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var prefabs = new GameObject[]{ PrefabResources.MenuRoamer2Prefab, PrefabResources.MenuRoamerPrefab };
		foreach(var prefab in prefabs)
		{
			var spritePicker = prefab.GetComponent<RandomSprite>();
			
			if (spritePicker == null) {
				spritePicker = prefab.AddComponent<RandomSprite>();	
			}
			
			// Both prefabs get the same twelve sprites by index, and the order has to match
			// the array built in OnStart.
			spritePicker.Sprite0 = SpritesRepository.GetSprite(9);
			spritePicker.Sprite1 = SpritesRepository.GetSprite(10);
		    spritePicker.Sprite2 = SpritesRepository.GetSprite(11);
			spritePicker.Sprite3 = SpritesRepository.GetSprite(12);
			spritePicker.Sprite4 = SpritesRepository.GetSprite(62);
			spritePicker.Sprite5 = SpritesRepository.GetSprite(63);
			spritePicker.Sprite6 = SpritesRepository.GetSprite(64);
			spritePicker.Sprite7 = SpritesRepository.GetSprite(65);
			spritePicker.Sprite8 = SpritesRepository.GetSprite(66);
			spritePicker.Sprite9 = SpritesRepository.GetSprite(67);
			spritePicker.Sprite10 = SpritesRepository.GetSprite(68);
			spritePicker.Sprite11 = SpritesRepository.GetSprite(69);
		}
		
		
	}
}
