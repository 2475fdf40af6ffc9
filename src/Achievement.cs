using UnityEngine;

/// <summary>
/// One goal of the achievement list. The unlocked flag is read from stored state when the object is
/// built, so it reflects progress saved in earlier sessions.
/// </summary>
public class Achievement {
    public Achievement(string id, string title, string message, Sprite image, int current, int needed) : this(id, title, message, image) {
        Progress = current;
        Target = needed;
    }
    
    public Achievement(string id, string title, string message, Sprite image) {
        Id = id;
        Title = title;
        Description = message;
        Icon = image;
        // Stored value 1 means unlocked; any other value, including the default 0 when nothing is
        // stored, means locked.
        IsUnlocked = Saver.GetIntFromFile(Id, Config.PrefsPassword, 0) == 1;
    }
    
    public string Id { get; private set; }
    
    public string Title { get; private set; }
    
    public string Description { get; private set; }
    
    public Sprite Icon { get; private set; }
    
    public bool IsUnlocked { get; private set; }
    
    public int? Progress { get; set; }
    
    public int? Target { get; set; }
    
    public void Unlock() {
        // Persists first, then updates the in-memory flag and notifies, so a listener reading the
        // flag already sees it unlocked.
        Saver.SaveToFile(Id, 1, Config.PrefsPassword);
        IsUnlocked = true;
        MenuManager.Instance.PopUpInfo(this);
    }
}
