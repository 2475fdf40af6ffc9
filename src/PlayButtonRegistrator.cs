using UnityEngine;

public class PlayButtonRegistrator : Registrator
{
	public override void Registrate()
	{
		var gm = T99.P130;
		// Compared with ==, as ?? would miss Unity's null for a missing or destroyed component.
		var first = gm.GetComponent<PlayButton>();
		if (first == null)
		{
			first = gm.AddComponent<PlayButton>();
		}
		
		gm = T99.P154;
		var second = gm.GetComponent<PlayButton>();
		if (second == null)
		{
			second = gm.AddComponent<PlayButton>();
		}
	}
}
