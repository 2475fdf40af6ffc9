using UnityEngine;

public class PlayButtonRegistrator : Registrator
{
	public override void Registrate()
	{
		var gm = PrefabResources.PlayButtonPrefab;
		// Compared with ==, as ?? would miss Unity's null for a missing or destroyed component.
		var first = gm.GetComponent<PlayButton>();
		if (first == null)
		{
			first = gm.AddComponent<PlayButton>();
		}
		
		gm = PrefabResources.PlayAgainButtonPrefab;
		var second = gm.GetComponent<PlayButton>();
		if (second == null)
		{
			second = gm.AddComponent<PlayButton>();
		}
	}
}
