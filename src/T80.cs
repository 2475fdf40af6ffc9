using UnityEngine;

/// <summary>
/// One goal of the achievement list. The unlocked flag is read from stored state when the object is
/// built, so it reflects progress saved in earlier sessions.
/// </summary>
public class T80 {
    public T80(string id, string title, string message, Sprite image, int current, int needed) : this(id, title, message, image) {
        P85 = current;
        P86 = needed;
    }
    
    public T80(string id, string title, string message, Sprite image) {
        P80 = id;
        P81 = title;
        P82 = message;
        P83 = image;
        // Stored value 1 means unlocked; any other value, including the default 0 when nothing is
        // stored, means locked.
        P84 = T54.M87(P80, T76.F304, 0) == 1;
    }
    
    public string P80 { get; private set; }
    
    public string P81 { get; private set; }
    
    public string P82 { get; private set; }
    
    public Sprite P83 { get; private set; }
    
    public bool P84 { get; private set; }
    
    public int? P85 { get; set; }
    
    public int? P86 { get; set; }
    
    public void M156() {
        // Persists first, then updates the in-memory flag and notifies, so a listener reading the
        // flag already sees it unlocked.
        T54.M83(P80, 1, T76.F304);
        P84 = true;
        T82.P90.M166(this);
    }
}
