/*
 * Keeps one spawner object that, on a fixed count of updates, tries to place a BackgroundMover
 * from its pool on a randomly chosen visible background tile. activeCount rises on each spawn and
 * falls when a mover calls DecreaseActiveCount. Spawning waits while the count is at maxActive,
 * which is set from the input type at start. The mover and trail pools are built on first use.
 */
using System;
using System.Linq;
using UnityEngine;

public class BackgroundMoverSpawner : EventsController
{
	
	private static BackgroundMoverSpawner instance;
	
	private ObjectPool trailPool;
	private BackgroundTile[] spawnPoints;
	private int frameCounter;
	private int activeCount;
	/// <summary>
	/// Stays 0 when neither touch nor mouse is supported, and then no mover is spawned.
	/// </summary>
	private int maxActive;
	
	private ObjectPool moverPool;

	public static BackgroundMoverSpawner Instance
	{
		get 
		{
			if (instance == null)
			{
				// The lookup is by object name, so renaming this object creates a second, empty
				// spawner.
				var spawnerName = "kjh_2";
				var objInScene = GameObject.Find(spawnerName); // Create the spawner if it doesn't exist
				
				if (objInScene == null)
				{
					objInScene = new GameObject(spawnerName);
					instance = objInScene.AddComponent<BackgroundMoverSpawner>();
				}
				else
				{
					instance = objInScene.GetComponent<BackgroundMoverSpawner>();	
				}
			}
			
			return instance;
		}
	}
	
	public ObjectPool TrailPool	
	{
		get
		{
			if (trailPool == null)
			{
				trailPool = new ObjectPool(PrefabResources.MoverTrailPrefab, 100, true, string.Empty);
			}
			return trailPool;
		}
	}
	
	public BackgroundTile[] VisibleTiles
	{
		get
		{
			// The tile search runs again only while the list is empty, so once it holds tiles,
			// tiles that become visible later are not added.
			if (spawnPoints == null || !spawnPoints.Any())
			{
				
				spawnPoints = UnityEngine.Object.FindObjectsOfType<BackgroundTile>().Where(n => n.GetComponent<Renderer>().isVisible).ToArray();
			}
			
			return spawnPoints;
		}
	}
	
	public ObjectPool MoverPool	
	{
		get
		{
			if (moverPool == null)
			{
				moverPool = new ObjectPool(PrefabResources.BackgroundMoverPrefab, 100, true, string.Empty);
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
		if (Config.IsTouchSupported)
		{
			maxActive = 7;
		}
		else if (Config.IsMouseSupported)
		{
			maxActive = 12;
		}
	}
	
	void OnUpdateFunction()
	{
		
		// The counter starts at 0, so the first attempt comes on the 22nd update. Spawn resets it
		// and the increment below makes it 1, so later attempts come every 21 updates.
		if (frameCounter > 20)
		{
			Spawn();
		}
		frameCounter++;
		
	}
	
	void Spawn()
	{
		// With no spawn point visible nothing is spawned this time.
		if (activeCount < maxActive && VisibleTiles.Any())
		{
			var count = VisibleTiles.Count();
			
			MoverPool.Spawn(VisibleTiles[UnityEngine.Random.Range(0, count)].transform.position, Quaternion.identity);
			activeCount++;
		}
		
		ResetFrameCounter();
		
	}

	void ResetFrameCounter()
	{
		frameCounter = 0;
	}
	
	public void DecreaseActiveCount()
	{
		// Clamped at zero so extra calls cannot push the count negative.
		if (activeCount > 0)
		{
			activeCount--;
		}
	}
	
	public void OnDisable()
	{
		// The static reference is cleared so a new scene finds or creates its own spawner.
		trailPool = null;
		instance = null;
	}
}
