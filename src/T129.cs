using UnityEngine;

public class T129 : Registrator {
    public T129() {
    }

    /// <summary>
    /// Attaches T130 to its object if missing and sets its lifetime to 20 seconds.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P111;
        T130 hopin = go.GetComponent<T130>();
        if (hopin == null) {
            hopin = go.AddComponent<T130>();
        }
        hopin.F712 = 20;
    }
}
