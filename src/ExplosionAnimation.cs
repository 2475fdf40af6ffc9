/// <summary>
/// Plays a one-shot sprite animation that also grows its object. OnStart gathers the ten Frame
/// fields into an array and records the starting scale, and InitEvents hooks OnUpdate, OnEnabled
/// and OnDisabled to a listener component, adding one if it is missing. Each update either counts
/// up or, once the counter passes FramesPerSprite, shows the next sprite, and every update adds
/// ScaleStep to x and y. Reaching the last sprite or a null frame hides the renderer and sets
/// IsFinished. Disabling the object resets all of this so it can play again.
/// </summary>
public class ExplosionAnimation : EventsController {
    public float ScaleStep;
    /// <summary>
    /// Each sprite stays for FramesPerSprite plus two updates, because the counter climbs from 0
    /// until it exceeds this value; a value of 1 gives three updates per sprite.
    /// </summary>
    public int FramesPerSprite;
    public UnityEngine.Sprite Frame0;
    public UnityEngine.Sprite Frame1;
    public UnityEngine.Sprite Frame2;
    public UnityEngine.Sprite Frame3;
    public UnityEngine.Sprite Frame4;
    public UnityEngine.Sprite Frame5;
    public UnityEngine.Sprite Frame6;
    public UnityEngine.Sprite Frame7;
    public UnityEngine.Sprite Frame8;
    public UnityEngine.Sprite Frame9;
    private int frameCounter;
    private int spriteIndex;
    private UnityEngine.Sprite[] sprites;
    public UnityEngine.SpriteRenderer SpriteRenderer;
    /// <summary>
    /// Null until first recorded. OnEnabled and ResetAnimation fill it only when it is empty,
    /// OnStart always overwrites it, and ResetAnimation writes it back to the transform.
    /// </summary>
    private System.Nullable<UnityEngine.Vector3> initialScale;
    public ExplosionAnimation() {
    }
    public bool IsFinished {
        get;
        private set;
    }
    protected override void InitEvents() {
        EventsControllerListener events = base.GetComponent<EventsControllerListener>();
        if (events == null) {
            events = base.gameObject.AddComponent<EventsControllerListener>();
        }
        events.OnDisableExecuted += OnDisabled;
        events.OnEnableExecuted += OnEnabled;
        events.OnUpdateExecuted += OnUpdate;
    }
    protected override void OnStart() {
        sprites = new UnityEngine.Sprite[]{Frame0, Frame1, Frame2, Frame3, Frame4, Frame5, Frame6, Frame7, Frame8, Frame9};
        initialScale = new UnityEngine.Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
        SpriteRenderer = base.GetComponent<UnityEngine.SpriteRenderer>();
    }
    /// <summary>
    /// Needs OnStart to have filled sprites and SpriteRenderer first.
    /// </summary>
    public void ResetAnimation() {
        SpriteRenderer.enabled = true;
        SpriteRenderer.sprite = sprites[0];
        spriteIndex = 0;
        frameCounter = 0;
        if (initialScale.HasValue) {
            base.transform.localScale = initialScale.Value;
        } else {
            initialScale = new UnityEngine.Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
        }
        IsFinished = false;
    }
    private void OnEnabled() {
        if (!initialScale.HasValue) {
            initialScale = new UnityEngine.Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
        }
    }
    private void OnDisabled() {
        // Disabling rewinds the counters and the sprite, restores the scale and re-enables the
        // renderer, so a reused explosion animates again from its first frame.
        ResetAnimation();
    }
    private void OnUpdate() {
        if (IsFinished) {
            return;
        }
        if (frameCounter > FramesPerSprite) {
            if (spriteIndex + 1 == sprites.Length || sprites[spriteIndex + 1] == null) {
                base.GetComponent<UnityEngine.Renderer>().enabled = false;
                IsFinished = true;
            } else {
                spriteIndex++;
                SpriteRenderer.sprite = sprites[spriteIndex];
                frameCounter = 0;
            }
        } else {
            frameCounter++;
        }
        // This also runs on the finishing update. With FramesPerSprite 1 and ten frames, a run
        // takes thirty updates and adds 30 × ScaleStep to x and y, leaving z unchanged.
        base.transform.localScale = new UnityEngine.Vector3(base.transform.localScale.x + ScaleStep, base.transform.localScale.y + ScaleStep, base.transform.localScale.z);
    }
}
