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
    public static Vars Instance;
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

    public MouseControl CameraBounds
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
        Instance = this;
        Application.targetFrameRate = 60;
        // A non-empty player token at start means multiplayer mode.
        this.isMultiplayer = !string.IsNullOrEmpty(Config.PlayerName);

        this.Bullet = new ObjectPool(PrefabResources.MenuRoamerPrefab, 30, true,
            string.Empty);

        this.Dead = new ObjectPool(PrefabResources.MenuRoamer2Prefab, 10,
            true, string.Empty);
        this.DeadPosition = new ObjectPool(PrefabResources.BackgroundTilePrefab, 100, true,
            string.Empty);

        // The pools must exist before this call and before SetupPlatform, which receives
        // DeadPosition.
        AdsManager.Instance.LoadInterstitial();

        ScreenHelper.SetupPlatform(GameObject.Find(GameStrings.BackgroundParentName), this.DeadPosition);
    }

    private void OnUpdateExecuted()
    {
        if (Config.IsMouseSupported)
        {
            if (!this.isReady)
            {
                // Runs once on the web build, guarded by isReady.
                Instantiate(Resources.Load(StringTable.Instance.GetEntry(181, false)));
                Instantiate(Resources.Load(StringTable.Instance.GetEntry(182, false)));
                this.isReady = true;
            }
        }
        else if (Config.IsTouchSupported)
        {
            // Called every frame on mobile, not once.
            AdsManager.Instance.ShowBanner();
        }

        if (!this.isMultiplayer && !Config.IsPlayerNameSaved)
        {
            if (!this.isNoRegister)
            {
                // While a token is present the frame returns here, so later steps wait until login
                // changes the state.
                if (!string.IsNullOrEmpty(Config.PlayerName))
                {
                    Config.SavePlayerName(Config.PlayerName);
                    return;
                }
                else
                {
                    this.isNoRegister = true;
                    MenuManager.Instance.PlayerNamePopUp();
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
            this.CameraBounds = new MouseControl(Camera.main);
            this.CameraBounds.FitInView(0, 9, new Vector2(0, 0));

            this.isTriggeredStart = true;
            return;
        }

        // Waits until both pools report IsInitialized, then spawns exactly once.
        if (!this.triggerRotation && this.Bullet.IsInitialized() && this.Dead.IsInitialized())
        {
            // Ten bullets and two dead objects are placed at random inside the bounds, with
            // rotation 0 to 358 degrees.
            for (int i = 0; i < 10; i++)
            {
                this.Bullet.Spawn(
                    new Vector3
                    (
                        Random.Range(this.CameraBounds.LeftEdge, this.CameraBounds.RightEdge),
                        Random.Range(this.CameraBounds.BottomEdge, this.CameraBounds.TopEdge)
                    ),

                    Quaternion.AngleAxis(Random.Range(0, 359), Vector3.forward)
                );
            }

            for (int i = 0; i < 2; i++)
            {
                this.Dead.Spawn(
                    new Vector3
                    (
                        Random.Range(this.CameraBounds.LeftEdge, this.CameraBounds.RightEdge),
                        Random.Range(this.CameraBounds.BottomEdge, this.CameraBounds.TopEdge)
                    ),

                    Quaternion.AngleAxis(Random.Range(0, 359), Vector3.forward)
                );
            }

            this.triggerRotation = true;
        }
    }
}
