using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Adds TryAgainButtonAttr to the four MenUp objects, so each one emits from the spawn pool on its
/// own.
/// </summary>
public class TryAgainButton : Registrator
{
    public TryAgainButton() : base()
    {
    }

    public override void Registrate()
    {
        // Each object is checked separately so a component already placed in the scene is reused
        // instead of duplicated.
        var resourceObj = T99.P133;
        var com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = T99.P134;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = T99.P135;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = T99.P136;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }
    }
}
