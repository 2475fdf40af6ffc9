using UnityEngine;

public class T72 : Registrator {
	/// <summary>
	/// Gives each effect object a T73 player. F264 is the scale added per update, F265 sets frame
	/// length, and the sprite slots fill in order.
	/// </summary>
	public override void Registrate() {
		var solider = T99.P114;
		var ef = solider.GetComponent<T73>();
		if(ef == null) {
			ef = solider.AddComponent<T73>();
		}

		// With F265 at 1, each sprite stays up for three updates, because T73 advances only once
		// its counter exceeds F265.
		ef.F264 = 0.2f;
		ef.F265 = 1;
		ef.F266 = T100.M208(20);
		ef.F267 = T100.M208(21);
		ef.F268 = T100.M208(22);
		ef.F269 = T100.M208(23);
		ef.F270 = T100.M208(24);
		ef.F271 = T100.M208(25);
		ef.F272 = T100.M208(26);
		ef.F273 = T100.M208(27);
		ef.F274 = T100.M208(28);
		ef.F275 = T100.M208(29);
		ef.F276 = T100.M208(30);
		ef.F277 = T100.M208(31);
		ef.F278 = T100.M208(32);
		ef.F279 = T100.M208(33);
		ef.F280 = T100.M208(34);
		ef.F281 = T100.M208(35);
		ef.F282 = T100.M208(36);
		ef.F283 = T100.M208(37);
		ef.F284 = T100.M208(38);
		ef.F285 = T100.M208(39);

		var key = T99.P144;
		ef = key.GetComponent<T73>();
		if(ef == null) {
			ef = key.AddComponent<T73>();
		}

		ef.F264 = 0.2f;
		ef.F265 = 1;
		ef.F266 = T100.M208(40);
		ef.F267 = T100.M208(41);
		ef.F268 = T100.M208(42);
		ef.F269 = T100.M208(43);
		ef.F270 = T100.M208(44);
		ef.F271 = T100.M208(45);
		ef.F272 = T100.M208(46);
		ef.F273 = T100.M208(47);
		ef.F274 = T100.M208(48);
		ef.F275 = T100.M208(49);
		ef.F276 = T100.M208(50);
		ef.F277 = T100.M208(51);
		ef.F278 = T100.M208(52);
		ef.F279 = T100.M208(53);
		ef.F280 = T100.M208(54);
		ef.F281 = T100.M208(55);
		ef.F282 = T100.M208(56);
		ef.F283 = T100.M208(57);
		ef.F284 = T100.M208(58);
		ef.F285 = T100.M208(59);

		var keyCyan = T99.P128;
		ef = keyCyan.GetComponent<T73>();
		if(ef == null) {
			ef = keyCyan.AddComponent<T73>();
		}

		// Only eleven slots are filled and playback stops at the first empty one, so this effect
		// shows eleven frames. F264 of 0 keeps its size fixed.
		ef.F264 = 0f;
		ef.F265 = 1;
		ef.F266 = T100.M208(40);
		ef.F267 = T100.M208(42);
		ef.F268 = T100.M208(44);
		ef.F269 = T100.M208(46);
		ef.F270 = T100.M208(48);
		ef.F271 = T100.M208(50);
		ef.F272 = T100.M208(52);
		ef.F273 = T100.M208(54);
		ef.F274 = T100.M208(56);
		ef.F275 = T100.M208(58);
		ef.F276 = T100.M208(59);

		var chest = T99.P159;
		ef = chest.GetComponent<T73>();
		if(ef == null) {
			ef = chest.AddComponent<T73>();
		}

		ef.F264 = 0f;
		ef.F265 = 1;
		ef.F266 = T100.M208(20);
		ef.F267 = T100.M208(22);
		ef.F268 = T100.M208(24);
		ef.F269 = T100.M208(26);
		ef.F270 = T100.M208(28);
		ef.F271 = T100.M208(30);
		ef.F272 = T100.M208(32);
		ef.F273 = T100.M208(34);
		ef.F274 = T100.M208(35);
		ef.F275 = T100.M208(36);
		ef.F276 = T100.M208(38);

		var zombieB = T99.P116;
		ef = zombieB.GetComponent<T73>();
		if(ef == null) {
			ef = zombieB.AddComponent<T73>();
		}

		// F265 of 5 holds each of the nine frames for seven updates, while the scale grows by 0.07
		// per update.
		ef.F264 = 0.07f;
		ef.F265 = 5;
		ef.F266 = T100.M208(0);
		ef.F267 = T100.M208(1);
		ef.F268 = T100.M208(2);
		ef.F269 = T100.M208(3);
		ef.F270 = T100.M208(4);
		ef.F271 = T100.M208(5);
		ef.F272 = T100.M208(6);
		ef.F273 = T100.M208(7);
		ef.F274 = T100.M208(8);
	}
}
