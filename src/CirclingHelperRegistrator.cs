using UnityEngine;

public class CirclingHelperRegistrator : Registrator {
    public CirclingHelperRegistrator() {
    }

    /// <summary>
    /// Attaches CirclingHelper with a lifetime of 10 seconds.
    /// </summary>
    public override void Registrate() {
        // Lifetime is set after the component check, so an existing CirclingHelper also ends up
        // with 10, replacing whatever value it had.
        GameObject go = PrefabResources.CirclingHelperPrefab;
        CirclingHelper circlingHelper = go.GetComponent<CirclingHelper>();
        if (circlingHelper == null) {
            circlingHelper = go.AddComponent<CirclingHelper>();
        }
        circlingHelper.Lifetime = 10;
    }
}
