/*
 * Spawns a smoke trail behind a pooled rocket and an explosion when it is deactivated. Trail
 * timing runs through the listener's Update event, while OnDisable is Unity's own callback.
 */
using UnityEngine;

public class Rocket : EventsController {
    int disableCount;
    ObjectPool trailSpawner;
    ObjectPool explosionSpawner;
    int frameCounter;
    public Rocket() {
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
        trailSpawner = GameManager.Instance.Pools.RocketTrailSpawner;
        explosionSpawner = GameManager.Instance.Pools.RocketExplosionSpawner;
    }

    void HandleEnable() {
        frameCounter = 0;
    }

    void OnDisable() {
        // The first disable produces nothing; each later one plays the explosion sound and spawns
        // an explosion at the rocket's position.
        if (disableCount > 0) {
            SoundManager.Instance.PlayExplosion();
            explosionSpawner.Spawn(transform.position, Quaternion.identity);
        }
        disableCount++;
    }

    void HandleUpdate() {
        if (frameCounter < 3) {
            frameCounter++;
        }
        else {
            frameCounter = 0;
            // Runs every fourth update with up to 0.2 of jitter in x and y; the two-argument
            // Vector3 puts the trail at z 0.
            trailSpawner.Spawn(new Vector3(transform.position.x + Random.Range(-0.2f, 0.2f), transform.position.y + Random.Range(-0.2f, 0.2f)), transform.rotation);
        }
    }
}
