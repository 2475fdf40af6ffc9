/*
 * Opens the configured Url when the button is clicked. With mouse support it evaluates browser
 * script that opens the address in a new window and focuses it, with touch support it calls
 * Application.OpenURL, and with neither it does nothing.
 */
using Assets.Scripts.Shared.Delegaters;
using System;
using System.Linq;
using System.Security.Cryptography;
using UnityEngine;

public class FBButtonAttr : ButtonDelegater
{
    public string Url;

    public FBButtonAttr() : base()
    {
    }

    public override void ButtonOnClick()
    {
        if (Config.IsMouseSupported)
        {
            Application.ExternalEval(String.Concat("var win = window.open('", this.Url, "', '_blank');win.focus();"));
        }
        else if (Config.IsTouchSupported)
        {
            Application.OpenURL(this.Url);
        }
    }
}
