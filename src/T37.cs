using Assets.Scripts.Shared.Delegaters;
using UnityEngine;

public class T37 : T49
{
	public override void ButtonOnClick()
	{
		T82.P90.M164();
	}
}
