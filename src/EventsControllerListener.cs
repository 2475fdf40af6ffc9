using System;
using UnityEngine;

/// <summary>
/// Relays the engine's messages as events, so an EventsController hooks its handlers here instead of declaring
/// the messages itself.
/// </summary>
public class EventsControllerListener : MonoBehaviour
{
	public event Action OnEnableExecuted;
	public event Action OnDisableExecuted;
	public event Action OnUpdateExecuted;
	public event Action<Collider2D> OnTriggerEnter2DExecuted;
	public event Action<Collider2D> OnTriggerExit2DExecuted;

	void OnEnable()
	{
		if (OnEnableExecuted != null)
		{
			OnEnableExecuted();
		}
	}

	void OnDisable()
	{
		if (OnDisableExecuted != null)
		{
			OnDisableExecuted();
		}
	}

	void Update()
	{
		if (OnUpdateExecuted != null)
		{
			OnUpdateExecuted();
		}
	}

	void OnTriggerEnter2D(Collider2D col)
	{
		if (OnTriggerEnter2DExecuted != null)
		{
			OnTriggerEnter2DExecuted(col);
		}
	}

	void OnTriggerExit2D(Collider2D col)
	{
		if (OnTriggerExit2DExecuted != null)
		{
			OnTriggerExit2DExecuted(col);
		}
	}
}
