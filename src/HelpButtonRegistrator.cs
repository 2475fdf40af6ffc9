using UnityEngine;

public class HelpButtonRegistrator : Registrator  {

    public HelpButtonRegistrator() {
    }
    /// <summary>
    /// Attaches HelpButton to its object if missing.
    /// </summary>
    public override void Registrate() {
        GameObject go = PrefabResources.HelpButtonPrefab;
        HelpButton button = go.GetComponent<HelpButton>();
        if (button == null) {
            button = go.AddComponent<HelpButton>();
        }
    }
}
