using UnityEngine;

/// <summary>
/// Settings keys and the player name, kept in statics.
/// </summary>
public class Config {
	public static string GameId = T146.P377;
	private static string cachedUsername;

	public static string ConnectionId = T146.P378;
	/// <summary>
	/// Static initializers run once, when Config is first used, so T145.P240 must be ready by then.
	/// The properties below call M278 on every read instead.
	/// </summary>
	public static string ScoresTable = T145.P240.M278(176, false);
	public static string ScoreField = T145.P240.M278(168, false);
	public static string UsernameField = T145.P240.M278(169, false);
	public static string DateField = T145.P240.M278(170, false);
	public static string MonthField = T145.P240.M278(171, false);
	public static string YearField = T145.P240.M278(172, false);
	public static string DayIndex = T145.P240.M278(173, false);
	public static string AllTimeIndex = T145.P240.M278(174, false);
	public static string MonthIndex = T145.P240.M278(175, false);
	public static bool IsPlayerNameSaved;
	public static string PrefsPassword = T146.P351;
	public static string F305 = T145.P240.M278(113, false);
	public static string FirstPlayKey = T145.P240.M278(114, false);
	public static string LastInterstitialGameKey = T145.P240.M278(115, false);
	public static string F308 = T145.P240.M278(116, false);
	public static string AndroidBannerId = T145.P240.M278(118, false);
	public static string IPhoneBannerId = T145.P240.M278(119, false);
	public static string AndroidInterstitialId = T145.P240.M278(120, false);
	public static string IPhoneInterstitialId = T145.P240.M278(121, false);
	public static string SoundMutedKey = T145.P240.M278(122, false);

	public static bool IsMouseSupported {
		get {
			// True for the desktop and web players and for the Windows editor.
			return Application.platform == RuntimePlatform.OSXWebPlayer || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.OSXPlayer || Application.platform == RuntimePlatform.WindowsPlayer;
		}
	}

	public static bool IsTouchSupported {
		get {
			return Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer;
		}
	}

	public static string PlayerName {
		get {
			// Only a non-empty name stays cached, so an empty stored name is loaded again on every
			// read.
			if(string.IsNullOrEmpty(cachedUsername)) {
				cachedUsername = Saver.GetFromFile(T146.P376, PrefsPassword);
			}
			return cachedUsername;
		}
	}

	public static bool ContinueToGame {
		get; private set;
	}

	public static string BestAccuracyKey {
		get {
			return T145.P240.M278(123, false);
		}
	}

	public static string BestKillsKey {
		get {
			return T145.P240.M278(124, false);
		}
	}

	public static string BestWaveKey {
		get {
			return T145.P240.M278(125, false);
		}
	}

	public static string HighScoreKey {
		get {
			return T145.P240.M278(126, false);
		}
	}

	public static string ScorePostedKey {
		get {
			return T145.P240.M278(127, false);
		}
	}

	/// <summary>
	/// Built from the same M278 entry as ScorePostedKey with "_ID" appended, which keeps the two strings
	/// distinct.
	/// </summary>
	public static string ScoreRecordKey {
		get {
			return T145.P240.M278(127, false) + "_ID";
		}
	}

	public static string GamesPlayedKey {
		get {
			return T145.P240.M278(128, false);
		}
	}

	public static string TotalKillsKey {
		get {
			return T145.P240.M278(131, false);
		}
	}

	public class AchievementIds {
		public static string F314 = T146.P353;
		public static string F315 = T146.P354;
		public static string F316 = T146.P355;
		public static string RamboId = T146.P356;
		public static string TerminatorId = T146.P357;
		public static string JustStartedId = T146.P358;
		public static string VeteranId = T146.P359;
		public static string GodfatherId = T146.P360;
		public static string F322 = T146.P361;
		public static string F323 = T146.P362;
		public static string SurvivorId = T146.P363;
		public static string F325 = T146.P364;
		public static string F326 = T146.P365;
		public static string F327 = T146.P366;
		public static string F328 = T146.P367;
		public static string GoldFarmerId = T146.P368;
	}

	/// <summary>
	/// Writes the name through Saver before caching it, so PlayerName then returns the new name without
	/// reloading. IsPlayerNameSaved stays true afterwards, since nothing here clears it.
	/// </summary>
	public static void SavePlayerName(string username) {
		Saver.SaveToFile(T146.P376, username, PrefsPassword);
		cachedUsername = username;
		IsPlayerNameSaved = true;
	}

	/// <summary>
	/// The only way to set ContinueToGame from outside, since its own setter is private.
	/// </summary>
	public static void SetContinueToGame(bool value) {
		ContinueToGame = value;
	}
}
