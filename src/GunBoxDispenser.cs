/*
 * Keeps at most four gun boxes out at once: each Update spawns one from the pool at a random point
 * within the bounds until four are out, and RecoverCount frees a slot.
 */
using UnityEngine;

public class GunBoxDispenser {
    private const int MaxGunBox = 4;
    private readonly ObjectPool gunBoxHandler;
    private int gunBoxCount;
    private float leftX;
    private float rightX;
    private float topY;
    private float bottomY;

    public GunBoxDispenser(float leftX, float rightX, float topY, float bottomY, ObjectPool gunBoxHandler) {
        this.leftX = leftX;
        this.rightX = rightX;
        this.topY = topY;
        this.bottomY = bottomY;
        this.gunBoxHandler = gunBoxHandler;
    }

    public void Update() {
        if (gunBoxCount < MaxGunBox) {
            gunBoxCount += 1;
            gunBoxHandler.Spawn(GenerateRandomPosition(), Quaternion.identity);
        }
    }

    private Vector3 GenerateRandomPosition() {
        return new Vector3(Random.Range(leftX, rightX), Random.Range(topY, bottomY), 0);
    }

    /// <summary>
    /// Call once per box taken out of play; extra calls push the count below zero and let Update
    /// spawn more than four.
    /// </summary>
    public void RecoverCount() {
        gunBoxCount -= 1;
    }
}
