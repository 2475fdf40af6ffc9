using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// Pickups, helpers and background movers of the game level; and the parts no file attaches, attached here
// to an object of the running scene as the editor would place them.
public class PickupTests
{
	static T[] Live<T>() where T : UnityEngine.Object { return UnityEngine.Object.FindObjectsOfType<T>(); }
	static GameObject[] Clones(string path) { return Live<Transform>().Select(t => t.gameObject).Where(g => g.name == path + "(Clone)").ToArray(); }
	static Vector3 PlayerAt { get { return GameManager.Instance.PlayerObject.transform.position; } }

	// From the menu to the game level, then on until the countdown is over and pickups can be taken.
	static void GameUntilPlaying()
	{
		Play.Game();
		while (GameManager.Instance.PlayerController.CurrentState == PlayerController.GameState.Countdown) Program.Command("run 1");
	}

	// An editor-placed component: its fields are set before the object wakes.
	static T Attach<T>(Vector3 at, Action<T> set, params Type[] before) where T : Component
	{
		var g = new GameObject(typeof(T).Name);
		g.SetActive(false);
		g.transform.position = at;
		foreach (var t in before) g.AddComponent(t);
		var c = g.AddComponent<T>();
		set(c);
		g.SetActive(true);
		return c;
	}

	// The 10-second timer puts out gun boxes, four at most; one taken gives a random weapon with its ammo and
	// frees a slot; an untaken box blinks in the second half of its 20 s and then goes; reused, it shows at once.
	[Fact]
	public void GunBoxesGiveAWeaponBlinkAndExpire()
	{
		Play.Game();
		Program.Command("run 2");
		var first = Assert.Single(Live<GunBox>());
		float spawned = Time.time;
		while (GameManager.Instance.PlayerController.CurrentState == PlayerController.GameState.Countdown) Program.Command("run 1");
		for (int i = 0; i < 5; i++) GameManager.Instance.UpdateGunBoxes();
		var boxes = Live<GunBox>();
		Assert.Equal(4, boxes.Length);

		Program.Show();
		var taken = boxes.First(b => b != first);
		taken.transform.position = PlayerAt;
		Program.Command("run 2");
		Assert.False(taken.gameObject.activeSelf);
		var ammo = new Dictionary<PlayerController.Weapon, int> { { PlayerController.Weapon.Cannon, 11 }, { PlayerController.Weapon.Rifle, 125 }, { PlayerController.Weapon.Shotgun, 90 } };
		Assert.Equal(ammo[GameManager.Instance.PlayerController.CurrentWeapon], GameManager.Instance.PlayerController.Ammo);
		Assert.Contains("sound: Reload", Program.Show());
		GameManager.Instance.UpdateGunBoxes();
		Assert.Equal(4, Live<GunBox>().Length);

		var shown = new List<(float, bool)>();
		while (first.gameObject.activeSelf)
		{
			Program.Command("run 1");
			shown.Add((Time.time - spawned, first.GetComponent<Renderer>().enabled));
		}
		Assert.InRange(Time.time - spawned, 19.9f, 20.1f);
		Assert.All(shown.Where(x => x.Item1 < 9.9f), x => Assert.True(x.Item2));
		Assert.Contains(false, shown.Where(x => x.Item1 > 10.1f).Select(x => x.Item2));
		Assert.Contains(true, shown.Where(x => x.Item1 > 10.1f).Select(x => x.Item2));
		Assert.True(Time.fixedTime % 0.5f < 0.2f); // it went in the blink's hidden phase
		GameManager.Instance.UpdateGunBoxes();
		Assert.True(first.gameObject.activeSelf);
		Assert.True(first.GetComponent<Renderer>().enabled);
	}

	// Power-ups taken one after another give each of the three effects: a ring of eight shots flying out,
	// the helper circling the player, or the helper beside the player that shoots. One left alone goes after its
	// 20 s and frees the slot; the next one shows at once, even when the last went in the blink's hidden phase.
	[Fact]
	public void PowerUpsGiveARingBurstOrAHelper()
	{
		GameUntilPlaying();
		var seen = new HashSet<string>();
		for (int i = 0; i < 12 && seen.Count < 3; i++)
		{
			GameManager.Instance.UpdatePowerUps();
			var power = Assert.Single(Live<PowerUp>());
			int orbiters = Live<CirclingHelper>().Length, shooters = Live<ShootingHelper>().Length;
			Program.Show();
			Vector3 at = PlayerAt;
			power.transform.position = at;
			Program.Command("run 1");
			Assert.False(power.gameObject.activeSelf);
			string sounds = Program.Show();
			if (sounds.Contains("sound: ExplosionSound"))
			{
				seen.Add("ring");
				var ring = Clones(GameStrings.RingShotPrefabPath).Where(s => Vector3.Distance(s.transform.position, at) < 0.2f).ToArray();
				Assert.Equal(8, ring.Length);
				Program.Command("run 10");
				Assert.All(ring, s => Assert.Equal(GameStrings.PlayerBulletTag, s.tag));
				var distances = ring.Select(s => Vector3.Distance(s.transform.position, at)).ToArray();
				Assert.All(distances, d => Assert.InRange(d, 1f, distances[0] + 1e-4f));
				Assert.Equal(8, ring.Select(s => (Math.Round(s.transform.position.x, 2), Math.Round(s.transform.position.y, 2))).Distinct().Count());
			}
			else if (Live<CirclingHelper>().Length == orbiters + 1 && sounds.Contains("sound: PowerUpSound"))
			{
				seen.Add("orbiter");
				var helper = Live<CirclingHelper>().Last().transform;
				var offsets = new List<Vector3>();
				for (int f = 0; f < 20; f++)
				{
					Program.Command("run 1");
					offsets.Add(helper.position - PlayerAt);
				}
				Assert.All(offsets, d => Assert.InRange(d.magnitude, 0.4f, 1.5f));
				Assert.Contains(offsets, d => d.x > 0.4f && d.y < -0.4f);
				Assert.Contains(offsets, d => d.x < -0.4f && d.y > 0.4f);
			}
			else
			{
				Assert.Contains("sound: PowerUpSound", sounds);
				Assert.Equal(shooters + 1, Live<ShootingHelper>().Length);
				seen.Add("shooter");
				int shots = Clones(GameStrings.HelperShotPrefabPath).Length;
				Program.Command("run 31");
				Assert.True(Clones(GameStrings.HelperShotPrefabPath).Length > shots);
				Assert.InRange(Vector3.Distance(Live<ShootingHelper>().Last().transform.position, PlayerAt), 0.5f, 1.2f);
			}
		}
		Assert.Equal(3, seen.Count);

		while (Time.time % 0.5f > 0.05f) Program.Command("run 1");
		GameManager.Instance.UpdatePowerUps();
		var left = Assert.Single(Live<PowerUp>());
		for (int f = 0; f < 1300 && left.gameObject.activeSelf; f++) Program.Command("run 1");
		Assert.False(left.gameObject.activeSelf);
		Assert.True(Time.fixedTime % 0.5f < 0.2f); // it went in the blink's hidden phase
		GameManager.Instance.UpdatePowerUps();
		Assert.True(Assert.Single(Live<PowerUp>()).GetComponent<Renderer>().enabled);
	}

	// The background movers: spawned on visible tiles (at most 12 on desktop), each going along one axis or
	// snapping to a tile's bounce point, dropping trail pieces; new ones come as old ones go.
	[Fact]
	public void BackgroundMoversWanderWithTrails()
	{
		Play.Game();
		var last = new Dictionary<BackgroundMover, Vector3>();
		int spawns = 0;
		for (int f = 0; f < 480; f++)
		{
			Program.Command("run 1");
			var movers = Live<BackgroundMover>();
			Assert.True(movers.Length <= 12);
			foreach (var m in movers)
			{
				var at = m.transform.position;
				if (!last.TryGetValue(m, out var was)) { spawns++; continue; }
				var d = at - was;
				bool step = (d.x == 0) != (d.y == 0) && d.magnitude > 0.7f / 60 - 1e-4f && d.magnitude < 1.5f / 60 + 1e-4f;
				Assert.True(step || Live<BoxCollider2D>().Any(b => b.name == "Bp" && Vector3.Distance(b.transform.position, at) < 1e-4f));
			}
			last = movers.ToDictionary(m => m, m => m.transform.position);
		}
		Assert.True(spawns > 12);
		Assert.NotEmpty(Clones(StringTable.Instance.GetEntry(177, false)));
	}

	// Shaker shakes around its fixed spot; Burst plays the splash, puts out four effects around the spot and hides it.
	[Fact]
	public void ShakerShakesThenBurstsIntoFourEffects()
	{
		Play.Game();
		var shaker = Attach<Shaker>(Vector3.zero, s => { });
		var spots = new List<Vector3>();
		for (int i = 0; i < 5; i++)
		{
			Program.Command("run 1");
			spots.Add(shaker.transform.position);
		}
		Assert.All(spots, p => Assert.True(Math.Abs(p.x + 2.5f) <= .1f && Math.Abs(p.y - .1f) <= .1f && p.z == -8));
		Assert.True(spots.Distinct().Count() > 1);

		Program.Show();
		shaker.Burst();
		Assert.False(shaker.gameObject.activeSelf);
		Assert.Contains("sound: Splash", Program.Show());
		var effects = Clones(GameStrings.ExplosionPrefabPath).Select(e => e.transform.position).ToArray();
		foreach (var corner in new[] { new Vector3(-2.4f, .2f, -8), new Vector3(-2.6f, .2f, -8), new Vector3(-2.4f, 0, -8), new Vector3(-2.6f, 0, -8) })
			Assert.Contains(effects, e => Vector3.Distance(e, corner) < 1e-4f);
	}

	// LungeAttack on an enemy: after Arm it waits WaitFrames frames, lunges at the player and back; an enemy in the
	// player's mouth trigger at the lunge's midpoint costs the player a life, even one that started out of
	// reach. A second Arm inside the cool-down does nothing.
	[Fact]
	public void LungeAfterArmHitsThePlayer()
	{
		GameUntilPlaying();
		var lunge = Attach<LungeAttack>(new Vector3(-3, 0, 0), l => { l.CooldownSeconds = 1; l.WaitFrames = 3; l.LungeFrames = 20; l.MoveDuringLunge = true; l.GetComponent<EnemyHitReceiver>().MaxHealth = 100; l.GetComponent<BoxCollider2D>().isTrigger = true; },
			typeof(SpriteRenderer), typeof(BoxCollider2D), typeof(EnemyHitReceiver), typeof(EventsControllerListener));
		while (GameManager.Instance.PlayerController.CurrentState != PlayerController.GameState.Playing) Program.Command("run 1");
		lunge.transform.position = new Vector3(-0.9f, 0, 0);
		Program.Command("run 1");
		int lives = GameManager.Instance.PlayerController.Lives;

		lunge.Arm(GameManager.Instance.PlayerObject);
		var xs = new List<float>();
		while (lunge.IsArmed)
		{
			Program.Command("run 1");
			xs.Add(lunge.transform.position.x);
		}
		Assert.Equal(lives - 1, GameManager.Instance.PlayerController.Lives);
		Assert.Equal(4 + 22, xs.Count);
		Assert.InRange(xs.Max(), -0.35f, -0.25f);
		Assert.Equal(-0.9f, xs.Min(), 3);
		Assert.Equal(-0.9f, xs.Last(), 3);
		lunge.Arm(GameManager.Instance.PlayerObject);
		Assert.False(lunge.IsArmed);

		while (GameManager.Instance.PlayerController.CurrentState != PlayerController.GameState.Playing) Program.Command("run 1");
		lunge.transform.position = new Vector3(-1.4f, 0, 0);
		Program.Command("run 1");
		Assert.False(lunge.GetComponent<EnemyHitReceiver>().MouthTriggered);
		Assert.Equal(lives - 1, GameManager.Instance.PlayerController.Lives);
		lunge.Arm(GameManager.Instance.PlayerObject);
		while (lunge.IsArmed) Program.Command("run 1");
		Assert.Equal(lives - 2, GameManager.Instance.PlayerController.Lives);
	}

	// WobblingChaser swims at the player; SetStopped(true) halts it; ForceDirection sends it along a given facing for a while, after
	// which it turns back to the player. Where there is no player (the menu) it waits, with no script error.
	[Fact]
	public void ChaserWobblesTowardThePlayer()
	{
		Play.Menu();
		var errors = new System.IO.StringWriter();
		var stderr = Console.Error;
		Console.SetError(errors);
		try
		{
			var waiting = Attach<WobblingChaser>(new Vector3(3, 0, 0), c => { c.MoveSpeed = 2; c.MaxWobbleAngle = -1; });
			Program.Command("run 30");
			Assert.Equal(new Vector3(3, 0, 0), waiting.transform.position);
		}
		finally { Console.SetError(stderr); }
		Assert.Equal("", errors.ToString());

		Play.Game();
		var chaser = Attach<WobblingChaser>(new Vector3(3, 0, 0), c => { c.MoveSpeed = 2; c.MaxWobbleAngle = -1; });
		Program.Command("run 30");
		Assert.InRange(chaser.transform.position.x, 1.8f, 2.3f);
		Assert.Equal(GameManager.Instance.PlayerObject, chaser.GetTarget());

		chaser.SetStopped(true);
		var halted = chaser.transform.position;
		Program.Command("run 10");
		Assert.Equal(halted, chaser.transform.position);

		chaser.SetStopped(false);
		chaser.ForceDirection(Quaternion.Euler(0, 0, -90), 0.5f);
		Program.Command("run 5");
		Assert.True(chaser.transform.position.x > halted.x + 0.1f);
		Program.Command("run 60");
		var back = chaser.transform.position;
		Program.Command("run 10");
		Assert.True(Vector3.Distance(chaser.transform.position, PlayerAt) < Vector3.Distance(back, PlayerAt) - 0.2f);
	}

	// Spinner turns by DegreesPerFrame degrees a frame; LeftScreenHalf and RightScreenHalf tell the left and right halves of the screen apart.
	[Fact]
	public void SpinnerTurnsAndScreenHalvesSplitTheView()
	{
		Play.Game();
		var spinner = Attach<Spinner>(Vector3.zero, s => s.DegreesPerFrame = 5);
		Program.Command("run 3");
		Assert.Equal(15f, spinner.transform.rotation.eulerAngles.z, 3);

		var left = new LeftScreenHalf();
		var right = new RightScreenHalf();
		left.CalculateCorners();
		right.CalculateCorners();
		var cam = UnityEngine.Camera.main;
		Vector3 l = cam.ScreenToWorldPoint(new Vector3(Screen.width / 4, Screen.height / 2)), r = cam.ScreenToWorldPoint(new Vector3(Screen.width * 3 / 4, Screen.height / 2));
		Assert.True(left.IsInside(l) && !left.IsInside(r));
		Assert.True(right.IsInside(r) && !right.IsInside(l));
	}
}
