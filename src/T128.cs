using System;
using System.Linq;
using PlayerIOClient;
using UnityEngine;

/// <summary>
/// Holds one game's stats; the best score, total kills and games played are static and cached so
/// every instance shares one stored copy.
/// </summary>
public class T128 {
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

    public T128() {
        highlightColor = new Color32(255, 113, 133, 255);
    }

    /// <summary>
    /// Best score, read from storage on first use; setting it stores the value and resets the
    /// stored flag P76 to 0 so M259 will post it again.
    /// </summary>
    public static int P224 {
        get {
            if (!highScoreCache.HasValue) {
                highScoreCache = T54.M87(T76.P75, T76.F304, 0);
            }
            return highScoreCache.Value;
        }
        set {
            highScoreCache = value;
            T54.M83(T76.P75, value, T76.F304);
            T54.M83(T76.P76, 0, T76.F304);
        }
    }

    public static int P225 {
        get {
            if (!totalKillsCache.HasValue) {
                totalKillsCache = T54.M87(T76.P79, T76.F304, 0);
            }
            return totalKillsCache.Value;
        }
        set {
            totalKillsCache = value;
            T54.M83(T76.P79, totalKillsCache.Value, T76.F304);
        }
    }

    public static int P226 {
        get {
            if (!gamesPlayedCache.HasValue) {
                gamesPlayedCache = T54.M87(T76.P78, T76.F304, 0);
            }
            return gamesPlayedCache.Value;
        }
        set {
            gamesPlayedCache = value;
            T54.M83(T76.P78, gamesPlayedCache.Value, T76.F304);
        }
    }

    /// <summary>
    /// Average accuracy per game
    /// </summary>
    public float P237 {
        // Hits over shots as a whole percent, truncated: 7 hits of 9 shots gives 77. Zero shots or
        // zero hits gives 0.
        get { return P232 <= 0 || P233 <= 0 ? 0 : (int)((float)P233 / (float)P232 * 100f); }
    }

    public bool P227 {
        get;
        private set;
    }

    /// <summary>
    /// Current Score
    /// </summary>
    public int P228 {
        get;
        private set;
    }

    public int P229 {
        get;
        private set;
    }

    /// <summary>
    /// Current Highest wave
    /// </summary>
    public int P230 {
        get;
        private set;
    }

    /// <summary>
    /// Current Total enemies killed
    /// </summary>
    public int P231 {
        get;
        private set;
    }

    /// <summary>
    /// Current Shoots fired
    /// </summary>
    public int P232 {
        get;
        private set;
    }

    /// <summary>
    /// Current Shoots hit target
    /// </summary>
    public int P233 {
        get;
        private set;
    }

    /// <summary>
    /// Current kill streak
    /// </summary>
    public int P234 {
        get;
        private set;
    }

    /// <summary>
    /// Current Highest kill streak
    /// </summary>
    public int P235 {
        get;
        private set;
    }

    /// <summary>
    /// Current Last kill time
    /// </summary>
    public float P236 {
        get;
        private set;
    }

    public void M251() {
        P227 = true;
    }

    public void M252(int scoreBarsCollected) {
        P229 += scoreBarsCollected;
    }

    public void M253(int highestWave) {
        P230 += highestWave;
    }

    public void M254(int kills) {
        P231 += kills;
        // Kills less than one second after the previous kill extend the streak; past 4 each such
        // kill adds 10 score and shows the streak count.
        if (Time.time - P236 < 1) {
            P234 += kills;
            if (P234 > 4) {
                M257(10);
                GameManager.Instance.Messages.M280(string.Format("Streak {0}", P234), 120, false, true, T147.T148.P379.P382, T147.T148.P379.P383);
            }
        }
        else {
            // The streak ended: praise is picked from the highest band it passed, then the new
            // streak starts at this call's kill count.
            if (P234 > 60) {
                GameManager.Instance.Messages.M280("HOLY S**T", 120, false, true, T147.T148.P379.P384, T147.T148.P379.P385);
            }
            else if (P234 > 40) {
                GameManager.Instance.Messages.M280("Excellent!", 120, false, true, T147.T148.P379.P384, T147.T148.P379.P385);
            }
            else if (P234 > 30) {
                GameManager.Instance.Messages.M280("Nice!", 120, false, true, T147.T148.P379.P384, T147.T148.P379.P385);
            }
            else if (P234 > 20) {
                GameManager.Instance.Messages.M280("Good!", 120, false, true, T147.T148.P379.P384, T147.T148.P379.P385);
            }
            P234 = kills;
        }
        if (P234 > P235) {
            P235 = P234;
        }
        // Stamped after the checks so the next call measures its gap from this kill.
        P236 = Time.time;
    }

    public void M255(int shootsFired) {
        P232 += shootsFired;
    }

    public void M256(int hits) {
        P233 += hits;
    }

    public void M257(int score) {
        P228 += score;
    }

    /// <summary>
    /// Ends a game: stores accuracy, kills and wave only when they beat the stored bests, then
    /// raises the best score and adds this game's kills to the lifetime total.
    /// </summary>
    public void M258(bool addGamesPlayed) {
        float best = T54.M88(T76.P72, T76.F304, 0); // accuracy
        int best1 = T54.M87(T76.P73, T76.F304, 0); // total kills
        int best2 = T54.M87(T76.P74, T76.F304, 0); // highest wave
        if (best < P237) {
            T54.M82(T76.P72, P237, T76.F304);
        }
        if (best1 < P231) {
            T54.M83(T76.P73, P231, T76.F304);
        }
        if (best2 < P230) {
            T54.M83(T76.P74, P230, T76.F304);
        }
        if (P224 < P228) {
            P224 = P228;
        }
        if (addGamesPlayed) {
            P226++;
        }
        // Adds the whole session count, so calling this twice in one game counts those kills
        // twice.
        P225 += P231;
        // Mirrors lifetime kills and games played into the matching achievement entries so their
        // progress shows the new totals.
        T80 k = T81.P87.F381.FirstOrDefault(n => n.P80 == T146.P357);
        if (k != null) {
            k.P85 = P225;
        }
        T80 k1 = T81.P87.F381.FirstOrDefault(n => n.P80 == T146.P359);
        if (k1 != null) {
            k1.P85 = P226;
        }
        T54.M81();
    }

    public static void M259() {
        // Posts only when the stored flag is not 1 (not yet posted since the last new best) and
        // P70 has text.
        if (T54.M87(T76.P76, T76.F304, 0) != 1 && !String.IsNullOrEmpty(T76.P70)) {
            PlayerIO.Connect(
                T76.F291, // Game id
                T76.F292, // Connection id
                "user-id", // Username
                null,
                null,
                delegate(Client client) {
                    DatabaseObject obj = new DatabaseObject();
                    obj.Set(T76.F294, P224);
                    obj.Set(T76.F295, T76.P70);
                    // Stores the date with the time of day cut off, plus year and month as
                    // separate fields.
                    obj.Set(T76.F296, new DateTime(DateTime.Now.Date.Year, DateTime.Now.Date.Month, DateTime.Now.Date.Day));
                    obj.Set(T76.F298, DateTime.Now.Year);
                    obj.Set(T76.F297, DateTime.Now.Month);
                    client.BigDB.CreateObject(T76.F293, null, obj,
                        delegate (DatabaseObject obje) {
                        // The flag is set only once the object is created, so a failed post is
                        // tried again on a later call.
                        T54.M83(T76.P76, 1, T76.F304);
                        T54.M84(T76.P77, obje.Key, T76.F304);
                        T82.M159();
                    }
                    );
                }
            );
        }
    }

    /// <summary>
    /// Grants each achievement not yet held whose goal is met; storage is written once at the end
    /// and only if something changed.
    /// </summary>
    public void M260() {
        bool save = false;
        // No condition: this one is granted on the first call.
        if (!T81.P87.M157(T146.P358)) {
            T81.P87.M158(T146.P358);
            save = true;
        }
        if (!T81.P87.M157(T146.P357) && P225 > 100000) {
            T81.P87.M158(T146.P357);
            save = true;
        }
        if (!T81.P87.M157(T146.P363) && P230 >= 30) {
            T81.P87.M158(T146.P363);
            save = true;
        }
        if (!T81.P87.M157(T146.P360) && P227) {
            T81.P87.M158(T146.P360);
            save = true;
        }
        if (!T81.P87.M157(T146.P356) && P235 >= 70) {
            T81.P87.M158(T146.P356);
            save = true;
        }
        if (!T81.P87.M157(T146.P368) && P229 >= 100) {
            T81.P87.M158(T146.P368);
            save = true;
        }
        if (!T81.P87.M157(T146.P359) && P226 >= 50) {
            T81.P87.M158(T146.P359);
            save = true;
        }
        if (save) {
            T54.M81();
        }
    }
}
