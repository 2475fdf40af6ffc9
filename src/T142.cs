using UnityEngine;

public class T142 : Registrator {
    public T142() {
    }

    /// <summary>
    /// Attaches T143 to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P121;
        T143 hopin = go.GetComponent<T143>();
        if (hopin == null) {
            hopin = go.AddComponent<T143>();
        }
    }
}
