/*
 * Loads the scene named by GameStrings.GameLevel when the button is clicked; start needs no setup,
 * so ButtonOnStart stays empty.
 */
using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class MenuButtonAttr : ButtonDelegater
{
    public MenuButtonAttr() : base()
    {
    }

    public override void ButtonOnStart()
    {
    }

    public override void ButtonOnClick()
    {
        Application.LoadLevel(GameStrings.GameLevel);
    }
}
