using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Lazily created single registry holding all achievements and their unlocked state.
/// </summary>
public class AchievementRegistry {
    public List<Achievement> Achievements;
    private static AchievementRegistry instance;
    
    public AchievementRegistry() {
        // Only the entries that get a target also carry progress values; for the rest, both
        // progress fields stay null.
        Achievements = new List<Achievement> {
            new Achievement(GameStrings.JustStartedAchievementId, "Just started", "Start one game.", SpritesRepository.JustStartedSprite),
            new Achievement(GameStrings.TerminatorAchievementId, "Terminator", "Slay 100000 zombies.", SpritesRepository.TerminatorSprite, GameStats.TotalKills, 100000),
            new Achievement(GameStrings.SurvivorAchievementId, "Survivor", "Survive 29 waves in a single game.", SpritesRepository.SurvivorSprite),
            new Achievement(GameStrings.GodfatherAchievementId, "Godfather", "Kill the boss at wave 10.", SpritesRepository.GodfatherSprite),
            new Achievement(GameStrings.RamboAchievementId, "Rambo", "Get a 70 + combo.", SpritesRepository.RamboSprite),
            new Achievement(GameStrings.GoldFarmerAchievementId, "Gold Farmer", "Collect 100 gold bars during a single game.", SpritesRepository.GoldFarmerSprite),
            new Achievement(GameStrings.VeteranAchievementId, "Veteran", "Play 50 games.", SpritesRepository.VeteranSprite, GameStats.GamesPlayed, 50)
        };
    }
    
    public static AchievementRegistry Instance {
        get {
            if (instance == null) {
                // Not thread-safe, and the list is built once, so unlocked flags are read from
                // storage only at first access.
                instance = new AchievementRegistry();
            }
            
            return instance;
        }
    }
    
    public int TotalCount {
        get { return Achievements.Count(); }
    }
    
    public int UnlockedCount {
        get { return Achievements.Count(n => n.IsUnlocked); }
    }
    
    public bool IsUnlocked(string id) {
        // Looks up by id and takes the first match, so a duplicated id leaves the later entry
        // unreachable. An unknown id counts as locked.
        var ach = Achievements.FirstOrDefault(n => n.Id == id);
        return ach != null && ach.IsUnlocked;
    }
    
    public void Unlock(string id) {
        var ach = Achievements.FirstOrDefault(n => n.Id == id);
        
        // An unknown id is ignored silently. A second unlock stores and notifies again.
        if (ach != null) {
            ach.Unlock();
        }
    }
}
