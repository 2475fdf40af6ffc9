using UnityEngine;

public class T36 : T42
{
	public override void Registrate()
	{
		
		var gm = T99.P132;
		var first = gm.GetComponent<T37>();
		if (first == null)
		{
			first = gm.AddComponent<T37>();
		}
		
		gm = T99.P155;
		var second = gm.GetComponent<T37>();
		if (second == null)
		{
			second = gm.AddComponent<T37>();
		}
	}
}
