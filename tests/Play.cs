// Test helper: drives the host as a player would, from the start to a given scene.
public static class Play
{
	// Boots the menu and answers the player name pop-up; its buttons take clicks from here on.
	public static void Menu(bool mobile = false)
	{
		Program.Boot(mobile);
		Program.Command("run 1");
		Program.Command("type " + MenuStrings.PlayerDefinitionInputName + " Tester");
		Program.Command("click " + MenuStrings.PlayerDefinitionEnterButtonName);
		Program.Command("run 60");
	}

	// From the menu's play button to the game level (on mobile through the help level's button).
	public static void Game(bool mobile = false)
	{
		Menu(mobile);
		Program.Command("click " + GameStrings.PlayButtonPrefabPath);
		Program.Command("run 2");
		if (mobile)
		{
			Program.Command("run 60");
			Program.Command("click " + nameof(HelpContinueButton));
			Program.Command("run 2");
		}
	}
}
