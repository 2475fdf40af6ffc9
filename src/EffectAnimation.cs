using UnityEngine;

/// <summary>
/// Plays the sprite slots in order on its own object, growing it every update, then deactivates the
/// object.
/// </summary>
public class EffectAnimation : EventsController {
	public float ScaleStep;
	public int FramesPerSprite;
	public Sprite Frame0;
	public Sprite Frame1;
	public Sprite Frame2;
	public Sprite Frame3;
	public Sprite Frame4;
	public Sprite Frame5;
	public Sprite Frame6;
	public Sprite Frame7;
	public Sprite Frame8;
	public Sprite Frame9;
	public Sprite Frame10;
	public Sprite Frame11;
	public Sprite Frame12;
	public Sprite Frame13;
	public Sprite Frame14;
	public Sprite Frame15;
	public Sprite Frame16;
	public Sprite Frame17;
	public Sprite Frame18;
	public Sprite Frame19;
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
		sprites = new Sprite[] { Frame0, Frame1, Frame2, Frame3, Frame4, Frame5, Frame6, Frame7, Frame8, Frame9, Frame10, Frame11, Frame12, Frame13, Frame14, Frame15, Frame16, Frame17, Frame18, Frame19 };
		spriteRenderer = GetComponent<SpriteRenderer>();
		initialScale = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
	}

	public void ResetAnimation() {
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
	/// Captures the scale when enable arrives before OnStart has run, so ResetAnimation has a size to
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
		ResetAnimation();
	}

	private void HandleUpdate() {
		if(frameCounter > FramesPerSprite) {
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

		// Only x and y grow by ScaleStep.
		transform.localScale = new Vector3(transform.localScale.x + ScaleStep, transform.localScale.y + ScaleStep, transform.localScale.z);
	}
	#endregion
}
