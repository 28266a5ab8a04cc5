// The host example: plays Unity's part for the game. It starts the engine stand-in on the scene
// table and turns console commands into taps, typed text, swipes, touches and waits.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>Starts the game at its first scene (MainMenu).</summary>
	public static void Start()
	{
		Engine.Scenes = Scenes.Table;
		Engine.Reset();
		Engine.LoadLevel(0);
		// The first frame builds the scene, the second starts its scripts: the menu is on screen.
		Engine.Frame();
		Engine.Frame();
	}

	/// <summary>Carries out one console command; false once the player quits.</summary>
	public static bool Do(string line)
	{
		string[] words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return true;
		string rest = words.Length > 1 ? line.Trim().Substring(words[0].Length).Trim() : "";
		switch (words[0])
		{
			case "tap": Tap(words[1], words.Length > 2 ? rest.Substring(words[1].Length).Trim() : null); break;
			case "type": Type(Engine.Named(words[1]), rest.Substring(words[1].Length).Trim()); break;
			case "swipe": Swipe(Number(words[1]), Number(words[2]), Number(words[3]), Number(words[4])); break;
			case "touch": Touch(Number(words[1]), Number(words[2])); break;
			case "wait": Engine.Wait(Number(words[1])); break;
			case "show": Show(); break;
			case "prefs": Prefs(words.Length > 1 ? words[1] : null); break;
			case "pause": Engine.Pause(true); break;
			case "resume": Engine.Pause(false); break;
			case "network": Environment.SetEnvironmentVariable("UNITY_OFFLINE", words[1] == "off" ? "1" : null); break;
			case "quit": Engine.Quit(); return false;
			default: Console.WriteLine("Commands: tap Class.method [arg], tap object.SetActive true|false, type object text|value, swipe x1 y1 x2 y2, touch x y, wait seconds, show, prefs [key], pause, resume, network off|on, quit"); return true;
		}
		Engine.Frame();
		return true;
	}

	static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

	/// <summary>What a player enters: a slider is moved to the value, an input field gets the text.</summary>
	static void Type(GameObject target, string text)
	{
		Slider slider = target.GetComponents<Slider>().FirstOrDefault();
		if (slider != null) slider.value = Number(text);
		else target.GetComponent<Text>().text = text;
	}

	static void Tap(string target, string arg)
	{
		int dot = target.LastIndexOf('.');
		string owner = target.Substring(0, dot), method = target.Substring(dot + 1);
		if (method == "SetActive")
		{
			Engine.Named(owner).SetActive(arg == "true");
			return;
		}
		Component script = Engine.Objects.OrderBy(g => g.activeInHierarchy ? 0 : 1).SelectMany(g => g.GetComponents<Component>()).FirstOrDefault(c => c.GetType().Name == owner);
		if (script == null)
		{
			Console.WriteLine("No " + owner + " in this scene");
			return;
		}
		// One argument takes the whole rest of the line; a method of several takes one word each.
		string[] words = arg == null ? new string[0] : arg.Split(' ');
		MethodInfo m = script.GetType().GetMethods().FirstOrDefault(x => x.Name == method && (x.GetParameters().Length == words.Length || (x.GetParameters().Length == 1 && arg != null)));
		if (m == null)
		{
			Console.WriteLine("No button calls " + target + (arg == null ? "" : " " + arg));
			return;
		}
		ParameterInfo[] ps = m.GetParameters();
		object[] args = ps.Length == 1 ? new[] { Argument(ps[0].ParameterType, arg) } : ps.Select((p, i) => Argument(p.ParameterType, words[i])).ToArray();
		try { m.Invoke(script, args); }
		catch (TargetInvocationException e) { Engine.Report(e.InnerException, script); }
	}

	/// <summary>A button's argument: a number, true/false, text, a scene object by name, or an asset
	/// (such as an avatar sprite) by name.</summary>
	static object Argument(Type type, string arg)
	{
		if (type == typeof(string)) return arg;
		if (type == typeof(bool)) return arg == "true";
		if (type == typeof(int)) return int.Parse(arg, CultureInfo.InvariantCulture);
		if (type == typeof(float)) return Number(arg);
		if (type == typeof(GameObject)) return Engine.Named(arg);
		if (typeof(Component).IsAssignableFrom(type)) return Engine.Named(arg).GetComponent(type);
		UnityEngine.Object asset = (UnityEngine.Object)Activator.CreateInstance(type, true);
		asset.name = arg;
		return asset;
	}

	static void Swipe(float x1, float y1, float x2, float y2)
	{
		const int steps = 5;
		for (int i = 0; i <= steps; i++)
			Input.Feed(new Vector3(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps, 0f), true);
		Input.Feed(new Vector3(x2, y2, 0f), false);
		for (int i = 0; i < steps + 1; i++) Engine.Frame();
	}

	static void Touch(float x, float y)
	{
		Input.Feed(new Vector3(x, y, 0f), true);
		Input.Feed(new Vector3(x, y, 0f), false);
		Engine.Frame();
	}

	/// <summary>The screen in words: every active object, with its text where it shows one.</summary>
	static void Show()
	{
		Console.WriteLine("Scene " + Engine.SceneName);
		var listed = Engine.Scenes[Engine.SceneIndex].Objects().Select(o => o.Name).ToList();
		foreach (GameObject g in Engine.Objects.Where(g => g.activeInHierarchy && g.transform.parent == null))
			Show(g, "  ", listed);
	}

	static void Show(GameObject g, string indent, List<string> listed)
	{
		Text text = g.GetComponents<Text>().FirstOrDefault();
		Image image = g.GetComponents<Image>().FirstOrDefault();
		// Elements of a script's arrays (Players[3]...) are listed only where the scene table names
		// them or they show a text.
		if (g.name.Contains("[") && !listed.Any(n => g.name == n || g.name.StartsWith(n + "/")) && !g.GetComponentsInChildren<Text>().Any(t => t.text != "")) return;
		Console.WriteLine(indent + g.name + (text != null && text.text != "" ? ": " + text.text : "") + (image?.sprite != null ? " [" + image.sprite.name + "]" : ""));
		foreach (Transform child in g.transform)
			if (child.gameObject.activeSelf) Show(child.gameObject, indent + "  ", listed);
	}

	static void Prefs(string key)
	{
		foreach (var p in PlayerPrefs.All().Where(p => key == null || p.Key == key).OrderBy(p => p.Key))
			Console.WriteLine(p.Key + " = " + p.Value);
	}
}
