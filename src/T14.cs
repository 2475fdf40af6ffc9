using UnityEngine;

public class T14 : T42  {

    public T14() {
    }
    /// <summary>
    /// Attaches T15 to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P153;
        T15 hopin = go.GetComponent<T15>();
        if (hopin == null) {
            hopin = go.AddComponent<T15>();
        }
    }
}
