/*
 * On click, mouse platforms go straight to the game level. On touch, the first press from a button
 * whose name lacks the play-again prefab path saves the first-play key and opens help with
 * continue-to-game set. Otherwise F54 is copied to GameManager.P180 and the game loads.
 */
using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class PlayButton : ButtonDelegater
{
	
	public bool F54;
	
	
	
	public override void ButtonOnStart ()
	{
	}
	
	public override void ButtonOnClick()
	{
		if (Config.IsMouseSupported)
		{
			Application.LoadLevel(GameStrings.GameLevel);
			return;
		}
			
		if (Config.IsTouchSupported)
		{
			
			if (!Saver.HasKey(Config.FirstPlayKey) && !name.Contains(GameStrings.PlayAgainButtonPrefabPath))
			{
				Config.SetContinueToGame(true);
				Saver.SaveToFile(Config.FirstPlayKey, 1, Config.PrefsPassword);
				Saver.Save();
				
				Application.LoadLevel(GameStrings.HelpLevel);
				return;
			}
			
			GameManager.P180 = this.F54;
			Application.LoadLevel(GameStrings.GameLevel);
		}
		
	}
	
}
