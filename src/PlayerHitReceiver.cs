/*
 * When an enemy bullet enters this trigger, the bullet is deactivated and the player controller,
 * found by tag at start, takes one hit.
 */
using UnityEngine;


public class PlayerHitReceiver : EventsController
{
	private PlayerController player;
	
	
	protected override void OnStart ()
	{
		player = GameObject.FindWithTag(GameStrings.PlayerTag).GetComponent<PlayerController>();
	}
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnTriggerEnter2DExecuted += OnTriggerEnter2DFunction;
	}
	
	void OnTriggerEnter2DFunction(Collider2D col)
	{
		
		if (col.tag == GameStrings.EnemyBulletTag)
		{
			// The bullet must carry BulletSettings, since its gameObject is reached through that
			// component.
			var ball = col.GetComponent<BulletSettings>();
			ball.gameObject.SetActive(false);
			
			player.TakeHit();
		}
		
	}
	
}
