using UnityEngine;

public class T138 : Registrator {
    public T138() {
    }

    /// <summary>
    /// Attaches T139 to the same object that T136 sets up.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P125;
        T139 hopin = go.GetComponent<T139>();
        if (hopin == null) {
            hopin = go.AddComponent<T139>();
        }
    }
}
