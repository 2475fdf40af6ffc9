using UnityEngine;

public class PowerUpRegistrator : Registrator {
    public PowerUpRegistrator() {
    }

    /// <summary>
    /// Attaches PowerUp to its object if missing and sets its lifetime to 20 seconds.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.PowerUpPrefab;
        PowerUp powerUp = go.GetComponent<PowerUp>();
        if (powerUp == null) {
            powerUp = go.AddComponent<PowerUp>();
        }
        powerUp.Lifetime = 20;
    }
}
