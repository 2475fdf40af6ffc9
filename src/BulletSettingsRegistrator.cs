using UnityEngine;

public class BulletSettingsRegistrator : Registrator {
    public BulletSettingsRegistrator() {
    }

    /// <summary>
    /// Sets up movement for six projectile kinds; each line sets speed MoveSpeed in units per second and
    /// lifetime LifetimeFrames in frames.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.BossBulletPrefab;
        BulletSettings projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        // All five fields are set after the component check. Each block overwrites any values
        // already on that prefab's BulletSettings.
        projectileSettings.IsPiercing = false;
        projectileSettings.DamageAmount = 10;
        projectileSettings.MoveSpeed = 4;
        projectileSettings.LifetimeFrames = 120;
        projectileSettings.SkipScreenWrap = false;
        go = PrefabResources.PlayerBulletPrefab;
        projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        projectileSettings.IsPiercing = false;
        projectileSettings.DamageAmount = 10;
        // The player bullet is the fastest of the non-rocket kinds at 7. It lasts 45, against the
        // boss bullet's 120.
        projectileSettings.MoveSpeed = 7;
        projectileSettings.LifetimeFrames = 45;
        projectileSettings.SkipScreenWrap = false;
        go = PrefabResources.P119;
        projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        projectileSettings.IsPiercing = false;
        // P119 and P120 share damage 50 and lifetime 60. They differ only in MoveSpeed: 3 here and
        // 5 below.
        projectileSettings.DamageAmount = 50;
        projectileSettings.MoveSpeed = 3;
        projectileSettings.LifetimeFrames = 60;
        projectileSettings.SkipScreenWrap = false;
        go = PrefabResources.P120;
        projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        projectileSettings.IsPiercing = false;
        projectileSettings.DamageAmount = 50;
        projectileSettings.MoveSpeed = 5;
        projectileSettings.LifetimeFrames = 60;
        projectileSettings.SkipScreenWrap = false;
        go = PrefabResources.RocketPrefab;
        projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        projectileSettings.IsPiercing = false;
        // This kind has DamageAmount of 0, unlike the others.
        projectileSettings.DamageAmount = 0;
        // The rocket has the highest MoveSpeed of the six kinds, 11, and the shortest
        // LifetimeFrames, 30.
        projectileSettings.MoveSpeed = 11;
        projectileSettings.LifetimeFrames = 30;
        projectileSettings.SkipScreenWrap = false;
        go = PrefabResources.EnemyBulletPrefab;
        projectileSettings = go.GetComponent<BulletSettings>();
        if (projectileSettings == null) {
            projectileSettings = go.AddComponent<BulletSettings>();
        }
        projectileSettings.IsPiercing = false;
        // This has the same speed and lifetime as P119, but damage 10 instead of 50. IsPiercing
        // and SkipScreenWrap are false in every block.
        projectileSettings.DamageAmount = 10;
        projectileSettings.MoveSpeed = 3;
        projectileSettings.LifetimeFrames = 60;
        projectileSettings.SkipScreenWrap = false;
    }
}
