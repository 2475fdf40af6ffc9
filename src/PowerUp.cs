/*
 * Runs a timed pickup through events it registers on an EventsControllerListener: HandleEnable
 * restarts the timer, HandleUpdate blinks and expires it, and HandleTriggerEnter applies an effect
 * when the player touches it. OnStart sets blinkStart to half of Lifetime and caches the burst,
 * circling-helper and shooting-helper pools that the three effects spawn from.
 */
using UnityEngine;

/// <summary>
/// Pickup that blinks after half of Lifetime and gives one of three effects at random; every exit path
/// calls RecoverCount so the spawner can put out another.
/// </summary>
public class PowerUp : EventsController {
    float elapsed;
    float blinkStart;
    float startTime;
    ProjectilePool burstSpawner;
    ObjectPool circlingHelperSpawner;
    ObjectPool shootingHelperSpawner;
    public float Lifetime;

    public PowerUp() {
    }

    protected override void InitEvents() {
        var scrpt = GetComponent<EventsControllerListener>();
        if (scrpt == null) {
            scrpt = gameObject.AddComponent<EventsControllerListener>();
        }
        scrpt.OnEnableExecuted += HandleEnable;
        scrpt.OnTriggerEnter2DExecuted += HandleTriggerEnter;
        scrpt.OnUpdateExecuted += HandleUpdate;
    }

    void HandleEnable() {
        elapsed = 0;
        startTime = Time.time;
    }

    void HandleTriggerEnter(Collider2D col) {
        PlayerController player = GameManager.Instance.PlayerController;
        if (col.tag == GameStrings.PlayerTag && player.CurrentState != PlayerController.GameState.Countdown) {
            // Unity's integer Random.Range excludes the upper bound, so rand is 1, 2 or 3 with
            // equal chance.
            int rand = Random.Range(1, 4);
            if (rand == 1) {
                SoundManager.Instance.PlayExplosion();
                // Eight player-owned bullets spaced 45 degrees apart, starting from the pickup's
                // own facing, cover a full circle.
                for (int i = 0; i < 8; i++) {
                    burstSpawner.SpawnProjectile(transform.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + (45 * i)), ProjectilePool.ProjectileOwner.Player);
                }
            }
            else if (rand == 2) {
                SoundManager.Instance.PlayPowerUp();
                circlingHelperSpawner.Spawn(GameManager.Instance.PlayerObject.transform.position, Quaternion.identity);
            }
            else if (rand == 3) {
                SoundManager.Instance.PlayPowerUp();
                // The spawned helper is handed to the player through SetShootingHelper.
                player.SetShootingHelper(shootingHelperSpawner.Spawn(GameManager.Instance.PlayerObject.transform.position, Quaternion.identity));
            }
            GameManager.Instance.PowerUpDispenser.RecoverCount();
            // The renderer is re-enabled in case the touch came during a hidden blink phase, so a
            // pooled reuse starts visible.
            GetComponent<Renderer>().enabled = true;
            gameObject.SetActive(false);
        }
    }

    void HandleUpdate() {
        elapsed = Time.time - startTime;
        if (elapsed > blinkStart) {
            // Within each 0.5 s cycle of fixed time, the pickup is hidden for the first 0.2 s and
            // shown for the rest.
            if (Time.fixedTime % 0.5 < 0.2) {
                GetComponent<Renderer>().enabled = false;
            }
            else {
                GetComponent<Renderer>().enabled = true;
            }
        }
        if (elapsed > Lifetime) {
            GameManager.Instance.PowerUpDispenser.RecoverCount();
            // Shown again first, so a pooled reuse does not start hidden mid-blink.
            GetComponent<Renderer>().enabled = true;
            gameObject.SetActive(false);
        }
    }

    protected override void OnStart() {
        blinkStart = Lifetime * 0.5f;
        burstSpawner = GameManager.Instance.Pools.BurstBulletSpawner;
        circlingHelperSpawner = GameManager.Instance.Pools.CirclingHelperSpawner;
        shootingHelperSpawner = GameManager.Instance.Pools.ShootingHelperSpawner;
    }
}
