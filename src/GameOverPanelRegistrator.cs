using UnityEngine;

public class GameOverPanelRegistrator : Registrator {
    /// <summary>
    /// Makes sure the game-over panel object carries a GameOverPanel component without adding a second one.
    /// </summary>
    public override void Registrate() {
        GameObject panelObject = PrefabResources.GameOverPanelPrefab;
        GameOverPanel panel = panelObject.GetComponent<GameOverPanel>();
        if (panel == null) {
            panel = panelObject.AddComponent<GameOverPanel>();
        }
    }
}
