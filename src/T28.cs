using UnityEngine;

public class T28 : T42
{
	public override void Registrate()
	{
		var gm = T99.P130;
		// Compared with ==, as ?? would miss Unity's null for a missing or destroyed component.
		var first = gm.GetComponent<T29>();
		if (first == null)
		{
			first = gm.AddComponent<T29>();
		}
		
		gm = T99.P154;
		var second = gm.GetComponent<T29>();
		if (second == null)
		{
			second = gm.AddComponent<T29>();
		}
	}
}
