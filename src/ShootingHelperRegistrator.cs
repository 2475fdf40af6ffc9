using UnityEngine;

public class ShootingHelperRegistrator : Registrator {
    public ShootingHelperRegistrator() {
    }

    /// <summary>
    /// Attaches ShootingHelper with a lifetime of 20 seconds.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.ShootingHelperPrefab;
        ShootingHelper shootingHelper = go.GetComponent<ShootingHelper>();
        if (shootingHelper == null) {
            shootingHelper = go.AddComponent<ShootingHelper>();
        }
        shootingHelper.Lifetime = 20;
    }
}
