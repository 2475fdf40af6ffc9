/*
 * Runs the main menu's scene setup and its per-frame tasks from one object exposed through the
 * static Instance. OnStart fixes the frame rate at 60, notes whether a player name already exists,
 * creates three object pools, loads an interstitial ad and lays out the background tiles. Each
 * update then handles platform extras, the player-name prompt, a delayed start of the looped menu
 * music, the camera bounds, and a single spawn of menu roamers.
 */
using UnityEngine;

public class Vars : EventsController
{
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

    public ObjectPool MenuRoamerPool
    {
        get;
        internal set;
    }

    public ObjectPool MenuRoamer2Pool
    {
        get;
        internal set;
    }

    public ObjectPool TilePool
    {
        get;
        internal set;
    }

    public GameObject Holder
    {
        get;
        private set;
    }

    public ViewBounds CameraBounds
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
        // Multiplayer here means only that a player name was set before OnStart; the flag is not
        // re-read later.
        this.isMultiplayer = !string.IsNullOrEmpty(Config.PlayerName);

        this.MenuRoamerPool = new ObjectPool(PrefabResources.MenuRoamerPrefab, 30, true,
            string.Empty);

        this.MenuRoamer2Pool = new ObjectPool(PrefabResources.MenuRoamer2Prefab, 10,
            true, string.Empty);
        this.TilePool = new ObjectPool(PrefabResources.BackgroundTilePrefab, 100, true,
            string.Empty);

        // The pools must exist before this call and before SetupPlatform, which receives
        // TilePool.
        AdsManager.Instance.LoadInterstitial();

        ScreenHelper.SetupPlatform(GameObject.Find(GameStrings.BackgroundParentName), this.TilePool);
    }

    private void OnUpdateExecuted()
    {
        if (Config.IsMouseSupported)
        {
            // Mouse platforms load and instantiate the two resources named by string-table entries
            // 181 and 182 once; touch platforms request the banner on every update.
            if (!this.isReady)
            {
                Instantiate(Resources.Load(StringTable.Instance.GetEntry(181, false)));
                Instantiate(Resources.Load(StringTable.Instance.GetEntry(182, false)));
                this.isReady = true;
            }
        }
        else if (Config.IsTouchSupported)
        {
            AdsManager.Instance.ShowBanner();
        }

        if (!this.isMultiplayer && !Config.IsPlayerNameSaved)
        {
            if (!this.isNoRegister)
            {
                // If a name is present but not yet saved, it is saved and the rest of this update
                // is skipped. Without a name the popup is shown, and isNoRegister keeps it from
                // being shown again.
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
            // The counter advances only on updates where the name branch is not taken. The looped
            // RocketStation track starts on the update that finds the counter at 20, after which
            // it rests at 21.
            this.howManyLaunchOnStart++;
            SoundManager.Instance.PlayRocketStation();
        }
        else if (this.howManyLaunchOnStart < 21)
        {
            this.howManyLaunchOnStart++;
        }

        if (!this.isTriggeredStart)
        {
            // The bounds are built on the first update that gets this far, and that update
            // returns, so the roamers spawn no earlier than the next update.
            this.CameraBounds = new ViewBounds(Camera.main);
            this.CameraBounds.FitInView(0, 9, new Vector2(0, 0));

            this.isTriggeredStart = true;
            return;
        }

        // Waits until both pools report IsInitialized, then spawns exactly once.
        if (!this.triggerRotation && this.MenuRoamerPool.IsInitialized() && this.MenuRoamer2Pool.IsInitialized())
        {
            // Ten roamers of the first pool and two of the second are placed at random inside the bounds, with
            // rotation 0 to 358 degrees.
            for (int i = 0; i < 10; i++)
            {
                this.MenuRoamerPool.Spawn(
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
                this.MenuRoamer2Pool.Spawn(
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
