using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Attaches the external-link action to the index page's link object.
/// </summary>
public class WaybackMachine : ExceptionController
{
    public WaybackMachine() : base()
    {
    }

    public override void Registrate()
    {
        var com = MenuSections.IndexWaybackMachine.GetComponent<WaybackMachineAttr>();

        if (com == null)
        {
            com = MenuSections.IndexWaybackMachine.AddComponent<WaybackMachineAttr>();
        }
    }
}
