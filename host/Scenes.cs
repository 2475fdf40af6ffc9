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

	static string K(int i) { return T145.P240.M278(i, false); }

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
	static GameObject Gun(string name) { return Node(name, SR, Node(T146.P333, SR, Flash())); }

	public static void Register()
	{
		string enemy = T146.P290, menu = K(158);
		foreach (var p in new[] { T146.P250, T146.P251, T146.P254, T146.P252, T146.P253 }) Solid(p, enemy);
		foreach (var p in new[] { T146.P271, T146.P275 }) Solid(p, T146.P347);
		foreach (var p in new[] { "Bgt", T146.P261, T146.P267, T146.P268, T146.P273, T146.P257, T146.P259, T146.P260, T146.P265,
			T146.P346, K(179), T146.P370 }) Solid(p);
		foreach (var p in new[] { T146.P278, T146.P280, K(162), T146.P374, T146.P372, T146.P277, T146.P279, T146.P373 }) Solid(p, menu);
		foreach (var p in new[] { T146.P256, T146.P262, T146.P263, T146.P264, T146.P274, T146.P276, T146.P281, T146.P282, T146.P283,
			T146.P284, T146.P288, T146.P289, T146.P330, T146.P341, K(177), K(130) }) Prefab(p, null, SR);
		// The power-up's ring shots and the helper's shots: BulletSettings as the editor sets it (values as BulletSettingsRegistrator gives the player's bullet).
		foreach (var p in new[] { T146.P328, T146.P329 })
		{
			var shot = Solid(p, null, typeof(BulletSettings)).GetComponent<BulletSettings>();
			shot.DamageAmount = 10; shot.MoveSpeed = 7; shot.LifetimeFrames = 45;
		}
		Solid(T146.P266, T146.P266);
		Solid(T146.P255, null, Node(T146.P339), Node(T146.P339 + 2), Node(T146.P339 + 3));
		Prefab(T146.P272, null, Flash(), Flash(), Flash(), Flash(), Flash());
		Prefab(T146.P269, T146.P269, TM, Box);
		Prefab(T146.P307, null, TM);
		Prefab(T146.P319, T146.P319, SR, Node(T146.P313, Node(T146.P314, TM), Node(T146.P318, TM), Node(T146.P315, TM),
			Node(T146.P316, TM), Node(T146.P317, TM)));
		Solid(T146.P308, T146.P308, Node(T146.P332, SR, Node("left", SR, Flash()), Node(T146.P334, SR, Flash())),
			Gun(T146.P335), Gun(T146.P336), Gun(T146.P337), Node(T146.P338, TM), Node(T146.P349, Box));
		Prefab(T146.P331, T146.P331);
		Prefab(T146.P246, T146.P246, Box, new Vector3(11, 8, 1));
		Prefab(T146.P344, null, Node("close", SR), Node("closeDim", SR), Node("dim", SR), Node("dim2", SR));
		Solid(T146.P348, menu, Node("on", SR), Node("off", SR));
		Prefab(K(47), null, SR);
		// The menu runner (not placed by the host): child 0 holds the two barrel tips; its gun and the gun's picture.
		GameObject tip1 = Node("tip1"), tip2 = Node("tip2");
		tip1.transform.position = new Vector3(-0.2f, 0.6f);
		tip2.transform.position = new Vector3(0.2f, 0.6f);
		Prefab(T146.P270, null, SR, Node("barrels", tip1, tip2), Node(T146.P336, SR), Node(T146.P340, SR));
		foreach (var p in new[] { "GameAdTradingManager", "GameAdTradingBanner_Bottom", "GameAdTradingBanner_Left" }.Select((n, i) => (n, i)))
			Engine.RegisterResource(K(181 + p.i), Prefab(p.n, null));

		// MenuManager's screens: every object it finds by name is active in the prefab.
		Prefab(T146.P375, null, Img, UI(MenuStrings.ScoreTypeMenuName, UI(MenuStrings.MonthlyButtonName, Btn), UI(MenuStrings.DailyButtonName, Btn), UI(MenuStrings.AllTimeButtonName, Btn)),
			UI(MenuStrings.ScoreTypeButtonName, Btn, UI("label", Txt)), UI(K(156)), UI(K(159), Btn));
		Prefab(K(157), null, Img, UI(K(160), UI("nr", Txt), UI("score", Txt), UI("name", Txt), UI("date", Txt)));
		Prefab(K(178), null, Img, UI(K(160), UI("message", Txt)));
		Prefab(K(161), null, UI(MenuStrings.SettingsBackButtonName, Btn), UI(MenuStrings.SettingsSoundButtonName, Btn, Txt), UI(MenuStrings.SettingsNameInputName, In), UI(MenuStrings.ChangeNameButtonName, Btn));
		Prefab(K(163), null, UI(MenuStrings.PlayerDefinitionInputName, In), UI(MenuStrings.PlayerDefinitionEnterButtonName, Btn));
		Prefab(K(180), null, UI(MenuStrings.AchievementsCloseButtonName, Btn), UI(MenuStrings.AchievementsCountName, Txt), UI(MenuStrings.AchievementsListName));
		Prefab(MenuStrings.AchievementRowPath, null, UI("image", Img), UI("title", Txt), UI("description", Txt), UI("level", Txt));
		Prefab(MenuStrings.AchievementPopUpPath, null, UI(MenuStrings.PopUpIconHolderName, UI(MenuStrings.PopUpIconName, Img)), UI("bar", UI("fill")), UI(MenuStrings.PopUpTitleName, Txt), UI(MenuStrings.PopUpDescriptionName, Txt));

		// The sprite sheet SpritesRepository loads (blank sprites named as SpritesRepository.GetSprite looks them up), the single sprites and the clips.
		for (int n = 0; n < 76; n++) Engine.RegisterResource(T146.P303, new Sprite { name = T146.P369 + n });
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
		if (level == T146.P241) // the menu: Vars, the background parent, the buttons (tagged to hide under MenuManager's screens)
		{
			Place(PrefabResources.VarsPrefab);
			Node(T146.P248);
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
		else if (level == T146.P244) // the game: GameManager first (it starts before the player and the end panel), then what it finds
		{
			Place(PrefabResources.GameManagerPrefab);
			Node(T146.P248);
			Node(T146.P250);
			Place(PrefabResources.PlayerPrefab);
			Place(PrefabResources.ScoreLabelPrefab);
			Place(PrefabResources.GameOverPanelPrefab);
			Place(PrefabResources.ZombieLauncherPrefab);
			Place(PrefabResources.ScreenTriggerPrefab).transform.position = Vector3.zero;
		}
		else if (level == T146.P243 || level == T146.P242) // the help levels: a HelpContinueButton button on a tiled background
		{
			Node(nameof(HelpContinueButton), SR, Box, typeof(HelpContinueButton)).transform.position = new Vector3(0, -3, -1);
			Node(T146.P248);
			Place(PrefabResources.PoolHostPrefab);
		}
	}
}
