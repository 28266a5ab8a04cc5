// Stand-in for Unity's value types and static services (vectors, colours, time, random numbers,
// logging, application and scene state, screen, input). Plain: no rendering, no device.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Debug.LogError below writes to standard output, the same as Log, whereas Unity logs it as an
	/// error.
	/// </summary>
	public struct Vector2
	{
		public float x, y;
		public Vector2(float x, float y) { this.x = x; this.y = y; }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 zero { get { return new Vector3(0f, 0f, 0f); } }
		public static Vector3 one { get { return new Vector3(1f, 1f, 1f); } }
		public float magnitude { get { return (float)Math.Sqrt(x * x + y * y + z * z); } }
		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
		public static Vector3 operator /(Vector3 a, float d) { return new Vector3(a.x / d, a.y / d, a.z / d); }
		public static float Distance(Vector3 a, Vector3 b) { return (a - b).magnitude; }
		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDelta || m == 0f ? target : current + d / m * maxDelta;
		}
		public override string ToString() { return "(" + x.ToString("0.00") + ", " + y.ToString("0.00") + ", " + z.ToString("0.00") + ")"; }
	}

	public struct Color
	{
		public float r, g, b, a;
		public Color(float r, float g, float b) : this(r, g, b, 1f) { }
		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }
		public static Color white { get { return new Color(1f, 1f, 1f); } }
		/// <summary>
		/// Prints the raw float values, whereas Unity formats each channel with three decimals.
		/// </summary>
		public override string ToString() { return "RGBA(" + r + ", " + g + ", " + b + ", " + a + ")"; }
	}

	public struct Rect
	{
		public float x, y, width, height;
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
		public bool Contains(Vector2 p) { return p.x >= x && p.x < x + width && p.y >= y && p.y < y + height; }
	}

	public struct Mathf
	{
		public static float Abs(float f) { return Math.Abs(f); }
		public static float Clamp(float value, float min, float max) { return value < min ? min : value > max ? max : value; }
		public static float Max(float a, float b) { return Math.Max(a, b); }
		public static int RoundToInt(float f) { return (int)Math.Round(f, MidpointRounding.ToEven); }
	}

	public static class Random
	{
		static System.Random rng = new System.Random();
		internal static void InitFromSettings()
		{
			string seed = Environment.GetEnvironmentVariable("UNITY_SEED");
			rng = int.TryParse(seed, out int s) ? new System.Random(s) : new System.Random();
		}
		public static void InitState(int seed) { rng = new System.Random(seed); }
		public static int Range(int minInclusive, int maxExclusive) { return maxExclusive <= minInclusive ? minInclusive : rng.Next(minInclusive, maxExclusive); }
		/// <summary>
		/// Never returns maxInclusive, because NextDouble stays below 1, although Unity can return
		/// the maximum.
		/// </summary>
		public static float Range(float minInclusive, float maxInclusive) { return minInclusive + (float)rng.NextDouble() * (maxInclusive - minInclusive); }
	}

	public static class Time
	{
		public static float time { get; private set; }
		public static float unscaledTime { get; private set; }
		public static float deltaTime { get; private set; }
		/// <summary>
		/// Read-only in this stub, whereas Unity's fixedDeltaTime can also be set.
		/// </summary>
		public static float fixedDeltaTime { get { return Engine.FrameTime; } }
		public static float timeScale { get; set; } = 1f;
		internal static void Advance(float dt) { unscaledTime += dt; deltaTime = dt * timeScale; time += deltaTime; }
		internal static void Reset() { time = unscaledTime = deltaTime = 0f; timeScale = 1f; }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
		public static void LogError(object message) { Console.WriteLine(message); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		internal static bool Offline { get { return Environment.GetEnvironmentVariable("UNITY_OFFLINE") == "1"; } }
		public static NetworkReachability internetReachability
		{
			get { return Offline ? NetworkReachability.NotReachable : NetworkReachability.ReachableViaLocalAreaNetwork; }
		}
		public static string loadedLevelName { get { return Engine.SceneName; } }
		public static int loadedLevel { get { return Engine.SceneIndex; } }
		public static string persistentDataPath
		{
			get
			{
				string path = Environment.GetEnvironmentVariable("UNITY_DATA_PATH");
				if (string.IsNullOrEmpty(path)) path = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".penalty-game");
				System.IO.Directory.CreateDirectory(path);
				return path;
			}
		}
		public static int targetFrameRate { get; set; }
		public static void LoadLevel(int index) { Engine.LoadLevel(index); }
		public static void LoadLevel(string name) { Engine.LoadLevel(name); }
		/// <summary>A browser is a host not rebuilt: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("OpenURL: " + url); }
	}

	public static class Screen
	{
		/// <summary>
		/// Fixed at 1280 by 720 in this stub, whereas Unity reports the real window size.
		/// </summary>
		public static int width { get { return 1280; } }
		public static int height { get { return 720; } }
	}

	public static class SystemInfo
	{
		public static string operatingSystem { get { return Environment.OSVersion.ToString(); } }
	}

	public static class Caching
	{
		/// <summary>
		/// Clears nothing and always reports success.
		/// </summary>
		public static bool CleanCache() { return true; }
	}

	/// <summary>The project ships no assets.</summary>
	public static class Resources
	{
		/// <summary>
		/// Null for every path, whereas Unity returns the asset when one exists at that path.
		/// </summary>
		public static Object Load(string path) { return null; }
	}

	public static class GUI
	{
		/// <summary>
		/// Draws nothing in this stub.
		/// </summary>
		public static void DrawTexture(Rect position, Texture image) { }
	}

	/// <summary>Mouse (touch) state, fed frame by frame by the host; no accelerometer.</summary>
	public static class Input
	{
		static readonly Queue<KeyValuePair<Vector3, bool>> queued = new Queue<KeyValuePair<Vector3, bool>>();
		static bool down, wasDown;
		public static Vector3 mousePosition { get; private set; }
		public static Vector3 acceleration { get { return Vector3.zero; } }
		/// <summary>
		/// The button argument is ignored, so every button reads as the one fed pointer, whereas
		/// Unity tracks buttons separately.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return down && !wasDown; }
		public static bool GetMouseButton(int button) { return down; }
		public static bool GetMouseButtonUp(int button) { return !down && wasDown; }

		/// <summary>Queues the pointer's state for the coming frames, one entry a frame.</summary>
		public static void Feed(Vector3 position, bool pressed) { queued.Enqueue(new KeyValuePair<Vector3, bool>(position, pressed)); }
		internal static void NextFrame()
		{
			wasDown = down;
			if (queued.Count == 0) { down = false; return; }
			var next = queued.Dequeue();
			mousePosition = next.Key;
			down = next.Value;
		}
		internal static void Reset() { queued.Clear(); down = wasDown = false; }
	}

	public sealed class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class WaitForSecondsRealtime
	{
		internal readonly float seconds;
		public WaitForSecondsRealtime(float seconds) { this.seconds = seconds; }
	}

	public class AnimationCurve
	{
		readonly float t0, v0, t1, v1;
		readonly bool hasKeys;
		public AnimationCurve() { }
		AnimationCurve(float t0, float v0, float t1, float v1) { this.t0 = t0; this.v0 = v0; this.t1 = t1; this.v1 = v1; hasKeys = true; }
		public static AnimationCurve Linear(float timeStart, float valueStart, float timeEnd, float valueEnd) { return new AnimationCurve(timeStart, valueStart, timeEnd, valueEnd); }
		public float Evaluate(float time)
		{
			if (!hasKeys) return 0f;
			if (t1 == t0) return v0;
			return v0 + (v1 - v0) * Mathf.Clamp((time - t0) / (t1 - t0), 0f, 1f);
		}
	}

	public class Collision
	{
		public GameObject gameObject { get; set; }
	}

	public enum AvatarIKGoal { LeftFoot, RightFoot, LeftHand, RightHand }
}
