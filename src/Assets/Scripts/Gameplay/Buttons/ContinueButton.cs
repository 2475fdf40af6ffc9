using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

namespace Assets.Scripts.Gameplay.Buttons
{
    public class ContinueButton : ButtonDelegater
    {
        public override void ButtonOnClick()
        {
            // Only the end and help levels react; on any other level the click does nothing.
            if (Application.loadedLevelName == GameStrings.EndLevel)
            {
                Application.LoadLevel(GameStrings.HelpLevel);
            }
            else if (Application.loadedLevelName == GameStrings.HelpLevel)
            {
                if (Config.ContinueToGame)
                {
                    // Cleared before loading so the next visit to the help level leads back to the
                    // menu.
                    Config.SetContinueToGame(false);
                    Application.LoadLevel(GameStrings.GameLevel);
                }
                else
                {
                    Application.LoadLevel(GameStrings.MenuLevel);
                }
            }
        }
    }
}
