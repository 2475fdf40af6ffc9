using System;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Opens Variables.WaybackMachine; unlike FBButtonAttr, every platform other than IsSd falls back
/// to OpenURL.
/// </summary>
public class WaybackMachineAttr : ButtonController
{
    public WaybackMachineAttr() : base()
    {
    }

    public override void ButtonOnClick()
    {
        if (ExecuteState.IsSd)
        {
            // The URL is inserted into a quoted JS string, so it must not contain a single quote.
            Application.ExternalEval(String.Concat("var win = window.open('", Variables.WaybackMachine, "', '_blank');win.focus();"));
        }
        else
        {
            Application.OpenURL(Variables.WaybackMachine);
        }
    }
}
