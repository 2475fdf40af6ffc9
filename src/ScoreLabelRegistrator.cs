using UnityEngine;

public class ScoreLabelRegistrator : Registrator {
    public ScoreLabelRegistrator() {
    }

    /// <summary>
    /// Attaches ScoreLabel to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.ScoreLabelPrefab;
        ScoreLabel hopin = go.GetComponent<ScoreLabel>();
        if (hopin == null) {
            hopin = go.AddComponent<ScoreLabel>();
        }
    }
}
