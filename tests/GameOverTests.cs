using System;
using System.Linq;
using System.Text.RegularExpressions;
using GoogleMobileAds.Api;
using PlayerIOClient;
using UnityEngine;
using Xunit;

public class GameOverTests : IDisposable
{
	// The leaderboard starts empty; Program.Boot gives the game itself a fresh start.
	public GameOverTests() { BigDB.Reset(); }

	public void Dispose()
	{
		Ads.Fill = false;
		BigDB.Reset();
	}

	// An enemy's bite as MeleeAttack and PlayerHitReceiver deliver it; only a player in play is hit, so the player is put in play.
	static void Hit()
	{
		GameManager.Instance.PlayerController.CurrentState = PlayerController.GameState.Playing;
		GameManager.Instance.PlayerController.TakeHit();
	}

	// Holds fire aimed at the nearest enemy for ten frames (the camera shows 12 x 9 around the origin).
	static void ShootNearest()
	{
		var e = UnityEngine.Object.FindObjectsOfType<EnemyHitReceiver>().OrderBy(x => x.transform.position.magnitude).FirstOrDefault();
		if (e != null) Engine.SetMouse(new Vector3((e.transform.position.x / 12 + 0.5f) * Screen.width, (e.transform.position.y / 9 + 0.5f) * Screen.height));
		Engine.SetMouseButton(0, true);
		Program.Command("run 10");
	}

	static bool Played(string show, string clip) { return Regex.IsMatch(show, "^sound: " + clip + @"( \(x\d+\))?\r?$", RegexOptions.Multiline); }

	static int Active(Transform t) { return Enumerable.Range(0, t.childCount).Count(i => t.GetChild(i).gameObject.activeSelf); }

	static DatabaseObject[] Leaderboard()
	{
		DatabaseObject[] rows = null;
		new BigDB().LoadRange(Config.ScoresTable, Config.AllTimeIndex, null, null, null, 10, r => rows = r, e => throw e);
		return rows;
	}

	// A hit takes a life, a zombie of the lives row, sets off explosions and counts down again; the last one
	// slides the result panel in, saves the result, posts the new best once and makes the two result objects.
	// The panel's play-again button reloads the game level.
	[Fact]
	public void HitsCostLivesAndTheLastShowsSavesAndPostsTheResult()
	{
		Play.Game();
		Program.Command("run 10");
		Program.Show();
		var row = GameObject.FindWithTag(GameStrings.ZombieLauncherTag).transform;
		var explosions = GameManager.Instance.Pools.ExplosionSpawner.PooledObjects;
		Assert.Equal(3, Active(row));
		int fired = explosions.Count(e => e.activeSelf);

		Hit();
		Assert.Equal(2, GameManager.Instance.PlayerController.Lives);
		Assert.Equal(2, Active(row));
		Assert.Equal(fired + 6, explosions.Count(e => e.activeSelf));
		Program.Command("run 170");
		var show = Program.Show();
		Assert.Contains("text " + GameStrings.MessageTextName + ": 3", show);
		Assert.True(Played(show, "Splash"));
		var ach = AchievementRegistry.Instance.Achievements.First(a => a.Id == GameStrings.JustStartedAchievementId);
		Assert.Contains("ui " + MenuStrings.PopUpTitleName + ": " + ach.Title, show);
		Assert.Equal(1, Saver.GetIntFromFile(GameStrings.JustStartedAchievementId, Config.PrefsPassword));

		var stats = GameManager.Instance.PlayerController.Statistics;
		GameManager.Instance.PlayerController.StartSpawnProtection();
		for (int i = 0; i < 60 && stats.Points == 0; i++) ShootNearest();
		Engine.SetMouseButton(0, false);
		Hit();
		Hit();
		Assert.Equal(0, Active(row));
		Program.Command("run 240");
		show = Program.Show();
		int best = Saver.GetIntFromFile(Config.HighScoreKey, Config.PrefsPassword);
		Assert.True(best > 0);
		Assert.True(GameManager.Instance.GameOverPanel.transform.position.y < 1.4f);
		foreach (var text in new[] { GameStrings.ScoreTextName + ": " + best, GameStrings.BestScoreTextName + ": " + GameStrings.NewBestScoreText, GameStrings.WaveTextName + ": " + string.Format(GameStrings.WaveFormat, stats.HighestWave),
			GameStrings.KillsTextName + ": " + string.Format(GameStrings.KillsFormat, stats.KilledEnemies), GameStrings.AccuracyTextName + ": " + string.Format(GameStrings.AccuracyFormat, stats.Accuracy) + "%" })
			Assert.Contains("text " + text, show);
		Assert.True(Played(show, "GameOverSound"));
		Assert.Contains("ad: manager: start", show);
		Assert.Contains("ad: adspace 0: show", show);
		Assert.Equal(1, Saver.GetIntFromFile(Config.GamesPlayedKey, Config.PrefsPassword));
		Assert.Equal(stats.HighestWave, Saver.GetIntFromFile(Config.BestWaveKey, Config.PrefsPassword));
		var post = Assert.Single(Leaderboard());
		Assert.Equal(best, post.GetInt(Config.ScoreField));
		Assert.Equal("Tester", post.GetString(Config.UsernameField));

		Program.Command("click " + GameStrings.PlayAgainButtonPrefabPath + "(Clone)");
		Program.Command("run 2");
		Assert.StartsWith("level: " + GameStrings.GameLevel, Program.Show());
		Assert.Equal(3, GameManager.Instance.PlayerController.Lives);
		Hit();
		Hit();
		Hit();
		Program.Command("run 240");
		Assert.Equal(GameStats.HighScore > best ? 2 : 1, Leaderboard().Length);
	}

	// On mobile the game over shows the banner, and the interstitial once more than eight games passed since
	// the last one (its game count is then saved); a shown one is used up, so the next game over loads another.
	[Fact]
	public void OnMobileTheGameOverShowsTheBannerOrTheInterstitial()
	{
		Ads.Fill = true;
		Play.Game(true);
		Program.Show();
		Hit();
		Hit();
		Hit();
		Program.Command("run 240");
		var show = Program.Show();
		Assert.Contains("ad: banner: show", show);
		Assert.DoesNotContain("interstitial: show", show);

		Program.Command("click " + GameStrings.PlayAgainButtonPrefabPath + "(Clone)");
		Program.Command("run 2");
		GameStats.GamesPlayed = 9; // as if nine games had ended since the last interstitial
		Hit();
		Hit();
		Hit();
		Program.Command("run 240");
		Assert.Contains("ad: interstitial: show", Program.Show());
		Assert.Equal(10, Saver.GetIntFromFile(Config.LastInterstitialGameKey, Config.PrefsPassword));

		Program.Command("click " + GameStrings.PlayAgainButtonPrefabPath + "(Clone)");
		Program.Command("run 2");
		Hit();
		Hit();
		Hit();
		Program.Command("run 240");
		Assert.Contains("ad: interstitial: load", Program.Show());
	}

	// The menu's and the game's loops start, and the wave, a shot, a hit and the countdown play their clips;
	// muted with the menu's sound button, nothing plays and the choice is saved.
	[Fact]
	public void EventsPlayTheirClipsAndNothingPlaysWhenMuted()
	{
		foreach (var muted in new[] { false, true })
		{
			Play.Menu();
			Assert.True(Played(Program.Show(), "RocketStation"));
			if (muted) Program.Command("click " + GameStrings.SoundButtonPrefabPath);
			Program.Command("click " + GameStrings.PlayButtonPrefabPath);
			Program.Command("run 2");
			GameManager.Instance.PlayerController.StartSpawnProtection();
			Engine.SetMouseButton(0, true);
			Program.Command("run 30");
			Hit();
			Program.Command("run 251");
			var show = Program.Show();
			foreach (var clip in new[] { "CrazyEscape", "ScoreBarSound", "PistolSound", "Splash", "CountDownSound", "CountDown2Sound" })
				Assert.Equal(!muted, Played(show, clip));
			Assert.Equal(!muted, show.Contains("sound:"));
		}
		Assert.Equal(1, Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword));
	}
}
