using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

namespace Assets.Scripts.Gameplay.Buttons
{
    public class ContinueButton : ButtonDelegater
    {
        public override void ButtonOnClick()
        {
            if (Application.loadedLevelName == Constants.END_LEVEL_SCENE)
            {
                Application.LoadLevel(Constants.MENU_SCENE);
            }
            else if (Application.loadedLevelName == Constants.MENU_SCENE)
            {
                if (Config.IsDeathEnabled)
                {
                    Config.SetIsDeathEnabled(false);
                    Application.LoadLevel(Constants.GAME_SCENE);
                }
                else
                {
                    Application.LoadLevel(Constants.PAUSE_MENU_SCENE);
                }
            }
        }
    }
}
