// Stand-in for the Unity engine's object model (UnityEngine.Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform). Unity is not rebuilt: these keep state and run the
// scripts' lifecycle on the simulated clock of Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }
		internal bool destroyed;

		static bool Dead(Object o) { return o is null || o.destroyed; }
		public static bool operator ==(Object x, Object y) { return Dead(x) || Dead(y) ? Dead(x) && Dead(y) : ReferenceEquals(x, y); }
		public static bool operator !=(Object x, Object y) { return !(x == y); }
		public static implicit operator bool(Object exists) { return !Dead(exists); }
		public override bool Equals(object o) { return o is Object other ? this == other : o == null && destroyed; }
		public override int GetHashCode() { return base.GetHashCode(); }
		public override string ToString() { return name; }

		public static void Destroy(Object obj, float t = 0f) { Engine.Later(t, () => DestroyImmediate(obj)); }
		public static void DestroyImmediate(Object obj)
		{
			if (Dead(obj)) return;
			GameObject go = obj as GameObject;
			if (go != null) { go.Kill(); return; }
			Component c = obj as Component;
			// Destroying a single component here only drops it from its object's list and sends no
			// OnDestroy, unlike Unity, which calls OnDestroy on a destroyed MonoBehaviour.
			if (c != null && c.gameObject != null) c.gameObject.components.Remove(c);
			obj.destroyed = true;
		}
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? (target as Component)?.gameObject;
			if (go != null) go.persistent = true;
		}
		public static Object FindObjectOfType(Type type)
		{
			return Engine.Objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).FirstOrDefault(c => type.IsInstanceOfType(c));
		}
		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool persistent;
		bool active = true;
		public string tag { get; set; } = "Untagged";
		public Transform transform { get; }

		public GameObject() : this("New Game Object") { }
		public GameObject(string name)
		{
			this.name = name;
			// Every object gets a RectTransform in this stub, unlike Unity, where a plain
			// GameObject has a Transform.
			transform = new RectTransform();
			Attach(transform);
			Engine.Objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		void Attach(Component c) { c.gameObject = this; c.name = name; components.Add(c); }

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			if (activeInHierarchy) Engine.Wake(c);
			return c;
		}
		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public T[] GetComponents<T>() { return components.OfType<T>().ToArray(); }
		public T[] GetComponentsInChildren<T>() { return SelfAndChildren().Where(g => g.activeInHierarchy).SelectMany(g => g.components.OfType<T>()).ToArray(); }
		public Component GetComponent(Type type)
		{
			Component c = components.FirstOrDefault(type.IsInstanceOfType);
			// A missing component from a UnityEngine namespace is added and returned here, unlike
			// Unity's GetComponent, which gives null.
			if (c == null && type.Namespace != null && type.Namespace.StartsWith("UnityEngine") && !type.IsAbstract)
				c = AddComponent(type);
			return c;
		}

		public void SetActive(bool value)
		{
			if (active == value) return;
			bool was = activeInHierarchy;
			active = value;
			if (!was && activeInHierarchy) Engine.Activated(this);
			if (was && !activeInHierarchy) Engine.Deactivated(this);
		}

		internal IEnumerable<GameObject> SelfAndChildren()
		{
			yield return this;
			foreach (Transform t in transform.children.ToList())
				foreach (GameObject g in t.gameObject.SelfAndChildren()) yield return g;
		}

		internal void Kill()
		{
			foreach (GameObject g in SelfAndChildren().ToList())
			{
				foreach (Component c in g.components.ToList())
				{
					(c as MonoBehaviour)?.StopAllCoroutines();
					if (g.activeInHierarchy) Engine.Send(c, "OnDestroy");
					c.destroyed = true;
				}
				g.destroyed = true;
				Engine.Objects.Remove(g);
			}
			transform.parent?.children.Remove(transform);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled sends no OnEnable or OnDisable in this stub, unlike Unity.
		/// </summary>
		public bool enabled { get; set; } = true;
	}

	public sealed class Coroutine
	{
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal MonoBehaviour owner;
		internal object waitingFor;
		internal float until;
		internal int frame;
		internal bool done;
	}

	public class MonoBehaviour : Behaviour
	{
		internal readonly List<Coroutine> routines = new List<Coroutine>();
		internal bool started, awoken;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this };
			co.stack.Push(routine);
			if (gameObject != null && !gameObject.activeInHierarchy)
			{
				Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
				co.done = true;
				return co;
			}
			routines.Add(co);
			Engine.Step(co);
			return co;
		}
		public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
		public Coroutine StartCoroutine(string methodName, object value)
		{
			MethodInfo m = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return StartCoroutine((IEnumerator)m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value }));
		}
		public void StopCoroutine(IEnumerator routine)
		{
			foreach (Coroutine co in routines.Where(c => c.stack.Contains(routine)).ToList()) Stop(co);
		}
		public void StopAllCoroutines() { foreach (Coroutine co in routines.ToList()) Stop(co); }
		void Stop(Coroutine co) { co.done = true; routines.Remove(co); }
		/// <summary>
		/// This stub cancels nothing, unlike Unity, which drops the pending Invoke calls.
		/// </summary>
		public void CancelInvoke() { }
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();
		Transform _parent;
		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 eulerAngles { get; set; }
		public Transform parent
		{
			get { return _parent; }
			// The local position is kept, so the world position moves, unlike Unity's parent
			// setter, which keeps the world position.
			set { _parent?.children.Remove(this); _parent = value; value?.children.Add(this); }
		}
		public Vector3 position
		{
			// Parents' rotation and scale are ignored here, unlike Unity's world position.
			get { return _parent == null ? localPosition : _parent.position + localPosition; }
			set { localPosition = _parent == null ? value : value - _parent.position; }
		}
		/// <summary>
		/// An index past the last child creates empty children here, unlike Unity, which throws.
		/// </summary>
		public Transform GetChild(int index)
		{
			while (children.Count <= index)
			{
				GameObject child = new GameObject(name + "/" + children.Count);
				child.transform.parent = this;
			}
			return children[index];
		}
		public IEnumerator GetEnumerator() { return children.GetEnumerator(); }
	}

	public sealed class RectTransform : Transform { }
}
