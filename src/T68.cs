using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Raises enemy stats at the listed waves. Each upgrade is spread over calls to M142, one enemy per
/// call.
/// </summary>
public class T68 {
	private List<T69> waves;

	private readonly ObjectPool rangeHandler;

	private readonly ObjectPool bigHandler;

	private readonly ObjectPool spareHandler;

	private readonly ObjectPool normalHandler;

	private int currentWave;
	private T69 currentWaveData;
	private float waveStartTime;
	private int currentEnemyIndex;
	private T69.T70 currentUpgrade;
	private ObjectPool currentHandler;
	private int currentEnemyCount;
	private bool finished;
	private List<T69.T70> pendingUpgrades;

	/// <summary>
	/// Handlers arrive in normal, big, range order. Each upgrade's enemy type picks one of them.
	/// </summary>
	public T68(ObjectPool zombieHandler, ObjectPool zombieBigHandler, ObjectPool zombieRangeHandler) {
		normalHandler = zombieHandler;
		bigHandler = zombieBigHandler;
		rangeHandler = zombieRangeHandler;
		pendingUpgrades = new List<T69.T70>();
		waves = new List<T69>();
		InitWaves();
	}

	/// <summary>
	/// Moves to the next wave number. A wave with no entry sets finished, which also pauses
	/// upgrades still queued from earlier waves until the next listed wave.
	/// </summary>
	public void M141() {
		currentWave++;
		currentWaveData = waves.FirstOrDefault(n => {
			return n.P63 == currentWave;
		});

		if (currentWaveData != null) {
			waveStartTime = Time.time;
			// Added rather than replaced, so upgrades left over from an earlier wave stay ahead in
			// the queue.
			pendingUpgrades.AddRange(currentWaveData.P64);
			finished = false;
		} else {
			finished = true;
		}
	}

	/// <summary>
	/// Call repeatedly. Each call either starts the next queued upgrade or applies the current one
	/// to a single enemy.
	/// </summary>
	public void M142() {
		if(finished) {
			return;
		}

		if(currentUpgrade != null) {
			ApplyUpgrade(currentUpgrade.P67, currentUpgrade.P66);
		} else {
			currentUpgrade = pendingUpgrades.FirstOrDefault();
			if(currentUpgrade != null) {
				pendingUpgrades.Remove(currentUpgrade);
				switch(currentUpgrade.P67) {
					case EnemiesManager.EnemyType.NormalZombie:
						currentHandler = normalHandler; break;
					case EnemiesManager.EnemyType.BigZombie:
						currentHandler = bigHandler; break;
					case EnemiesManager.EnemyType.RangedZombie:
						currentHandler = rangeHandler; break;
				}
				// The count is taken once here, so enemies the handler gains later are not reached
				// by this pass.
				currentEnemyCount = currentHandler.PooledObjects.Count();
				currentEnemyIndex = 0;
			} else {
				finished = true;
			}
		}
	}

	/// <summary>
	/// Applies the current upgrade to the enemy at currentEnemyIndex. The upgrade is cleared once
	/// every counted enemy has had it.
	/// </summary>
	private void ApplyUpgrade(EnemiesManager.EnemyType enemyTypes, T69.T70.T71 upgradeTypes) {
		var e = currentHandler.PooledObjects[currentEnemyIndex];

		switch(currentUpgrade.P66) {
			case T69.T70.T71.F261:
				var script = e.GetComponent<EnemyHitReceiver>();
				// The float amount is truncated: 10f adds 10, and anything below 1 adds 0.
				script.MaxHealth += (int)currentUpgrade.P65;
				break;

			case T69.T70.T71.F262:
				switch(enemyTypes) {
					case EnemiesManager.EnemyType.NormalZombie: case EnemiesManager.EnemyType.BigZombie:
						var enemy = e.GetComponent<ZombieMovement>();
						enemy.AddSpeed(currentUpgrade.P65);
						break;
					case EnemiesManager.EnemyType.RangedZombie:
						var rangedEnemy = e.GetComponent<ZombieAttr>();
						rangedEnemy.BaseSpeed += currentUpgrade.P65;
						break;
				}
				break;

			case T69.T70.T71.F263:
				switch(enemyTypes) {
					case EnemiesManager.EnemyType.NormalZombie: case EnemiesManager.EnemyType.BigZombie:
						var enemy = e.GetComponent<ZombieMovement>();
						// Skipped once the value is zero or less, but a single subtraction can
						// still cross zero: 3 minus 5 gives -2.
						if(enemy.AttackDelay > 0) {
							enemy.AttackDelay -= (int)currentUpgrade.P65;
						}
						break;
					case EnemiesManager.EnemyType.RangedZombie:
						var rangedEnemy = e.GetComponent<ZombieAttr>();
						if(rangedEnemy.AttackDelay > 0) {
							rangedEnemy.AttackDelay -= (int)currentUpgrade.P65;
						}
						break;
				}
				break;
		}

		currentEnemyIndex++;
		if(currentEnemyCount <= currentEnemyIndex) {
			currentUpgrade = null;
		}
	}

	/// <summary>
	/// Entries need not be in wave order, since M141 searches by number. Each number should appear
	/// only once, because only the first match is used.
	/// </summary>
	private void InitWaves() {
		waves.Add(new T69(15, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.BigZombie, 10f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.NormalZombie, 20f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new T69(10, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.2f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.2f),
		}));

		waves.Add(new T69(17, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new T69(20, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new T69(22, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.BigZombie, 10f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.NormalZombie, 30f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new T69(24, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new T69(25, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.BigZombie, 10f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.NormalZombie, 30f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new T69(30, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.BigZombie, 10f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.NormalZombie, 30f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new T69(60, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new T69(80, new List<T69.T70>() {
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.BigZombie, 20f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.NormalZombie, 10f),
			new T69.T70(T69.T70.T71.F261, EnemiesManager.EnemyType.RangedZombie, 10f),
			new T69.T70(T69.T70.T71.F262, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));
	}

	/// <summary>
	/// One wave's number and the upgrades queued when that wave starts.
	/// </summary>
	public class T69 {
		public T69(int waveNumber, List<T70> upgrades) {
			P63 = waveNumber;
			P64 = upgrades;
		}

		public int P63 { get; private set; }
		public List<T70> P64 { get; private set; }

		/// <summary>
		/// P65 is the amount, P66 the kind of change, and P67 the enemy type it targets.
		/// </summary>
		public class T70 {
			public T70(T71 upgradeType, EnemiesManager.EnemyType enemyType, float value) {
				P66 = upgradeType;
				P67 = enemyType;
				P65 = value;
			}

			public float P65 { get; private set; }
			public T71 P66 { get; private set; }
			public EnemiesManager.EnemyType P67 { get; private set; }

			public enum T71 {
				F261,
				F262,
				F263,
			}
		}
	}
}
