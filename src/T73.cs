using UnityEngine;

/// <summary>
/// Plays the sprite slots in order on its own object, growing it every update, then deactivates the
/// object.
/// </summary>
public class T73 : EventsController {
	public float F264;
	public int F265;
	public Sprite F266;
	public Sprite F267;
	public Sprite F268;
	public Sprite F269;
	public Sprite F270;
	public Sprite F271;
	public Sprite F272;
	public Sprite F273;
	public Sprite F274;
	public Sprite F275;
	public Sprite F276;
	public Sprite F277;
	public Sprite F278;
	public Sprite F279;
	public Sprite F280;
	public Sprite F281;
	public Sprite F282;
	public Sprite F283;
	public Sprite F284;
	public Sprite F285;
	private int frameCounter;
	private int spriteIndex;
	private Sprite[] sprites;
	private SpriteRenderer spriteRenderer;
	private Vector3? initialScale;

	protected override void InitEvents() {
		var scr = GetComponent<EventsControllerListener>();
		if(scr == null) {
			scr = gameObject.AddComponent<EventsControllerListener>();
		}

		// The hooks go through EventsControllerListener, so this component reacts to that object's enable, disable and
		// update calls.
		scr.OnEnableExecuted += HandleEnable;
		scr.OnDisableExecuted += HandleDisable;
		scr.OnUpdateExecuted += HandleUpdate;
	}

	protected override void OnStart() {
		sprites = new Sprite[] { F266, F267, F268, F269, F270, F271, F272, F273, F274, F275, F276, F277, F278, F279, F280, F281, F282, F283, F284, F285 };
		spriteRenderer = GetComponent<SpriteRenderer>();
		initialScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
	}

	public void M145() {
		spriteIndex = 0;
		frameCounter = 0;
		if(sprites != null) {
			spriteRenderer.sprite = sprites[0];
		}
		if(initialScale != null) {
			transform.localScale = initialScale.Value;
		}
	}

	#region Events

	/// <summary>
	/// Captures the scale when enable arrives before OnStart has run, so M145 has a size to
	/// restore.
	/// </summary>
	private void HandleEnable() {
		if(initialScale == null) {
			initialScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		}
	}

	/// <summary>
	/// Resetting on disable lets a reused object start again from the first frame at its original
	/// scale.
	/// </summary>
	private void HandleDisable() {
		M145();
	}

	private void HandleUpdate() {
		if(frameCounter > F265) {
			// The last slot or the first null slot ends the effect. Slots after a gap are never
			// shown.
			if(spriteIndex + 1 == sprites.Length || sprites[spriteIndex + 1] == null) {
				gameObject.SetActive(false);
				// Disabling restored the scale; growing it now would start the next use larger.
				return;
			} else {
				spriteIndex++;
				spriteRenderer.sprite = sprites[spriteIndex];
				frameCounter = 0;
			}
		} else {
			frameCounter++;
		}

		// Only x and y grow by F264.
		transform.localScale = new Vector3(transform.localScale.x + F264, transform.localScale.y + F264, transform.localScale.z);
	}
	#endregion
}
