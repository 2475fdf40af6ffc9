/*
 * Tracks one game's counters (points, kills, shots, hits, streaks, waves, score bars, boss kill)
 * on an instance, and lifetime totals in static properties that read from Saver on first use and
 * write back on every set. At game end SaveResults merges the instance counters into the stored
 * bests and totals and updates achievement progress. CheckAchievements unlocks achievements from
 * the same values, and PostHighScore uploads the stored high score to a PlayerIO BigDB table until
 * one upload succeeds after each new best.
 */
using System;
using System.Linq;
using PlayerIOClient;
using UnityEngine;

public class GameStats {
    /// <summary>
    /// Highest score
    /// </summary>    
    static int? highScoreCache;
    static int? totalKillsCache;
    static int? gamesPlayedCache;
    static string reservedText;
    static int reservedValue1;
    static int reservedValue2;
    static int reservedValue3;
    static int reservedValue4;
    static int reservedValue5;
    Color32 highlightColor;

    public GameStats() {
        highlightColor = new Color32(255, 113, 133, 255);
    }

    /// <summary>
    /// Best score, read from storage on first use; setting it stores the value and resets the
    /// stored flag ScorePostedKey to 0 so PostHighScore will post it again.
    /// </summary>
    public static int HighScore {
        get {
            if (!highScoreCache.HasValue) {
                // A null cache means not yet loaded; after this read, later gets skip storage.
                highScoreCache = Saver.GetIntFromFile(Config.HighScoreKey, Config.PrefsPassword, 0);
            }
            return highScoreCache.Value;
        }
        set {
            highScoreCache = value;
            Saver.SaveToFile(Config.HighScoreKey, value, Config.PrefsPassword);
            Saver.SaveToFile(Config.ScorePostedKey, 0, Config.PrefsPassword);
        }
    }

    /// <summary>
    /// Uses the same lazy-load and write-through pattern as HighScore, without the posted flag.
    /// </summary>
    public static int TotalKills {
        get {
            if (!totalKillsCache.HasValue) {
                totalKillsCache = Saver.GetIntFromFile(Config.TotalKillsKey, Config.PrefsPassword, 0);
            }
            return totalKillsCache.Value;
        }
        set {
            totalKillsCache = value;
            Saver.SaveToFile(Config.TotalKillsKey, totalKillsCache.Value, Config.PrefsPassword);
        }
    }

    public static int GamesPlayed {
        get {
            if (!gamesPlayedCache.HasValue) {
                gamesPlayedCache = Saver.GetIntFromFile(Config.GamesPlayedKey, Config.PrefsPassword, 0);
            }
            return gamesPlayedCache.Value;
        }
        set {
            gamesPlayedCache = value;
            Saver.SaveToFile(Config.GamesPlayedKey, gamesPlayedCache.Value, Config.PrefsPassword);
        }
    }

    /// <summary>
    /// Average accuracy per game
    /// </summary>
    public float Accuracy {
        // The percentage is truncated to a whole number, so 2 hits from 3 shots gives 66, not
        // 66.67. Zero shots or zero hits yields 0, which also avoids dividing by zero.
        get { return ShotsFired <= 0 || Hits <= 0 ? 0 : (int)((float)Hits / ShotsFired * 100f); }
    }

    public bool BossKilled {
        get;
        private set;
    }

    /// <summary>
    /// Current Score
    /// </summary>
    public int Points {
        get;
        private set;
    }

    public int ScoreBarsCollected {
        get;
        private set;
    }

    /// <summary>
    /// Current Highest wave
    /// </summary>
    public int HighestWave {
        get;
        private set;
    }

    /// <summary>
    /// Current Total enemies killed
    /// </summary>
    public int KilledEnemies {
        get;
        private set;
    }

    /// <summary>
    /// Current Shoots fired
    /// </summary>
    public int ShotsFired {
        get;
        private set;
    }

    /// <summary>
    /// Current Shoots hit target
    /// </summary>
    public int Hits {
        get;
        private set;
    }

    /// <summary>
    /// Current kill streak
    /// </summary>
    public int KillStreak {
        get;
        private set;
    }

    /// <summary>
    /// Current Highest kill streak
    /// </summary>
    public int HighestKillStreak {
        get;
        private set;
    }

    /// <summary>
    /// Current Last kill time
    /// </summary>
    public float LastKillTime {
        get;
        private set;
    }

    public void AddBossKill() {
        BossKilled = true;
    }

    public void AddScoreBars(int scoreBarsCollected) {
        ScoreBarsCollected += scoreBarsCollected;
    }

    public void AddWaves(int highestWave) {
        // Adds to the total instead of keeping a maximum.
        HighestWave += highestWave;
    }

    public void AddKilledEnemies(int kills) {
        KilledEnemies += kills;
        // A kill less than one second after the previous one extends the streak. LastKillTime
        // starts at 0, so kills in the first second of play also count as continuing.
        if (Time.time - LastKillTime < 1) {
            KillStreak += kills;
            // Every call made while the streak is above 4 adds 10 points and shows the streak
            // count, so a streak of 7 built from single kills awards 30 points (at 5, 6 and 7).
            if (KillStreak > 4) {
                AddPoints(10);
                GameManager.Instance.Messages.ShowMessage(string.Format("Streak {0}", KillStreak), 120, false, true, MessageDisplay.Palette.Default.Red, MessageDisplay.Palette.Default.DarkRed);
            }
        }
        else {
            // The streak has ended. Its size picks at most one message, largest tier first: 35
            // shows "Nice!" and 20 or less shows none. The new streak then starts at this call's
            // kills.
            if (KillStreak > 60) {
                GameManager.Instance.Messages.ShowMessage("HOLY S**T", 120, false, true, MessageDisplay.Palette.Default.Yellow, MessageDisplay.Palette.Default.DarkYellow);
            }
            else if (KillStreak > 40) {
                GameManager.Instance.Messages.ShowMessage("Excellent!", 120, false, true, MessageDisplay.Palette.Default.Yellow, MessageDisplay.Palette.Default.DarkYellow);
            }
            else if (KillStreak > 30) {
                GameManager.Instance.Messages.ShowMessage("Nice!", 120, false, true, MessageDisplay.Palette.Default.Yellow, MessageDisplay.Palette.Default.DarkYellow);
            }
            else if (KillStreak > 20) {
                GameManager.Instance.Messages.ShowMessage("Good!", 120, false, true, MessageDisplay.Palette.Default.Yellow, MessageDisplay.Palette.Default.DarkYellow);
            }
            KillStreak = kills;
        }
        if (KillStreak > HighestKillStreak) {
            HighestKillStreak = KillStreak;
        }
        // Updated after the checks, so the gap above is measured from the previous kill.
        LastKillTime = Time.time;
    }

    public void AddShotsFired(int shootsFired) {
        ShotsFired += shootsFired;
    }

    public void AddHits(int hits) {
        Hits += hits;
    }

    public void AddPoints(int score) {
        Points += score;
    }

    public void SaveResults(bool addGamesPlayed) {
        float best = Saver.GetFloatFromFile(Config.BestAccuracyKey, Config.PrefsPassword, 0); // accuracy
        int best1 = Saver.GetIntFromFile(Config.BestKillsKey, Config.PrefsPassword, 0); // total kills
        int best2 = Saver.GetIntFromFile(Config.BestWaveKey, Config.PrefsPassword, 0); // highest wave
        // Each stored best is overwritten only when this game beats it; Accuracy is saved as the
        // float it returns.
        if (best < Accuracy) {
            Saver.SaveToFile(Config.BestAccuracyKey, Accuracy, Config.PrefsPassword);
        }
        if (best1 < KilledEnemies) {
            Saver.SaveToFile(Config.BestKillsKey, KilledEnemies, Config.PrefsPassword);
        }
        if (best2 < HighestWave) {
            Saver.SaveToFile(Config.BestWaveKey, HighestWave, Config.PrefsPassword);
        }
        // Only a higher score is assigned, so the posted flag is left alone when the best is
        // unchanged.
        if (HighScore < Points) {
            HighScore = Points;
        }
        if (addGamesPlayed) {
            GamesPlayed++;
        }
        // Adds this game's kills to the lifetime total on every call, so SaveResults should run
        // once per game or the kills are counted twice.
        TotalKills += KilledEnemies;
        // Progress for the Terminator and Veteran achievements mirrors the lifetime kill and
        // games-played totals; each is skipped if the registry has no entry with that id.
        Achievement k = AchievementRegistry.Instance.Achievements.FirstOrDefault(n => n.Id == GameStrings.TerminatorAchievementId);
        if (k != null) {
            k.Progress = TotalKills;
        }
        Achievement k1 = AchievementRegistry.Instance.Achievements.FirstOrDefault(n => n.Id == GameStrings.VeteranAchievementId);
        if (k1 != null) {
            k1.Progress = GamesPlayed;
        }
        // Runs once after every write above, including those the HighScore, GamesPlayed and
        // TotalKills setters make.
        Saver.Save();
    }

    public static void PostHighScore() {
        // Posts only when the stored flag is not 1 (not yet posted since the last new best) and
        // PlayerName has text.
        if (Saver.GetIntFromFile(Config.ScorePostedKey, Config.PrefsPassword, 0) != 1 && !String.IsNullOrEmpty(Config.PlayerName)) {
            // Connects with a fixed user name. The upload happens inside the callback, so this
            // method returns before anything is sent.
            PlayerIO.Connect(
                Config.GameId, // Game id
                Config.ConnectionId, // Connection id
                "user-id", // Username
                null,
                null,
                delegate(Client client) {
                    DatabaseObject obj = new DatabaseObject();
                    obj.Set(Config.ScoreField, HighScore);
                    obj.Set(Config.UsernameField, Config.PlayerName);
                    // Stores today's date at midnight, and also stores the year and month as
                    // separate fields.
                    obj.Set(Config.DateField, new DateTime(DateTime.Now.Date.Year, DateTime.Now.Date.Month, DateTime.Now.Date.Day));
                    obj.Set(Config.YearField, DateTime.Now.Year);
                    obj.Set(Config.MonthField, DateTime.Now.Month);
                    client.BigDB.CreateObject(Config.ScoresTable, null, obj,
                        delegate (DatabaseObject obje) {
                        // The posted flag and the record key are written only in the success
                        // callback, so if the create never completes the flag stays unset and a
                        // later call posts again. MenuManager's score cache is cleared afterwards.
                        Saver.SaveToFile(Config.ScorePostedKey, 1, Config.PrefsPassword);
                        Saver.SaveToFile(Config.ScoreRecordKey, obje.Key, Config.PrefsPassword);
                        MenuManager.ClearScoreCache();
                    }
                    );
                }
            );
        }
    }

    /// <summary>
    /// Unlocks each achievement whose condition holds and that is not yet unlocked, then saves only
    /// if at least one was unlocked; JustStarted unlocks on the first call. TotalKills must exceed
    /// 100000, while the wave, streak, score bar and games thresholds (30, 70, 100, 50) are
    /// inclusive.
    /// </summary>
    public void CheckAchievements() {
        bool save = false;
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.JustStartedAchievementId)) {
            AchievementRegistry.Instance.Unlock(GameStrings.JustStartedAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.TerminatorAchievementId) && TotalKills > 100000) {
            AchievementRegistry.Instance.Unlock(GameStrings.TerminatorAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.SurvivorAchievementId) && HighestWave >= 30) {
            AchievementRegistry.Instance.Unlock(GameStrings.SurvivorAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.GodfatherAchievementId) && BossKilled) {
            AchievementRegistry.Instance.Unlock(GameStrings.GodfatherAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.RamboAchievementId) && HighestKillStreak >= 70) {
            AchievementRegistry.Instance.Unlock(GameStrings.RamboAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.GoldFarmerAchievementId) && ScoreBarsCollected >= 100) {
            AchievementRegistry.Instance.Unlock(GameStrings.GoldFarmerAchievementId);
            save = true;
        }
        if (!AchievementRegistry.Instance.IsUnlocked(GameStrings.VeteranAchievementId) && GamesPlayed >= 50) {
            AchievementRegistry.Instance.Unlock(GameStrings.VeteranAchievementId);
            save = true;
        }
        if (save) {
            Saver.Save();
        }
    }
}
