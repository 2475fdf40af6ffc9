using PlayerIOClient;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Scene controller with a single instance exposed through P181. It is driven by EventsControllerListener's update
/// event, not by Unity's Update.
/// </summary>
public class T106 : EventsController
{
    private static T106 instance;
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
    /// Cache for P197. It stays null until the first read, so T54 is queried only once.
    /// </summary>
    private int? storedValue;

    public static bool P180 { get; set; }
    public static T106 P181 => instance;

    public T106.T107 P182 { get; private set; }
    public bool P183 { get; private set; }
    public GameObject P184 { get; private set; }
    public GameObject P185 { get; private set; }
    public GameObject P186 { get; private set; }
    public T147 P187 { get; private set; }
    public T90 P188 { get; private set; }
    public T68 P189 { get; private set; }
    public EnemiesManager P190 { get; private set; }
    public T102 P191 { get; private set; }
    public MouseControl P192 { get; private set; }
    public T110 P193 { get; private set; }
    public T143 P194 { get; private set; }
    public T10 P195 { get; private set; }
    public T135 P196 { get; private set; }
    public int P197
    {
        get
        {
            // Falls back to 0 when T54 holds no entry under T76.F307.
            if (storedValue == null)
            {
                storedValue = T54.M91(T76.F307) ? T54.M87(T76.F307, T76.F304, 0) : 0;
            }

            return storedValue.Value;
        }
        set
        {
            // Every assignment writes through to T54 straight away.
            storedValue = value;
            T54.M83(T76.F307, storedValue.Value, T76.F304);
        }
    }

    protected override void InitEvents()
    {
        EventsControllerListener updateHandler = GetComponent<EventsControllerListener>();
        if (updateHandler == null)
        {
            updateHandler = gameObject.AddComponent<EventsControllerListener>();
        }
        // HandleUpdate runs in phases: set up once, start, play until P191.P179, then end the
        // game.
        updateHandler.OnUpdateExecuted += HandleUpdate;
    }

    protected override void OnStart()
    {
        instance = this;

        // The end screen delay counts frames, so its length depends on this rate.
        Application.targetFrameRate = 60;

        startTime = Time.time;
        P184 = GameObject.FindWithTag(T146.P308);
        P191 = P184.GetComponent<T102>();
        P185 = GameObject.FindWithTag(T146.P246);
        P194 = GameObject.FindWithTag(T146.P269).GetComponent<T143>();
        P195 = GameObject.FindWithTag(T146.P319).GetComponent<T10>();

        P192 = new MouseControl(Camera.main);
        P192.FitInView(12f, 4f, new Vector2(0, 0));

        P193 = new T110(T99.P115, T99.P115);

        // T107's constructor looks up the T146.P331 tag, so that object must already exist here.
        P182 = new T107();
        P182.P216 = new ObjectPool(T99.P108, 100, true, T146.P248);
        P182.P198 = new ProjectilePool(T99.P113, 100);
        P182.P199 = new ObjectPool(T99.P116, 50, true, string.Empty);
        P182.P200 = new ObjectPool(T99.P102, 100, false, T146.P250);
        P182.P201 = new ObjectPool(T99.P103, 50, false, T146.P250);
        P182.P202 = new ObjectPool(T99.P107, 1, false, T146.P250);
        P182.P209 = new ProjectilePool(T99.P123, 50);
        P182.P203 = new ObjectPool(T99.P112, 80, true, T146.P250);
        P182.P204 = new ObjectPool(T99.P114, 100, true, string.Empty);
        P182.P205 = new ObjectPool(T99.P124, 50, true, string.Empty);
        P182.P207 = new ProjectilePool(T99.P125, 50);
        P182.P208 = new ProjectilePool(T99.P127, 50);
        P182.P206 = new ObjectPool(T99.P106, 50, false, T146.P250);
        P182.P211 = new ObjectPool(T99.P128, 100, true, string.Empty);
        P182.P212 = new ObjectPool(T99.P109, 20, true, T146.P250);
        P182.P213 = new ObjectPool(T99.P111, 10, false, string.Empty);
        P182.P214 = new ProjectilePool(T99.P141, 30);
        P182.P215 = new ProjectilePool(T99.P142, 50);
        P182.P217 = new ObjectPool(T99.P118, 10, true, string.Empty);
        P182.P218 = new ObjectPool(T99.P117, 10, true, string.Empty);
        T38.P17.M43();
    }

    protected void HandleUpdate()
    {
        if (!isInitialized)
        {
            // These objects need the pools built in OnStart, which is why they wait for the first
            // update.
            T157.P392.M300();
            P189 = new T68(P182.P200, P182.P201, P182.P206);
            P193.M241();
            P194.M274();
            P182.P210.ZombieInit();

            P190 = new EnemiesManager(P192, P182.P200, P182.P201, P182.P206, P182.P202);
            P188 = new T90(P192.LeftEdge, P192.RightEdge, P192.BottomEdge, P192.TopEdge, P182.P212);
            P196 = new T135(P192, P182.P213);
            P187 = new T147(T99.P139);

            T75.M149(GameObject.Find(T146.P248), P182.P216);

            isInitialized = true;
        }
        else if (!P183)
        {
            hasStarted = true;
            BeginGame();
        }
        else if (!P191.P179)
        {
            // The next times start at 0, so every timer fires on the first playing frame. After
            // that they fire every 1, 25, 10 and 5 seconds.
            if (nextWaveCheckTime < Time.time)
            {
                M224();
                nextWaveCheckTime = Time.time + 1f;
            }
            if (nextLongUpdateTime < Time.time)
            {
                M227();
                nextLongUpdateTime = Time.time + 25f;
            }
            if (nextMediumUpdateTime < Time.time)
            {
                M226();
                nextMediumUpdateTime = Time.time + 10f;
            }
            if (nextShortUpdateTime < Time.time)
            {
                M228();
                nextShortUpdateTime = Time.time + 5f;
            }

            P193.M242();
            P191.M210();
            P191.M218();
            P189.M142();
            P187.Update();
        }
        else if (!isGameOverHandled)
        {
            P193.M243();

            // Counts update calls: 201 calls, about 3.4 s at 60 fps, pass before the result is
            // shown.
            if (gameOverTicks > 200)
            {
                // Set first so the result is saved and shown only once.
                isGameOverHandled = true;
                P191.M211();
                P194.M275();
                P195.M3(T128.P224, P191.P176.P228, P191.P176.P230, P191.P176.P231, P191.P176.P237);
                P195.M4();
                P191.P176.M258(true);
                T128.M259();

                if (T76.P68)
                {
                    if (!resultObjectsCreated)
                    {
                        Instantiate(Resources.Load(T145.P240.M278(181, false)));
                        Instantiate(Resources.Load(T145.P240.M278(183, false)));
                        resultObjectsCreated = true;
                    }
                }
                else if (T76.P69)
                {
                    P197 = T38.P17.M31(T128.P226, P197);
                }

                T54.M81();
            }
            else
            {
                gameOverTicks++;
            }

            // Keeps messages running during the game over pause.
            P187.Update();
        }
    }

    private void BeginGame()
    {
        P183 = true;
        M223();
        T157.P392.M297();
    }

    public void M223()
    {
        // rank may stay null; then the bonus windows get no extra seconds.
        EnemiesManager.EnemyWave rank = null;
        int waveMultiplier = 0;
        P190.StartNextWave(out rank);
        if (rank != null)
        {
            waveMultiplier = rank.BonusSeconds;
        }

        P189.M141();
        P191.P176.M253(1);

        // Wave 1 has no earlier wave to time against, so it never gives a bonus.
        if (P190.WaveCount > 1)
        {
            bool showNotification = false;
            float secondsSinceLastWave = Time.time - lastWaveTime;

            // A faster clear gives a bigger bonus. With waveMultiplier 2, a wave cleared in 7 s
            // spawns 12 (7 < 8), one cleared in 27 s spawns 3 (27 < 30), and 30 s or more spawns
            // none.
            if (secondsSinceLastWave < 6 + waveMultiplier)
            {
                showNotification = true;
                M225(12);
            }
            else if (secondsSinceLastWave < 9 + waveMultiplier)
            {
                showNotification = true;
                M225(8);
            }
            else if (secondsSinceLastWave < 17 + waveMultiplier)
            {
                showNotification = true;
                M225(6);
            }
            else if (secondsSinceLastWave < 23 + waveMultiplier)
            {
                showNotification = true;
                M225(4);
            }
            else if (secondsSinceLastWave < 28 + waveMultiplier)
            {
                showNotification = true;
                M225(3);
            }

            if (showNotification)
            {
                P187.M280(T146.P310, 60);
                // The shown seconds include the multiplier and are cut to a whole number: 7.6 s
                // plus 2 shows 9.
                P187.M280(string.Format(T146.P311, (int)(secondsSinceLastWave + waveMultiplier)), 60);
            }

            T157.P392.M297();
            P187.M280(string.Format(T146.P312, P190.WaveCount), 120, true, true);
        }

        // Reset even for wave 1, so the next wave is timed from here.
        lastWaveTime = Time.time;
    }

    public void M224()
    {
        // IsWaveFinished true starts the next wave; otherwise P190 advances the current one.
        if (P190.IsWaveFinished)
        {
            M223();
        }
        else
        {
            P190.SpawnEnemies();
        }
    }

    public void M225(int count)
    {
        // Every bonus spawn starts at x 0 and half of P192.Width. FlyFromTo then gets a position from
        // P192.GetRandomSpot.
        Vector3 playerPosition = new Vector3(0, P192.Width / 2);

        for (int i = 0; i < count; i++)
        {
            Vector3 spawnPosition = P192.GetRandomSpot();
            GameObject spawnedCarrierGameObject = P182.P203.Spawn(playerPosition, Quaternion.identity);
            ScoreBar spawnedCarrier = spawnedCarrierGameObject.GetComponent<ScoreBar>();
            spawnedCarrier.FlyFromTo(playerPosition, spawnPosition);
        }
    }

    public void M226()
    {
        P188.Update();
    }

    public void M227()
    {
        P196.Update();
    }

    public void M228()
    {
        P191.P176.M260();
    }

    public GameObject M229(int poolSize, int maxLooseCount, ref GameObject[] pool, List<GameObject> loosePool, GameObject prefab, Vector3 position, Quaternion rotation)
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

    public class T107
    {
        public T107()
        {
            P210 = GameObject.FindWithTag(T146.P331).GetComponent<ZombieLauncherAttr>();
        }

        public ProjectilePool P198 { get; internal set; }
        public ObjectPool P199 { get; internal set; }
        public ObjectPool P200 { get; internal set; }
        public ObjectPool P201 { get; internal set; }
        public ObjectPool P202 { get; internal set; }
        public ObjectPool P203 { get; internal set; }
        public ObjectPool P204 { get; internal set; }
        public ObjectPool P205 { get; internal set; }
        public ObjectPool P206 { get; internal set; }
        public ProjectilePool P207 { get; internal set; }
        public ProjectilePool P208 { get; internal set; }
        public ProjectilePool P209 { get; internal set; }
        public ZombieLauncherAttr P210 { get; internal set; }
        public ObjectPool P211 { get; internal set; }
        public ObjectPool P212 { get; internal set; }
        public ObjectPool P213 { get; internal set; }
        public ProjectilePool P214 { get; internal set; }
        public ProjectilePool P215 { get; internal set; }
        public ObjectPool P216 { get; internal set; }
        public ObjectPool P217 { get; internal set; }
        public ObjectPool P218 { get; internal set; }

        public bool M230()
        {
            // True only when every listed pool and P210 report ready. It stops at the first one
            // that is not.
            return P198.IsInitialized() && P199.IsInitialized() && P200.IsInitialized() && P201.IsInitialized() && P203.IsInitialized() && P204.IsInitialized() && P205.IsInitialized() && P207.IsInitialized() && P210.IsStarted() && P206.IsInitialized() && P211.IsInitialized() && P212.IsInitialized() && P202.IsInitialized() && P209.IsInitialized() && P213.IsInitialized() && P214.IsInitialized() && P215.IsInitialized() && P216.IsInitialized() && P217.IsInitialized() && P218.IsInitialized();
        }
    }
}
