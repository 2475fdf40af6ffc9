/*
 * Opens GameStrings.WaybackMachineUrl on click: with mouse support through browser script that
 * opens and focuses a new window, and on every other platform through Application.OpenURL.
 * FBButtonAttr, by contrast, does nothing when neither mode is supported.
 */
using Assets.Scripts.Shared.Delegaters;
using System;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;

public class WaybackMachineAttr : ButtonDelegater
{
    public WaybackMachineAttr() : base()
    {
    }

    public override void ButtonOnClick()
    {
        if (Config.IsMouseSupported)
        {
            Application.ExternalEval(String.Concat("var win = window.open('", GameStrings.WaybackMachineUrl, "', '_blank');win.focus();"));
        }
        else
        {
            Application.OpenURL(GameStrings.WaybackMachineUrl);
        }
    }
}
