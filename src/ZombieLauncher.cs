/*
 * Puts a ZombieLauncherAttr on the launcher prefab if it lacks one, and sets it to prebuild 10
 * copies of LivesZombiePrefab, which caps the count ZombieLauncherAttr.ZombieInit can show.
 */
using UnityEngine;

public class ZombieLauncher : Registrator
{
    public ZombieLauncher() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.ZombieLauncherPrefab;
        var com = resourceObj.GetComponent<ZombieLauncherAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<ZombieLauncherAttr>();
        }

        com.Zombie = PrefabResources.LivesZombiePrefab;
        com.HowManyZombiesStart = 10;
    }
}
