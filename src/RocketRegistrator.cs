using UnityEngine;

public class RocketRegistrator : Registrator {
    public RocketRegistrator() {
    }

    /// <summary>
    /// Attaches Rocket to the same object that BulletSettingsRegistrator sets up.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.RocketPrefab;
        Rocket rocket = go.GetComponent<Rocket>();
        if (rocket == null) {
            rocket = go.AddComponent<Rocket>();
        }
    }
}
