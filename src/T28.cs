using UnityEngine;

public class T28 : T42
{
	public override void Registrate()
	{
		var gm = T99.P130;
		// The null-coalescing operator bypasses Unity's overloaded null check, so a destroyed but
		// not yet collected component would count as present here.
		var first = gm.GetComponent<T29>() ?? gm.AddComponent<T29>();
		
		gm = T99.P154;
		var second = gm.GetComponent<T29>() ?? gm.AddComponent<T29>();
	}
}
