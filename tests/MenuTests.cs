using System.IO;
using System.Linq;
using Assets.Scripts.Gameplay.Buttons;
using UnityEngine;
using Xunit;

public class MenuTests
{
	static string Run(params string[] lines) { return string.Join("\n", lines.Select(Program.Command)); }
	static GameObject[] Active(ObjectPool pool) { return pool.PooledObjects.Concat(pool.OverflowObjects).Where(g => g.activeSelf).ToArray(); }
	static bool Shown(GameObject g) { return g.GetComponent<Renderer>().enabled; }

	// Started with no stored name: 60 fps, the pools, the tiled background, ten and two roamers with random skins at
	// random spots in the camera's bounds, the name pop-up, no music yet; a stored name skips the pop-up and starts the
	// music; on mobile the menu calls for the banner.
	[Fact]
	public void MenuStartsItsBackgroundRoamersLoginAndAds()
	{
		var prefs = Path.GetTempFileName();
		File.Delete(prefs);
		Engine.PrefsPath = prefs;
		try
		{
			Application.targetFrameRate = -1;
			Program.Boot(false);
			Run("run 30");
			var vars = Vars.Instance;
			Assert.Equal(60, Application.targetFrameRate);
			Assert.True(Active(vars.TilePool).Length >= 100);
			var skins = new[] { 9, 10, 11, 12, 62, 63, 64, 65, 66, 67, 68, 69 }.Select(SpritesRepository.GetSprite).ToArray();
			foreach (var (pool, n) in new[] { (vars.MenuRoamerPool, 10), (vars.MenuRoamer2Pool, 2) })
			{
				var roamers = Active(pool);
				Assert.Equal(n, roamers.Length);
				Assert.All(roamers, r => Assert.Contains(r.GetComponent<SpriteRenderer>().sprite, skins));
				Assert.All(roamers, r => Assert.NotNull(r.GetComponent<MenuRoamer>()));
				Assert.All(roamers, r => Assert.InRange(r.transform.position.x, vars.CameraBounds.LeftEdge - 0.3f, vars.CameraBounds.RightEdge + 0.3f));
				Assert.All(roamers, r => Assert.InRange(r.transform.position.y, vars.CameraBounds.BottomEdge - 0.3f, vars.CameraBounds.TopEdge + 0.3f));
			}
			Assert.NotNull(GameObject.Find(MenuStrings.PlayerDefinitionMenuName));
			Assert.DoesNotContain("sound:", Program.Show());

			Run("type " + MenuStrings.PlayerDefinitionInputName + " Tester", "click " + MenuStrings.PlayerDefinitionEnterButtonName);
			Program.Boot(false);
			Run("run 30");
			Assert.Null(GameObject.Find(MenuStrings.PlayerDefinitionMenuName));
			Assert.Equal("Tester", Config.PlayerName);
			Assert.Contains("sound: RocketStation", Program.Show());
		}
		finally
		{
			Engine.PrefsPath = null;
			File.Delete(prefs);
		}
		Program.Boot(true);
		Run("run 3");
		Assert.Contains("ad: banner: load", Program.Show());
	}

	// Play: desktop to the game; mobile's first play sets the flag and goes to the help level, whose HelpContinueButton goes on to the game
	// and clears it; there ContinueButton (attached as the editor would) goes back to the menu with the flag off, and a
	// later play goes to the game. Help (HelpButton), MenuButtonAttr (placed as the editor would), settings' change-name button.
	[Fact]
	public void ButtonsLoadTheirLevels()
	{
		Play.Menu(true);
		Run("click " + GameStrings.PlayButtonPrefabPath, "run 1");
		Assert.Equal(GameStrings.HelpLevel, Application.loadedLevelName);
		Assert.True(Config.ContinueToGame);
		Run("run 40", "click " + nameof(HelpContinueButton), "run 1");
		Assert.Equal(GameStrings.GameLevel, Application.loadedLevelName);
		Assert.False(Config.ContinueToGame);
		Run("level " + GameStrings.HelpLevel, "run 1");
		var next = new GameObject(nameof(ContinueButton));
		next.transform.position = new Vector3(2, -3, -1);
		next.AddComponent<BoxCollider2D>();
		next.AddComponent<ContinueButton>();
		Run("run 40", "click " + nameof(ContinueButton), "run 1");
		Assert.Equal(GameStrings.MenuLevel, Application.loadedLevelName);
		Run("run 40", "click " + GameStrings.PlayButtonPrefabPath, "run 1");
		Assert.Equal(GameStrings.GameLevel, Application.loadedLevelName);

		Play.Menu();
		Run("click " + GameStrings.PlayButtonPrefabPath, "run 1");
		Assert.Equal(GameStrings.GameLevel, Application.loadedLevelName);
		Play.Menu();
		Run("click " + GameStrings.HelpButtonPrefabPath, "run 1");
		Assert.Equal(GameStrings.HelpLevel, Application.loadedLevelName);
		Play.Menu();
		var menuButton = Object.Instantiate(PrefabResources.MenuButtonPrefab, new Vector3(2, 0, -1), Quaternion.identity);
		menuButton.name = PrefabResources.MenuButtonPrefab.name;
		Run("run 40", "click " + menuButton.name, "run 1");
		Assert.Equal(GameStrings.GameLevel, Application.loadedLevelName);
		Play.Menu();
		Run("click " + StringTable.Instance.GetEntry(162, false), "run 1", "click " + MenuStrings.ChangeNameButtonName, "run 1");
		Assert.Equal(GameStrings.ChangeNameLevel, Application.loadedLevelName);
	}

	// From a fresh start, show lists the pop-up's field and button by the names type and click take. Enter with no
	// name shakes the field and saves nothing; a typed name is saved, the pop-up closes, the buttons come back and
	// Vars goes on to the music.
	[Fact]
	public void NamePopUpWantsANameThenSavesItAndCloses()
	{
		Program.Boot(false);
		var shown = Run("run 5", "show").Split('\n');
		string input = shown.Single(l => l.StartsWith("input ")).Substring(6);
		string enter = shown.Single(l => l.StartsWith("button ")).Substring(7);
		var field = GameObject.Find(input).GetComponent<RectTransform>();
		var at = field.anchoredPosition;
		Run("type " + input, "click " + enter, "run 5");
		Assert.NotEqual(at, field.anchoredPosition);
		Assert.Equal("", Saver.GetFromFile(GameStrings.UsernameKey, Config.PrefsPassword));
		Assert.NotNull(GameObject.Find(MenuStrings.PlayerDefinitionMenuName));
		Assert.Null(GameObject.Find(GameStrings.PlayButtonPrefabPath));

		Run("type " + input + " Tester", "click " + enter);
		Assert.Equal("Tester", Saver.GetFromFile(GameStrings.UsernameKey, Config.PrefsPassword));
		Assert.Null(GameObject.Find(MenuStrings.PlayerDefinitionMenuName));
		Run("run 40");
		var menu = Program.Show();
		Assert.Contains("world button " + GameStrings.PlayButtonPrefabPath, menu);
		Assert.DoesNotContain("input ", menu);
		Assert.Contains("sound: RocketStation", menu);
	}

	// FBButton's two buttons and WaybackMachine: window.open on desktop, OpenURL on mobile; elsewhere only Wayback opens.
	[Fact]
	public void LinkButtonsOpenTheirAddresses()
	{
		string[] buttons = { GameStrings.OpenButton1PrefabPath, GameStrings.OpenButtonPrefabPath, GameStrings.WaybackMachineButtonPrefabPath }, urls = { GameStrings.FBUrl, GameStrings.FBUrl2, GameStrings.WaybackMachineUrl };
		Play.Menu();
		Program.Show();
		Run(buttons.Select(b => "click " + b).ToArray());
		var shown = Program.Show();
		foreach (var url in urls) Assert.Contains("eval: var win = window.open('" + url + "', '_blank');win.focus();", shown);

		Play.Menu(true);
		Program.Show();
		Run(buttons.Select(b => "click " + b).ToArray());
		shown = Program.Show();
		foreach (var url in urls) Assert.Contains("url: " + url, shown);

		Application.platform = RuntimePlatform.LinuxPlayer;
		foreach (var b in Object.FindObjectsOfType<FBButtonAttr>()) b.ButtonOnClick();
		Object.FindObjectsOfType<WaybackMachineAttr>()[0].ButtonOnClick();
		Assert.Equal(new[] { "url: " + GameStrings.WaybackMachineUrl }, Engine.Records);
	}

	// The sound button shows the stored state; a click flips its icons and mutes the music, a second click plays it again.
	[Fact]
	public void SoundButtonFlipsItsIconsAndMutes()
	{
		Play.Menu();
		var button = GameObject.Find(GameStrings.SoundButtonPrefabPath).transform;
		GameObject on = button.GetChild(0).gameObject, off = button.GetChild(1).gameObject;
		Assert.True(Shown(on) && !Shown(off));
		Run("click " + GameStrings.SoundButtonPrefabPath);
		Assert.True(!Shown(on) && Shown(off));
		Assert.False(SoundManager.Instance.Source.isPlaying);
		Assert.Equal(1, Saver.GetIntFromFile(Config.SoundMutedKey, Config.PrefsPassword));

		Run("level " + GameStrings.MenuLevel, "run 40");
		button = GameObject.Find(GameStrings.SoundButtonPrefabPath).transform;
		Assert.True(!Shown(button.GetChild(0).gameObject) && Shown(button.GetChild(1).gameObject));
		Program.Show();
		Run("click " + GameStrings.SoundButtonPrefabPath);
		Assert.Contains("sound: RocketStation", Program.Show());
		Assert.True(Shown(button.GetChild(0).gameObject));
	}

	// The open buttons and the drawer's last two parts show on desktop, its first two on mobile; children follow.
	[Fact]
	public void DrawerShowsItsPartsByPlatform()
	{
		foreach (var mobile in new[] { false, true })
		{
			Program.Boot(mobile);
			var open = new[] { GameStrings.OpenButton1PrefabPath, GameStrings.OpenButtonPrefabPath }.Select(GameObject.Find).ToArray();
			var icon = new GameObject("icon");
			icon.AddComponent<SpriteRenderer>();
			icon.transform.SetParent(open[0].transform);
			Run("run 1");
			var drawer = GameObject.Find(GameStrings.DrawerWrapperPrefabPath).transform;
			Assert.All(open.Append(icon), g => Assert.Equal(!mobile, Shown(g)));
			foreach (var i in new[] { 0, 1, 2, 3 }) Assert.Equal(i < 2 == mobile, Shown(drawer.GetChild(i).gameObject));
		}
	}
}
