using UnityEngine;

/// <summary>
/// Spins about z by DegreesPerFrame degrees each frame, so speed depends on frame rate.
/// </summary>
public class Spinner : MonoBehaviour {
    public float DegreesPerFrame;
    void Update() {
        transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + DegreesPerFrame);
    }
}
