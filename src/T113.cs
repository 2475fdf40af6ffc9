using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Adds T114 to the start button; a repeated call reuses the existing one.
/// </summary>
public class T113 : T42
{
    public override void Registrate()
    {
        var button = T99.P163;

        var script = button.GetComponent<T114>();
        if (script == null)
        {
            script = button.AddComponent<T114>();
        }
    }
}
