using UnityEngine;

public class PlayerControllerRegistrator : Registrator
{
    public PlayerControllerRegistrator()
    {
    }

    /// <summary>
    /// Reuses the PlayerController already on the player object or adds one, then overwrites its tuning fields
    /// each time.
    /// </summary>
    public override void Registrate()
    {
        var playerGO = PrefabResources.PlayerPrefab;
        var player = playerGO.GetComponent<PlayerController>();

        if (player == null)
        {
            player = playerGO.AddComponent<PlayerController>();
        }

        player.Lives = 3;
        player.TouchSpeed = 0.0f;
        player.MaxTouchSpeed = 1.6f;
        player.TouchAcceleration = 0.5f;
        player.TouchDeceleration = 0.4f;
        player.BulletPrefab = PrefabResources.PlayerBulletPrefab;
        player.PistolCooldown = 0.44f;
        player.CannonCooldown = 0.5f;
        player.RifleCooldown = 0.08f;
        player.ShotgunCooldown = 0.7f;
    }
}
