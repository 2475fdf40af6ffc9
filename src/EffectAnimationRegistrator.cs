using UnityEngine;

public class EffectAnimationRegistrator : Registrator {
	/// <summary>
	/// Gives each effect object an EffectAnimation player. ScaleStep is the scale added per update, FramesPerSprite sets frame
	/// length, and the sprite slots fill in order.
	/// </summary>
	public override void Registrate() {
		var explosionPrefab = PrefabResources.ExplosionPrefab;
		// Every block below reuses ef. The GetComponent check keeps one EffectAnimation per prefab
		// across repeated Registrate calls.
		var ef = explosionPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = explosionPrefab.AddComponent<EffectAnimation>();
		}

		// With FramesPerSprite at 1, each sprite stays up for three updates, because EffectAnimation advances only once
		// its counter exceeds FramesPerSprite.
		ef.ScaleStep = 0.2f;
		ef.FramesPerSprite = 1;
		// Slots 0 to 19 take the unbroken run 20 to 39, so slot n gets index 20 + n.
		ef.Frame0 = SpritesRepository.GetSprite(20);
		ef.Frame1 = SpritesRepository.GetSprite(21);
		ef.Frame2 = SpritesRepository.GetSprite(22);
		ef.Frame3 = SpritesRepository.GetSprite(23);
		ef.Frame4 = SpritesRepository.GetSprite(24);
		ef.Frame5 = SpritesRepository.GetSprite(25);
		ef.Frame6 = SpritesRepository.GetSprite(26);
		ef.Frame7 = SpritesRepository.GetSprite(27);
		ef.Frame8 = SpritesRepository.GetSprite(28);
		ef.Frame9 = SpritesRepository.GetSprite(29);
		ef.Frame10 = SpritesRepository.GetSprite(30);
		ef.Frame11 = SpritesRepository.GetSprite(31);
		ef.Frame12 = SpritesRepository.GetSprite(32);
		ef.Frame13 = SpritesRepository.GetSprite(33);
		ef.Frame14 = SpritesRepository.GetSprite(34);
		ef.Frame15 = SpritesRepository.GetSprite(35);
		ef.Frame16 = SpritesRepository.GetSprite(36);
		ef.Frame17 = SpritesRepository.GetSprite(37);
		ef.Frame18 = SpritesRepository.GetSprite(38);
		ef.Frame19 = SpritesRepository.GetSprite(39);

		var key = PrefabResources.P144;
		ef = key.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = key.AddComponent<EffectAnimation>();
		}

		// ScaleStep and FramesPerSprite match the explosion. Only the sprite run differs: 40 to
		// 59.
		ef.ScaleStep = 0.2f;
		ef.FramesPerSprite = 1;
		ef.Frame0 = SpritesRepository.GetSprite(40);
		ef.Frame1 = SpritesRepository.GetSprite(41);
		ef.Frame2 = SpritesRepository.GetSprite(42);
		ef.Frame3 = SpritesRepository.GetSprite(43);
		ef.Frame4 = SpritesRepository.GetSprite(44);
		ef.Frame5 = SpritesRepository.GetSprite(45);
		ef.Frame6 = SpritesRepository.GetSprite(46);
		ef.Frame7 = SpritesRepository.GetSprite(47);
		ef.Frame8 = SpritesRepository.GetSprite(48);
		ef.Frame9 = SpritesRepository.GetSprite(49);
		ef.Frame10 = SpritesRepository.GetSprite(50);
		ef.Frame11 = SpritesRepository.GetSprite(51);
		ef.Frame12 = SpritesRepository.GetSprite(52);
		ef.Frame13 = SpritesRepository.GetSprite(53);
		ef.Frame14 = SpritesRepository.GetSprite(54);
		ef.Frame15 = SpritesRepository.GetSprite(55);
		ef.Frame16 = SpritesRepository.GetSprite(56);
		ef.Frame17 = SpritesRepository.GetSprite(57);
		ef.Frame18 = SpritesRepository.GetSprite(58);
		ef.Frame19 = SpritesRepository.GetSprite(59);

		var helperTrailPrefab = PrefabResources.HelperTrailPrefab;
		ef = helperTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = helperTrailPrefab.AddComponent<EffectAnimation>();
		}

		// Only eleven slots are filled and playback stops at the first empty one, so this effect
		// shows eleven frames. ScaleStep of 0 keeps its size fixed.
		ef.ScaleStep = 0f;
		ef.FramesPerSprite = 1;
		// These are every second index from 40 to 58, then 59, so the sprites are shared with the
		// P144 effect, and a change to those indices affects both. Frame11 onward is not assigned
		// here, so an existing component keeps its own values in those slots.
		ef.Frame0 = SpritesRepository.GetSprite(40);
		ef.Frame1 = SpritesRepository.GetSprite(42);
		ef.Frame2 = SpritesRepository.GetSprite(44);
		ef.Frame3 = SpritesRepository.GetSprite(46);
		ef.Frame4 = SpritesRepository.GetSprite(48);
		ef.Frame5 = SpritesRepository.GetSprite(50);
		ef.Frame6 = SpritesRepository.GetSprite(52);
		ef.Frame7 = SpritesRepository.GetSprite(54);
		ef.Frame8 = SpritesRepository.GetSprite(56);
		ef.Frame9 = SpritesRepository.GetSprite(58);
		ef.Frame10 = SpritesRepository.GetSprite(59);

		var moverTrailPrefab = PrefabResources.MoverTrailPrefab;
		ef = moverTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = moverTrailPrefab.AddComponent<EffectAnimation>();
		}

		// Like the helper trail, this uses ScaleStep 0 and fills only Frame0 to Frame10.
		ef.ScaleStep = 0f;
		ef.FramesPerSprite = 1;
		// The even indices 20 to 34 are followed by 35, 36 and 38, all taken from the explosion's
		// run.
		ef.Frame0 = SpritesRepository.GetSprite(20);
		ef.Frame1 = SpritesRepository.GetSprite(22);
		ef.Frame2 = SpritesRepository.GetSprite(24);
		ef.Frame3 = SpritesRepository.GetSprite(26);
		ef.Frame4 = SpritesRepository.GetSprite(28);
		ef.Frame5 = SpritesRepository.GetSprite(30);
		ef.Frame6 = SpritesRepository.GetSprite(32);
		ef.Frame7 = SpritesRepository.GetSprite(34);
		ef.Frame8 = SpritesRepository.GetSprite(35);
		ef.Frame9 = SpritesRepository.GetSprite(36);
		ef.Frame10 = SpritesRepository.GetSprite(38);

		var rocketTrailPrefab = PrefabResources.RocketTrailPrefab;
		ef = rocketTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = rocketTrailPrefab.AddComponent<EffectAnimation>();
		}

		// FramesPerSprite of 5 holds each of the nine frames for seven updates, while the scale grows by 0.07
		// per update.
		ef.ScaleStep = 0.07f;
		ef.FramesPerSprite = 5;
		// Indices 0 to 8 are used by no other effect in this method.
		ef.Frame0 = SpritesRepository.GetSprite(0);
		ef.Frame1 = SpritesRepository.GetSprite(1);
		ef.Frame2 = SpritesRepository.GetSprite(2);
		ef.Frame3 = SpritesRepository.GetSprite(3);
		ef.Frame4 = SpritesRepository.GetSprite(4);
		ef.Frame5 = SpritesRepository.GetSprite(5);
		ef.Frame6 = SpritesRepository.GetSprite(6);
		ef.Frame7 = SpritesRepository.GetSprite(7);
		ef.Frame8 = SpritesRepository.GetSprite(8);
	}
}
