using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Lazily created single registry holding all achievements and their unlocked state.
/// </summary>
public class T81 {
    public List<T80> F381;
    private static T81 instance;
    
    public T81() {
        // Only the entries that get a target also carry progress values; for the rest, both
        // progress fields stay null.
        var achievements = new List<T80> {
            new T80(T146.P358, "Just started", "Start one game.", T100.P175),
            new T80(T146.P357, "Terminator", "Slay 100000 zombies.", T100.P169, T128.P225, 100000),
            new T80(T146.P363, "Survivor", "Survive 29 waves in a single game.", T100.P170),
            new T80(T146.P360, "Godfather", "Kill the boss at wave 10.", T100.P171),
            new T80(T146.P356, "Rambo", "Get a 70 + combo.", T100.P172),
            new T80(T146.P368, "Gold Farmer", "Collect 100 gold bars during a single game.", T100.P173),
            new T80(T146.P359, "Veteran", "Play 50 games.", T100.P174, T128.P226, 50)
        };
        
        F381 = achievements;
    }
    
    public static T81 P87 { // instance
        get {
            if (instance == null) {
                // Not thread-safe, and the list is built once, so unlocked flags are read from
                // storage only at first access.
                instance = new T81();
            }
            
            return instance;
        }
    }
    
    public int P88 { // count
        get { return F381.Count(); }
    }
    
    public int P89 { // unlockedCount
        get { return F381.Count(n => n.P84); }
    }
    
    public bool M157(string id) { // isUnlocked
        // Looks up by id and takes the first match, so a duplicated id leaves the later entry
        // unreachable. An unknown id counts as locked.
        var ach = F381.FirstOrDefault(n => n.P80 == id);
        return ach != null && ach.P84;
    }
    
    public void M158(string id) { // unlock
        var ach = F381.FirstOrDefault(n => n.P80 == id);
        
        // An unknown id is ignored silently. A second unlock stores and notifies again.
        if (ach != null) {
            ach.M156();
        }
    }
}
