using UnityEngine;

/// <summary>
/// Scene setup: builds the pools, caps the frame rate and handles the login and start-up sequence
/// over the first frames.
/// </summary>
public class Vars : EventsController
{
    /// <summary>
    /// Static reference set in OnStart; it is null before this object starts.
    /// </summary>
    public static Vars thisPr;
    private bool isMultiplayer;
    private bool isNoRegister;
    private bool isTriggeredStart;
    private bool triggerRotation;
    private int howManyLaunchOnStart;
    private bool isReady;

    public Vars()
        : base()
    {
    }

    public ObjectPool Bullet
    {
        get;
        internal set;
    }

    public ObjectPool Dead
    {
        get;
        internal set;
    }

    public ObjectPool DeadPosition
    {
        get;
        internal set;
    }

    public GameObject Holder
    {
        get;
        private set;
    }

    public MouseControl MouseControll
    {
        get;
        private set;
    }
    
    protected override void InitEvents()
    {
        var c = this.GetComponent<EventsControllerListener>();

        if (c == null)
        {
            c = this.gameObject.AddComponent<EventsControllerListener>();
        }

        c.OnUpdateExecuted += this.OnUpdateExecuted;
    }

    protected override void OnStart()
    {
        thisPr = this;
        Application.targetFrameRate = 60;
        // A non-empty player token at start means multiplayer mode.
        this.isMultiplayer = !string.IsNullOrEmpty(ExecuteState.PlayerToken);

        this.Bullet = new ObjectPool(MenuSections.MenuBulletResource, 30, true,
            string.Empty);

        this.Dead = new ObjectPool(MenuSections.MenuZombieResource, 10,
            true, string.Empty);
        this.DeadPosition = new ObjectPool(MenuSections.ZombieResorceDie, 100, true,
            string.Empty);

        // The pools must exist before this call and before SetupPlatform, which receives
        // DeadPosition.
        GameController.Instance.InitOpponents();

        ScreenDirualities.SetupPlatform(GameObject.Find(Variables.Platform), this.DeadPosition);
    }

    private void OnUpdateExecuted()
    {
        if (ExecuteState.IsSd)
        {
            if (!this.isReady)
            {
                // Runs once on the web build, guarded by isReady.
                Instantiate(Resources.Load(Constants.MenuSplash.GetStringNamePos(181, false)));
                Instantiate(Resources.Load(Constants.MenuSplash.GetStringNamePos(182, false)));
                this.isReady = true;
            }
        }
        else if (ExecuteState.IsMobile)
        {
            // Called every frame on mobile, not once.
            GameController.Instance.BeginMobile();
        }

        if (!this.isMultiplayer && !ExecuteState.IsDeadPlayers)
        {
            if (!this.isNoRegister)
            {
                // While a token is present the frame returns here, so later steps wait until login
                // changes the state.
                if (!string.IsNullOrEmpty(ExecuteState.PlayerToken))
                {
                    ExecuteState.GameWebLogin(ExecuteState.PlayerToken);
                    return;
                }
                else
                {
                    this.isNoRegister = true;
                    Preloader.Instance.ShowButton();
                }
            }
        }
        else if (this.howManyLaunchOnStart == 20)
        {
            this.howManyLaunchOnStart++;
            SoundManager.Instance.PlayRocketStation();
        }
        else if (this.howManyLaunchOnStart < 21)
        {
            this.howManyLaunchOnStart++;
        }

        // The first pass through this point only sets up the bounds and returns, so spawning
        // starts on a later frame.
        if (!this.isTriggeredStart)
        {
            this.MouseControll = new MouseControl(Camera.main);
            this.MouseControll.MaximizeListeningTo(0, 9, new Vector2(0, 0));

            this.isTriggeredStart = true;
            return;
        }

        // Waits until both pools report Ready, then spawns exactly once.
        if (!this.triggerRotation && this.Bullet.Ready() && this.Dead.Ready())
        {
            // Ten bullets and two dead objects are placed at random inside the bounds, with
            // rotation 0 to 358 degrees.
            for (int i = 0; i < 10; i++)
            {
                this.Bullet.Fire(
                    new Vector3
                    (
                        Random.Range(this.MouseControll.LeftWidth, this.MouseControll.RightWidth),
                        Random.Range(this.MouseControll.LowerWidth, this.MouseControll.UpperWidth)
                    ),

                    Quaternion.AngleAxis(Random.Range(0, 359), Vector3.forward)
                );
            }

            for (int i = 0; i < 2; i++)
            {
                this.Dead.Fire(
                    new Vector3
                    (
                        Random.Range(this.MouseControll.LeftWidth, this.MouseControll.RightWidth),
                        Random.Range(this.MouseControll.LowerWidth, this.MouseControll.UpperWidth)
                    ),

                    Quaternion.AngleAxis(Random.Range(0, 359), Vector3.forward)
                );
            }

            this.triggerRotation = true;
        }
    }
}
