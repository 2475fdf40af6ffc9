/*
 * Attaches FBButtonAttr to the two open-button prefabs and gives each its own link:
 * OpenButton1Prefab gets FBUrl and OpenButtonPrefab gets FBUrl2, overwriting whatever Url the
 * component held.
 */
using System.Security.Cryptography;
using UnityEngine;

public class FBButton : Registrator
{
    public FBButton() : base()
    {
    }

    public override void Registrate()
    {
        var obj = PrefabResources.OpenButton1Prefab;
        var com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = GameStrings.FBUrl;

        obj = PrefabResources.OpenButtonPrefab;
        com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = GameStrings.FBUrl2;
    }
}
