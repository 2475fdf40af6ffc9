using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Attaches the external-link action to the index page's link object.
/// </summary>
public class WaybackMachine : Registrator
{
    public WaybackMachine() : base()
    {
    }

    public override void Registrate()
    {
        var com = T99.P156.GetComponent<WaybackMachineAttr>();

        if (com == null)
        {
            com = T99.P156.AddComponent<WaybackMachineAttr>();
        }
    }
}
