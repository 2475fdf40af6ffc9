using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class T46 : EventsController
{
	private T57 health;
	private ObjectPool hitEffectPool;
	private ProjectilePool shardPool;
	private T60 movement;
	
	// Public variables that show up in editor
	public Sprite F99, F100, F101, F102, F103, F104, F105, F106, F107, F108, F109, F110;
	
	private bool isDying;
	private int dyingFrames;
	private Vector3 deathPosition;
	
	
	private Sprite[] sprites;
	public SpriteRenderer F115;
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnEnableExecuted += OnEnableFunction;
		events.OnUpdateExecuted += OnUpdateFunction;
	}
	
	protected override void OnStart()
	{
		F115 = GetComponent<SpriteRenderer>();
		
		health = GetComponent<T57>();
		// This throws unless a T57 is already on the object.
		health.OnDamageTaken += OnDamageTakenFunction;
		
		movement = GetComponent<T60>();
		
		hitEffectPool = T106.P181.P182.P204;
		shardPool = T106.P181.P182.P208;
		
		sprites = new Sprite[] {F99, F100, F101, F102, F103, F104, F105, F106, F107, F108, F109, F110}; 
		SetRandomSprite();
	}
	
	void OnEnableFunction()
	{
		isDying = false;
		dyingFrames = 0;
		
		if (movement != null)
		{
			// Movement is restored on reuse after the 1000 value set when dying.
			movement.M111(0);
		}
	
	}
	
	public void M56(Vector3 position)
	{
		hitEffectPool.Spawn(position, Quaternion.identity);
	}
	
	void OnDamageTakenFunction(int damageTaken)
	{
			
		if (health.P39 <= 0)
		{
			// The death sequence runs about 120 frames, with a hit effect every 20 frames, and
			// then bursts.
			movement.M111(1000);
			isDying = true;
			deathPosition = transform.position;
		}
		else
		{ 
			M56(new Vector3(transform.position.x, transform.position.y)); 
		}
		
	}
	
	void SetRandomSprite()
	{
		F115.sprite = sprites[UnityEngine.Random.Range(0, sprites.Length)];
	} 
	
	void OnUpdateFunction()
	{
		
		if (isDying)
		{
			if (dyingFrames == 20)
			{
				M56(new Vector3(transform.position.x + .1F, transform.position.y));
			}
			else if (dyingFrames == 40)
			{
				M56(new Vector3(transform.position.x + .1F, transform.position.y + .1F));
			}
			else if (dyingFrames == 60)
			{
				M56(new Vector3(transform.position.x, transform.position.y + .1F));
			}
			else if (dyingFrames == 80)
			{
				M56(new Vector3(transform.position.x - .1F, transform.position.y + .1F));
			}
			else if (dyingFrames == 100)
			{
				M56(new Vector3(transform.position.x + .1F, transform.position.y - .1F));
			}
			else if (dyingFrames == 120)
			{
				M56(new Vector3(transform.position.x, transform.position.y));
				
				for (int i = 0; i < 5; i++)
				{
					// Five shards are spread 72 degrees apart, covering a full 360-degree circle.
					shardPool.SpawnProjectile(transform.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + 72 * i), ProjectilePool.ProjectileOwner.Enemy);
				}
				
				T157.P392.M298();
				
				gameObject.SetActive(false);
			}
			
			// The shake always centres on the death spot, so jitter never builds up.
			transform.position = new Vector3(deathPosition.x + UnityEngine.Random.Range(-.2F, .2F), deathPosition.y + UnityEngine.Random.Range(-.2F, .2F));
			
			dyingFrames++;
		}
		
	}
}
