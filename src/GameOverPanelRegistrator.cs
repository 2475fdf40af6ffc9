using UnityEngine;

public class GameOverPanelRegistrator : Registrator {
    /// <summary>
    /// Makes sure the audio controller object carries a GameOverPanel component without adding a second one.
    /// </summary>
    public override void Registrate() {
        GameObject panelObject = T99.P140;
        GameOverPanel panel = panelObject.GetComponent<GameOverPanel>();
        if (panel == null) {
            panel = panelObject.AddComponent<GameOverPanel>();
        }
    }
}
