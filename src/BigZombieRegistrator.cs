using UnityEngine;


public class BigZombieRegistrator : Registrator
{
	
	public override void Registrate()
	{
		var currentGO = PrefabResources.BigZombiePrefab;
		var logic = currentGO.GetComponent<BigZombie>();		
		
		// The skins are assigned on both branches, so these twelve sprites always replace earlier
		// values. Slots 0 to 3 take indices 9 to 12, and slots 4 to 11 take 62 to 69.
		if (logic == null) {
			logic = currentGO.AddComponent<BigZombie>();	
		}
		
		// Set sprites
		logic.Skin0 = SpritesRepository.GetSprite(9);
		logic.Skin1 = SpritesRepository.GetSprite(10);
		logic.Skin2 = SpritesRepository.GetSprite(11);
		logic.Skin3 = SpritesRepository.GetSprite(12);
		logic.Skin4 = SpritesRepository.GetSprite(62);
		logic.Skin5 = SpritesRepository.GetSprite(63);
		logic.Skin6 = SpritesRepository.GetSprite(64);
		logic.Skin7 = SpritesRepository.GetSprite(65);
		logic.Skin8 = SpritesRepository.GetSprite(66);
		logic.Skin9 = SpritesRepository.GetSprite(67);
		logic.Skin10 = SpritesRepository.GetSprite(68);
		logic.Skin11 = SpritesRepository.GetSprite(69);
	}
	
	
}
