// Test helper: a fresh start of the game, as a new user gets it from the start command, with its
// own data folder, and the console's commands; what the game printed is kept for assertions.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public sealed class Game : IDisposable
{
	static Dictionary<FieldInfo, object> statics;
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;
	public readonly string DataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

	/// <summary>Starts the game; settings are the environment variables of the README.</summary>
	public Game(int seed = 1, params (string name, string value)[] settings)
	{
		foreach (string name in new[] { "UNITY_OFFLINE", "WWW_BASE", "FB_USER_NAME", "FB_USER_PICTURE", "FB_CANCEL" })
			Environment.SetEnvironmentVariable(name, null);
		Environment.SetEnvironmentVariable("UNITY_DATA_PATH", DataPath);
		Environment.SetEnvironmentVariable("UNITY_SEED", seed.ToString());
		// No test reaches past this machine: without a server of its own, downloads meet a closed port.
		Environment.SetEnvironmentVariable("WWW_BASE", "http://127.0.0.1:1");
		foreach (var s in settings) Environment.SetEnvironmentVariable(s.name, s.value);
		FreshStatics();
		Console.SetOut(output);
		Host.Start();
	}

	/// <summary>A new process starts with every static field at its first value: so does each test.</summary>
	static void FreshStatics()
	{
		var types = typeof(MainGameControler).Assembly.GetTypes()
			.Concat(typeof(Facebook.Unity.FB).Assembly.GetTypes().Where(t => t.Namespace != null && !t.Namespace.StartsWith("UnityEngine")))
			.Where(t => !t.IsGenericTypeDefinition);
		var fields = types.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(f => !f.IsLiteral && !f.IsInitOnly);
		if (statics == null)
			statics = fields.ToDictionary(f => f, f => f.GetValue(null));
		else
			foreach (var f in statics) f.Key.SetValue(null, f.Value);
	}

	public void Do(params string[] commands)
	{
		foreach (string c in commands) Host.Do(c);
	}

	public string Output { get { return output.ToString(); } }
	public string Scene { get { return Engine.SceneName; } }
	public int Int(string key) { return PlayerPrefs.GetInt(key); }
	public string Str(string key) { return PlayerPrefs.GetString(key); }
	public bool Active(string name) { return Engine.Objects.Any(g => g.name == name && g.activeInHierarchy); }
	public string Text(string name) { return Engine.Objects.First(g => g.name == name).GetComponent<Text>().text; }

	public void Dispose()
	{
		Console.SetOut(console);
		Environment.SetEnvironmentVariable("UNITY_OFFLINE", null);
		try { Directory.Delete(DataPath, true); } catch (IOException) { }
	}
}
