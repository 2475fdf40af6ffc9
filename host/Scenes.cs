// The host's stand-in for the editor's work: the prefab assets under Resources and what each level's scene
// file holds. Every name, tag and path comes from the game's own tables at run time.
using System;
using System.Linq;
using PlayerIOClient;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	static readonly Type SR = typeof(SpriteRenderer), Box = typeof(BoxCollider2D), TM = typeof(TextMesh),
		Btn = typeof(Button), Txt = typeof(Text), Img = typeof(Image), In = typeof(InputField);

	static string K(int i) { return StringTable.Instance.GetEntry(i, false); }

	// Parts: a Type is a component (boxes are triggers), a GameObject a child, a Vector3 the scale.
	static GameObject Build(GameObject g, object[] parts)
	{
		foreach (var p in parts)
		{
			if (p is Type t && g.AddComponent(t) is BoxCollider2D b) b.isTrigger = true;
			if (p is GameObject c) c.transform.SetParent(g.transform);
			if (p is Vector3 s) g.transform.localScale = s;
		}
		return g;
	}
	static GameObject Node(string name, params object[] parts) { return Build(new GameObject(name), parts); }
	static GameObject UI(string name, params object[] parts) { return Node(name, new object[] { typeof(RectTransform) }.Concat(parts).ToArray()); }

	// A prefab asset: named after its path (as Unity names it after its file), registered, then built.
	static GameObject Prefab(string path, string tag, params object[] parts)
	{
		var g = new GameObject(path);
		Engine.RegisterResource(path, g);
		if (tag != null) g.tag = tag;
		return Build(g, parts);
	}
	// A sprite with a trigger box (what hits, is hit or is clicked).
	static GameObject Solid(string path, string tag = null, params object[] parts) { return Prefab(path, tag, new object[] { SR, Box }.Concat(parts).ToArray()); }
	static GameObject Flash() { return Node("flash", SR); }
	static GameObject Gun(string name) { return Node(name, SR, Node(GameStrings.BarrelName, SR, Flash())); }

	public static void Register()
	{
		string enemy = GameStrings.ZombieTag, menu = K(158);
		foreach (var p in new[] { GameStrings.ZombiePrefabPath, GameStrings.BigZombiePrefabPath, GameStrings.RangedZombiePrefabPath, GameStrings.MenuRoamerPrefabPath, GameStrings.MenuRoamer2PrefabPath }) Solid(p, enemy);
		foreach (var p in new[] { GameStrings.BossBulletPrefabPath, GameStrings.EnemyBulletPrefabPath }) Solid(p, GameStrings.EnemyBulletTag);
		foreach (var p in new[] { "Bgt", GameStrings.PlayerBulletPrefabPath, GameStrings.P267, GameStrings.P268, GameStrings.RocketPrefabPath, GameStrings.GunBoxPrefabPath, GameStrings.PowerUpPrefabPath, GameStrings.ScoreBarPrefabPath, GameStrings.ShootingHelperPrefabPath,
			GameStrings.PlayAgainButtonPrefabPath, K(179), GameStrings.MenuButtonPrefabPath }) Solid(p);
		foreach (var p in new[] { GameStrings.PlayButtonPrefabPath, GameStrings.ScoresButtonPrefabPath, K(162), GameStrings.AchievementsButtonPrefabPath, GameStrings.HelpButtonPrefabPath, GameStrings.OpenButtonPrefabPath, GameStrings.OpenButton1PrefabPath, GameStrings.WaybackMachineButtonPrefabPath }) Solid(p, menu);
		foreach (var p in new[] { GameStrings.BackgroundTilePrefabPath, GameStrings.ExplosionPrefabPath, GameStrings.GamePadButtonPrefabPath, GameStrings.RocketTrailPrefabPath, GameStrings.LivesZombiePrefabPath, GameStrings.HelperTrailPrefabPath, GameStrings.Emitter1PrefabPath, GameStrings.Emitter2PrefabPath, GameStrings.Emitter3PrefabPath,
			GameStrings.Emitter4PrefabPath, GameStrings.GameOverPanelLeftPrefabPath, GameStrings.GameOverPanelRightPrefabPath, GameStrings.P330, GameStrings.ExplosionEffectPrefabPath, K(177), K(130) }) Prefab(p, null, SR);
		// The power-up's ring shots and the helper's shots: BulletSettings as the editor sets it (values as BulletSettingsRegistrator gives the player's bullet).
		foreach (var p in new[] { GameStrings.RingShotPrefabPath, GameStrings.HelperShotPrefabPath })
		{
			var shot = Solid(p, null, typeof(BulletSettings)).GetComponent<BulletSettings>();
			shot.DamageAmount = 10; shot.MoveSpeed = 7; shot.LifetimeFrames = 45;
		}
		Solid(GameStrings.CirclingHelperTag, GameStrings.CirclingHelperTag);
		Solid(GameStrings.BossPrefabPath, null, Node(GameStrings.BossSpawnLocationName), Node(GameStrings.BossSpawnLocationName + 2), Node(GameStrings.BossSpawnLocationName + 3));
		Prefab(GameStrings.RocketExplosionPrefabPath, null, Flash(), Flash(), Flash(), Flash(), Flash());
		Prefab(GameStrings.BorderTag, GameStrings.BorderTag, TM, Box);
		Prefab(GameStrings.MessageTextPrefabPath, null, TM);
		Prefab(GameStrings.GameOverPanelTag, GameStrings.GameOverPanelTag, SR, Node(GameStrings.GameOverPanelTextsName, Node(GameStrings.ScoreTextName, TM), Node(GameStrings.BestScoreTextName, TM), Node(GameStrings.WaveTextName, TM),
			Node(GameStrings.KillsTextName, TM), Node(GameStrings.AccuracyTextName, TM)));
		Solid(GameStrings.PlayerTag, GameStrings.PlayerTag, Node(GameStrings.PistolsName, SR, Node("left", SR, Flash()), Node(GameStrings.RightPistolName, SR, Flash())),
			Gun(GameStrings.CannonName), Gun(GameStrings.MachineGunName), Gun(GameStrings.ShotgunName), Node(GameStrings.MessageTextName, TM), Node(GameStrings.MouthTrigger, Box));
		Prefab(GameStrings.ZombieLauncherTag, GameStrings.ZombieLauncherTag);
		Prefab(GameStrings.ScreenTrigger, GameStrings.ScreenTrigger, Box, new Vector3(11, 8, 1));
		Prefab(GameStrings.DrawerWrapperPrefabPath, null, Node("close", SR), Node("closeDim", SR), Node("dim", SR), Node("dim2", SR));
		Solid(GameStrings.SoundButtonPrefabPath, menu, Node("on", SR), Node("off", SR));
		Prefab(K(47), null, SR);
		// The menu runner (not placed by the host): child 0 holds the two barrel tips; its gun and the gun's picture.
		GameObject tip1 = Node("tip1"), tip2 = Node("tip2");
		tip1.transform.position = new Vector3(-0.2f, 0.6f);
		tip2.transform.position = new Vector3(0.2f, 0.6f);
		Prefab(GameStrings.RunnerPrefabPath, null, SR, Node("barrels", tip1, tip2), Node(GameStrings.MachineGunName, SR), Node(GameStrings.MachineGunPictureName, SR));
		foreach (var p in new[] { "GameAdTradingManager", "GameAdTradingBanner_Bottom", "GameAdTradingBanner_Left" }.Select((n, i) => (n, i)))
			Engine.RegisterResource(K(181 + p.i), Prefab(p.n, null));

		// MenuManager's screens: every object it finds by name is active in the prefab.
		Prefab(GameStrings.ScoreBoardName, null, Img, UI(MenuStrings.ScoreTypeMenuName, UI(MenuStrings.MonthlyButtonName, Btn), UI(MenuStrings.DailyButtonName, Btn), UI(MenuStrings.AllTimeButtonName, Btn)),
			UI(MenuStrings.ScoreTypeButtonName, Btn, UI("label", Txt)), UI(K(156)), UI(K(159), Btn));
		Prefab(K(157), null, Img, UI(K(160), UI("nr", Txt), UI("score", Txt), UI("name", Txt), UI("date", Txt)));
		Prefab(K(178), null, Img, UI(K(160), UI("message", Txt)));
		Prefab(K(161), null, UI(MenuStrings.SettingsBackButtonName, Btn), UI(MenuStrings.SettingsSoundButtonName, Btn, Txt), UI(MenuStrings.SettingsNameInputName, In), UI(MenuStrings.ChangeNameButtonName, Btn));
		Prefab(K(163), null, UI(MenuStrings.PlayerDefinitionInputName, In), UI(MenuStrings.PlayerDefinitionEnterButtonName, Btn));
		Prefab(K(180), null, UI(MenuStrings.AchievementsCloseButtonName, Btn), UI(MenuStrings.AchievementsCountName, Txt), UI(MenuStrings.AchievementsListName));
		Prefab(MenuStrings.AchievementRowPath, null, UI("image", Img), UI("title", Txt), UI("description", Txt), UI("level", Txt));
		Prefab(MenuStrings.AchievementPopUpPath, null, UI(MenuStrings.PopUpIconHolderName, UI(MenuStrings.PopUpIconName, Img)), UI("bar", UI("fill")), UI(MenuStrings.PopUpTitleName, Txt), UI(MenuStrings.PopUpDescriptionName, Txt));

		// The sprite sheet SpritesRepository loads (blank sprites named as SpritesRepository.GetSprite looks them up), the single sprites and the clips.
		for (int n = 0; n < 76; n++) Engine.RegisterResource(GameStrings.SpriteSheetPath, new Sprite { name = GameStrings.SpriteNamePrefix + n });
		for (int n = 111; n <= 117; n++) Engine.RegisterResource(n.ToString(), new Sprite { name = n.ToString() });
		foreach (var c in new[] { "Splash", "Splash2", "Splash3", "PistolSound", "RifleSound", "ShotgunSound", "BazookaSound",
			"ExplosionSound", "CountDownSound", "CountDown2Sound", "ScoreBarSound", "ZombieExplosionSound", "GameOverSound",
			"RocketStation", "CrazyEscape", "Reload", "PowerUpSound" })
			Engine.RegisterResource(c, new AudioClip { name = c });

		// The score indexes MenuManager reads and GameStats's rows fill: all time, by year and month, by day; best score first.
		BigDB.DefineIndex(Config.ScoresTable, Config.AllTimeIndex, (Config.ScoreField, true));
		BigDB.DefineIndex(Config.ScoresTable, Config.MonthIndex, (Config.YearField, false), (Config.MonthField, false), (Config.ScoreField, true));
		BigDB.DefineIndex(Config.ScoresTable, Config.DayIndex, (Config.DateField, false), (Config.ScoreField, true));
	}

	// A scene object made from a prefab: no "(Clone)", as the editor places it.
	static GameObject Place(GameObject prefab, float x = 0, float y = 0)
	{
		var g = (GameObject)UnityEngine.Object.Instantiate(prefab, new Vector3(x, y, -1), Quaternion.identity);
		g.name = prefab.name;
		return g;
	}

	public static void Layout(string level)
	{
		var cam = Node("Main Camera", typeof(Camera));
		cam.tag = "MainCamera";
		cam.transform.position = new Vector3(0, 0, -10);
		cam.GetComponent<Camera>().orthographicSize = 4.5f;
		if (level == GameStrings.MenuLevel) // the menu: Vars, the background parent, the buttons (tagged to hide under MenuManager's screens)
		{
			Place(PrefabResources.VarsPrefab);
			Node(GameStrings.BackgroundParentName);
			Place(PrefabResources.PlayButtonPrefab, 0, 1.5f);
			Place(PrefabResources.ScoresButtonPrefab, 0, 0);
			Place(PrefabResources.SettingsButtonPrefab, 0, -1.5f);
			Place(PrefabResources.AchievementsButtonPrefab, 0, -3);
			Place(PrefabResources.HelpButtonPrefab, 4.2f, -3.8f);
			Place(PrefabResources.SoundButtonPrefab, 5.3f, 3.8f);
			Place(PrefabResources.OpenButton1Prefab, -5.3f, -3.8f);
			Place(PrefabResources.OpenButtonPrefab, -4.2f, -3.8f);
			Place(PrefabResources.DrawerWrapperPrefab, -5.3f, 3.8f);
			Place(PrefabResources.WaybackMachineButtonPrefab, 5.3f, -3.8f);
			Place(PrefabResources.MenuEvent);
			Place(PrefabResources.Opponents);
		}
		else if (level == GameStrings.GameLevel) // the game: GameManager first (it starts before the player and the end panel), then what it finds
		{
			Place(PrefabResources.GameManagerPrefab);
			Node(GameStrings.BackgroundParentName);
			Node(GameStrings.ZombiePrefabPath);
			Place(PrefabResources.PlayerPrefab);
			Place(PrefabResources.ScoreLabelPrefab);
			Place(PrefabResources.GameOverPanelPrefab);
			Place(PrefabResources.ZombieLauncherPrefab);
			Place(PrefabResources.ScreenTriggerPrefab).transform.position = Vector3.zero;
		}
		else if (level == GameStrings.HelpLevel || level == GameStrings.ChangeNameLevel) // the help levels: a HelpContinueButton button on a tiled background
		{
			Node(nameof(HelpContinueButton), SR, Box, typeof(HelpContinueButton)).transform.position = new Vector3(0, -3, -1);
			Node(GameStrings.BackgroundParentName);
			Place(PrefabResources.PoolHostPrefab);
		}
	}
}
