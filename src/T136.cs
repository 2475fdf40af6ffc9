using UnityEngine;

public class T136 : Registrator {
    public T136() {
    }

    /// <summary>
    /// Sets up movement for six projectile kinds; each line sets speed F738 in units per second and
    /// lifetime F739 in frames.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P123;
        T137 hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        hopin.F737 = 10;
        hopin.F738 = 4;
        hopin.F739 = 120;
        hopin.F741 = false;
        go = T99.P113;
        hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        hopin.F737 = 10;
        hopin.F738 = 7;
        hopin.F739 = 45;
        hopin.F741 = false;
        go = T99.P119;
        hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        hopin.F737 = 50;
        hopin.F738 = 3;
        hopin.F739 = 60;
        hopin.F741 = false;
        go = T99.P120;
        hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        hopin.F737 = 50;
        hopin.F738 = 5;
        hopin.F739 = 60;
        hopin.F741 = false;
        go = T99.P125;
        hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        // This kind has F737 of 0, unlike the others.
        hopin.F737 = 0;
        hopin.F738 = 11;
        hopin.F739 = 30;
        hopin.F741 = false;
        go = T99.P127;
        hopin = go.GetComponent<T137>();
        if (hopin == null) {
            hopin = go.AddComponent<T137>();
        }
        hopin.F736 = false;
        hopin.F737 = 10;
        hopin.F738 = 3;
        hopin.F739 = 60;
        hopin.F741 = false;
    }
}
