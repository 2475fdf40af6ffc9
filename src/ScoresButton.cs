using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class ScoresButton : ButtonDelegater
{
	public override void ButtonOnClick()
	{
		T82.P90.M164();
	}
}
