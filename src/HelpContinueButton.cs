using Assets.Scripts.Shared.Delegaters;
using UnityEngine;


public class HelpContinueButton : ButtonDelegater
{
	
	public override void ButtonOnClick ()
	{
		
		if (T76.P71)
		{
			// The flag is cleared before loading, so a later click takes the other branch.
			T76.M154(false);
			
			Application.LoadLevel(T146.P244);
		}
		else
		{
			Application.LoadLevel(T146.P241);
		}
		
	}
	
}
