using UnityEngine;

/// <summary>
/// Settings keys and the player name, kept in statics.
/// </summary>
public class Config {
	public static string GameId = GameStrings.GameId;
	private static string cachedUsername;

	public static string ConnectionId = GameStrings.ConnectionId;
	/// <summary>
	/// Static initializers run once, when Config is first used, so StringTable.Instance must be ready by then.
	/// The properties below call GetEntry on every read instead.
	/// </summary>
	public static string ScoresTable = StringTable.Instance.GetEntry(176, false);
	public static string ScoreField = StringTable.Instance.GetEntry(168, false);
	public static string UsernameField = StringTable.Instance.GetEntry(169, false);
	public static string DateField = StringTable.Instance.GetEntry(170, false);
	public static string MonthField = StringTable.Instance.GetEntry(171, false);
	public static string YearField = StringTable.Instance.GetEntry(172, false);
	public static string DayIndex = StringTable.Instance.GetEntry(173, false);
	public static string AllTimeIndex = StringTable.Instance.GetEntry(174, false);
	public static string MonthIndex = StringTable.Instance.GetEntry(175, false);
	public static bool IsPlayerNameSaved;
	public static string PrefsPassword = GameStrings.PrefsPassword;
	public static string F305 = StringTable.Instance.GetEntry(113, false);
	public static string FirstPlayKey = StringTable.Instance.GetEntry(114, false);
	public static string LastInterstitialGameKey = StringTable.Instance.GetEntry(115, false);
	public static string F308 = StringTable.Instance.GetEntry(116, false);
	public static string AndroidBannerId = StringTable.Instance.GetEntry(118, false);
	public static string IPhoneBannerId = StringTable.Instance.GetEntry(119, false);
	public static string AndroidInterstitialId = StringTable.Instance.GetEntry(120, false);
	public static string IPhoneInterstitialId = StringTable.Instance.GetEntry(121, false);
	public static string SoundMutedKey = StringTable.Instance.GetEntry(122, false);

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
				cachedUsername = Saver.GetFromFile(GameStrings.UsernameKey, PrefsPassword);
			}
			return cachedUsername;
		}
	}

	public static bool ContinueToGame {
		get; private set;
	}

	public static string BestAccuracyKey {
		get {
			return StringTable.Instance.GetEntry(123, false);
		}
	}

	public static string BestKillsKey {
		get {
			return StringTable.Instance.GetEntry(124, false);
		}
	}

	public static string BestWaveKey {
		get {
			return StringTable.Instance.GetEntry(125, false);
		}
	}

	public static string HighScoreKey {
		get {
			return StringTable.Instance.GetEntry(126, false);
		}
	}

	public static string ScorePostedKey {
		get {
			return StringTable.Instance.GetEntry(127, false);
		}
	}

	/// <summary>
	/// Built from the same string-table entry as ScorePostedKey with "_ID" appended, which keeps the two strings
	/// distinct.
	/// </summary>
	public static string ScoreRecordKey {
		get {
			return StringTable.Instance.GetEntry(127, false) + "_ID";
		}
	}

	public static string GamesPlayedKey {
		get {
			return StringTable.Instance.GetEntry(128, false);
		}
	}

	public static string TotalKillsKey {
		get {
			return StringTable.Instance.GetEntry(131, false);
		}
	}

	public class AchievementIds {
		public static string F314 = GameStrings.P353;
		public static string F315 = GameStrings.P354;
		public static string F316 = GameStrings.P355;
		public static string RamboId = GameStrings.RamboAchievementId;
		public static string TerminatorId = GameStrings.TerminatorAchievementId;
		public static string JustStartedId = GameStrings.JustStartedAchievementId;
		public static string VeteranId = GameStrings.VeteranAchievementId;
		public static string GodfatherId = GameStrings.GodfatherAchievementId;
		public static string F322 = GameStrings.P361;
		public static string F323 = GameStrings.P362;
		public static string SurvivorId = GameStrings.SurvivorAchievementId;
		public static string F325 = GameStrings.P364;
		public static string F326 = GameStrings.P365;
		public static string F327 = GameStrings.P366;
		public static string F328 = GameStrings.P367;
		public static string GoldFarmerId = GameStrings.GoldFarmerAchievementId;
	}

	/// <summary>
	/// Writes the name through Saver before caching it, so PlayerName then returns the new name without
	/// reloading. IsPlayerNameSaved stays true afterwards, since nothing here clears it.
	/// </summary>
	public static void SavePlayerName(string username) {
		Saver.SaveToFile(GameStrings.UsernameKey, username, PrefsPassword);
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
