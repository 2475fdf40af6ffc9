using UnityEngine;

/// <summary>
/// Moves forward at F738 units per second and disables itself after F739 frames.
/// </summary>
public class T137 : EventsController {
    MouseControl cameraHandler;
    public bool F736;
    public int F737;
    public float F738;
    public int F739;
    int frameCount;
    public bool F741;

    public T137() {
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
        cameraHandler = MouseControl.Instance;
    }

    void HandleEnable() {
        frameCount = 0;
    }

    void HandleUpdate() {
        // Checked before moving, so the projectile still moves on the frame it is disabled.
        if (frameCount > F739) {
            gameObject.SetActive(false);
        }
        transform.Translate(0, F738 * Time.deltaTime, 0);
        if (F741) {
            transform.position = new Vector3(transform.position.x, transform.position.y, 0);
        }
        else {
            // With F741 false the position goes through T75.M151 with the camera.
            transform.position = T75.M151(new Vector3(transform.position.x, transform.position.y, 0), cameraHandler);
        }
        frameCount++;
    }
}
