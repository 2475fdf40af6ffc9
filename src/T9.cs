using UnityEngine;

public class T9 : Registrator {
    /// <summary>
    /// Makes sure the audio controller object carries a T10 component without adding a second one.
    /// </summary>
    public override void Registrate() {
        GameObject audioControllerObject = T99.P140;
        T10 audioController = audioControllerObject.GetComponent<T10>();
        if (audioController == null) {
            audioController = audioControllerObject.AddComponent<T10>();
        }
    }
}
