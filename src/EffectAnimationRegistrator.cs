using UnityEngine;

public class EffectAnimationRegistrator : Registrator {
	/// <summary>
	/// Gives each effect object a EffectAnimation player. ScaleStep is the scale added per update, FramesPerSprite sets frame
	/// length, and the sprite slots fill in order.
	/// </summary>
	public override void Registrate() {
		var explosionPrefab = T99.P114;
		var ef = explosionPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = explosionPrefab.AddComponent<EffectAnimation>();
		}

		// With FramesPerSprite at 1, each sprite stays up for three updates, because EffectAnimation advances only once
		// its counter exceeds FramesPerSprite.
		ef.ScaleStep = 0.2f;
		ef.FramesPerSprite = 1;
		ef.Frame0 = T100.M208(20);
		ef.Frame1 = T100.M208(21);
		ef.Frame2 = T100.M208(22);
		ef.Frame3 = T100.M208(23);
		ef.Frame4 = T100.M208(24);
		ef.Frame5 = T100.M208(25);
		ef.Frame6 = T100.M208(26);
		ef.Frame7 = T100.M208(27);
		ef.Frame8 = T100.M208(28);
		ef.Frame9 = T100.M208(29);
		ef.Frame10 = T100.M208(30);
		ef.Frame11 = T100.M208(31);
		ef.Frame12 = T100.M208(32);
		ef.Frame13 = T100.M208(33);
		ef.Frame14 = T100.M208(34);
		ef.Frame15 = T100.M208(35);
		ef.Frame16 = T100.M208(36);
		ef.Frame17 = T100.M208(37);
		ef.Frame18 = T100.M208(38);
		ef.Frame19 = T100.M208(39);

		var key = T99.P144;
		ef = key.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = key.AddComponent<EffectAnimation>();
		}

		ef.ScaleStep = 0.2f;
		ef.FramesPerSprite = 1;
		ef.Frame0 = T100.M208(40);
		ef.Frame1 = T100.M208(41);
		ef.Frame2 = T100.M208(42);
		ef.Frame3 = T100.M208(43);
		ef.Frame4 = T100.M208(44);
		ef.Frame5 = T100.M208(45);
		ef.Frame6 = T100.M208(46);
		ef.Frame7 = T100.M208(47);
		ef.Frame8 = T100.M208(48);
		ef.Frame9 = T100.M208(49);
		ef.Frame10 = T100.M208(50);
		ef.Frame11 = T100.M208(51);
		ef.Frame12 = T100.M208(52);
		ef.Frame13 = T100.M208(53);
		ef.Frame14 = T100.M208(54);
		ef.Frame15 = T100.M208(55);
		ef.Frame16 = T100.M208(56);
		ef.Frame17 = T100.M208(57);
		ef.Frame18 = T100.M208(58);
		ef.Frame19 = T100.M208(59);

		var helperTrailPrefab = T99.P128;
		ef = helperTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = helperTrailPrefab.AddComponent<EffectAnimation>();
		}

		// Only eleven slots are filled and playback stops at the first empty one, so this effect
		// shows eleven frames. ScaleStep of 0 keeps its size fixed.
		ef.ScaleStep = 0f;
		ef.FramesPerSprite = 1;
		ef.Frame0 = T100.M208(40);
		ef.Frame1 = T100.M208(42);
		ef.Frame2 = T100.M208(44);
		ef.Frame3 = T100.M208(46);
		ef.Frame4 = T100.M208(48);
		ef.Frame5 = T100.M208(50);
		ef.Frame6 = T100.M208(52);
		ef.Frame7 = T100.M208(54);
		ef.Frame8 = T100.M208(56);
		ef.Frame9 = T100.M208(58);
		ef.Frame10 = T100.M208(59);

		var moverTrailPrefab = T99.P159;
		ef = moverTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = moverTrailPrefab.AddComponent<EffectAnimation>();
		}

		ef.ScaleStep = 0f;
		ef.FramesPerSprite = 1;
		ef.Frame0 = T100.M208(20);
		ef.Frame1 = T100.M208(22);
		ef.Frame2 = T100.M208(24);
		ef.Frame3 = T100.M208(26);
		ef.Frame4 = T100.M208(28);
		ef.Frame5 = T100.M208(30);
		ef.Frame6 = T100.M208(32);
		ef.Frame7 = T100.M208(34);
		ef.Frame8 = T100.M208(35);
		ef.Frame9 = T100.M208(36);
		ef.Frame10 = T100.M208(38);

		var rocketTrailPrefab = T99.P116;
		ef = rocketTrailPrefab.GetComponent<EffectAnimation>();
		if(ef == null) {
			ef = rocketTrailPrefab.AddComponent<EffectAnimation>();
		}

		// FramesPerSprite of 5 holds each of the nine frames for seven updates, while the scale grows by 0.07
		// per update.
		ef.ScaleStep = 0.07f;
		ef.FramesPerSprite = 5;
		ef.Frame0 = T100.M208(0);
		ef.Frame1 = T100.M208(1);
		ef.Frame2 = T100.M208(2);
		ef.Frame3 = T100.M208(3);
		ef.Frame4 = T100.M208(4);
		ef.Frame5 = T100.M208(5);
		ef.Frame6 = T100.M208(6);
		ef.Frame7 = T100.M208(7);
		ef.Frame8 = T100.M208(8);
	}
}
