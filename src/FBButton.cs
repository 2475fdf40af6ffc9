using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Points each external-link button at its own URL: OpenButton1 gets FBURL and OpenButton gets
/// FBURL2.
/// </summary>
public class FBButton : Registrator
{
    public FBButton() : base()
    {
    }

    public override void Registrate()
    {
        var obj = T99.P131;
        var com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = T146.P343;

        obj = T99.P129;
        com = obj.GetComponent<FBButtonAttr>();

        if (com == null)
        {
            com = obj.AddComponent<FBButtonAttr>();
        }

        com.Url = T146.P345;
    }
}
