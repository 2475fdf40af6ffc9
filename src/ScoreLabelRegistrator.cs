using UnityEngine;

public class ScoreLabelRegistrator : Registrator {
    public ScoreLabelRegistrator() {
    }

    /// <summary>
    /// Attaches ScoreLabel to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = T99.P121;
        ScoreLabel hopin = go.GetComponent<ScoreLabel>();
        if (hopin == null) {
            hopin = go.AddComponent<ScoreLabel>();
        }
    }
}
