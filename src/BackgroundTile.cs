/*
 * On start and on each enable, creates a child object named "Bp" with a small trigger box at the
 * tile's centre, where a BackgroundMover snaps and turns. It also records the renderer's width and
 * height.
 */
using UnityEngine;


public class BackgroundTile : EventsController
{
	private float height;
	private float width;
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnEnableExecuted += OnEnableFunction;
	}
	
	protected override void OnStart()
	{
		CreateBouncePoint();
	}
	
	private void OnEnableFunction()
	{
		CreateBouncePoint();
	}
	
	private void CreateBouncePoint()
	{
		var spawner = BackgroundMoverSpawner.Instance;
		height = GetComponent<Renderer>().bounds.size.y;
		width = GetComponent<Renderer>().bounds.size.x;
		
		var rect = new GameObject("Bp"); 
		rect.AddComponent<BoxCollider2D>();
		var boxCollider = rect.GetComponent<BoxCollider2D>();
		boxCollider.size = new Vector2(.1F, .1F);
		// BackgroundMover recognises the point by this exact name.
		rect.name = "Bp";
		boxCollider.isTrigger = true;
		// It is positioned before being parented, so it sits at the tile's world position.
		rect.transform.position = transform.position;
		rect.transform.parent = transform;
	}
	
}
