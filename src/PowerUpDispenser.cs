using UnityEngine;

/// <summary>
/// Keeps at most one power-up out; RecoverCount must be called once per spawned pickup or no new one
/// appears.
/// </summary>
public class PowerUpDispenser {
    const int maxActive = 1;
    ObjectPool spawner;
    int activeCount;
    ViewBounds cameraHandler;
    public PowerUpDispenser(ViewBounds cameraScript, ObjectPool powerUpHandler) {
        cameraHandler = cameraScript;
        spawner = powerUpHandler;
    }

    public void Update() {
        if (activeCount < maxActive) {
            activeCount++;
            // Counted before spawning so it is not spawned twice.
            spawner.Spawn(cameraHandler.GetRandomSpot(), Quaternion.identity);
        }
    }

    public void RecoverCount() {
        activeCount--;
    }
}
