using UnityEngine;

public class T133 : Registrator {
    public T133() {
    }

    /// <summary>
    /// Attaches T134 with a lifetime of 20 seconds.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P117;
        T134 hopin = go.GetComponent<T134>();
        if (hopin == null) {
            hopin = go.AddComponent<T134>();
        }
        hopin.F725 = 20;
    }
}
