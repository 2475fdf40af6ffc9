using UnityEngine;

public class ZombieMovementRegistrator : Registrator
{
    /// <summary>
    /// Attaches or reuses a ZombieMovement on both objects and sets speed 0.5 and the two attack timings.
    /// </summary>
    public override void Registrate()
    {
        GameObject[] objects = new GameObject[] { PrefabResources.ZombiePrefab, PrefabResources.BigZombiePrefab };
        foreach (GameObject obj in objects)
        {
            ZombieMovement script = obj.GetComponent<ZombieMovement>();
            if (script == null)
            {
                script = obj.AddComponent<ZombieMovement>();
            }
            script.BaseSpeed = 0.5f;
            script.AttackCooldown = 40;
            script.AttackDelay = 10;
        }
    }
}
