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
		if (T76.P68)
		{
			Application.LoadLevel(T146.P244);
			return;
		}
			
		if (T76.P69)
		{
			
			// Only the first play in this mode, and only from a button whose name lacks that
			// marker, sets the flag, saves it and goes to the other level.
			if (!T54.M91(T76.F306) && !name.Contains(T146.P346))
			{
				T76.M154(true);
				T54.M83(T76.F306, 1, T76.F304);
				T54.M81();
				
				Application.LoadLevel(T146.P243);
				return;
			}
			
			// The inspector flag is copied to shared state before loading so the next level can
			// read it.
			GameManager.P180 = this.F54;
			Application.LoadLevel(T146.P244);
		}
		
	}
	
}
