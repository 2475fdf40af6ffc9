using UnityEngine;

public class ScoresButtonRegistrator : Registrator
{
	public override void Registrate()
	{
		
		var gm = T99.P132;
		var first = gm.GetComponent<ScoresButton>();
		if (first == null)
		{
			first = gm.AddComponent<ScoresButton>();
		}
		
		gm = T99.P155;
		var second = gm.GetComponent<ScoresButton>();
		if (second == null)
		{
			second = gm.AddComponent<ScoresButton>();
		}
	}
}
