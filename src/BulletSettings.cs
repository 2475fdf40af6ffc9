/*
 * Moves a pooled bullet each frame through the Update event it registers on an
 * EventsControllerListener, which InitEvents adds when the object lacks one. HandleEnable restarts
 * the frame count, so each reuse gets a full lifetime.
 */
using UnityEngine;

/// <summary>
/// Moves forward at MoveSpeed units per second and disables itself after LifetimeFrames frames.
/// </summary>
public class BulletSettings : EventsController {
    ViewBounds cameraHandler;
    public bool IsPiercing;
    public int DamageAmount;
    public float MoveSpeed;
    public int LifetimeFrames;
    int frameCount;
    public bool SkipScreenWrap;

    public BulletSettings() {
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
        cameraHandler = ViewBounds.Instance;
    }

    void HandleEnable() {
        frameCount = 0;
    }

    void HandleUpdate() {
        // The check is strictly greater: with LifetimeFrames 3, the updates at counts 0 to 3 run
        // normally and the update at count 4 disables the object.
        if (frameCount > LifetimeFrames) {
            gameObject.SetActive(false);
        }
        transform.Translate(0, MoveSpeed * Time.deltaTime, 0);
        if (SkipScreenWrap) {
            // Forces z to 0 so the bullet stays at depth 0.
            transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        else {
            // With SkipScreenWrap false the position goes through ScreenHelper.WrapPosition with the camera.
            transform.position = ScreenHelper.WrapPosition(new Vector3(transform.position.x, transform.position.y, 0), cameraHandler);
        }
        frameCount++;
    }
}
