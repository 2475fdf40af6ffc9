/*
 * Ensures the runner prefab has a RunnerAttr, adding it only when none is present.
 */
using UnityEngine;

public class Runner : Registrator
{
    public Runner() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.RunnerPrefab;
        var com = resourceObj.GetComponent<RunnerAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<RunnerAttr>();
        }
    }
}
