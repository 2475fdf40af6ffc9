using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Manages waves spawning.
/// </summary>
public class T64
{
    /// <summary>
    /// Camera script to determine spawn location.
    /// </summary>
    private MouseControl spawnCamera;

    /// <summary>
    /// Handler for instantiating the range zombie.
    /// </summary>
    private readonly ObjectPool rangeZombieSpawner;

    /// <summary>
    /// Handler for instantiating the big zombie.
    /// </summary>
    private readonly ObjectPool bigZombieSpawner;

    /// <summary>
    /// Handler for instantiating the zombie.
    /// </summary>
    private readonly ObjectPool zombieSpawner;

    /// <summary>
    /// Reserved handler, never assigned.
    /// </summary>
    private readonly ObjectPool reserveSpawner;

    /// <summary>
    /// Handler for instantiating the boss 1.
    /// </summary>
    private readonly ObjectPool bossSpawner;

    /// <summary>
    /// List of waves.
    /// </summary>
    private List<T66> waves;

    /// <summary>
    /// Current wave.
    /// </summary>
    private T66 currentWave;

    /// <summary>
    /// Time when wave started.
    /// </summary>
    private float waveStartTime;

    /// <summary>
    /// How many enemies may be left for the wave to count as finished.
    /// </summary>
    private int finishThreshold;

    /// <summary>
    /// How many enemies left to play.
    /// </summary>
    private int enemiesLeft;

    /// <summary>
    /// Whether current wave completed spawning enemies.
    /// </summary>
    private bool spawningCompleted;

    /// <summary>
    /// Initializes a new instance of the T64 class.
    /// </summary>
    /// <param name="cameraScript">Camera script to determine spawn location.</param>
    /// <param name="zombieHandler">Handler for instantiating the zombie.</param>
    /// <param name="zombieBigHandler">Handler for instantiating the big zombie.</param>
    /// <param name="zombieRangeHandler">Handler for instantiating the range zombie.</param>
    /// <param name="boss1Handler">Handler for instantiating the boss 1 zombie.</param>
    public T64(MouseControl cameraScript, ObjectPool zombieHandler, ObjectPool zombieBigHandler, ObjectPool zombieRangeHandler, ObjectPool boss1Handler)
    {
        spawnCamera = cameraScript;
        zombieSpawner = zombieHandler;
        bigZombieSpawner = zombieBigHandler;
        rangeZombieSpawner = zombieRangeHandler;
        bossSpawner = boss1Handler;
        // The wave table is built after the handlers are stored, and no wave starts until M132 is
        // called.
        M134();
    }

    /// <summary>
    /// Gets current wave number.
    /// </summary>
    public int P44 { get; private set; }

    /// <summary>
    /// Gets how much time passed from current wave start.
    /// </summary>
    public float P45 { get; private set; }

    /// <summary>
    /// Gets current wave.
    /// </summary>
    public T66 P46
    {
        get { return currentWave; }
    }

    /// <summary>
    /// Gets a value indicating whether current wave is finished.
    /// </summary>
    public bool P47 { get; private set; }

    /// <summary>
    /// Sets how many enemies left to play.
    /// </summary>
    /// <param name="left">The number of enemies left.</param>
    /// <remarks>Should be called after loaded.</remarks>
    public void M128(int left)
    {
        // This overwrites the count. M132 adds each new wave's count to it.
        enemiesLeft = left;
    }

    /// <summary>
    /// Makes -1 enemy left.
    /// </summary>
    public void M129()
    {
        enemiesLeft--;
        // The check uses at most, so several kills can land below the threshold. P47 stays true
        // until M132 starts the next wave.
        if (enemiesLeft <= finishThreshold)
        {
            P47 = true;
        }
    }

    /// <summary>
    /// Puts specified number of repeatable waves into wait queue if needed.
    /// </summary>
    /// <param name="takeFromTop">The number of waves to take.</param>
    public void M130(int takeFromTop)
    {
        // waves is sorted by P48, so Take picks the lowest-numbered repeatable waves that are not
        // above the current one. ToArray fixes the selection before M136 changes the waves.
        // currentWave must be set here.
        foreach (var wave in
            waves.Where(n => n.P52 && n.P48 <= currentWave.P48)
            .Take(takeFromTop).ToArray())
        {
            // M136 clears the finished flag and builds a new random action list, so the wave can
            // be picked again.
            wave.M136(spawnCamera);
        }
    }

    /// <summary>
    /// Continues waves.
    /// </summary>
    /// <param name="wave">The next wave.</param>
    public void M131(int wave)
    {
        // Waves are only marked finished here. P44, enemiesLeft and currentWave stay unchanged,
        // and nothing is spawned.
        for (int i = 0; i < wave; i++)
        {
            // Try to find not started (all finished).
            T66 selected = waves.FirstOrDefault(n => !n.P53);

            // If no available waves - take from top.
            if (selected == null)
            {
                // This is the same top-up as in M132, so skipping past the table reuses repeatable
                // waves.
                M130(3);
                selected = waves.FirstOrDefault(n => !n.P53);
            }

            // Mark the wave as finished.
            selected.M138();
        }
    }

    /// <summary>
    /// Gets current wave and starts the new one.
    /// </summary>
    /// <param name="lastWave">Output: last wave that just finished.</param>
    public void M132(out T66 lastWave)
    {
        lastWave = null;

        // Inform that last wave finished.
        if (currentWave != null)
        {
            // The wave is marked finished before the search, so FirstOrDefault cannot pick it
            // again.
            currentWave.M138();
            lastWave = currentWave;
        }

        // Try to find not started (all finished).
        T66 selected = waves.FirstOrDefault(n => !n.P53);

        // If no available waves - take from top.
        if (selected == null)
        {
            M130(3);
            selected = waves.FirstOrDefault(n => !n.P53);
        }

        // There is available wave - increment wave.
        P44++;

        // Restart it.
        currentWave = selected;
        // P51 is only valid after M136 has built the action list, so the count is added after this
        // call.
        currentWave.M136(spawnCamera);

        // Remember real time when wave started.
        waveStartTime = Time.time;

        // Reset wave variables.
        spawningCompleted = false;
        P47 = false;

        // Add the enemies of the new wave to the ones left.
        enemiesLeft += currentWave.P51;

        // Set finish threshold on 15% of enemies left.
        if (P44 == 9)
        {
            // P44 counts started waves, not the wave's own number, so this applies to the ninth
            // wave started.
            finishThreshold = 1;
        }
        else
        {
            // enemiesLeft here also holds enemies carried over from earlier waves, so the
            // threshold grows with them. The cast truncates: 20 left gives 3, 6 left gives 0.
            finishThreshold = (int)(enemiesLeft * 0.15f);
        }

        // A wave of a single enemy finishes only when it is killed.
        if (currentWave.P51 == 1)
        {
            // This overrides both branches above, so one remaining enemy still keeps such a wave
            // open.
            finishThreshold = 0;
        }

        Debug.Log(T146.P312 + P44);
    }

    /// <summary>
    /// Spawns enemies.
    /// </summary>
    public void M133()
    {
        // Check if current wave completed spawning enemies.
        if (spawningCompleted || currentWave == null)
        {
            return;
        }

        // Check if wave was spawned.
        if (!currentWave.P50.Any())
        {
            // Spawned actions stay in P50 with their flag set, so this holds only for an empty
            // action list.
            spawningCompleted = true;
        }

        // Update wave played time.
        P45 = Time.time - waveStartTime;

        // Take what enemies should be spawned.
        foreach (var enemy in currentWave.P50
            .Where(n => n.P59 < P45 && !n.P62).ToArray())
        {
            // Select random spawn location.
            Vector3? spawnPoint = enemy.P60;
            if (spawnPoint == null)
            {
                // Actions without a fixed point take one from the camera: GetRandomOutsideSpot when P58 is set, GetRandomSpot
                // otherwise.
                spawnPoint = enemy.P58 ? spawnCamera.GetRandomOutsideSpot() : spawnCamera.GetRandomSpot();
            }

            // Spawn the enemy to the selected position.
            switch (enemy.P61)
            {
                case T65.F242:
                    // A type with no case here spawns nothing, but the action is still marked
                    // spawned below.
                    zombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case T65.F243:
                    bigZombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case T65.F244:
                    rangeZombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case T65.F245:
                    bossSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
            }

            // Mark as spawned for current wave.
            enemy.M140();
        }
    }

    /// <summary>
    /// Initializes waves.
    /// </summary>
    private void M134()
    {
        // List order is not relied on, because the list is sorted by P48 at the end. Numbers jump
        // from 22 to 39 and from 41 to 59. Only waves from 20 on are repeatable, so M130 can only
        // bring those back.
        waves = new List<T66>
        {
            // 1
            new T66(1, false, new List<T66.T67>
            {
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
            }, 90, T65.F242),

            // 2
            new T66(2, false, new List<T66.T67>
            {
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
                new T66.T67(2, T65.F242, false),
            }, 90, T65.F242),

            // 3
            new T66(3, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
            }, 90, T65.F242),

            // 4
            new T66(4, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
                new T66.T67(2, true, T65.F242, false),
            }, 90, T65.F243),

            // 5
            new T66(5, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F243, false),
                new T66.T67(1, true, T65.F243, false),
                new T66.T67(1, true, T65.F243, false),
                new T66.T67(1, true, T65.F243, false),
                new T66.T67(1, true, T65.F243, false),
            }, 140, T65.F243),

            // 6
            new T66(6, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(2, true, T65.F243, false),
                new T66.T67(2, true, T65.F243, false),
                new T66.T67(2, true, T65.F244, false),
                new T66.T67(2, true, T65.F244, false),
            }, 140, T65.F243),

            // 7
            new T66(7, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(2, true, T65.F243, false),
                new T66.T67(2, true, T65.F243, false),
                new T66.T67(2, true, T65.F244, false),
                new T66.T67(2, true, T65.F244, false),
            }, 140, T65.F243),

            // 8
            new T66(8, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
            }, 140, T65.F244),

            // 9
            new T66(9, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
                new T66.T67(1, true, T65.F242, false),
            }, 170, T65.F244),

            // 10
            new T66(10, false, new List<T66.T67>
            {
                new T66.T67(3, true, T65.F245, false),
            }, 0, T65.F242),

            // 11
            new T66(11, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 250, T65.F244),

            // 12
            new T66(12, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 250, T65.F244),

            // 13
            new T66(13, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 250, T65.F244),

            // 14
            new T66(14, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 250, T65.F244),

            // 15
            new T66(15, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 250, T65.F244),

            // 16
            new T66(16, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 17
            new T66(17, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 18
            new T66(18, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 19
            new T66(19, false, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 20
            new T66(20, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 21
            new T66(21, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 22
            new T66(22, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 300, T65.F244),

            // 39
            new T66(39, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 350, T65.F244),

            // 40
            new T66(40, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 350, T65.F244),

            // 41
            new T66(41, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 350, T65.F244),

            // 59
            new T66(59, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 400, T65.F244),

            // 60
            new T66(60, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 400, T65.F244),

            // 61
            new T66(61, true, new List<T66.T67>
            {
                new T66.T67(1, true, T65.F242, false),
            }, 400, T65.F244),
        };

        // Sort it by wave number.
        waves = waves.OrderBy(n => n.P48).ToList();
    }

    /// <summary>
    /// Enemy type to spawn.
    /// </summary>
    public enum T65
    {
        /// <summary>
        /// Zombie.
        /// </summary>
        F242 = 1,

        /// <summary>
        /// Big zombie.
        /// </summary>
        F243 = 2,

        /// <summary>
        /// Range zombie.
        /// </summary>
        F244 = 3,

        /// <summary>
        /// Boss 1 zombie.
        /// </summary>
        F245 = 4
    }

    /// <summary>
    /// Wave.
    /// </summary>
    public class T66
    {
        /// <summary>
        /// Random points spent per second of spawn delay.
        /// </summary>
        private const int PointsPerSecond = 8;

        /// <summary>
        /// Initializes a new instance of the T66 class.
        /// </summary>
        /// <param name="waveNumber">The number of the wave.</param>
        /// <param name="repeatable">Determines if wave should be with repeat.</param>
        /// <param name="actions">The list of actions.</param>
        /// <param name="randomPoints">The count of random points.</param>
        /// <param name="highestEnemyEnum">The highest enemy type to random.</param>
        public T66(int waveNumber, bool repeatable, List<T67> actions, int randomPoints, T65 highestEnemyEnum)
        {
            P52 = repeatable;
            P48 = waveNumber;
            P55 = randomPoints;
            P49 = actions;
            // The roll bound is the enemy type's value times 10: F242 gives 10, F243 gives 20,
            // F244 gives 30. With M135's cut-offs, F242 rolls only normal zombies. F243 makes
            // 15..19 of 0..19 big zombies. F244 also makes 23..29 of 0..29 range zombies.
            P56 = (int)highestEnemyEnum * 10;
        }

        /// <summary>
        /// Gets the wave number.
        /// </summary>
        public int P48 { get; private set; }

        /// <summary>
        /// Gets the list of actions.
        /// </summary>
        public List<T67> P49 { get; private set; }

        /// <summary>
        /// Gets the list of actions to play (copy from P49).
        /// </summary>
        public List<T67> P50 { get; private set; }

        /// <summary>
        /// Gets the count of enemies.
        /// </summary>
        public int P51 { get; private set; }

        /// <summary>
        /// Gets a value indicating whether wave can repeat several times.
        /// </summary>
        public bool P52 { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the wave is finished.
        /// </summary>
        public bool P53 { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string P54 { get; private set; }

        /// <summary>
        /// Gets the count of random points.
        /// </summary>
        public int P55 { get; private set; }

        /// <summary>
        /// Gets the upper bound of the random enemy roll.
        /// </summary>
        public int P56 { get; private set; }

        /// <summary>
        /// Gets the count of enemies divided by the points per second.
        /// </summary>
        public int P57 { get; private set; }

        /// <summary>
        /// Add random enemies according random logic.
        /// </summary>
        /// <param name="cameraScript">Camera script to determine spawn location.</param>
        public void M135(MouseControl cameraScript)
        {
            // Add extra zombies to late waves.
            if (P48 > 10)
            {
                // These six zombies come on top of the rolled ones, spawn at 1 second and use the
                // non-side spawn point.
                P50.Add(new T67(1, T65.F242, false));
                P50.Add(new T67(1, T65.F242, false));
                P50.Add(new T67(1, T65.F242, false));
                P50.Add(new T67(1, T65.F242, false));
                P50.Add(new T67(1, T65.F242, false));
                P50.Add(new T67(1, T65.F242, false));
            }

            // Add random enemies to current wave.
            for (int i = P55; i > 0;)
            {
                // Reduce counter forever to get the end.
                i--;

                // Roll the enemy type.
                int rand = UnityEngine.Random.Range(0, P56);

                // Add normal enemy.
                if (rand < 15)
                {
                    // The delay comes from the points still left, so enemies bought first spawn
                    // last. With 90 points the first roll has i = 89, giving 89 / 8 + 1 = 12
                    // seconds. The last rolls give 1 second.
                    P50.Add(new T67((i / PointsPerSecond) + 1, T65.F242, true));
                    // A normal zombie costs 2 points in total, counting the decrement at the loop
                    // top.
                    i--;
                }

                // Add big zombies.
                else if (rand < 23)
                {
                    P50.Add(new T67((i / PointsPerSecond) + 1, T65.F243, true));
                    // A big zombie costs 4 points in total. i may go below zero here, which simply
                    // ends the loop.
                    i -= 3;
                }

                // Add range zombies.
                else
                {
                    P50.Add(new T67((i / PointsPerSecond) + 1, T65.F244, true));
                    i -= 3;
                }

                // Add sacrifice enemies to avoid non-spawned waves.
                if (P48 > 10)
                {
                    // Waves above 10 get one extra normal zombie per roll, at the same delay as
                    // the enemy just rolled.
                    P50.Add(new T67((i / PointsPerSecond) + 1, T65.F242, true));
                }
            }

            // Set counter to use on restoring.
            P51 = P50.Count();

            // Integer division: 30 enemies give 30 / 8 = 3.
            P57 = P51 / PointsPerSecond;
        }

        /// <summary>
        /// Initializes the wave.
        /// </summary>
        /// <param name="cameraScript">Camera script to determine spawn location.</param>
        public void M136(MouseControl cameraScript)
        {
            P53 = false;

            // Copy base actions to the new.
            P50 = new List<T67>();
            // The list is new, but the action objects are the ones in P49. The reset below clears
            // their spawned flags, so base actions play again on every repeat.
            P50.AddRange(P49);

            // Add random enemies.
            M135(cameraScript);

            // Restart all.
            foreach (var action in P50)
            {
                // This also resets the freshly added random actions, which start unspawned anyway.
                action.M139();
            }
        }

        /// <summary>
        /// Increases the wave number.
        /// </summary>
        /// <param name="i">The number.</param>
        public void M137(int i)
        {
            // The wave list is not re-sorted, so after this the order by P48 may no longer hold
            // for M130 and M132.
            P48 += i;
        }

        /// <summary>
        /// Informs that wave finished.
        /// </summary>
        public void M138()
        {
            P53 = true;
        }

        /// <summary>
        /// Action on wave.
        /// </summary>
        public class T67
        {
            /// <summary>
            /// Initializes a new instance of the T67 class without specified empty constructor.
            /// </summary>
            public T67()
            { }

            /// <summary>
            /// Initializes a new instance of the T67 class without specified custom spawn location.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="dummy">Useless optional argument to implement new optional arguments signature.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public T67(int doAfterSecs, bool dummy, T65 enemyType, bool spawnFromSide = false)
                : this(doAfterSecs, enemyType, spawnFromSide)
            {
            }

            /// <summary>
            /// Initializes a new instance of the T67 class without specified custom spawn location.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public T67(int doAfterSecs, T65 enemyType, bool spawnFromSide = false)
            {
                P59 = doAfterSecs;
                P61 = enemyType;
                P58 = spawnFromSide;
            }

            /// <summary>
            /// Initializes a new instance of the T67 class.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnLocation">The custom spawn location.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public T67(int doAfterSecs, T65 enemyType, Vector3 spawnLocation, bool spawnFromSide = false)
                : this(doAfterSecs, enemyType, spawnFromSide)
            {
                // With a fixed location set, M133 uses it and ignores P58 and the camera.
                P60 = spawnLocation;
            }

            /// <summary>
            /// Gets a value indicating whether enemy should be spawned outside of the player's vision.
            /// </summary>
            public bool P58 { get; private set; }

            /// <summary>
            /// Gets the time to wait after wave start.
            /// </summary>
            public int P59 { get; private set; }

            /// <summary>
            /// Gets the custom spawn location.
            /// </summary>
            public Vector3? P60 { get; private set; }

            /// <summary>
            /// Gets the type of the enemy to spawn.
            /// </summary>
            public T65 P61 { get; private set; }

            /// <summary>
            /// Gets a value indicating whether the enemy was already spawned and should not be spawned again.
            /// </summary>
            public bool P62 { get; private set; }

            /// <summary>
            /// Makes the enemy ready to spawn.
            /// </summary>
            public void M139()
            {
                P62 = false;
            }

            /// <summary>
            /// Makes the enemy unready to spawn, if it already spawned.
            /// </summary>
            public void M140()
            {
                P62 = true;
            }
        }
    }
}
