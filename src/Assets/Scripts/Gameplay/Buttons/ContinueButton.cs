using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

namespace Assets.Scripts.Gameplay.Buttons
{
    public class ContinueButton : ButtonDelegater
    {
        public override void ButtonOnClick()
        {
            if (Application.loadedLevelName == T146.P245)
            {
                Application.LoadLevel(T146.P243);
            }
            else if (Application.loadedLevelName == T146.P243)
            {
                if (Config.ContinueToGame)
                {
                    Config.SetContinueToGame(false);
                    Application.LoadLevel(T146.P244);
                }
                else
                {
                    Application.LoadLevel(T146.P241);
                }
            }
        }
    }
}
