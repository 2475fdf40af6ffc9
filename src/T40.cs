using System;
using System.Linq;
using UnityEngine;

public class T40 : EventsController
{
	
	private static T40 instance;
	
	private ObjectPool trailPool;
	private T41[] spawnPoints;
	private int frameCounter;
	private int activeCount;
	private int maxActive;
	
	private ObjectPool moverPool;

	public static T40 P18
	{
		get 
		{
			if (instance == null)
			{
				// The lookup is by object name, so renaming this object creates a second, empty
				// absorber.
				var absorberName = "kjh_2";
				var objInScene = GameObject.Find(absorberName); // Create absorber if it dont exist
				
				if (objInScene == null)
				{
					objInScene = new GameObject(absorberName);
					instance = objInScene.AddComponent<T40>();
				}
				else
				{
					// This can return null if an object with that name exists without the
					// component.
					instance = objInScene.GetComponent<T40>();	
				}
			}
			
			return instance;
		}
	}
	
	public ObjectPool P19	
	{
		get
		{
			if (trailPool == null)
			{
				trailPool = new ObjectPool(T99.P159, 100, true, string.Empty);
			}
			return trailPool;
		}
	}
	
	public T41[] P20
	{
		get
		{
			// The visible spawn points are cached; an empty result is retried on each access.
			if (spawnPoints == null || !spawnPoints.Any())
			{
				
				spawnPoints = UnityEngine.Object.FindObjectsOfType<T41>().Where(n => n.GetComponent<Renderer>().isVisible).ToArray();
			}
			
			return spawnPoints;
		}
	}
	
	public ObjectPool P21	
	{
		get
		{
			if (moverPool == null)
			{
				moverPool = new ObjectPool(T99.P101, 100, true, string.Empty);
			}
			return moverPool;
		}
	}
	
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnUpdateExecuted += OnUpdateFunction;
	}
	
	protected override void OnStart()
	{
		// In any other mode maxActive stays 0 and nothing spawns.
		if (T76.P69)
		{
			maxActive = 7;
		}
		else if (T76.P68)
		{
			maxActive = 12;
		}
	}
	
	void OnUpdateFunction()
	{
		
		// Spawn is attempted about every 21 frames, so the rate depends on frame rate.
		if (frameCounter > 20)
		{
			Spawn();
		}
		frameCounter++;
		
	}
	
	void Spawn()
	{
		// With no spawn point visible nothing is spawned this time.
		if (activeCount < maxActive && P20.Any())
		{
			var count = P20.Count();
			
			P21.Spawn(P20[UnityEngine.Random.Range(0, count)].transform.position, Quaternion.identity);
			activeCount++;
		}
		
		ResetFrameCounter();
		
	}

	void ResetFrameCounter()
	{
		frameCounter = 0;
	}
	
	public void M47()
	{
		// The count never goes below zero, even on extra calls.
		if (activeCount > 0)
		{
			activeCount--;
		}
	}
	
	public void OnDisable()
	{
		// The static reference is cleared so a new scene finds or creates its own absorber.
		trailPool = null;
		instance = null;
	}
}
