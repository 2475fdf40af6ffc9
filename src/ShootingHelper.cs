/*
 * Keeps a helper half a unit left of the player, with a vertical offset that bobs between about
 * 0.5 and 1 above it, and spawns trail pieces and player-owned bullets from the helper pools.
 * HandleEnable resets the motion and start time for each pooled reuse. Once Lifetime passes or the
 * player enters Countdown, the object disables itself.
 */
using UnityEngine;

/// <summary>
/// Helper beside the player that bobs vertically and fires along the player's facing twice a second
/// for Lifetime seconds.
/// </summary>
public class ShootingHelper : EventsController {
    ProjectilePool bulletSpawner;
    ObjectPool trailSpawner;
    GameObject playerObject;
    float lastShotTime;
    float startTime;
    public float Lifetime;
    int frameCounter;
    int moveStep;
    float offsetX;
    float offsetY;
    int frameInterval;

    public ShootingHelper() {
    }

    protected override void InitEvents() {
        var scrpt = GetComponent<EventsControllerListener>();
        if (scrpt == null) {
            scrpt = gameObject.AddComponent<EventsControllerListener>();
        }
        scrpt.OnEnableExecuted += HandleEnable;
        scrpt.OnUpdateExecuted += HandleUpdate;
    }

    protected override void OnStart() {
        bulletSpawner = GameManager.Instance.Pools.HelperBulletSpawner;
        trailSpawner = GameManager.Instance.Pools.HelperTrailSpawner;
        playerObject = GameManager.Instance.PlayerObject;
        frameInterval = 3;
    }

    void HandleEnable() {
        frameCounter = 0;
        moveStep = 0;
        offsetX = -0.5f;
        offsetY = 1;
        startTime = Time.time;
    }

    void HandleUpdate() {
        PlayerController player = GameManager.Instance.PlayerController;
        if ((Time.time - startTime) < Lifetime && player.CurrentState != PlayerController.GameState.Countdown) {
            // With frameInterval 3, the counter climbs from 0 to 3 and a trail spawns on every
            // fourth update.
            if (frameCounter < frameInterval) {
                frameCounter++;
            }
            else {
                trailSpawner.Spawn(transform.position, transform.rotation);
                frameCounter = 0;
            }
            // lastShotTime is not reset in HandleEnable, so a reused helper fires on its first
            // update if 0.5 s have passed since its last shot.
            if (Time.time - lastShotTime >= 0.5f) {
                bulletSpawner.SpawnProjectile(transform.position, playerObject.transform.rotation, ProjectilePool.ProjectileOwner.Player);
                lastShotTime = Time.time;
            }
            Vector3 playerPos = GameManager.Instance.PlayerObject.transform.position;
            // Step 0 lowers offsetY by 0.03 per update until it drops below 0.5, and step 1 raises
            // it until it is above 1, taking about 17 updates each way.
            switch (moveStep) {
            case 0:
                if (offsetY < 0.5f) {
                    moveStep++;
                }
                else {
                    offsetY -= 0.03f;
                }
                break;
            case 1:
                if (offsetY > 1) {
                    moveStep = 0;
                }
                else {
                    offsetY += 0.03f;
                }
                break;
            }
            transform.position = new Vector3(playerPos.x + offsetX, playerPos.y + offsetY, playerPos.z);
        }
        else {
            gameObject.SetActive(false);
        }
    }
}
