using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Adds SettingsButton to the settings button; a repeated call reuses the existing one.
/// </summary>
public class SettingsButtonRegistrator : Registrator
{
    public override void Registrate()
    {
        var button = PrefabResources.SettingsButtonPrefab;

        var script = button.GetComponent<SettingsButton>();
        if (script == null)
        {
            script = button.AddComponent<SettingsButton>();
        }
    }
}
