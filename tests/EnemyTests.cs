using System.Linq;
using Assets.Scripts.Shared.Enemies;
using UnityEngine;
using Xunit;

public class EnemyTests
{
	// The game level with its first wave started; the player is put straight into play (its countdown is not
	// what these tests are about).
	static GameManager Game()
	{
		Play.Game();
		for (int i = 0; i < 10 && (GameManager.Instance.EnemiesManager == null || GameManager.Instance.EnemiesManager.WaveCount < 1); i++) Program.Command("run 1");
		Assert.Equal(1, GameManager.Instance.EnemiesManager.WaveCount);
		GameManager.Instance.PlayerController.CurrentState = PlayerController.GameState.Playing;
		return GameManager.Instance;
	}

	static Vector3 Step(GameObject g)
	{
		var p = g.transform.position;
		Program.Command("run 1");
		return (g.transform.position - p).normalized;
	}

	static int Active(ObjectPool pool) { return pool.PooledObjects.Count(x => x.activeSelf); }

	// A zombie turns when it runs into another (the wall tag); one spawned on screen knows it while it still
	// blinks; the first wave's zombies roam in and chase the player once they are on screen, never more than five at
	// once; the nearest chaser, put within reach, bites a life off.
	[Fact]
	public void ZombiesTurnAtWallsChaseWhenVisibleAtMostFiveAndBiteInRange()
	{
		var g = Game();
		var zombie = g.Pools.ZombieSpawner.Spawn(new Vector3(3, 2, 0), Quaternion.identity);
		Program.Command("run 1");
		var heading = Step(zombie);
		g.Pools.ZombieSpawner.Spawn(zombie.transform.position, Quaternion.identity);
		Program.Command("run 1");
		Assert.True(Vector3.Distance(heading, Step(zombie)) > 0.01f);
		Assert.True(zombie.GetComponent<EnemyHitReceiver>().IsJustCreated);
		Assert.True(zombie.GetComponent<EnemyHitReceiver>().IsVisible);

		for (int f = 0; f < 600 && g.PlayerController.Chasers.Count < 5; f++)
		{
			Program.Command("run 1");
			Assert.True(g.PlayerController.Chasers.Count <= 5);
		}
		Program.Command("run 60");
		Assert.Equal(5, g.PlayerController.Chasers.Count);
		Assert.True(Object.FindObjectsOfType<EnemyHitReceiver>().Count(e => e.IsVisible) > 5);

		g.PlayerController.Chasers.OrderBy(c => c.transform.position.magnitude).First().transform.position = new Vector3(0.9f, 0, 0);
		for (int f = 0; f < 60 && g.PlayerController.Lives == 3; f++) Program.Command("run 1");
		Assert.Equal(2, g.PlayerController.Lives);
		Assert.Contains("text " + GameStrings.MessageTextName + ": " + GameStrings.LifeLostText, Program.Show());
	}

	// A big zombie that dies shakes on the spot for two seconds, then bursts into five enemy shards; a shard
	// that reaches the player costs a life. A ranged zombie that comes up to the player fires at it, and its shot
	// costs a life too. Ranged zombies set off in any direction round the circle.
	[Fact]
	public void ABigZombieBurstsIntoShardsAndARangedZombieFiresBothHurtingThePlayer()
	{
		var g = Game();
		var big = g.Pools.BigZombieSpawner.Spawn(new Vector3(1.8f, 0, 0), Quaternion.identity);
		Program.Command("run 2");
		big.GetComponent<EnemyHitReceiver>().Damage(40);
		var spot = big.transform.position;
		Program.Command("run 100");
		Assert.True(big.activeSelf);
		Assert.True(Vector3.Distance(spot, big.transform.position) < 0.3f);
		Program.Command("run 25");
		Assert.False(big.activeSelf);
		Assert.Equal(32, g.PlayerController.Statistics.Points);
		Assert.Equal(5, g.Pools.EnemyBulletSpawner.PooledObjects.Count(x => x.activeSelf && x.tag == GameStrings.EnemyBulletTag));
		for (int f = 0; f < 60 && g.PlayerController.Lives == 3; f++) Program.Command("run 1");
		Assert.Equal(2, g.PlayerController.Lives);
		Assert.True(Active(g.Pools.EnemyBulletSpawner) < 5);

		g.PlayerController.CurrentState = PlayerController.GameState.Playing;
		var ranged = g.Pools.RangedZombieSpawner.Spawn(new Vector3(3, -2, 0), Quaternion.identity);
		Program.Command("run 62");
		ranged.transform.position = new Vector3(0.9f, 0, 0);
		for (int f = 0; f < 60 && g.PlayerController.Lives == 2; f++) Program.Command("run 1");
		Assert.Equal(1, g.PlayerController.Lives);
		Assert.True(ranged.activeSelf);

		var headings = Enumerable.Range(0, 20).Select(i => g.Pools.RangedZombieSpawner.Spawn(new Vector3(20, 20, 0), Quaternion.identity).transform.rotation.eulerAngles.z).ToList();
		Assert.Contains(headings, z => z > 270);
	}

	// The tenth wave brings the boss (nine wave starts through the controller's own next-wave method): it comes
	// in from the right with its health bar, fires side shots and aimed volleys, its bar shrinks with its health,
	// and after its death sequence it is gone, has paid 3000 points, sent ten score bars and let the next wave start.
	[Fact]
	public void TheBossComesAtWaveTenFiresVolleysAndDies()
	{
		var g = Game();
		for (int i = 0; i < 9; i++) g.StartNextWave();
		Assert.Equal(10, g.EnemiesManager.WaveCount);
		g.EnemiesManager.SetEnemiesLeft(1);
		Program.Command("run 300");
		var boss = Object.FindObjectsOfType<Boss>().Single();
		var bar = GameObject.Find(PrefabResources.HpPrefab.name + "(Clone)");
		Assert.True(bar.activeSelf);
		Assert.True(boss.transform.position.x > 0 && boss.transform.position.x < g.CameraView.RightEdge);

		int side = 0, volley = 0;
		for (int f = 0; f < 300 && (side < 2 || volley < 2); f++)
		{
			Program.Command("run 1");
			side = System.Math.Max(side, Active(g.Pools.EnemyBulletSpawner));
			volley = System.Math.Max(volley, Active(g.Pools.BossBulletSpawner));
		}
		Assert.True(side >= 2);
		Assert.True(volley >= 2);

		var hp = boss.GetComponent<EnemyHitReceiver>();
		float width = bar.transform.localScale.x;
		hp.Damage(300);
		Assert.Equal(width / 2, bar.transform.localScale.x, 3);
		int score = g.PlayerController.Statistics.Points;
		hp.Damage(300);
		Assert.False(bar.activeSelf);
		Program.Command("run 125");
		Assert.False(boss.gameObject.activeSelf);
		Assert.Equal(score + 3000, g.PlayerController.Statistics.Points);
		Assert.True(Active(g.Pools.ScoreBarSpawner) >= 10);
		Program.Command("run 60");
		Assert.Equal(11, g.EnemiesManager.WaveCount);
	}

	// A player bullet passes a freshly spawned (blinking) zombie, but kills it once that short time is over:
	// points, a kill, a hit and the accuracy are counted. A quick run of kills shows the streak; the next kill after
	// a pause praises a long streak; some kills drop an item; each kill leaves one enemy fewer in the wave, so the
	// kill that leaves few enough finishes it.
	[Fact]
	public void PlayerBulletsKillEnemiesForPointsStreaksAndPraise()
	{
		var g = Game();
		var zombie = g.Pools.ZombieSpawner.Spawn(new Vector3(0, 2.5f, 0), Quaternion.identity);
		Program.Command("run 30");
		Program.Command("click " + zombie.name);
		Program.Command("run 35");
		Assert.True(zombie.activeSelf);
		Assert.Equal(10, zombie.GetComponent<EnemyHitReceiver>().CurrentHealth);
		Program.Command("click " + zombie.name);
		for (int f = 0; f < 40 && zombie.activeSelf; f++) Program.Command("run 1");

		var stats = g.PlayerController.Statistics;
		Assert.False(zombie.activeSelf);
		Assert.Equal(new[] { 7, 1, 1, 2, 50 }, new[] { stats.Points, stats.KilledEnemies, stats.Hits, stats.ShotsFired, (int)stats.Accuracy });
		Assert.Contains("text " + GameStrings.BorderTag + ": 7", Program.Show());

		int needed = g.EnemiesManager.CurrentWave.EnemyCount - (int)(g.EnemiesManager.CurrentWave.EnemyCount * 0.15f);
		var pack = Enumerable.Range(0, needed - 1).Select(i => g.Pools.ZombieSpawner.Spawn(new Vector3(-5.5f + i % 23 * 0.5f, -3.5f + i / 23, 0), Quaternion.identity)).ToList();
		Program.Command("run 70");
		foreach (var z in pack.Take(21)) z.GetComponent<EnemyHitReceiver>().Damage(10);
		Program.Command("run 1");
		Assert.Contains("(Clone): Streak 21", Program.Show());
		Program.Command("run 70");
		pack[21].GetComponent<EnemyHitReceiver>().Damage(10);
		Program.Command("run 1");
		Assert.Contains("(Clone): Good!", Program.Show());
		Assert.Equal(7 + 22 * 7 + 17 * 10, stats.Points);
		Assert.True(Active(g.Pools.ScoreBarSpawner) > 0);

		foreach (var z in pack.Skip(22).Take(pack.Count - 23)) z.GetComponent<EnemyHitReceiver>().Damage(10);
		Assert.False(g.EnemiesManager.IsWaveFinished);
		pack.Last().GetComponent<EnemyHitReceiver>().Damage(10);
		Assert.True(g.EnemiesManager.IsWaveFinished);
	}

	// When few enough of the first wave are left the next wave starts, with random extra enemies on top of
	// its table; a fast clear sends twelve bonus score bars, and one that the player picks up flies to the score
	// label and pays 34 points. An untaken bar blinks and goes after 10 s, shown again for its next use; bars made
	// late in the level beyond the pool's 80 last as long.
	[Fact]
	public void AFastClearStartsTheNextWaveWithBonusBarsThatFlyToTheScore()
	{
		var g = Game();
		for (int i = 0; i < g.EnemiesManager.CurrentWave.EnemyCount - (int)(g.EnemiesManager.CurrentWave.EnemyCount * 0.15f); i++) g.EnemiesManager.EnemyKilled();
		Assert.True(g.EnemiesManager.IsWaveFinished);
		Program.Command("run 60");
		Assert.Equal(2, g.EnemiesManager.WaveCount);
		Assert.True(g.EnemiesManager.CurrentWave.EnemyCount > g.EnemiesManager.CurrentWave.BaseActions.Count);
		Assert.Equal(12, Active(g.Pools.ScoreBarSpawner));

		Program.Command("run 100");
		var bars = g.Pools.ScoreBarSpawner.PooledObjects.Where(x => x.activeSelf).ToList();
		var bar = bars.OrderBy(b => -bars.Where(o => o != b).Min(o => Vector3.Distance(o.transform.position, b.transform.position))).First();
		// The enemies hold still meanwhile (as SetPauseTicks holds a dying one), so none runs into the player for points.
		foreach (var z in Object.FindObjectsOfType<ZombieMovement>()) z.SetPauseTicks(200);
		g.PlayerObject.transform.position = bar.transform.position;
		for (int f = 0; f < 200 && bar.activeSelf; f++) Program.Command("run 1");
		Assert.False(bar.activeSelf);
		var off = bar.transform.position - g.ScoreLabel.transform.position;
		Assert.True(new Vector3(off.x, off.y).magnitude < 1.5f);
		Assert.Equal(34, g.PlayerController.Statistics.Points);
		Assert.Contains("text " + GameStrings.BorderTag + ": 34", Program.Show());

		var pool = g.Pools.ScoreBarSpawner;
		while (Time.time % 0.5f > 0.05f) Program.Command("run 1");
		var out1 = pool.PooledObjects.Where(x => x.activeSelf).ToList();
		g.SpawnBonusBars(1);
		var left = pool.PooledObjects.Single(x => x.activeSelf && !out1.Contains(x));
		for (int f = 0; f < 700 && left.activeSelf; f++) Program.Command("run 1");
		Assert.False(left.activeSelf);
		Assert.True(Time.fixedTime % 0.5f < 0.2f); // it went in the blink's hidden phase
		Assert.True(left.GetComponent<Renderer>().enabled);
		g.SpawnBonusBars(84);
		Program.Command("run 180");
		Assert.Contains(pool.OverflowObjects, x => x.activeSelf);
	}

	// At wave 10 the ranged zombies are upgraded one per frame; after the table's last wave (61) the
	// repeatable waves 20 to 22 come round again and again (the seventh start after the table overflowed the stack).
	[Fact]
	public void LaterWavesUpgradeEnemiesAndRepeatAfterTheTableEnds()
	{
		var g = Game();
		for (int i = 0; i < 9; i++) g.StartNextWave();
		Program.Command("run 200");
		Assert.All(g.Pools.RangedZombieSpawner.PooledObjects, z => Assert.Equal(0.7f, z.GetComponent<ZombieAttr>().BaseSpeed, 3));

		var seen = new System.Collections.Generic.List<int>();
		for (int i = 0; i < 30; i++)
		{
			g.StartNextWave();
			seen.Add(g.EnemiesManager.CurrentWave.WaveNumber);
		}
		Assert.Equal(new[] { 59, 60, 61, 20, 21, 22, 20, 21, 22, 20 }, seen.Skip(15).Take(10));
		Assert.Equal(40, g.EnemiesManager.WaveCount);
	}
}
