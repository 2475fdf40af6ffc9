using UnityEngine;


public class ScoreBar : EventsController
{
	private ScoreLabel target;
	private bool isMovingToPosition;
	private Vector3 targetPosition;
	private bool isCollected;
	private float elapsedTime;
	private float blinkStartTime;
	private float enableTime;

	private int enableCount;
	
	// Public variables that show up in editor
	public float Lifetime;
	
	protected override void InitEvents()
	{
		var events = GetComponent<EventsControllerListener>();
		
		if (events == null)
		{
			events = gameObject.AddComponent<EventsControllerListener>();
		}
		
		events.OnEnableExecuted += OnEnableFunction;
		events.OnTriggerEnter2DExecuted += OnTriggerEnter2DFunction;
		events.OnUpdateExecuted += OnUpdateFunction;
		// A relay added here has raised this first enable before the handlers were hooked, so the
		// first enable's setup runs here.
		OnEnableFunction();
	}
	
	protected override void OnStart()
	{
		// For example, Lifetime = 10 gives blinkStartTime = 5.
		blinkStartTime = Lifetime * 0.5F;
		target = GameManager.Instance.ScoreLabel;
	}
	
	void OnEnableFunction()
	{
		elapsedTime = 0;
		isCollected = false;
		isMovingToPosition = false;
		enableTime = Time.time;
		// OnEnable resets the state on every reuse from a pool, so each activation gets a fresh
		// timer.
		enableCount++;
	}
	
	void OnDisable()
	{
		elapsedTime = 0;
	}
	
	void OnTriggerEnter2DFunction(Collider2D col)
	{
		// The trigger is ignored while the pickup flies to a spot set by FlyFromTo.
		if (isMovingToPosition)
		{
			return;
		}
		
		if (col.tag == GameStrings.PlayerTag && !isCollected)
		{
			isCollected = true;
			// The renderer is forced back on in case the pickup was caught in the off phase of a
			// blink.
			GetComponent<Renderer>().enabled = true;
			GameManager.Instance.PlayerController.Statistics.AddScoreBars(1);
			
			SoundManager.Instance.PlayScoreBar();
		}
		else if (col.tag == GameStrings.BorderTag)
		{
			GameManager.Instance.PlayerController.Statistics.AddPoints(34);
			
			target.SetScore(GameManager.Instance.PlayerController.Statistics.Points);
			
			this.gameObject.SetActive(false);
		}
	}
	
	void OnUpdateFunction()
	{
		
		if (isMovingToPosition)
		{
			var direction = targetPosition - transform.position;
			direction.Normalize();
			transform.position += direction * 8f * Time.deltaTime;
			
			// The 0.5 tolerance stops the pickup from overshooting at 8 units per second.
			if (ScreenHelper.IsWithinSquare(transform.position, targetPosition, 0.5F))
			{
				isMovingToPosition = false;
			}
			
		}
		else if (isCollected)
		{
			var direction = target.transform.position - transform.position;
			direction.Normalize();
			transform.position += direction * 8f * Time.deltaTime;
		}
		else
		{
			// The timer is measured from the last enable, not from Start, so pooled reuse restarts
			// it.
			elapsedTime = Time.time - enableTime;
			
			if (elapsedTime > blinkStartTime)
			{
				// With a 0.5 s cycle, the pickup is hidden for the first 0.2 s of each cycle and
				// shown for 0.3 s.
				if (Time.fixedTime % .5 < .2)
				{
					GetComponent<Renderer>().enabled = false;
				}
				else
				{
					GetComponent<Renderer>().enabled = true;
				}
			}
			
			if (elapsedTime > Lifetime)
			{
				// Shown again first, so a pooled reuse does not start hidden mid-blink.
				GetComponent<Renderer>().enabled = true;
				this.gameObject.SetActive(false);
			}
		}

	}
	
	/// <summary>
	/// Calling this places the pickup and suspends blinking, collecting and expiry until it
	/// arrives.
	/// </summary>
	public void FlyFromTo(Vector3 fromPos, Vector3 toPos)
	{
		transform.position = fromPos;
		isMovingToPosition = true;
		targetPosition = toPos;
	}
	
}
