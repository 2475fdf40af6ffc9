/*
 * Loads the ranged zombie prefab by path, adds a ZombieAttr when it has none, and overwrites its
 * BaseSpeed, AttackCooldown and AttackDelay with 0.5, 40 and 10 on each call.
 */
using UnityEngine;

public class Zombie : Registrator
{
    public Zombie() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = Resources.Load<GameObject>(GameStrings.RangedZombiePrefabPath);
        var com = resourceObj.GetComponent<ZombieAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<ZombieAttr>();
        }

        com.BaseSpeed = 0.5f;
        com.AttackCooldown = 40;
        com.AttackDelay = 10;
    }
}
