using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Manages waves spawning.
/// </summary>
public class EnemiesManager
{
    /// <summary>
    /// Camera script to determine spawn location.
    /// </summary>
    private ViewBounds spawnCamera;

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
    private List<EnemyWave> waves;

    /// <summary>
    /// Current wave.
    /// </summary>
    private EnemyWave currentWave;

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
    /// Initializes a new instance of the EnemiesManager class.
    /// </summary>
    /// <param name="cameraScript">Camera script to determine spawn location.</param>
    /// <param name="zombieHandler">Handler for instantiating the zombie.</param>
    /// <param name="zombieBigHandler">Handler for instantiating the big zombie.</param>
    /// <param name="zombieRangeHandler">Handler for instantiating the range zombie.</param>
    /// <param name="boss1Handler">Handler for instantiating the boss 1 zombie.</param>
    public EnemiesManager(ViewBounds cameraScript, ObjectPool zombieHandler, ObjectPool zombieBigHandler, ObjectPool zombieRangeHandler, ObjectPool boss1Handler)
    {
        spawnCamera = cameraScript;
        zombieSpawner = zombieHandler;
        bigZombieSpawner = zombieBigHandler;
        rangeZombieSpawner = zombieRangeHandler;
        bossSpawner = boss1Handler;
        // The wave table is built after the handlers are stored, and no wave starts until StartNextWave is
        // called.
        CreateWaves();
    }

    /// <summary>
    /// Gets current wave number.
    /// </summary>
    public int WaveCount { get; private set; }

    /// <summary>
    /// Gets how much time passed from current wave start.
    /// </summary>
    public float WaveElapsedTime { get; private set; }

    /// <summary>
    /// Gets current wave.
    /// </summary>
    public EnemyWave CurrentWave
    {
        get { return currentWave; }
    }

    /// <summary>
    /// Gets a value indicating whether current wave is finished.
    /// </summary>
    public bool IsWaveFinished { get; private set; }

    /// <summary>
    /// Sets how many enemies left to play.
    /// </summary>
    /// <param name="left">The number of enemies left.</param>
    /// <remarks>Should be called after loaded.</remarks>
    public void SetEnemiesLeft(int left)
    {
        // This overwrites the count. StartNextWave adds each new wave's count to it.
        enemiesLeft = left;
    }

    /// <summary>
    /// Makes -1 enemy left.
    /// </summary>
    public void EnemyKilled()
    {
        enemiesLeft--;
        // The check uses at most, so several kills can land below the threshold. IsWaveFinished stays true
        // until StartNextWave starts the next wave.
        if (enemiesLeft <= finishThreshold)
        {
            IsWaveFinished = true;
        }
    }

    /// <summary>
    /// Puts specified number of repeatable waves into wait queue if needed.
    /// </summary>
    /// <param name="takeFromTop">The number of waves to take.</param>
    public void RequeueRepeatableWaves(int takeFromTop)
    {
        // waves is sorted by WaveNumber, so Take picks the lowest-numbered repeatable waves that are not
        // above the current one. ToArray fixes the selection before Prepare changes the waves.
        // currentWave must be set here.
        foreach (var wave in
            waves.Where(n => n.IsRepeatable && n.WaveNumber <= currentWave.WaveNumber)
            .Take(takeFromTop).ToArray())
        {
            // Prepare clears the finished flag and builds a new random action list, so the wave can
            // be picked again.
            wave.Prepare(spawnCamera);
        }
    }

    /// <summary>
    /// Continues waves.
    /// </summary>
    /// <param name="wave">The next wave.</param>
    public void SkipWaves(int wave)
    {
        // Waves are only marked finished here. WaveCount, enemiesLeft and currentWave stay unchanged,
        // and nothing is spawned.
        for (int i = 0; i < wave; i++)
        {
            // Try to find not started (all finished).
            EnemyWave selected = waves.FirstOrDefault(n => !n.HasFinished);

            // If no available waves - take from top.
            if (selected == null)
            {
                // This is the same top-up as in StartNextWave, so skipping past the table reuses repeatable
                // waves.
                RequeueRepeatableWaves(3);
                selected = waves.FirstOrDefault(n => !n.HasFinished);
            }

            // Mark the wave as finished.
            selected.MarkFinished();
        }
    }

    /// <summary>
    /// Gets current wave and starts the new one.
    /// </summary>
    /// <param name="lastWave">Output: last wave that just finished.</param>
    public void StartNextWave(out EnemyWave lastWave)
    {
        lastWave = null;

        // Inform that last wave finished.
        if (currentWave != null)
        {
            // The wave is marked finished before the search, so FirstOrDefault cannot pick it
            // again.
            currentWave.MarkFinished();
            lastWave = currentWave;
        }

        // Try to find not started (all finished).
        EnemyWave selected = waves.FirstOrDefault(n => !n.HasFinished);

        // If no available waves - take from top.
        if (selected == null)
        {
            RequeueRepeatableWaves(3);
            selected = waves.FirstOrDefault(n => !n.HasFinished);
        }

        // There is available wave - increment wave.
        WaveCount++;

        // Restart it.
        currentWave = selected;
        // EnemyCount is only valid after Prepare has built the action list, so the count is added after this
        // call.
        currentWave.Prepare(spawnCamera);

        // Remember real time when wave started.
        waveStartTime = Time.time;

        // Reset wave variables.
        spawningCompleted = false;
        IsWaveFinished = false;

        // Add the enemies of the new wave to the ones left.
        enemiesLeft += currentWave.EnemyCount;

        // Set finish threshold on 15% of enemies left.
        if (WaveCount == 9)
        {
            // WaveCount counts started waves, not the wave's own number, so this applies to the ninth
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
        if (currentWave.EnemyCount == 1)
        {
            // This overrides both branches above, so one remaining enemy still keeps such a wave
            // open.
            finishThreshold = 0;
        }

        Debug.Log(GameStrings.WaveFormat + WaveCount);
    }

    /// <summary>
    /// Spawns enemies.
    /// </summary>
    public void SpawnEnemies()
    {
        // Check if current wave completed spawning enemies.
        if (spawningCompleted || currentWave == null)
        {
            return;
        }

        // Check if wave was spawned.
        if (!currentWave.ActionsToPlay.Any())
        {
            // Spawned actions stay in ActionsToPlay with their flag set, so this holds only for an empty
            // action list.
            spawningCompleted = true;
        }

        // Update wave played time.
        WaveElapsedTime = Time.time - waveStartTime;

        // Take what enemies should be spawned.
        foreach (var enemy in currentWave.ActionsToPlay
            .Where(n => n.DelaySeconds < WaveElapsedTime && !n.IsSpawned).ToArray())
        {
            // Select random spawn location.
            Vector3? spawnPoint = enemy.SpawnLocation;
            if (spawnPoint == null)
            {
                // Actions without a fixed point take one from the camera: GetRandomOutsideSpot when SpawnOutsideView is set, GetRandomSpot
                // otherwise.
                spawnPoint = enemy.SpawnOutsideView ? spawnCamera.GetRandomOutsideSpot() : spawnCamera.GetRandomSpot();
            }

            // Spawn the enemy to the selected position.
            switch (enemy.EnemyType)
            {
                case EnemyType.NormalZombie:
                    // A type with no case here spawns nothing, but the action is still marked
                    // spawned below.
                    zombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case EnemyType.BigZombie:
                    bigZombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case EnemyType.RangedZombie:
                    rangeZombieSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
                case EnemyType.BossZombie:
                    bossSpawner.Spawn(spawnPoint.Value, Quaternion.identity);
                    break;
            }

            // Mark as spawned for current wave.
            enemy.MarkSpawned();
        }
    }

    /// <summary>
    /// Initializes waves.
    /// </summary>
    private void CreateWaves()
    {
        // List order is not relied on, because the list is sorted by WaveNumber at the end. Numbers jump
        // from 22 to 39 and from 41 to 59. Only waves from 20 on are repeatable, so RequeueRepeatableWaves can only
        // bring those back.
        waves = new List<EnemyWave>
        {
            // 1
            new EnemyWave(1, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
            }, 90, EnemyType.NormalZombie),

            // 2
            new EnemyWave(2, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, EnemyType.NormalZombie, false),
            }, 90, EnemyType.NormalZombie),

            // 3
            new EnemyWave(3, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
            }, 90, EnemyType.NormalZombie),

            // 4
            new EnemyWave(4, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.NormalZombie, false),
            }, 90, EnemyType.BigZombie),

            // 5
            new EnemyWave(5, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.BigZombie, false),
            }, 140, EnemyType.BigZombie),

            // 6
            new EnemyWave(6, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.RangedZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.RangedZombie, false),
            }, 140, EnemyType.BigZombie),

            // 7
            new EnemyWave(7, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.BigZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.RangedZombie, false),
                new EnemyWave.SpawnAction(2, true, EnemyType.RangedZombie, false),
            }, 140, EnemyType.BigZombie),

            // 8
            new EnemyWave(8, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 140, EnemyType.RangedZombie),

            // 9
            new EnemyWave(9, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 170, EnemyType.RangedZombie),

            // 10
            new EnemyWave(10, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(3, true, EnemyType.BossZombie, false),
            }, 0, EnemyType.NormalZombie),

            // 11
            new EnemyWave(11, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 250, EnemyType.RangedZombie),

            // 12
            new EnemyWave(12, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 250, EnemyType.RangedZombie),

            // 13
            new EnemyWave(13, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 250, EnemyType.RangedZombie),

            // 14
            new EnemyWave(14, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 250, EnemyType.RangedZombie),

            // 15
            new EnemyWave(15, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 250, EnemyType.RangedZombie),

            // 16
            new EnemyWave(16, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 17
            new EnemyWave(17, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 18
            new EnemyWave(18, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 19
            new EnemyWave(19, false, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 20
            new EnemyWave(20, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 21
            new EnemyWave(21, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 22
            new EnemyWave(22, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 300, EnemyType.RangedZombie),

            // 39
            new EnemyWave(39, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 350, EnemyType.RangedZombie),

            // 40
            new EnemyWave(40, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 350, EnemyType.RangedZombie),

            // 41
            new EnemyWave(41, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 350, EnemyType.RangedZombie),

            // 59
            new EnemyWave(59, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 400, EnemyType.RangedZombie),

            // 60
            new EnemyWave(60, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 400, EnemyType.RangedZombie),

            // 61
            new EnemyWave(61, true, new List<EnemyWave.SpawnAction>
            {
                new EnemyWave.SpawnAction(1, true, EnemyType.NormalZombie, false),
            }, 400, EnemyType.RangedZombie),
        };

        // Sort it by wave number.
        waves = waves.OrderBy(n => n.WaveNumber).ToList();
    }

    /// <summary>
    /// Enemy type to spawn.
    /// </summary>
    public enum EnemyType
    {
        /// <summary>
        /// Zombie.
        /// </summary>
        NormalZombie = 1,

        /// <summary>
        /// Big zombie.
        /// </summary>
        BigZombie = 2,

        /// <summary>
        /// Range zombie.
        /// </summary>
        RangedZombie = 3,

        /// <summary>
        /// Boss 1 zombie.
        /// </summary>
        BossZombie = 4
    }

    /// <summary>
    /// Wave.
    /// </summary>
    public class EnemyWave
    {
        /// <summary>
        /// Random points spent per second of spawn delay.
        /// </summary>
        private const int PointsPerSecond = 8;

        /// <summary>
        /// Initializes a new instance of the EnemyWave class.
        /// </summary>
        /// <param name="waveNumber">The number of the wave.</param>
        /// <param name="repeatable">Determines if wave should be with repeat.</param>
        /// <param name="actions">The list of actions.</param>
        /// <param name="randomPoints">The count of random points.</param>
        /// <param name="highestEnemyEnum">The highest enemy type to random.</param>
        public EnemyWave(int waveNumber, bool repeatable, List<SpawnAction> actions, int randomPoints, EnemyType highestEnemyEnum)
        {
            IsRepeatable = repeatable;
            WaveNumber = waveNumber;
            RandomPoints = randomPoints;
            BaseActions = actions;
            // The roll bound is the enemy type's value times 10: NormalZombie gives 10, BigZombie gives 20,
            // RangedZombie gives 30. With AddRandomEnemies's cut-offs, NormalZombie rolls only normal zombies. BigZombie makes
            // 15..19 of 0..19 big zombies. RangedZombie also makes 23..29 of 0..29 range zombies.
            RandomRollLimit = (int)highestEnemyEnum * 10;
        }

        /// <summary>
        /// Gets the wave number.
        /// </summary>
        public int WaveNumber { get; private set; }

        /// <summary>
        /// Gets the list of actions.
        /// </summary>
        public List<SpawnAction> BaseActions { get; private set; }

        /// <summary>
        /// Gets the list of actions to play (copy from BaseActions).
        /// </summary>
        public List<SpawnAction> ActionsToPlay { get; private set; }

        /// <summary>
        /// Gets the count of enemies.
        /// </summary>
        public int EnemyCount { get; private set; }

        /// <summary>
        /// Gets a value indicating whether wave can repeat several times.
        /// </summary>
        public bool IsRepeatable { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the wave is finished.
        /// </summary>
        public bool HasFinished { get; private set; }

        /// <summary>
        /// Gets the description.
        /// </summary>
        public string Description { get; private set; }

        /// <summary>
        /// Gets the count of random points.
        /// </summary>
        public int RandomPoints { get; private set; }

        /// <summary>
        /// Gets the upper bound of the random enemy roll.
        /// </summary>
        public int RandomRollLimit { get; private set; }

        /// <summary>
        /// Gets the count of enemies divided by the points per second.
        /// </summary>
        public int BonusSeconds { get; private set; }

        /// <summary>
        /// Add random enemies according random logic.
        /// </summary>
        /// <param name="cameraScript">Camera script to determine spawn location.</param>
        public void AddRandomEnemies(ViewBounds cameraScript)
        {
            // Add extra zombies to late waves.
            if (WaveNumber > 10)
            {
                // These six zombies come on top of the rolled ones, spawn at 1 second and use the
                // non-side spawn point.
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
                ActionsToPlay.Add(new SpawnAction(1, EnemyType.NormalZombie, false));
            }

            // Add random enemies to current wave.
            for (int i = RandomPoints; i > 0;)
            {
                // Reduce counter forever to get the end.
                i--;

                // Roll the enemy type.
                int rand = UnityEngine.Random.Range(0, RandomRollLimit);

                // Add normal enemy.
                if (rand < 15)
                {
                    // The delay comes from the points still left, so enemies bought first spawn
                    // last. With 90 points the first roll has i = 89, giving 89 / 8 + 1 = 12
                    // seconds. The last rolls give 1 second.
                    ActionsToPlay.Add(new SpawnAction((i / PointsPerSecond) + 1, EnemyType.NormalZombie, true));
                    // A normal zombie costs 2 points in total, counting the decrement at the loop
                    // top.
                    i--;
                }

                // Add big zombies.
                else if (rand < 23)
                {
                    ActionsToPlay.Add(new SpawnAction((i / PointsPerSecond) + 1, EnemyType.BigZombie, true));
                    // A big zombie costs 4 points in total. i may go below zero here, which simply
                    // ends the loop.
                    i -= 3;
                }

                // Add range zombies.
                else
                {
                    ActionsToPlay.Add(new SpawnAction((i / PointsPerSecond) + 1, EnemyType.RangedZombie, true));
                    i -= 3;
                }

                // Add sacrifice enemies to avoid non-spawned waves.
                if (WaveNumber > 10)
                {
                    // Waves above 10 get one extra normal zombie per roll, at the same delay as
                    // the enemy just rolled.
                    ActionsToPlay.Add(new SpawnAction((i / PointsPerSecond) + 1, EnemyType.NormalZombie, true));
                }
            }

            // Set counter to use on restoring.
            EnemyCount = ActionsToPlay.Count();

            // Integer division: 30 enemies give 30 / 8 = 3.
            BonusSeconds = EnemyCount / PointsPerSecond;
        }

        /// <summary>
        /// Initializes the wave.
        /// </summary>
        /// <param name="cameraScript">Camera script to determine spawn location.</param>
        public void Prepare(ViewBounds cameraScript)
        {
            HasFinished = false;

            // Copy base actions to the new.
            ActionsToPlay = new List<SpawnAction>();
            // The list is new, but the action objects are the ones in BaseActions. The reset below clears
            // their spawned flags, so base actions play again on every repeat.
            ActionsToPlay.AddRange(BaseActions);

            // Add random enemies.
            AddRandomEnemies(cameraScript);

            // Restart all.
            foreach (var action in ActionsToPlay)
            {
                // This also resets the freshly added random actions, which start unspawned anyway.
                action.MarkUnspawned();
            }
        }

        /// <summary>
        /// Increases the wave number.
        /// </summary>
        /// <param name="i">The number.</param>
        public void IncreaseWaveNumber(int i)
        {
            // The wave list is not re-sorted, so after this the order by WaveNumber may no longer hold
            // for RequeueRepeatableWaves and StartNextWave.
            WaveNumber += i;
        }

        /// <summary>
        /// Informs that wave finished.
        /// </summary>
        public void MarkFinished()
        {
            HasFinished = true;
        }

        /// <summary>
        /// Action on wave.
        /// </summary>
        public class SpawnAction
        {
            /// <summary>
            /// Initializes a new instance of the SpawnAction class without specified empty constructor.
            /// </summary>
            public SpawnAction()
            { }

            /// <summary>
            /// Initializes a new instance of the SpawnAction class without specified custom spawn location.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="dummy">Useless optional argument to implement new optional arguments signature.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public SpawnAction(int doAfterSecs, bool dummy, EnemyType enemyType, bool spawnFromSide = false)
                : this(doAfterSecs, enemyType, spawnFromSide)
            {
            }

            /// <summary>
            /// Initializes a new instance of the SpawnAction class without specified custom spawn location.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public SpawnAction(int doAfterSecs, EnemyType enemyType, bool spawnFromSide = false)
            {
                DelaySeconds = doAfterSecs;
                EnemyType = enemyType;
                SpawnOutsideView = spawnFromSide;
            }

            /// <summary>
            /// Initializes a new instance of the SpawnAction class.
            /// </summary>
            /// <param name="doAfterSecs">The time to wait after wave start.</param>
            /// <param name="enemyType">The type of the enemy to spawn.</param>
            /// <param name="spawnLocation">The custom spawn location.</param>
            /// <param name="spawnFromSide">Optional argument that use side spawn.</param>
            public SpawnAction(int doAfterSecs, EnemyType enemyType, Vector3 spawnLocation, bool spawnFromSide = false)
                : this(doAfterSecs, enemyType, spawnFromSide)
            {
                // With a fixed location set, SpawnEnemies uses it and ignores SpawnOutsideView and the camera.
                SpawnLocation = spawnLocation;
            }

            /// <summary>
            /// Gets a value indicating whether enemy should be spawned outside of the player's vision.
            /// </summary>
            public bool SpawnOutsideView { get; private set; }

            /// <summary>
            /// Gets the time to wait after wave start.
            /// </summary>
            public int DelaySeconds { get; private set; }

            /// <summary>
            /// Gets the custom spawn location.
            /// </summary>
            public Vector3? SpawnLocation { get; private set; }

            /// <summary>
            /// Gets the type of the enemy to spawn.
            /// </summary>
            public EnemyType EnemyType { get; private set; }

            /// <summary>
            /// Gets a value indicating whether the enemy was already spawned and should not be spawned again.
            /// </summary>
            public bool IsSpawned { get; private set; }

            /// <summary>
            /// Makes the enemy ready to spawn.
            /// </summary>
            public void MarkUnspawned()
            {
                IsSpawned = false;
            }

            /// <summary>
            /// Makes the enemy unready to spawn, if it already spawned.
            /// </summary>
            public void MarkSpawned()
            {
                IsSpawned = true;
            }
        }
    }
}
