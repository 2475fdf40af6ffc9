using UnityEngine;

public class ScoreLabelRegistrator : Registrator {
    public ScoreLabelRegistrator() {
    }

    /// <summary>
    /// Attaches ScoreLabel to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.ScoreLabelPrefab;
        ScoreLabel label = go.GetComponent<ScoreLabel>();
        if (label == null) {
            label = go.AddComponent<ScoreLabel>();
        }
    }
}
