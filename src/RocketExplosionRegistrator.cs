using UnityEngine;

public class RocketExplosionRegistrator : Registrator {
	/// <summary>
	/// Adds RocketExplosion only when the object lacks one, so repeated calls do not stack components.
	/// </summary>
	public override void Registrate() {
		var g = PrefabResources.RocketExplosionPrefab;
		var comp = g.GetComponent<RocketExplosion>();
		if(comp == null) {
			comp = g.AddComponent<RocketExplosion>();
		}
	}
}
