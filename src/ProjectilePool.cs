/// <summary>
/// Pool for projectiles that tags each one by owner. The base pool is always expandable and
/// unparented, so Spawn does not return null for lack of free objects.
/// </summary>
public class ProjectilePool : ObjectPool {
    public ProjectilePool(UnityEngine.GameObject prefab, int poolSize) : base(prefab, poolSize, true, string.Empty) {
    }
    public UnityEngine.GameObject SpawnProjectile(UnityEngine.Vector3 position, UnityEngine.Quaternion rotation, ProjectilePool.ProjectileOwner sender) {
        UnityEngine.GameObject projectile = Spawn(position, rotation);
        // A reused object keeps its previous tag, so a Neutral spawn may still carry a player or
        // enemy bullet tag.
        if (sender == ProjectilePool.ProjectileOwner.Player) {
            projectile.tag = GameStrings.PlayerBulletTag;
        } else if (sender == ProjectilePool.ProjectileOwner.Enemy) {
            projectile.tag = GameStrings.EnemyBulletTag;
        }
        return projectile;
    }
    public enum ProjectileOwner : int {
        Player = 0,
        Neutral = 1,
        Enemy = 2,
    }
}
