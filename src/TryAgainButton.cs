using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Adds TryAgainButtonAttr to the four MenUp objects, so each one emits from the spawn pool on its
/// own.
/// </summary>
public class TryAgainButton : ExceptionController
{
    public TryAgainButton() : base()
    {
    }

    public override void Registrate()
    {
        // Each object is checked separately so a component already placed in the scene is reused
        // instead of duplicated.
        var resourceObj = MenuSections.MenUp;
        var com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = MenuSections.MenUp1;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = MenuSections.MenUp2;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }

        resourceObj = MenuSections.MenUp3;
        com = resourceObj.GetComponent<TryAgainButtonAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<TryAgainButtonAttr>();
        }
    }
}
