// Stand-in for Unity's assets and media components: textures, sprites, materials, audio, legacy
// Animation, Animator and Rigidbody. Nothing is drawn or heard: what would play is printed, and a
// Rigidbody's velocity moves it each fixed step (no collision solver).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
		public int width { get; protected set; }
		public int height { get; protected set; }
	}

	public sealed class Texture2D : Texture
	{
		byte[] png = new byte[0];
		public Texture2D(int width, int height) { this.width = width; this.height = height; }
		Texture2D() { }
		/// <summary>A texture from downloaded bytes: the size is read from a PNG's header; anything
		/// else gives Unity's 8 x 8 placeholder.</summary>
		internal static Texture2D FromBytes(byte[] bytes, string name)
		{
			Texture2D t = new Texture2D(8, 8) { png = bytes, name = name };
			if (bytes.Length >= 24 && bytes[1] == 'P' && bytes[2] == 'N' && bytes[3] == 'G')
			{
				t.width = bytes[16] << 24 | bytes[17] << 16 | bytes[18] << 8 | bytes[19];
				t.height = bytes[20] << 24 | bytes[21] << 16 | bytes[22] << 8 | bytes[23];
			}
			return t;
		}
		public byte[] EncodeToPNG() { return png; }
	}

	public sealed class Sprite : Object
	{
		public Texture2D texture { get; private set; }
		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot, float pixelsPerUnit)
		{
			return new Sprite { texture = texture, name = texture?.name };
		}
	}

	public class Material : Object
	{
		public Texture mainTexture { get; set; }
	}

	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool isPlaying { get; private set; }
		public bool loop { get; set; }
		public float minDistance { get; set; }
		public float pitch { get; set; } = 1f;
		public float spatialBlend { get; set; }
		public float volume { get; set; } = 1f;
		public void Play() { isPlaying = clip != null; Console.WriteLine("Sound: " + (clip?.name ?? "nothing") + (loop ? " (music)" : "")); }
		public void PlayOneShot(AudioClip clip) { Console.WriteLine("Sound: " + clip?.name); }
	}

	public class Motion : Object { }

	public sealed class AnimationClip : Motion
	{
		public float length { get; set; }
	}

	/// <summary>Legacy animation: remembers and prints the clip it plays.</summary>
	public sealed class Animation : Behaviour
	{
		public string playing { get; private set; }
		public bool Play(string animation) { Show(animation); return true; }
		public void CrossFade(string animation) { Show(animation); }
		public void Stop() { playing = null; }
		void Show(string clip) { playing = clip; Console.WriteLine("Animation " + name + ": " + clip); }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public float length { get; internal set; }
		public float normalizedTime { get; internal set; }
		public bool IsName(string name) { return state == name; }
	}

	/// <summary>Keeps the state it was told to play, its parameters and the IK targets; a state
	/// lasts one second of scaled time and then keeps counting up.</summary>
	public class Animator : Behaviour
	{
		string state = "idle";
		float since;
		public readonly Dictionary<string, float> floats = new Dictionary<string, float>();
		public void Play(string stateName) { Play(stateName, 0, 0f); }
		public void Play(string stateName, int layer, float normalizedTime) { state = stateName; since = Time.time - normalizedTime; }
		public void SetFloat(string name, float value) { floats[name] = value; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			return new AnimatorStateInfo { state = state, length = 1f, normalizedTime = Time.time - since };
		}
		public bool IsInTransition(int layerIndex) { return false; }
		public void SetIKPosition(AvatarIKGoal goal, Vector3 goalPosition) { }
		public void SetIKPositionWeight(AvatarIKGoal goal, float value) { }
	}

	public class Rigidbody : Component
	{
		public Vector3 velocity { get; set; }
		public Vector3 position { get { return transform.position; } set { transform.position = value; } }
	}
}
