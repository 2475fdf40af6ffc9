using UnityEngine;

/// <summary>
/// Sets Lifetime to 20 on the loaded prefab, so instances made from it afterwards start with it.
/// </summary>
public class GunBoxRegistrator : Registrator
{
    public override void Registrate()
    {
        GameObject gunBoxPrefab = Resources.Load<GameObject>(GameStrings.GunBoxPrefabPath);

        var script = gunBoxPrefab.GetComponent<GunBox>();
        if (script == null)
        {
            script = gunBoxPrefab.AddComponent<GunBox>();
        }

        script.Lifetime = 20;
    }
}
