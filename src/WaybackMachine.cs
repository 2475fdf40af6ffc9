/*
 * Ensures the WaybackMachine button prefab carries a WaybackMachineAttr, adding one only when it
 * is missing.
 */
using System.Security.Cryptography;
using UnityEngine;

public class WaybackMachine : Registrator
{
    public WaybackMachine() : base()
    {
    }

    public override void Registrate()
    {
        var com = PrefabResources.WaybackMachineButtonPrefab.GetComponent<WaybackMachineAttr>();

        if (com == null)
        {
            com = PrefabResources.WaybackMachineButtonPrefab.AddComponent<WaybackMachineAttr>();
        }
    }
}
