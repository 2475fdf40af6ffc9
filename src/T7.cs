using UnityEngine;

public class T7 : Registrator {
	/// <summary>
	/// Adds T8 only when the object lacks one, so repeated calls do not stack components.
	/// </summary>
	public override void Registrate() {
		var g = T99.P124;
		var comp = g.GetComponent<T8>();
		if(comp == null) {
			comp = g.AddComponent<T8>();
		}
	}
}
