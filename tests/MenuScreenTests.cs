using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PlayerIOClient;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuScreenTests
{
	static string K(int i) { return StringTable.Instance.GetEntry(i, false); }
	static T C<T>(string name) { return GameObject.Find(name).GetComponent<T>(); }

	// The achievements button opens the list over the hidden menu buttons; close brings them back.
	[Fact]
	public void AchievementsListEveryAchievementWithLockedOnesFadedAndCloseShowsTheButtons()
	{
		Play.Menu();
		AchievementRegistry.Instance.Unlock(GameStrings.JustStartedAchievementId);
		Program.Command("click " + GameStrings.AchievementsButtonPrefabPath);
		Program.Command("run 2");

		var all = AchievementRegistry.Instance.Achievements;
		Assert.Equal(all.Count(a => a.IsUnlocked) + " / 7", C<Text>(MenuStrings.AchievementsCountName).text);
		Assert.Null(GameObject.Find(GameStrings.AchievementsButtonPrefabPath));
		var rows = Enumerable.Range(0, 7).Select(i => GameObject.Find(MenuStrings.AchievementsListName).transform.GetChild(i)).ToArray();
		Assert.Equal(new[] { "117", "111", "112", "113", "114", "115", "116" }, rows.Select(r => r.GetChild(0).GetComponent<Image>().sprite.name));
		Assert.Equal(all.Select(a => a.Title + "|" + a.Description), rows.Select(r => r.GetChild(1).GetComponent<Text>().text + "|" + r.GetChild(2).GetComponent<Text>().text));
		Assert.Equal(1f, rows[0].GetChild(0).GetComponent<Image>().color.a);
		Assert.Equal("", rows[0].GetChild(3).GetComponent<Text>().text);
		Assert.Equal(100 / 255f, rows[1].GetChild(0).GetComponent<Image>().color.a, 3);
		Assert.Equal("(" + all[1].Progress + " / 100000)", rows[1].GetChild(3).GetComponent<Text>().text);

		Program.Command("click " + MenuStrings.AchievementsCloseButtonName);
		Assert.Null(GameObject.Find(MenuStrings.AchievementsMenuName));
		Assert.NotNull(GameObject.Find(GameStrings.AchievementsButtonPrefabPath));
	}

	// The sound toggle mutes and unmutes the sound manager and stores it; the name is saved as typed; close saves.
	[Fact]
	public void SettingsToggleTheSoundSaveTheNameAndCloseSavesThePrefs()
	{
		Play.Menu();
		Program.Command("click " + K(162));
		Program.Command("run 2");
		var sound = C<Text>(MenuStrings.SettingsSoundButtonName);
		Assert.Equal(string.Format(MenuStrings.SoundLabelFormat, MenuStrings.SoundOnText), sound.text);
		Program.Show();

		Program.Command("click " + MenuStrings.SettingsSoundButtonName);
		Assert.Equal(string.Format(MenuStrings.SoundLabelFormat, MenuStrings.SoundOffText), sound.text);
		Assert.Equal(1, Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword));
		SoundManager.Instance.PlayPistol();
		Assert.DoesNotContain("sound:", Program.Show());
		Program.Command("click " + MenuStrings.SettingsSoundButtonName);
		Assert.Equal(string.Format(MenuStrings.SoundLabelFormat, MenuStrings.SoundOnText), sound.text);
		Assert.Equal(0, Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword));
		Assert.Contains("sound: RocketStation", Program.Show());

		Program.Command("type " + MenuStrings.SettingsNameInputName + " Bob");
		Assert.Equal("Bob", Saver.GetFromFile(GameStrings.UsernameKey, Config.PrefsPassword));
		Program.Command("type " + MenuStrings.SettingsNameInputName + " Tester");
		Assert.Equal("Tester", Config.PlayerName);
		Engine.PrefsPath = Path.GetTempFileName();
		try
		{
			File.Delete(Engine.PrefsPath);
			Program.Command("click " + MenuStrings.SettingsBackButtonName);
			Assert.True(File.Exists(Engine.PrefsPath));
		}
		finally
		{
			File.Delete(Engine.PrefsPath);
			Engine.PrefsPath = null;
		}
		Assert.Null(GameObject.Find(MenuStrings.SettingsMenuName));
		Assert.NotNull(GameObject.Find(K(162)));
	}

	static DatabaseObject Score(string name, int score, DateTime date)
	{
		return new DatabaseObject().Set(Config.ScoreField, score).Set(Config.UsernameField, name).Set(Config.DateField, date.Date).Set(Config.YearField, date.Year).Set(Config.MonthField, date.Month);
	}

	// Shown rows: number, score and name of each (a status row: its message); the player's own row is marked "*".
	static string[] Rows()
	{
		var list = GameObject.Find(K(156)).transform;
		return Enumerable.Range(0, list.childCount).Select(i => list.GetChild(i)).Where(r => r.gameObject.activeSelf)
			.Select(r => r.Find(K(160))).Select(r => string.Join(" ", Enumerable.Range(0, Math.Min(3, r.childCount)).Select(i => r.GetChild(i).GetComponent<Text>())
				.Select(t => t.text + (t.color.Equals((Color)new Color32(255, 174, 0, 220)) ? "*" : "")))).ToArray();
	}

	// The board loads through the game server stand-in: what the game's own post stored is listed per view and cached.
	// A query that fails shows the error row, and the next pick loads again.
	[Fact]
	public void ScoresShowTheSiteMonthAndDayViewsCachedAndAFailedConnectionShowsTheError()
	{
		BigDB.Reset();
		MenuManager.ClearScoreCache();
		Play.Menu();
		new Client().BigDB.CreateObject(Config.ScoresTable, null, Score("Ann", 900, DateTime.Now.AddMonths(-1)), null);
		GameStats.HighScore = 500;
		GameStats.PostHighScore(); // the game's own post: the player's row, its key kept as the player's
		GameStats.HighScore = 0;
		string head = MenuStrings.RankHeaderText + " " + MenuStrings.ScoreHeaderText + " " + MenuStrings.UsernameHeaderText, me = "2* 500* " + Config.PlayerName + "*";

		Program.Command("click " + GameStrings.ScoresButtonPrefabPath);
		PlayerIO.Offline = true; // connected: the first query fails
		try { Program.Command("run 1"); }
		finally { PlayerIO.Offline = false; }
		Assert.Equal(new[] { MenuStrings.LoadErrorText }, Rows());
		Program.Command("click " + MenuStrings.ScoreTypeButtonName);
		Program.Command("click " + MenuStrings.AllTimeButtonName);
		Program.Command("run 1");
		Assert.Equal(new[] { head, "1 900 Ann", me }, Rows());
		foreach (var (tab, label) in new[] { (MenuStrings.MonthlyButtonName, MenuStrings.MonthlyText), (MenuStrings.DailyButtonName, MenuStrings.DailyText) })
		{
			Program.Command("click " + MenuStrings.ScoreTypeButtonName);
			Program.Command("click " + tab);
			Program.Command("run 1");
			Assert.Equal(label, GameObject.Find(MenuStrings.ScoreTypeButtonName).transform.GetChild(0).GetComponent<Text>().text);
			Assert.Equal(new[] { head, me.Replace("2*", "1*") }, Rows());
		}

		new Client().BigDB.CreateObject(Config.ScoresTable, null, Score("Cid", 700, DateTime.Now), null);
		Program.Command("click " + K(159));
		Assert.NotNull(GameObject.Find(GameStrings.ScoresButtonPrefabPath));
		Program.Command("run 31");
		Program.Command("click " + GameStrings.ScoresButtonPrefabPath);
		Program.Command("run 1");
		Assert.Equal(new[] { head, "1 900 Ann", me }, Rows());

		Program.Command("click " + K(159));
		Program.Command("run 31");
		PlayerIO.Offline = true;
		try
		{
			Program.Command("click " + GameStrings.ScoresButtonPrefabPath);
			Program.Command("run 1");
			Assert.Equal(new[] { MenuStrings.ConnectErrorText }, Rows());
		}
		finally { PlayerIO.Offline = false; }
	}

	// A prefab placed in the scene as the editor would: no "(Clone)".
	static GameObject Place(GameObject prefab, Vector3 at, float angle = 0)
	{
		var g = (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.Euler(0, 0, angle));
		g.name = prefab.name;
		Program.Command("run 1");
		return g;
	}

	// Each frame's new shots (active BulletSettings bullets that were not active before), by their height.
	static double[] Shots(int frames)
	{
		var shots = new List<double>();
		for (int f = 0; f < frames; f++)
		{
			var before = UnityEngine.Object.FindObjectsOfType<BulletSettings>().ToList();
			Program.Command("run 1");
			shots.AddRange(UnityEngine.Object.FindObjectsOfType<BulletSettings>().Except(before).Select(b => Math.Round(b.transform.position.y, 1)));
		}
		return shots.ToArray();
	}

	// The runner, placed in the menu: W/D move it, the mouse aims, a held button fires from the two barrels in turn
	// and the first shot swaps the gun in for its picture; on mobile a left touch moves it, a right touch aims and fires.
	[Fact]
	public void TheRunnerMovesAimsAndFiresFromItsBarrelsInTurn()
	{
		Play.Menu();
		var runner = Place(PrefabResources.RunnerPrefab, Vector3.zero);
		var gun = runner.transform.Find(GameStrings.MachineGunName).gameObject;
		Assert.False(gun.activeSelf);

		Program.Command("key W down");
		Program.Command("key D down");
		Program.Command("run 10");
		Program.Command("key W up");
		Program.Command("key D up");
		Assert.Equal(0.5f, runner.transform.position.x, 3);
		Assert.Equal(0.5f, runner.transform.position.y, 3);

		var cam = Camera.main;
		Program.Command(FormattableString.Invariant($"mouse {Screen.width} {((0.5f - cam.transform.position.y) / cam.orthographicSize + 1) / 2 * Screen.height} down"));
		Assert.Equal(new[] { 0.3, 0.7, 0.3 }, Shots(60));
		Assert.Equal(270f, runner.transform.rotation.eulerAngles.z, 1);
		Assert.Equal(0.3f, runner.transform.GetChild(0).GetChild(1).position.y, 3);
		Assert.True(gun.activeSelf);
		Assert.False(runner.transform.Find(GameStrings.MachineGunPictureName).GetComponent<Renderer>().enabled);

		Play.Menu(true);
		runner = Place(PrefabResources.RunnerPrefab, Vector3.zero);
		Program.Command("touch 1 200 300 began");
		Program.Command("run 1");
		Program.Command("touch 1 200 400 moved");
		Program.Command("run 10");
		Program.Command("touch 1 200 400 ended");
		Program.Command("run 6");
		Assert.Equal(0f, runner.GetComponent<RunnerAttr>().MoveStep);
		Assert.Equal(0f, runner.transform.position.x, 3);
		Assert.InRange(runner.transform.position.y, 0.3f, 0.4f);
		Program.Command("touch 2 800 300 began");
		Assert.Single(Shots(1));
		Program.Command("touch 2 900 300 moved");
		Assert.Single(Shots(30));
		Assert.Equal(270f, runner.transform.rotation.eulerAngles.z, 1);
	}

	// An emitter placed in the game level fires the game's spawn pool from where it stands on every fourth frame.
	[Fact]
	public void TheEmittersFireEveryFourthFrame()
	{
		Play.Game();
		var pool = GameManager.Instance.Pools.BossBulletSpawner;
		var emitter = Place(PrefabResources.Emitter1Prefab, new Vector3(-5, 3, 0), 90);
		var fired = new List<int>();
		for (int f = 1; f <= 12; f++)
		{
			Program.Command("run 1");
			fired.Add(pool.PooledObjects.Count(b => b.activeSelf && b.transform.rotation.eulerAngles.z == 90));
		}
		Assert.Equal(new[] { 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3 }, fired);
	}

	// The fading object fades in, holds, fades out after 4 s and is destroyed (placed in the light help level).
	[Fact]
	public void TheFadingObjectFadesInHoldsFadesOutAndIsDestroyed()
	{
		Program.Boot(false);
		Program.Command("level " + GameStrings.ChangeNameLevel);
		Program.Command("run 1");
		var fading = Place(PrefabResources.ObjectDestroy, Vector3.zero);
		var material = fading.GetComponent<Renderer>().material;
		var alpha = new List<float> { material.color.a };
		for (int f = 0; f < 300 && fading != null; f++)
		{
			Program.Command("run 1");
			alpha.Add(material.color.a);
		}
		Assert.True(fading == null);
		Assert.InRange(alpha[0], 0.01f, 0.05f);
		Assert.InRange(alpha.IndexOf(alpha.Max()), 30, 40);
		Assert.True(alpha.Skip(40).Take(190).All(a => a == alpha.Max()));
		Assert.InRange(alpha.Count, 260, 290);
		Assert.Equal(Color.white.r, material.color.r);
	}
}
