using UnityEngine;

public class ScoresButtonRegistrator : Registrator
{
	public override void Registrate()
	{
		
		var gm = PrefabResources.ScoresButtonPrefab;
		var first = gm.GetComponent<ScoresButton>();
		if (first == null)
		{
			first = gm.AddComponent<ScoresButton>();
		}
		
		gm = PrefabResources.GameOverScoresButtonPrefab;
		var second = gm.GetComponent<ScoresButton>();
		if (second == null)
		{
			second = gm.AddComponent<ScoresButton>();
		}
	}
}
