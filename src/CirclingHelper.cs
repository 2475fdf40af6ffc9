/*
 * Keeps a helper object orbiting the player: each update reads the player's position and adds an
 * offset that a four-step state machine walks around a square, while a pooled trail piece is
 * spawned every other update. HandleEnable resets the offset to the top-left corner and records
 * the start time, so each pooled reuse starts a fresh orbit and lifetime. When the time runs out
 * or the player enters Countdown, the object disables itself.
 */
using UnityEngine;

/// <summary>
/// Helper that circles the player along a square path for Lifetime seconds, dropping a trail every
/// second frame.
/// </summary>
public class CirclingHelper : EventsController {
    ObjectPool trailSpawner;
    int frameCounter;
    int orbitStep;
    float offsetX;
    float offsetY;
    float startTime;
    public float Lifetime;
    public CirclingHelper() {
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
        trailSpawner = GameManager.Instance.Pools.HelperTrailSpawner;
    }

    void HandleEnable() {
        frameCounter = 0;
        orbitStep = 0;
        offsetX = -1;
        offsetY = 1;
        startTime = Time.time;
    }

    void HandleUpdate() {
        PlayerController player = GameManager.Instance.PlayerController;
        // Ends early if the player enters state Countdown.
        if ((Time.time - startTime) < Lifetime && player.CurrentState != PlayerController.GameState.Countdown) {
            // frameCounter alternates between 0 and 1, so a trail spawns on every second update.
            if (frameCounter < 1) {
                frameCounter++;
            }
            else {
                trailSpawner.Spawn(transform.position, transform.rotation);
                frameCounter = 0;
            }
            Vector3 playerPos = GameManager.Instance.PlayerObject.transform.position;
            // Steps 0 to 3 move the offset right, down, left, then up by 0.3 per update. Each side
            // ends on the update after the offset passes ±0.5, so the corners land up to 0.3
            // beyond it; for example, x climbs from -1 in 0.3 steps and stops once it is past 0.5.
            switch (orbitStep) {
            case 0:
                if (offsetX > 0.5f) {
                    orbitStep++;
                }
                else {
                    offsetX += 0.3f;
                }
                break;
            case 1:
                if (offsetY < -0.5f) {
                    orbitStep++;
                }
                else {
                    offsetY -= 0.3f;
                }
                break;
            case 2:
                if (offsetX < -0.5f) {
                    orbitStep++;
                }
                else {
                    offsetX -= 0.3f;
                }
                break;
            case 3:
                if (offsetY > 0.5f) {
                    orbitStep = 0;
                }
                else {
                    offsetY += 0.3f;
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
