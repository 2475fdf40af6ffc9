/*
 * Attaches TryAgainButtonAttr to each of the four emitter prefabs, Emitter1Prefab through
 * Emitter4Prefab, adding the component only where it is missing. The four blocks repeat the same
 * check, so each prefab ends up with one such component however often Registrate runs.
 */
using System.Security.Cryptography;
using UnityEngine;

public class TryAgainButton : Registrator
{
    public TryAgainButton() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.Emitter1Prefab;
        var com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = PrefabResources.Emitter2Prefab;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = PrefabResources.Emitter3Prefab;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = PrefabResources.Emitter4Prefab;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }
    }
}
