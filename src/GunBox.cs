using UnityEngine;

/// <summary>
/// Pickup that blinks for the second half of its lifetime Lifetime, then disables itself; touching it
/// grants a random effect.
/// </summary>
public class GunBox : EventsController {
    float elapsed;
    float blinkStart;
    float startTime;
    public float Lifetime;
    GunBoxDispenser disableHandler;
    public GunBox() {
    }

    protected override void InitEvents() {
        var scrpt = GetComponent<EventsControllerListener>();
        if (scrpt == null) {
            scrpt = gameObject.AddComponent<EventsControllerListener>();
        }
        scrpt.OnDisableExecuted += HandleDisable;
        scrpt.OnEnableExecuted += HandleEnable;
        scrpt.OnTriggerEnter2DExecuted += HandleTriggerEnter;
        scrpt.OnUpdateExecuted += HandleUpdate;
    }

    void HandleEnable() {
        elapsed = 0;
        startTime = Time.time;
    }

    void HandleDisable() {
        if (disableHandler != null) {
            disableHandler.RecoverCount();
        }
        elapsed = 0;
    }

    void HandleTriggerEnter(Collider2D col) {
        // Ignored while the player is in state Countdown.
        if (col.tag == GameStrings.PlayerTag && GameManager.Instance.PlayerController.CurrentState != PlayerController.GameState.Countdown) {
            SoundManager.Instance.PlayReload();
            // Renderer is turned back on before deactivating so a pooled reuse does not start
            // hidden mid-blink.
            GetComponent<Renderer>().enabled = true;
            gameObject.SetActive(false);
            // Random.Range with ints excludes the top value, so this picks values 2, 3 or 4.
            GameManager.Instance.PlayerController.ChangeWeapon((PlayerController.Weapon)Random.Range(2, 5), true, 0);
        }
    }

    void HandleUpdate() {
        elapsed = Time.time - startTime;
        if (elapsed > blinkStart) {
            // Hidden for 0.2 s of every 0.5 s cycle.
            if (Time.fixedTime % 0.5 < 0.2) {
                GetComponent<Renderer>().enabled = false;
            }
            else {
                GetComponent<Renderer>().enabled = true;
            }
        }
        if (elapsed > Lifetime) {
            // Shown again first, so a pooled reuse does not start hidden mid-blink.
            GetComponent<Renderer>().enabled = true;
            gameObject.SetActive(false);
        }
    }

    protected override void OnStart() {
        blinkStart = Lifetime * 0.5f;
        disableHandler = GameManager.Instance.GunBoxDispenser;
    }
}
