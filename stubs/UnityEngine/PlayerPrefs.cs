// Stand-in for Unity's PlayerPrefs: the game's save data, kept in one JSON file under
// Application.persistentDataPath and written on each change.
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
	public static class PlayerPrefs
	{
		static Dictionary<string, JsonElement> data;

		static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.json"); } }

		internal static void Reload() { data = null; }

		static Dictionary<string, JsonElement> Data
		{
			get
			{
				if (data == null)
					data = File.Exists(FilePath) ? JsonSerializer.Deserialize<Dictionary<string, JsonElement>>(File.ReadAllText(FilePath)) : new Dictionary<string, JsonElement>();
				return data;
			}
		}

		static void Set(string key, object value)
		{
			Data[key] = JsonSerializer.SerializeToElement(value);
			Save();
		}

		static void Save()
		{
			File.WriteAllText(FilePath, JsonSerializer.Serialize(data, new JsonSerializerOptions { WriteIndented = true }));
		}

		/// <summary>Every saved key with its value, as the host's "prefs" command lists them.</summary>
		public static IEnumerable<KeyValuePair<string, string>> All()
		{
			foreach (var p in Data)
				foreach (JsonProperty v in p.Value.EnumerateObject()) yield return new KeyValuePair<string, string>(p.Key, v.Value.ToString());
		}

		public static bool HasKey(string key) { return Data.ContainsKey(key); }
		public static void DeleteKey(string key) { if (Data.Remove(key)) Save(); }
		public static void SetInt(string key, int value) { Set(key, new Dictionary<string, int> { { "int", value } }); }
		public static void SetFloat(string key, float value) { Set(key, new Dictionary<string, float> { { "float", value } }); }
		public static void SetString(string key, string value) { Set(key, new Dictionary<string, string> { { "string", value } }); }

		static bool Get(string key, string type, out JsonElement value)
		{
			value = default;
			return Data.TryGetValue(key, out JsonElement e) && e.ValueKind == JsonValueKind.Object && e.TryGetProperty(type, out value);
		}

		public static int GetInt(string key) { return GetInt(key, 0); }
		public static int GetInt(string key, int defaultValue) { return Get(key, "int", out JsonElement v) ? v.GetInt32() : defaultValue; }
		public static float GetFloat(string key, float defaultValue) { return Get(key, "float", out JsonElement v) ? v.GetSingle() : defaultValue; }
		public static string GetString(string key) { return GetString(key, ""); }
		public static string GetString(string key, string defaultValue) { return Get(key, "string", out JsonElement v) ? v.GetString() : defaultValue; }
	}
}
