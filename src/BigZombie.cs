/*
 * Gives an enemy a random skin at start and reacts to damage reported by its EnemyHitReceiver. A
 * hit that leaves health above zero spawns one hit effect. A fatal hit pauses its ZombieMovement
 * and starts a death sequence run from Update: the body shakes around the spot where it died and
 * explodes every 20 frames. At frame 120 it fires five enemy projectiles, plays a sound and
 * deactivates. Enabling resets the dying state, so a reused object starts alive.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class BigZombie : EventsController
{
	private EnemyHitReceiver health;
	private ObjectPool hitEffectPool;
	private ProjectilePool shardPool;
	private ZombieMovement movement;
	
	// Public variables that show up in editor
	public Sprite Skin0, Skin1, Skin2, Skin3, Skin4, Skin5, Skin6, Skin7, Skin8, Skin9, Skin10, Skin11;
	
	private bool isDying;
	/// <summary>
	/// Counts updates since the fatal hit; the milestones in the update handler are checked against
	/// it.
	/// </summary>
	private int dyingFrames;
	private Vector3 deathPosition;
	
	
	private Sprite[] sprites;
	public SpriteRenderer SkinRenderer;
	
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
		SkinRenderer = GetComponent<SpriteRenderer>();
		
		health = GetComponent<EnemyHitReceiver>();
		// This throws unless an EnemyHitReceiver is already on the object.
		health.OnDamageTaken += OnDamageTakenFunction;
		
		movement = GetComponent<ZombieMovement>();
		
		hitEffectPool = GameManager.Instance.Pools.ExplosionSpawner;
		shardPool = GameManager.Instance.Pools.EnemyBulletSpawner;
		
		sprites = new Sprite[] {Skin0, Skin1, Skin2, Skin3, Skin4, Skin5, Skin6, Skin7, Skin8, Skin9, Skin10, Skin11}; 
		SetRandomSprite();
	}
	
	void OnEnableFunction()
	{
		isDying = false;
		dyingFrames = 0;
		
		// movement is assigned in OnStart, so it can be null on an enable that comes before that.
		if (movement != null)
		{
			movement.SetPauseTicks(0);
		}
	
	}
	
	public void SpawnExplosion(Vector3 position)
	{
		hitEffectPool.Spawn(position, Quaternion.identity);
	}
	
	void OnDamageTakenFunction(int damageTaken)
	{
			
		if (health.CurrentHealth <= 0)
		{
			movement.SetPauseTicks(1000);
			isDying = true;
			deathPosition = transform.position;
		}
		else
		{ 
			SpawnExplosion(new Vector3(transform.position.x, transform.position.y)); 
		}
		
	}
	
	void SetRandomSprite()
	{
		// The int overload excludes the maximum, giving an index from 0 to 11.
		SkinRenderer.sprite = sprites[UnityEngine.Random.Range(0, sprites.Length)];
	} 
	
	void OnUpdateFunction()
	{
		
		if (isDying)
		{
			if (dyingFrames == 20)
			{
				SpawnExplosion(new Vector3(transform.position.x + .1F, transform.position.y));
			}
			else if (dyingFrames == 40)
			{
				SpawnExplosion(new Vector3(transform.position.x + .1F, transform.position.y + .1F));
			}
			else if (dyingFrames == 60)
			{
				SpawnExplosion(new Vector3(transform.position.x, transform.position.y + .1F));
			}
			else if (dyingFrames == 80)
			{
				SpawnExplosion(new Vector3(transform.position.x - .1F, transform.position.y + .1F));
			}
			else if (dyingFrames == 100)
			{
				SpawnExplosion(new Vector3(transform.position.x + .1F, transform.position.y - .1F));
			}
			else if (dyingFrames == 120)
			{
				SpawnExplosion(new Vector3(transform.position.x, transform.position.y));
				
				for (int i = 0; i < 5; i++)
				{
					// Adding 0, 72, 144, 216 and 288 degrees to the current rotation spreads the
					// five shots evenly around a full circle.
					shardPool.SpawnProjectile(transform.position, Quaternion.Euler(0, 0, transform.rotation.eulerAngles.z + 72 * i), ProjectilePool.ProjectileOwner.Enemy);
				}
				
				SoundManager.Instance.PlayZombieExplosion();
				
				gameObject.SetActive(false);
			}
			
			// Each frame the offset is redrawn within 0.2 of deathPosition, not of the current
			// position, so the shaking stays in place.
			transform.position = new Vector3(deathPosition.x + UnityEngine.Random.Range(-.2F, .2F), deathPosition.y + UnityEngine.Random.Range(-.2F, .2F));
			
			dyingFrames++;
		}
		
	}
}
