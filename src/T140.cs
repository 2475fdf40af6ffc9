using UnityEngine;

/// <summary>
/// Spins about z by F746 degrees each frame, so speed depends on frame rate.
/// </summary>
public class T140 : MonoBehaviour {
    public float F746;
    void Update() {
        transform.rotation = Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + F746);
    }
}
