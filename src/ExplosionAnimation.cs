/// <summary>
/// Steps through up to ten sprites and grows x and y by F458 on each update. Disabling it
/// restores the starting scale so it can be reused.
/// </summary>
public class T92 : EventsController {
    public float F458;
    public int F459;
    public UnityEngine.Sprite F460;
    public UnityEngine.Sprite F461;
    public UnityEngine.Sprite F462;
    public UnityEngine.Sprite F463;
    public UnityEngine.Sprite F464;
    public UnityEngine.Sprite F465;
    public UnityEngine.Sprite F466;
    public UnityEngine.Sprite F467;
    public UnityEngine.Sprite F468;
    public UnityEngine.Sprite F469;
    private int frameCounter;
    private int spriteIndex;
    private UnityEngine.Sprite[] sprites;
    public UnityEngine.SpriteRenderer SpriteRenderer;
    /// <summary>
    /// Null until captured. M199 and OnEnabled record it only while it is null, so they
    /// never replace it with a grown scale.
    /// </summary>
    private System.Nullable<UnityEngine.Vector3> initialScale;
    public T92() {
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
        sprites = new UnityEngine.Sprite[]{F460, F461, F462, F463, F464, F465, F466, F467, F468, F469};
        initialScale = new UnityEngine.Vector3(base.transform.localScale.x, base.transform.localScale.y, base.transform.localScale.z);
        SpriteRenderer = base.GetComponent<UnityEngine.SpriteRenderer>();
    }
    public void M199() {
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
        M199();
    }
    private void OnUpdate() {
        if (IsFinished) {
            return;
        }
        // With F459 1 the counter goes 0, 1, 2 and the sprite advances on the third
        // update, so ten frames take 30 updates.
        if (frameCounter > F459) {
            // A null slot ends the sequence early, the same as running past the last slot.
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
        // This also runs on the finishing update. With F458 0.1 and ten frames, x and y each
        // grow by 3.0 in total. Z never changes.
        base.transform.localScale = new UnityEngine.Vector3(base.transform.localScale.x + F458, base.transform.localScale.y + F458, base.transform.localScale.z);
    }
}
