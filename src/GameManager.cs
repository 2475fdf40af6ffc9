using PlayerIOClient;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene controller with a single instance exposed through Instance. It is driven by EventsControllerListener's update
/// event, not by Unity's Update.
/// </summary>
public class GameManager : EventsController
{
    private static GameManager instance;
    private bool isInitialized;
    private int gameOverTicks;
    private bool isGameOverHandled;
    private bool hasStarted;
    private float lastWaveTime;
    private float startTime;
    private float nextLongUpdateTime;
    private float nextMediumUpdateTime;
    private float nextShortUpdateTime;
    private float nextWaveCheckTime;
    private bool resultObjectsCreated;
    /// <summary>
    /// Cache for LastInterstitialGameCount. It stays null until the first read, so Saver is queried only once.
    /// </summary>
    private int? storedValue;

    public static bool P180 { get; set; }
    public static GameManager Instance => instance;

    public GameManager.PoolSet Pools { get; private set; }
    public bool IsGameStarted { get; private set; }
    public GameObject PlayerObject { get; private set; }
    public GameObject ScreenTrigger { get; private set; }
    public GameObject P186 { get; private set; }
    public MessageDisplay Messages { get; private set; }
    public GunBoxDispenser GunBoxDispenser { get; private set; }
    public EnemyUpgrader EnemyUpgrader { get; private set; }
    public EnemiesManager EnemiesManager { get; private set; }
    public PlayerController PlayerController { get; private set; }
    public ViewBounds CameraView { get; private set; }
    public TouchControl TouchControl { get; private set; }
    public ScoreLabel ScoreLabel { get; private set; }
    public GameOverPanel GameOverPanel { get; private set; }
    public PowerUpDispenser PowerUpDispenser { get; private set; }
    public int LastInterstitialGameCount
    {
        get
        {
            // Falls back to 0 when Saver holds no entry under Config.LastInterstitialGameKey.
            if (storedValue == null)
            {
                storedValue = Saver.HasKey(Config.LastInterstitialGameKey) ? Saver.GetIntFromFile(Config.LastInterstitialGameKey, Config.PrefsPassword, 0) : 0;
            }

            return storedValue.Value;
        }
        set
        {
            // Every assignment writes through to Saver straight away.
            storedValue = value;
            Saver.SaveToFile(Config.LastInterstitialGameKey, storedValue.Value, Config.PrefsPassword);
        }
    }

    protected override void InitEvents()
    {
        EventsControllerListener updateHandler = GetComponent<EventsControllerListener>();
        if (updateHandler == null)
        {
            updateHandler = gameObject.AddComponent<EventsControllerListener>();
        }
        // HandleUpdate runs in phases: set up once, start, play until PlayerController.IsDead, then end the
        // game.
        updateHandler.OnUpdateExecuted += HandleUpdate;
    }

    protected override void OnStart()
    {
        instance = this;

        // The end screen delay counts frames, so its length depends on this rate.
        Application.targetFrameRate = 60;

        startTime = Time.time;
        PlayerObject = GameObject.FindWithTag(GameStrings.PlayerTag);
        PlayerController = PlayerObject.GetComponent<PlayerController>();
        ScreenTrigger = GameObject.FindWithTag(GameStrings.ScreenTrigger);
        ScoreLabel = GameObject.FindWithTag(GameStrings.BorderTag).GetComponent<ScoreLabel>();
        GameOverPanel = GameObject.FindWithTag(GameStrings.GameOverPanelTag).GetComponent<GameOverPanel>();

        CameraView = new ViewBounds(Camera.main);
        CameraView.FitInView(12f, 4f, new Vector2(0, 0));

        TouchControl = new TouchControl(PrefabResources.GamePadButtonPrefab, PrefabResources.GamePadButtonPrefab);

        // PoolSet's constructor looks up the GameStrings.ZombieLauncherTag tag, so that object must already exist here.
        Pools = new PoolSet();
        Pools.TileSpawner = new ObjectPool(PrefabResources.BackgroundTilePrefab, 100, true, GameStrings.BackgroundParentName);
        Pools.PlayerBulletSpawner = new ProjectilePool(PrefabResources.PlayerBulletPrefab, 100);
        Pools.RocketTrailSpawner = new ObjectPool(PrefabResources.RocketTrailPrefab, 50, true, string.Empty);
        Pools.ZombieSpawner = new ObjectPool(PrefabResources.ZombiePrefab, 100, false, GameStrings.ZombiePrefabPath);
        Pools.BigZombieSpawner = new ObjectPool(PrefabResources.BigZombiePrefab, 50, false, GameStrings.ZombiePrefabPath);
        Pools.BossSpawner = new ObjectPool(PrefabResources.BossPrefab, 1, false, GameStrings.ZombiePrefabPath);
        Pools.BossBulletSpawner = new ProjectilePool(PrefabResources.BossBulletPrefab, 50);
        Pools.ScoreBarSpawner = new ObjectPool(PrefabResources.ScoreBarPrefab, 80, true, GameStrings.ZombiePrefabPath);
        Pools.ExplosionSpawner = new ObjectPool(PrefabResources.ExplosionPrefab, 100, true, string.Empty);
        Pools.RocketExplosionSpawner = new ObjectPool(PrefabResources.RocketExplosionPrefab, 50, true, string.Empty);
        Pools.RocketSpawner = new ProjectilePool(PrefabResources.RocketPrefab, 50);
        Pools.EnemyBulletSpawner = new ProjectilePool(PrefabResources.EnemyBulletPrefab, 50);
        Pools.RangedZombieSpawner = new ObjectPool(PrefabResources.RangedZombiePrefab, 50, false, GameStrings.ZombiePrefabPath);
        Pools.HelperTrailSpawner = new ObjectPool(PrefabResources.HelperTrailPrefab, 100, true, string.Empty);
        Pools.GunBoxSpawner = new ObjectPool(PrefabResources.GunBoxPrefab, 20, true, GameStrings.ZombiePrefabPath);
        Pools.PowerUpSpawner = new ObjectPool(PrefabResources.PowerUpPrefab, 10, false, string.Empty);
        Pools.BurstBulletSpawner = new ProjectilePool(PrefabResources.RingShotPrefab, 30);
        Pools.HelperBulletSpawner = new ProjectilePool(PrefabResources.HelperShotPrefab, 50);
        Pools.CirclingHelperSpawner = new ObjectPool(PrefabResources.CirclingHelperPrefab, 10, true, string.Empty);
        Pools.ShootingHelperSpawner = new ObjectPool(PrefabResources.ShootingHelperPrefab, 10, true, string.Empty);
        AdsManager.Instance.HideBanner();
    }

    protected void HandleUpdate()
    {
        if (!isInitialized)
        {
            // These objects need the pools built in OnStart, which is why they wait for the first
            // update.
            SoundManager.Instance.PlayCrazyEscape();
            EnemyUpgrader = new EnemyUpgrader(Pools.ZombieSpawner, Pools.BigZombieSpawner, Pools.RangedZombieSpawner);
            TouchControl.PlaceSticks();
            ScoreLabel.PlaceInCorner();
            Pools.LivesRow.ZombieInit();

            EnemiesManager = new EnemiesManager(CameraView, Pools.ZombieSpawner, Pools.BigZombieSpawner, Pools.RangedZombieSpawner, Pools.BossSpawner);
            GunBoxDispenser = new GunBoxDispenser(CameraView.LeftEdge, CameraView.RightEdge, CameraView.BottomEdge, CameraView.TopEdge, Pools.GunBoxSpawner);
            PowerUpDispenser = new PowerUpDispenser(CameraView, Pools.PowerUpSpawner);
            Messages = new MessageDisplay(PrefabResources.MessageTextPrefab);

            ScreenHelper.SetupPlatform(GameObject.Find(GameStrings.BackgroundParentName), Pools.TileSpawner);

            isInitialized = true;
        }
        else if (!IsGameStarted)
        {
            hasStarted = true;
            BeginGame();
        }
        else if (!PlayerController.IsDead)
        {
            // The next times start at 0, so every timer fires on the first playing frame. After
            // that they fire every 1, 25, 10 and 5 seconds.
            if (nextWaveCheckTime < Time.time)
            {
                UpdateWave();
                nextWaveCheckTime = Time.time + 1f;
            }
            if (nextLongUpdateTime < Time.time)
            {
                UpdatePowerUps();
                nextLongUpdateTime = Time.time + 25f;
            }
            if (nextMediumUpdateTime < Time.time)
            {
                UpdateGunBoxes();
                nextMediumUpdateTime = Time.time + 10f;
            }
            if (nextShortUpdateTime < Time.time)
            {
                CheckAchievements();
                nextShortUpdateTime = Time.time + 5f;
            }

            TouchControl.ReadTouches();
            PlayerController.AdvanceTimers();
            PlayerController.UpdatePlayer();
            EnemyUpgrader.ApplyNext();
            Messages.Update();
        }
        else if (!isGameOverHandled)
        {
            TouchControl.ReleaseSticks();

            // Counts update calls: 201 calls, about 3.4 s at 60 fps, pass before the result is
            // shown.
            if (gameOverTicks > 200)
            {
                // Set first so the result is saved and shown only once.
                isGameOverHandled = true;
                PlayerController.ClearMessage();
                ScoreLabel.ClearScore();
                GameOverPanel.ShowResults(GameStats.HighScore, PlayerController.Statistics.Points, PlayerController.Statistics.HighestWave, PlayerController.Statistics.KilledEnemies, PlayerController.Statistics.Accuracy);
                GameOverPanel.StartSlideIn();
                PlayerController.Statistics.SaveResults(true);
                GameStats.PostHighScore();

                if (Config.IsMouseSupported)
                {
                    if (!resultObjectsCreated)
                    {
                        Instantiate(Resources.Load(StringTable.Instance.GetEntry(181, false)));
                        Instantiate(Resources.Load(StringTable.Instance.GetEntry(183, false)));
                        resultObjectsCreated = true;
                    }
                }
                else if (Config.IsTouchSupported)
                {
                    LastInterstitialGameCount = AdsManager.Instance.ShowGameOverAd(GameStats.GamesPlayed, LastInterstitialGameCount);
                }

                Saver.Save();
            }
            else
            {
                gameOverTicks++;
            }

            // Keeps messages running during the game over pause.
            Messages.Update();
        }
    }

    private void BeginGame()
    {
        IsGameStarted = true;
        StartNextWave();
        SoundManager.Instance.PlayScoreBar();
    }

    public void StartNextWave()
    {
        // rank may stay null; then the bonus windows get no extra seconds.
        EnemiesManager.EnemyWave rank = null;
        int waveMultiplier = 0;
        EnemiesManager.StartNextWave(out rank);
        if (rank != null)
        {
            waveMultiplier = rank.BonusSeconds;
        }

        EnemyUpgrader.NextWave();
        PlayerController.Statistics.AddWaves(1);

        // Wave 1 has no earlier wave to time against, so it never gives a bonus.
        if (EnemiesManager.WaveCount > 1)
        {
            bool showNotification = false;
            float secondsSinceLastWave = Time.time - lastWaveTime;

            // A faster clear gives a bigger bonus. With waveMultiplier 2, a wave cleared in 7 s
            // spawns 12 (7 < 8), one cleared in 27 s spawns 3 (27 < 30), and 30 s or more spawns
            // none.
            if (secondsSinceLastWave < 6 + waveMultiplier)
            {
                showNotification = true;
                SpawnBonusBars(12);
            }
            else if (secondsSinceLastWave < 9 + waveMultiplier)
            {
                showNotification = true;
                SpawnBonusBars(8);
            }
            else if (secondsSinceLastWave < 17 + waveMultiplier)
            {
                showNotification = true;
                SpawnBonusBars(6);
            }
            else if (secondsSinceLastWave < 23 + waveMultiplier)
            {
                showNotification = true;
                SpawnBonusBars(4);
            }
            else if (secondsSinceLastWave < 28 + waveMultiplier)
            {
                showNotification = true;
                SpawnBonusBars(3);
            }

            if (showNotification)
            {
                Messages.ShowMessage(GameStrings.WaveBonusText, 60);
                // The shown seconds include the multiplier and are cut to a whole number: 7.6 s
                // plus 2 shows 9.
                Messages.ShowMessage(string.Format(GameStrings.ClearTimeFormat, (int)(secondsSinceLastWave + waveMultiplier)), 60);
            }

            SoundManager.Instance.PlayScoreBar();
            Messages.ShowMessage(string.Format(GameStrings.WaveFormat, EnemiesManager.WaveCount), 120, true, true);
        }

        // Reset even for wave 1, so the next wave is timed from here.
        lastWaveTime = Time.time;
    }

    public void UpdateWave()
    {
        // IsWaveFinished true starts the next wave; otherwise EnemiesManager advances the current one.
        if (EnemiesManager.IsWaveFinished)
        {
            StartNextWave();
        }
        else
        {
            EnemiesManager.SpawnEnemies();
        }
    }

    public void SpawnBonusBars(int count)
    {
        // Every bonus spawn starts at x 0 and half of CameraView.Width. FlyFromTo then gets a position from
        // CameraView.GetRandomSpot.
        Vector3 startPosition = new Vector3(0, CameraView.Width / 2);

        for (int i = 0; i < count; i++)
        {
            Vector3 spawnPosition = CameraView.GetRandomSpot();
            GameObject spawnedCarrierGameObject = Pools.ScoreBarSpawner.Spawn(startPosition, Quaternion.identity);
            ScoreBar spawnedCarrier = spawnedCarrierGameObject.GetComponent<ScoreBar>();
            spawnedCarrier.FlyFromTo(startPosition, spawnPosition);
        }
    }

    public void UpdateGunBoxes()
    {
        GunBoxDispenser.Update();
    }

    public void UpdatePowerUps()
    {
        PowerUpDispenser.Update();
    }

    public void CheckAchievements()
    {
        PlayerController.Statistics.CheckAchievements();
    }

    public GameObject SpawnFromPool(int poolSize, int maxLooseCount, ref GameObject[] pool, List<GameObject> loosePool, GameObject prefab, Vector3 position, Quaternion rotation)
    {
        // Reuses the first inactive pooled object, resetting position and rotation before
        // activating it.
        for (int i = 0; i < poolSize; i++)
        {
            GameObject gameObject = pool[i];
            if (gameObject != null && !gameObject.activeSelf)
            {
                gameObject.transform.position = position;
                gameObject.transform.rotation = rotation;
                gameObject.SetActive(true);
                return gameObject;
            }
        }

        // With no free object, a new one is made and kept in loosePool until maxLooseCount is
        // reached; then they join the caller's pool array.
        GameObject newObject = (GameObject)Instantiate(prefab, position, rotation);

        loosePool.Add(newObject);

        if (loosePool.Count >= maxLooseCount)
        {
            List<GameObject> allObjects = pool.ToList();
            allObjects.AddRange(loosePool);
            pool = allObjects.ToArray();
            loosePool.Clear();
        }

        return newObject;
    }

    public class PoolSet
    {
        public PoolSet()
        {
            LivesRow = GameObject.FindWithTag(GameStrings.ZombieLauncherTag).GetComponent<ZombieLauncherAttr>();
        }

        public ProjectilePool PlayerBulletSpawner { get; internal set; }
        public ObjectPool RocketTrailSpawner { get; internal set; }
        public ObjectPool ZombieSpawner { get; internal set; }
        public ObjectPool BigZombieSpawner { get; internal set; }
        public ObjectPool BossSpawner { get; internal set; }
        public ObjectPool ScoreBarSpawner { get; internal set; }
        public ObjectPool ExplosionSpawner { get; internal set; }
        public ObjectPool RocketExplosionSpawner { get; internal set; }
        public ObjectPool RangedZombieSpawner { get; internal set; }
        public ProjectilePool RocketSpawner { get; internal set; }
        public ProjectilePool EnemyBulletSpawner { get; internal set; }
        public ProjectilePool BossBulletSpawner { get; internal set; }
        public ZombieLauncherAttr LivesRow { get; internal set; }
        public ObjectPool HelperTrailSpawner { get; internal set; }
        public ObjectPool GunBoxSpawner { get; internal set; }
        public ObjectPool PowerUpSpawner { get; internal set; }
        public ProjectilePool BurstBulletSpawner { get; internal set; }
        public ProjectilePool HelperBulletSpawner { get; internal set; }
        public ObjectPool TileSpawner { get; internal set; }
        public ObjectPool CirclingHelperSpawner { get; internal set; }
        public ObjectPool ShootingHelperSpawner { get; internal set; }

        public bool AreAllInitialized()
        {
            // True only when every listed pool and LivesRow report ready. It stops at the first one
            // that is not.
            return PlayerBulletSpawner.IsInitialized() && RocketTrailSpawner.IsInitialized() && ZombieSpawner.IsInitialized() && BigZombieSpawner.IsInitialized() && ScoreBarSpawner.IsInitialized() && ExplosionSpawner.IsInitialized() && RocketExplosionSpawner.IsInitialized() && RocketSpawner.IsInitialized() && LivesRow.IsStarted() && RangedZombieSpawner.IsInitialized() && HelperTrailSpawner.IsInitialized() && GunBoxSpawner.IsInitialized() && BossSpawner.IsInitialized() && BossBulletSpawner.IsInitialized() && PowerUpSpawner.IsInitialized() && BurstBulletSpawner.IsInitialized() && HelperBulletSpawner.IsInitialized() && TileSpawner.IsInitialized() && CirclingHelperSpawner.IsInitialized() && ShootingHelperSpawner.IsInitialized();
        }
    }
}
