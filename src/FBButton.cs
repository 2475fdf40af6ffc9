using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Points each external-link button at its own URL: OpenButton1 gets FBURL and OpenButton gets
/// FBURL2.
/// </summary>
public class FBButton : ExceptionController
{
    public FBButton() : base()
    {
    }

    public override void Registrate()
    {
        var obj = MenuSections.OpenButton1;
        var com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = Variables.FBURL;

        obj = MenuSections.OpenButton;
        com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = Variables.FBURL2;
    }
}
