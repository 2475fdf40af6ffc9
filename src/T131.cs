using UnityEngine;

public class T131 : Registrator {
    public T131() {
    }

    /// <summary>
    /// Attaches T132 with a lifetime of 10 seconds.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P118;
        T132 hopin = go.GetComponent<T132>();
        if (hopin == null) {
            hopin = go.AddComponent<T132>();
        }
        hopin.F719 = 10;
    }
}
