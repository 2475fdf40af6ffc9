// The console host: boots the game on the engine stand-in and runs commands from stdin (see Command).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Assets.Scripts.Shared.Delegaters;
using GameAdTrading;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	static Dictionary<int, Touch> touches = new Dictionary<int, Touch>();
	static int adsShown, tradingShown;
	static Dictionary<FieldInfo, object> statics;

	public static void Boot(bool mobile)
	{
		// A new start of the game: its statics as at the first start, as a new process has them (singletons, caches
		// of assets that Engine.Reset destroys, the stored name).
		statics ??= typeof(GameStart).Assembly.GetTypes().Where(t => !t.ContainsGenericParameters)
			.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
			.Where(f => !f.IsLiteral && !f.IsInitOnly).ToDictionary(f => f, f => f.GetValue(null));
		foreach (var s in statics) s.Key.SetValue(null, s.Value);
		Engine.Reset();
		touches.Clear();
		adsShown = Ads.Calls.Count;
		tradingShown = AdTrading.Calls.Count;
		Application.platform = mobile ? RuntimePlatform.Android : RuntimePlatform.WindowsPlayer;
		Scenes.Register();
		Engine.LevelLoader = Scenes.Layout;
		new GameObject(nameof(GameStart)).AddComponent<GameStart>();
		Application.LoadLevel(GameStrings.MenuLevel);
		Engine.Frame();
	}

	// One frame; then the ad service answers and ended touches are gone.
	static void Step()
	{
		Engine.Frame();
		Ads.Answer();
		foreach (var id in touches.Where(t => t.Value.phase == TouchPhase.Ended).Select(t => t.Key).ToList()) touches.Remove(id);
		Engine.SetTouches(touches.Values.ToArray());
	}

	static float F(string s) { return float.Parse(s, System.Globalization.CultureInfo.InvariantCulture); }

	public static string Command(string line)
	{
		var a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (a.FirstOrDefault())
		{
			case null: break;
			case "run": for (int i = int.Parse(a[1]); i > 0; i--) Step(); break;
			case "key": Engine.SetKey(Enum.Parse<KeyCode>(a[1]), a[2] == "down"); break;
			case "mouse":
				Engine.SetMouse(new Vector3(F(a[1]), F(a[2])));
				if (a.Length > 3) Engine.SetMouseButton(0, a[3] == "down");
				break;
			case "touch":
				int id = int.Parse(a[1]);
				touches[id] = new Touch { fingerId = id, position = new Vector2(F(a[2]), F(a[3])), phase = Enum.Parse<TouchPhase>(a[4], true) };
				Engine.SetTouches(touches.Values.ToArray());
				break;
			case "click": return Click(a[1]);
			case "type":
				var field = GameObject.Find(a[1])?.GetComponent<InputField>();
				if (field == null) return "no input field " + a[1];
				field.text = string.Join(" ", a.Skip(2));
				break;
			case "level": Application.LoadLevel(a[1]); break;
			case "show": return Show();
			default: return "unknown command: " + line;
		}
		return "";
	}

	// A UI button's listeners run; a world object is pressed for one frame at its screen point (touched on mobile).
	static string Click(string name)
	{
		var g = GameObject.Find(name);
		if (g == null) return "no object " + name;
		var button = g.GetComponent<Button>();
		if (button != null) { button.onClick.Invoke(); return ""; }
		var cam = Camera.main;
		Vector3 p = g.transform.position - cam.transform.position;
		var point = new Vector3((p.x / (cam.orthographicSize * cam.aspect) + 1) / 2 * Screen.width, (p.y / cam.orthographicSize + 1) / 2 * Screen.height);
		var mouse = Input.mousePosition;
		Engine.SetMouse(point);
		Engine.SetMouseButton(0, true);
		if (Config.IsTouchSupported) Engine.SetTouches(touches.Values.Append(new Touch { fingerId = 99, position = point, phase = TouchPhase.Began }).ToArray());
		Step();
		Engine.SetMouseButton(0, false);
		Engine.SetMouse(mouse);
		return "";
	}

	// Repeats in a row are shown once with their count (ad calls: each kind once with its count).
	static IEnumerable<string> Squeeze(IEnumerable<string> lines)
	{
		return lines.Aggregate(new List<(string, int)>(), (l, s) =>
		{
			if (l.Count > 0 && l[^1].Item1 == s) l[^1] = (s, l[^1].Item2 + 1); else l.Add((s, 1));
			return l;
		}).Select(x => x.Item2 > 1 ? x.Item1 + " (x" + x.Item2 + ")" : x.Item1);
	}

	public static string Show()
	{
		var lines = new List<string> { "level: " + Application.loadedLevelName };
		lines.AddRange(UnityEngine.Object.FindObjectsOfType<TextMesh>().Where(t => t.text != "").Select(t => "text " + t.name + ": " + t.text));
		lines.AddRange(UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.enabled && t.text != "").Select(t => "ui " + t.name + ": " + t.text));
		// What click and type take, by the names they take.
		lines.AddRange(UnityEngine.Object.FindObjectsOfType<Button>().Select(b => "button " + b.name));
		lines.AddRange(UnityEngine.Object.FindObjectsOfType<InputField>().Select(f => "input " + f.name));
		lines.AddRange(UnityEngine.Object.FindObjectsOfType<ButtonDelegater>().Select(b => "world button " + b.name));
		lines.AddRange(Squeeze(Engine.Records));
		Engine.Records.Clear();
		lines.AddRange(Ads.Calls.Skip(adsShown).Concat(AdTrading.Calls.Skip(tradingShown)).GroupBy(c => c)
			.Select(g => "ad: " + g.Key + (g.Count() > 1 ? " (x" + g.Count() + ")" : "")));
		adsShown = Ads.Calls.Count;
		tradingShown = AdTrading.Calls.Count;
		return string.Join(Environment.NewLine, lines);
	}

	public static void Main(string[] args)
	{
		// The player's prefs last between starts in a file outside the repository, as the engine keeps them.
		var folder = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "zombie-shooter-host");
		System.IO.Directory.CreateDirectory(folder);
		Engine.PrefsPath = System.IO.Path.Combine(folder, "prefs.json");
		Boot(args.Contains("--mobile"));
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try
			{
				var output = Command(line);
				if (output != "") Console.WriteLine(output);
			}
			catch (Exception e) { Console.WriteLine("error: " + e); }
		}
		// The input ended: the engine writes the prefs as an application quits.
		PlayerPrefs.Save();
	}
}
