using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game level (GameStrings.GameLevel) from the player's side: the start of play, moving and aiming, shooting.
public class GamePlayTests
{
	static GameManager Game { get { return GameManager.Instance; } }
	static PlayerController Player { get { return GameManager.Instance.PlayerController; } }

	// Runs frames until the countdown is over (the player may move and shoot from then on).
	static void PastCountdown()
	{
		while (Player.CurrentState == PlayerController.GameState.Countdown) Program.Command("run 1");
	}

	// One frame in which the enemies within reach of the player are shot down first (their own hit path), so that
	// no bite cuts a walk short and no new shot hits one at once.
	static void RunShootingNear()
	{
		foreach (var enemy in Object.FindObjectsOfType<EnemyHitReceiver>().Where(e => (e.transform.position - Player.transform.position).magnitude < 2f))
			enemy.Damage(1000);
		Program.Command("run 1");
	}

	// The start of play: pools built, the background tiled over the view, the lives row (in a line from its launcher,
	// wherever the scene put that) beside the score label, the spawn protection blinking the weapon, then play;
	// wave 1 shows no wave message (GameManager.StartNextWave only times and announces a wave from the second on), so enemies are
	// killed until wave 2 starts and MessageDisplay shows its message.
	[Fact]
	public void StartOfPlayBuildsTheSceneBlinksAndAnnouncesTheNextWave()
	{
		Play.Menu();
		Program.Command("click " + GameStrings.PlayButtonPrefabPath);
		GameObject.FindWithTag(GameStrings.ZombieLauncherTag).transform.position = new Vector3(2, 1, 0); // placed off the origin
		Program.Command("run 3");
		Assert.True(Game.Pools.AreAllInitialized());

		var view = Game.CameraView;
		var tiles = Object.FindObjectsOfType<BackgroundTile>().Select(t => t.GetComponent<Renderer>().bounds).ToList();
		foreach (var corner in new[] { new Vector3(view.LeftEdge, view.BottomEdge), new Vector3(view.RightEdge, view.TopEdge), new Vector3(view.LeftEdge, view.TopEdge), new Vector3(view.RightEdge, view.BottomEdge) })
			Assert.Contains(tiles, b => b.Contains(corner));

		var score = Game.ScoreLabel.transform.position;
		var row = Game.Pools.LivesRow.transform;
		Assert.True(score.x < 0 && score.y > 0);
		Assert.Equal(Player.Lives, Enumerable.Range(0, row.childCount).Count(i => row.GetChild(i).gameObject.activeSelf));
		Assert.InRange(row.position.x - score.x, 0f, 1f);
		Assert.InRange(score.y - row.position.y, 0f, 3f);
		for (int i = 0; i < Player.Lives; i++)
			Assert.Equal(new Vector3(i * 0.45f, 0), row.GetChild(i).localPosition);

		// From the end of the countdown the weapon blinks until play begins; meanwhile every enemy is shot down
		// (through its own hit path) as it comes, until the first wave is cleared and the second starts.
		PastCountdown();
		var weapon = Player.transform.FindChild(GameStrings.PistolsName).GetComponent<Renderer>();
		var blinks = new List<bool>();
		for (int i = 0; i < 600 && Game.EnemiesManager.WaveCount == 1; i++)
		{
			if (Player.CurrentState == PlayerController.GameState.SpawnProtection) blinks.Add(weapon.enabled);
			foreach (var enemy in Object.FindObjectsOfType<EnemyHitReceiver>().Where(e => !e.IsJustCreated)) enemy.Damage(1000);
			Program.Command("run 1");
		}
		Assert.InRange(blinks.Count, 200, 202);
		Assert.InRange(blinks.Zip(blinks.Skip(1), (a, b) => a != b).Count(c => c), 10, 14);
		Assert.Equal(PlayerController.GameState.Playing, Player.CurrentState);
		Assert.True(weapon.enabled);
		Assert.Equal(2, Game.EnemiesManager.WaveCount);
		var shows = new List<string>();
		for (int i = 0; i < 20; i++)
		{
			Program.Command("run 10");
			shows.Add(Program.Show());
		}
		Assert.Contains(shows, s => s.Contains("text " + PrefabResources.MessageTextPrefab.name + "(Clone): " + string.Format(GameStrings.WaveFormat, 2)));
	}

	// Desktop: the mouse aims, W A S D move (two keys slower per axis); past the right edge the player comes back
	// in on the left (ScreenHelper.WrapAndReport), and the enemies chasing it are let go and take it up again in that frame (no step).
	[Fact]
	public void DesktopKeysMoveTheMouseAimsAndTheEdgeWrapsReleasingChasers()
	{
		Play.Game();
		PastCountdown();
		Program.Command("mouse 1024 384");
		Program.Command("key W down");
		Program.Command("key D down");
		var start = Player.transform.position;
		Program.Command("run 12");
		Assert.Equal(12 * 1.1f / 60, Player.transform.position.x - start.x, 3);
		Assert.Equal(12 * 1.1f / 60, Player.transform.position.y - start.y, 3);
		Assert.InRange(Player.transform.rotation.eulerAngles.z, 265f, 275f);
		Program.Command("key W up");
		start = Player.transform.position;
		Program.Command("run 12");
		Assert.Equal(12 * 1.5f / 60, Player.transform.position.x - start.x, 3);
		Assert.Equal(start.y, Player.transform.position.y, 3);

		while (Player.CurrentState != PlayerController.GameState.Playing || Player.transform.position.x < 6.15f) RunShootingNear();
		// The view trigger is switched off and on, so that every enemy in view enters it now and the chase fills up.
		var screen = GameObject.Find(GameStrings.ScreenTrigger);
		screen.SetActive(false);
		RunShootingNear();
		screen.SetActive(true);
		RunShootingNear();
		RunShootingNear();
		Assert.Equal(5, Player.Chasers.Count);

		var moved = new List<bool>();
		var chasers = new List<ZombieMovement>();
		for (int i = 0; i < 100 && Player.transform.position.x > 0; i++)
		{
			chasers = Player.Chasers.ToList();
			var at = chasers.Select(c => c.transform.position).ToList();
			RunShootingNear();
			moved.Add(chasers.Where((c, k) => !c.transform.position.Equals(at[k])).Any());
		}
		Assert.Equal(chasers, Player.Chasers);
		Assert.Equal(new[] { true, false }, moved.Skip(moved.Count - 2));
		Assert.Equal(Game.CameraView.LeftEdge - 0.2f, Player.transform.position.x, 3);
	}

	// Mobile: a finger on the left half is the move stick (speed builds by 0.5 a frame, past the 1.6 cap once, and
	// decays by 0.4 when let go; a finger held still keeps it), one on the right half aims and shoots while held.
	[Fact]
	public void MobileSticksMoveWithSpeedRampAndDecayAndAimAndShoot()
	{
		Play.Game(true);
		PastCountdown();
		Program.Command("touch 1 200 300 began");
		Program.Command("run 1");
		Program.Command("touch 1 300 300 moved");
		var start = Player.transform.position;
		var speeds = new List<float>();
		foreach (var phase in new[] { "moved", "moved", "moved", "stationary", "stationary" })
		{
			Program.Command("touch 1 300 300 " + phase);
			Program.Command("run 1");
			speeds.Add(Player.TouchSpeed);
		}
		Assert.Equal(new[] { 1f, 1.5f, 2f, 2f, 2f }, speeds);
		Assert.Equal((1 + 1.5f + 2 + 2 + 2) / 60, Player.transform.position.x - start.x, 3);
		Assert.Equal(start.y, Player.transform.position.y, 3);

		Program.Command("touch 2 800 300 began");
		Program.Command("run 1");
		Program.Command("touch 2 800 200 moved");
		Program.Command("touch 1 300 300 ended");
		speeds.Clear();
		for (int i = 0; i < 6; i++)
		{
			Program.Command("run 1");
			speeds.Add(Player.TouchSpeed);
		}
		Assert.Equal(new[] { 1.6f, 1.2f, 0.8f, 0.4f, 0f, 0f }, speeds.Select(v => (float)System.Math.Round(v, 3)));
		Assert.Equal(180f, Player.transform.rotation.eulerAngles.z, 1);
		Program.Command("run 30");
		Assert.Equal(2, Player.Statistics.ShotsFired);
	}

	// Shooting (mouse held): pistols alternate sides and spend nothing; the cannon, machine gun and shotgun (given
	// here as a gun box gives them, with a few rounds) spend a round a shot, ten for the shotgun's ten pellets, and
	// fall back to the pistols when out. One cooldown serves all weapons, counted from the last shot of any of them;
	// each shot restarts the muzzle flash of the gun that fired, from its first frame, and is counted in the statistics.
	[Fact]
	public void WeaponsSpendAmmoShareTheCooldownFlashAndCountShots()
	{
		Play.Game();
		PastCountdown();
		var pistols = Player.transform.FindChild(GameStrings.PistolsName);
		var flashes = new[] { pistols.GetChild(0), pistols.FindChild(GameStrings.RightPistolName) }
			.Concat(new[] { GameStrings.CannonName, GameStrings.MachineGunName, GameStrings.ShotgunName }.Select(g => Player.transform.FindChild(g).FindChild(GameStrings.BarrelName)))
			.Select(t => t.GetChild(0).GetComponent<ExplosionAnimation>()).ToList();
		var pool = Game.Pools.PlayerBulletSpawner;
		var shots = new List<(int frame, PlayerController.Weapon weapon, int count, int ammo, int flash, int bullets)>();
		int frame = 0;
		void Hold(int count)
		{
			for (int n = shots.Count + count; shots.Count < n && frame < 1000; frame++)
			{
				var weapon = Player.CurrentWeapon;
				int before = Player.Statistics.ShotsFired;
				var flying = pool.PooledObjects.Concat(pool.OverflowObjects).Where(b => b.activeSelf).ToList();
				RunShootingNear();
				if (Player.Statistics.ShotsFired > before)
					shots.Add((frame, weapon, Player.Statistics.ShotsFired - before, Player.Ammo,
						flashes.FindIndex(f => f.transform.localScale.x == flashes.Min(g => g.transform.localScale.x)),
						pool.PooledObjects.Concat(pool.OverflowObjects).Count(b => b.activeSelf && !flying.Contains(b))));
			}
		}
		Program.Show();
		Program.Command("mouse 1024 384 down");
		Hold(3);
		Player.ChangeWeapon(PlayerController.Weapon.Cannon, false, 2);
		Hold(3);
		Player.ChangeWeapon(PlayerController.Weapon.Rifle, false, 3);
		Hold(4);
		Player.ChangeWeapon(PlayerController.Weapon.Shotgun, false, 10);
		Hold(2);
		Assert.Equal(SpritesRepository.GetSprite(40), flashes[shots[^1].flash].SpriteRenderer.sprite);
		Program.Command("mouse 1024 384 up");

		PlayerController.Weapon P = PlayerController.Weapon.Pistol, C = PlayerController.Weapon.Cannon, M = PlayerController.Weapon.Rifle, S = PlayerController.Weapon.Shotgun;
		Assert.Equal(new[] { P, P, P, C, C, P, M, M, M, P, S, P }, shots.Select(s => s.weapon));
		Assert.Equal(new[] { 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, 10, 1 }, shots.Select(s => s.count));
		Assert.Equal(new[] { 1, 1, 1, 0, 0, 1, 1, 1, 1, 1, 10, 1 }, shots.Select(s => s.bullets));
		Assert.Equal(new[] { 0, 0, 0, 1, 0, 0, 2, 1, 0, 0, 0, 0 }, shots.Select(s => s.ammo));
		Assert.Equal(new[] { 1, 0, 1, 2, 2, 0, 3, 3, 3, 1, 4, 0 }, shots.Select(s => s.flash));
		var cooldown = new Dictionary<PlayerController.Weapon, float> { { P, Player.PistolCooldown }, { C, Player.CannonCooldown }, { M, Player.RifleCooldown }, { S, Player.ShotgunCooldown } };
		for (int i = 1; i < shots.Count; i++)
			Assert.InRange(shots[i].frame - shots[i - 1].frame, cooldown[shots[i].weapon] * 60, cooldown[shots[i].weapon] * 60 + 1.5f);
		Assert.Equal(21, Player.Statistics.ShotsFired);
		var show = Program.Show();
		foreach (var sound in new[] { "PistolSound", "BazookaSound", "RifleSound", "ShotgunSound" })
			Assert.Contains("sound: " + sound, show);
	}
}


