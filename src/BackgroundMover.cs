/*
 * Moves a pooled background object in straight lines, changing between horizontal and vertical
 * each time its trigger meets a "Bp" bounce point. Its handlers hang on an
 * EventsControllerListener. Enabling picks a movement and a lifetime. Each update calls Move,
 * which drops a trail every sixth update and deactivates the object once its time is up or it is
 * off-screen, lowering the spawner's active count.
 */
using UnityEngine;


public class BackgroundMover : EventsController
{
	/// <summary>
	/// 0 moves left, 1 right, 2 up, 3 down.
	/// </summary>
	private int direction;
	private float speed;
	/// <summary>
	/// -1 matches no direction, so the first pick is accepted whatever it is.
	/// </summary>
	private int previousDirection = -1;
	private int trailCounter;
	private float deactivateTime;
	
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnEnableExecuted += OnEnableFunction;
		events.OnUpdateExecuted += OnUpdateFunction;
		events.OnTriggerEnter2DExecuted += OnTriggerEnter2DFunction;
	}
	
	void OnTriggerEnter2DFunction(Collider2D col)
	{
		if (col.name == "Bp")
		{
			// Snapping to the bounce point's position keeps the object on the tile's centre line
			// before it turns.
			transform.position = col.transform.position;
			PickNewMovement();
		}
	}
	
	void OnEnableFunction()
	{
		PickNewMovement();
		
		// The int overload excludes the maximum, so the lifetime is 3 to 9 whole seconds.
		deactivateTime = Time.time + UnityEngine.Random.Range(3, 10);
	}
	
	void PickNewMovement()
	{
		PickDirection();
		speed = UnityEngine.Random.Range(.7F, 1.5F) * Time.deltaTime;
	}
	
	void PickDirection()
	{
		direction = UnityEngine.Random.Range(0, 4);
		
		switch (direction)
		{
			case 0:
				// A roll on the same axis as the last move is drawn again, so movement alternates
				// between axes; for example, after 1 (right), rolls of 0 or 1 are redrawn until 2
				// or 3 comes up.
				if (previousDirection == 0 || previousDirection == 1)
				{
					PickDirection();
				}
				break;
			
			case 1:
				if (previousDirection == 0 || previousDirection == 1)
				{
					PickDirection();
				}
				break;
			
			case 2:
				if (previousDirection == 2 || previousDirection == 3)
				{
					PickDirection();
				}
				break;
			
			case 3:
				if (previousDirection == 2 || previousDirection == 3)
				{
					PickDirection();
				}
				break;
		}
		
		previousDirection = direction;
	}
		
	void Move()
	{
		if (deactivateTime < Time.time || !GetComponent<Renderer>().isVisible)
		{
			BackgroundMoverSpawner.Instance.DecreaseActiveCount();
			gameObject.SetActive(false);
		}
		
		switch (direction)
		{
			case 0:
				transform.position = new Vector3(transform.position.x - speed, transform.position.y, transform.position.z);
				break;
			
			case 1:
				transform.position = new Vector3(transform.position.x + speed, transform.position.y, transform.position.z);
				break;
			
			case 2:
				transform.position = new Vector3(transform.position.x, transform.position.y + speed, transform.position.z);
				break;
			
			case 3:
				transform.position = new Vector3(transform.position.x, transform.position.y - speed, transform.position.z);
				break;
		};
		
		// The counter climbs from 0 to 5 over five updates, and the sixth spawns a trail and
		// resets it.
		if (trailCounter < 5)
		{
			trailCounter++;
		}
		else
		{
			BackgroundMoverSpawner.Instance.TrailPool.Spawn(transform.position, transform.rotation);
			trailCounter = 0;
		}
		
	}
	void OnUpdateFunction()
	{
		Move();
	}

	protected override void OnStart()
	{
		
	}
}
