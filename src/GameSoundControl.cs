using System.Security.Cryptography;
using UnityEngine;

/// <summary>
/// Attaches the sound toggle behaviour to the menu's sound button.
/// </summary>
public class GameSoundControl : ExceptionController
{
    public GameSoundControl() : base()
    {
    }

    public override void Registrate()
    {
        var resourceObj = MenuSections.GameSoundControl;
        var com = resourceObj.GetComponent<GameSoundControlAttr>();

        if (com == null)
        {
            com = resourceObj.AddComponent<GameSoundControlAttr>();
        }
    }
}
