using UnityEngine;

/// <summary>
/// Settings keys and the player name, kept in statics.
/// </summary>
public class T76 {
	public static string F291 = T146.P377;
	private static string cachedUsername;

	public static string F292 = T146.P378;
	/// <summary>
	/// Static initializers run once, when T76 is first used, so T145.P240 must be ready by then.
	/// The properties below call M278 on every read instead.
	/// </summary>
	public static string F293 = T145.P240.M278(176, false);
	public static string F294 = T145.P240.M278(168, false);
	public static string F295 = T145.P240.M278(169, false);
	public static string F296 = T145.P240.M278(170, false);
	public static string F297 = T145.P240.M278(171, false);
	public static string F298 = T145.P240.M278(172, false);
	public static string F299 = T145.P240.M278(173, false);
	public static string F300 = T145.P240.M278(174, false);
	public static string F301 = T145.P240.M278(175, false);
	public static bool F303;
	public static string F304 = T146.P351;
	public static string F305 = T145.P240.M278(113, false);
	public static string F306 = T145.P240.M278(114, false);
	public static string F307 = T145.P240.M278(115, false);
	public static string F308 = T145.P240.M278(116, false);
	public static string F309 = T145.P240.M278(118, false);
	public static string F310 = T145.P240.M278(119, false);
	public static string F311 = T145.P240.M278(120, false);
	public static string F312 = T145.P240.M278(121, false);
	public static string F313 = T145.P240.M278(122, false);

	public static bool P68 {
		get {
			// True for the desktop and web players and for the Windows editor.
			return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsPlayer;
		}
	}

	public static bool P69 {
		get {
			return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
		}
	}

	public static string P70 {
		get {
			// Only a non-empty name stays cached, so an empty stored name is loaded again on every
			// read.
			if(string.IsNullOrEmpty(cachedUsername)) {
				cachedUsername = T54.M89(T146.P376, F304);
			}
			return cachedUsername;
		}
	}

	public static bool P71 {
		get; private set;
	}

	public static string P72 {
		get {
			return T145.P240.M278(123, false);
		}
	}

	public static string P73 {
		get {
			return T145.P240.M278(124, false);
		}
	}

	public static string P74 {
		get {
			return T145.P240.M278(125, false);
		}
	}

	public static string P75 {
		get {
			return T145.P240.M278(126, false);
		}
	}

	public static string P76 {
		get {
			return T145.P240.M278(127, false);
		}
	}

	/// <summary>
	/// Built from the same M278 entry as P76 with "_ID" appended, which keeps the two strings
	/// distinct.
	/// </summary>
	public static string P77 {
		get {
			return T145.P240.M278(127, false) + "_ID";
		}
	}

	public static string P78 {
		get {
			return T145.P240.M278(128, false);
		}
	}

	public static string P79 {
		get {
			return T145.P240.M278(131, false);
		}
	}

	public class T77 {
		public static string F314 = T146.P353;
		public static string F315 = T146.P354;
		public static string F316 = T146.P355;
		public static string F317 = T146.P356;
		public static string F318 = T146.P357;
		public static string F319 = T146.P358;
		public static string F320 = T146.P359;
		public static string F321 = T146.P360;
		public static string F322 = T146.P361;
		public static string F323 = T146.P362;
		public static string F324 = T146.P363;
		public static string F325 = T146.P364;
		public static string F326 = T146.P365;
		public static string F327 = T146.P366;
		public static string F328 = T146.P367;
		public static string F329 = T146.P368;
	}

	/// <summary>
	/// Writes the name through T54 before caching it, so P70 then returns the new name without
	/// reloading. F303 stays true afterwards, since nothing here clears it.
	/// </summary>
	public static void M153(string username) {
		T54.M84(T146.P376, username, F304);
		cachedUsername = username;
		F303 = true;
	}

	/// <summary>
	/// The only way to set P71 from outside, since its own setter is private.
	/// </summary>
	public static void M154(bool value) {
		P71 = value;
	}
}
