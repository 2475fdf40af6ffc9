using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// Raises enemy stats at the listed waves. Each upgrade is spread over calls to ApplyNext, one enemy per
/// call.
/// </summary>
public class EnemyUpgrader {
	private List<UpgradeWave> waves;

	private readonly ObjectPool rangeHandler;

	private readonly ObjectPool bigHandler;

	private readonly ObjectPool spareHandler;

	private readonly ObjectPool normalHandler;

	private int currentWave;
	private UpgradeWave currentWaveData;
	private float waveStartTime;
	private int currentEnemyIndex;
	private UpgradeWave.Upgrade currentUpgrade;
	private ObjectPool currentHandler;
	private int currentEnemyCount;
	private bool finished;
	private List<UpgradeWave.Upgrade> pendingUpgrades;

	/// <summary>
	/// Handlers arrive in normal, big, range order. Each upgrade's enemy type picks one of them.
	/// </summary>
	public EnemyUpgrader(ObjectPool zombieHandler, ObjectPool zombieBigHandler, ObjectPool zombieRangeHandler) {
		normalHandler = zombieHandler;
		bigHandler = zombieBigHandler;
		rangeHandler = zombieRangeHandler;
		pendingUpgrades = new List<UpgradeWave.Upgrade>();
		waves = new List<UpgradeWave>();
		InitWaves();
	}

	/// <summary>
	/// Moves to the next wave number. A wave with no entry sets finished, which also pauses
	/// upgrades still queued from earlier waves until the next listed wave.
	/// </summary>
	public void NextWave() {
		currentWave++;
		currentWaveData = waves.FirstOrDefault(n => {
			return n.WaveNumber == currentWave;
		});

		if (currentWaveData != null) {
			waveStartTime = Time.time;
			// Added rather than replaced, so upgrades left over from an earlier wave stay ahead in
			// the queue.
			pendingUpgrades.AddRange(currentWaveData.Upgrades);
			finished = false;
		} else {
			finished = true;
		}
	}

	/// <summary>
	/// Call repeatedly. Each call either starts the next queued upgrade or applies the current one
	/// to a single enemy.
	/// </summary>
	public void ApplyNext() {
		if(finished) {
			return;
		}

		if(currentUpgrade != null) {
			ApplyUpgrade(currentUpgrade.EnemyType, currentUpgrade.Kind);
		} else {
			currentUpgrade = pendingUpgrades.FirstOrDefault();
			if(currentUpgrade != null) {
				pendingUpgrades.Remove(currentUpgrade);
				switch(currentUpgrade.EnemyType) {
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
	private void ApplyUpgrade(EnemiesManager.EnemyType enemyTypes, UpgradeWave.Upgrade.UpgradeKind upgradeTypes) {
		var e = currentHandler.PooledObjects[currentEnemyIndex];

		switch(currentUpgrade.Kind) {
			case UpgradeWave.Upgrade.UpgradeKind.Health:
				var script = e.GetComponent<EnemyHitReceiver>();
				// The float amount is truncated: 10f adds 10, and anything below 1 adds 0.
				script.MaxHealth += (int)currentUpgrade.Amount;
				break;

			case UpgradeWave.Upgrade.UpgradeKind.MoveSpeed:
				switch(enemyTypes) {
					case EnemiesManager.EnemyType.NormalZombie: case EnemiesManager.EnemyType.BigZombie:
						var enemy = e.GetComponent<ZombieMovement>();
						enemy.AddSpeed(currentUpgrade.Amount);
						break;
					case EnemiesManager.EnemyType.RangedZombie:
						var rangedEnemy = e.GetComponent<ZombieAttr>();
						rangedEnemy.BaseSpeed += currentUpgrade.Amount;
						break;
				}
				break;

			case UpgradeWave.Upgrade.UpgradeKind.AttackDelay:
				switch(enemyTypes) {
					case EnemiesManager.EnemyType.NormalZombie: case EnemiesManager.EnemyType.BigZombie:
						var enemy = e.GetComponent<ZombieMovement>();
						// Skipped once the value is zero or less, but a single subtraction can
						// still cross zero: 3 minus 5 gives -2.
						if(enemy.AttackDelay > 0) {
							enemy.AttackDelay -= (int)currentUpgrade.Amount;
						}
						break;
					case EnemiesManager.EnemyType.RangedZombie:
						var rangedEnemy = e.GetComponent<ZombieAttr>();
						if(rangedEnemy.AttackDelay > 0) {
							rangedEnemy.AttackDelay -= (int)currentUpgrade.Amount;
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
	/// Entries need not be in wave order, since NextWave searches by number. Each number should appear
	/// only once, because only the first match is used.
	/// </summary>
	private void InitWaves() {
		waves.Add(new UpgradeWave(15, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.BigZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.NormalZombie, 20f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new UpgradeWave(10, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.2f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.2f),
		}));

		waves.Add(new UpgradeWave(17, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new UpgradeWave(20, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new UpgradeWave(22, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.BigZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.NormalZombie, 30f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new UpgradeWave(24, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new UpgradeWave(25, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.BigZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.NormalZombie, 30f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new UpgradeWave(30, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.BigZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.NormalZombie, 30f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.RangedZombie, 10f),
		}));

		waves.Add(new UpgradeWave(60, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));

		waves.Add(new UpgradeWave(80, new List<UpgradeWave.Upgrade>() {
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.BigZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.NormalZombie, 0.1f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.BigZombie, 20f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.NormalZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.Health, EnemiesManager.EnemyType.RangedZombie, 10f),
			new UpgradeWave.Upgrade(UpgradeWave.Upgrade.UpgradeKind.MoveSpeed, EnemiesManager.EnemyType.RangedZombie, 0.1f),
		}));
	}

	/// <summary>
	/// One wave's number and the upgrades queued when that wave starts.
	/// </summary>
	public class UpgradeWave {
		public UpgradeWave(int waveNumber, List<Upgrade> upgrades) {
			WaveNumber = waveNumber;
			Upgrades = upgrades;
		}

		public int WaveNumber { get; private set; }
		public List<Upgrade> Upgrades { get; private set; }

		/// <summary>
		/// Amount is the amount, Kind the kind of change, and EnemyType the enemy type it targets.
		/// </summary>
		public class Upgrade {
			public Upgrade(UpgradeKind upgradeType, EnemiesManager.EnemyType enemyType, float value) {
				Kind = upgradeType;
				EnemyType = enemyType;
				Amount = value;
			}

			public float Amount { get; private set; }
			public UpgradeKind Kind { get; private set; }
			public EnemiesManager.EnemyType EnemyType { get; private set; }

			public enum UpgradeKind {
				Health,
				MoveSpeed,
				AttackDelay,
			}
		}
	}
}
