using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class HelpButton : ButtonDelegater {
	/// <summary>
	/// The cached text at GameStrings index 2 is used as the scene name that gets loaded.
	/// </summary>
	public override void ButtonOnClick() {
		Application.LoadLevel(GameStrings.HelpLevel);
	}
}
