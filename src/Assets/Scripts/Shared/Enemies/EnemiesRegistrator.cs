using UnityEngine;

namespace Assets.Scripts.Shared.Enemies
{
    public class EnemiesRegistrator : Registrator
    {
        /// <summary>
        /// Writes onto the prefab assets, so every later instance starts with these values.
        /// Arguments are keep active after death, points, then maximum health.
        /// </summary>
        public override void Registrate()
        {
            Register(PrefabResources.ZombiePrefab, false, 7, 10);
            Register(PrefabResources.BigZombiePrefab, true, 32, 40);
            Register(PrefabResources.RangedZombiePrefab, false, 14, 10);
            Register(PrefabResources.BossPrefab, true, 3000, 600);
        }

        private static void Register(GameObject go, bool keepActiveAfterDeath, int pointsForKilling, int maxHealth)
        {
            var hitReceiver = go.GetComponent<EnemyHitReceiver>();
            // Adds the component when missing, so a repeated registration only overwrites values.
            if (hitReceiver == null)
            {
                hitReceiver = go.AddComponent<EnemyHitReceiver>();
            }

            hitReceiver.KeepActiveAfterDeath = keepActiveAfterDeath;
            hitReceiver.PointsForKilling = pointsForKilling;
            hitReceiver.MaxHealth = maxHealth;
        }
    }
}
