/*
 * After the first-play help, the button clears the continue flag and loads the game; otherwise it
 * returns to the menu.
 */
using Assets.Scripts.Shared.Delegaters;
using UnityEngine;


public class HelpContinueButton : ButtonDelegater
{
	
	public override void ButtonOnClick ()
	{
		
		if (Config.ContinueToGame)
		{
			Config.SetContinueToGame(false);
			
			Application.LoadLevel(GameStrings.GameLevel);
		}
		else
		{
			Application.LoadLevel(GameStrings.MenuLevel);
		}
		
	}
	
}
