/*
 * Subclasses supply two hooks: InitEvents runs on the first OnEnable only, guarded by a flag, and
 * OnStart runs from Start.
 */
using UnityEngine;

public abstract class EventsController : MonoBehaviour {


	
	#region Protected Methods

	protected abstract void InitEvents();

	protected abstract void OnStart();

	#endregion

	#region Private Fields

	private bool eventsInitialized;

	#endregion
	void Start()
	{
		OnStart();
	}
	void OnEnable()
	{
		if (!eventsInitialized)
		{
			InitEvents();
			eventsInitialized = true;
		}
		
	}
}
