/*
 * Ensures the menu button prefab has a MenuButtonAttr, adding it only when absent so that repeated
 * registration leaves a single component.
 */
using System.Security.Cryptography;
using UnityEngine;

public class MenuButton : Registrator
{
    public MenuButton() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = PrefabResources.MenuButtonPrefab;
        var com = resourceObj.GetComponent<MenuButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<MenuButtonAttr>();
        }
    }
}
