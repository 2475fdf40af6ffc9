/*
 * On click, asks the menu manager to show the scores.
 */
using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class ScoresButton : ButtonDelegater
{
	public override void ButtonOnClick()
	{
		MenuManager.Instance.ShowScores();
	}
}
