// Stand-in for Unity's engine (UnityEngine): objects, components, behaviours and coroutines.
// Only the members the game's scripts call; the frame loop that drives them is in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		public static implicit operator bool(Object o) => o is not null && !o.destroyed;

		public static void Destroy(Object o)
		{
			if (o) Engine.doomed.Add(o);
		}

		public static void DontDestroyOnLoad(Object o) => ((o as Component)?.gameObject ?? (GameObject)o).kept = true;

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var from = (GameObject)original;
			var copy = new GameObject(from.name + "(Clone)") { tag = from.tag };
			// Copies only this object's own components, without children, and each copy is
			// shallow, so a field pointing at another part of the original still points there.
			// Unity clones the whole hierarchy and redirects such references. Only a GameObject
			// can be passed.
			foreach (var c in from.components.Skip(1))
			{
				var k = (Component)c.MemberwiseClone();
				k.gameObject = copy;
				k.awoken = k.started = false;
				copy.components.Add(k);
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.SetActive(from.activeSelf);
			return copy;
		}

		public static Object[] FindObjectsOfType(Type type) =>
			Engine.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).Where(type.IsInstanceOfType).ToArray();

		public override string ToString() => name;
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf { get; private set; } = true;
		internal bool kept;
		internal readonly List<Component> components = new();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this, name = name };
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public bool activeInHierarchy => activeSelf && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public void SetActive(bool value)
		{
			activeSelf = value;
			Engine.Wake();
		}

		public void SetActiveRecursively(bool value)
		{
			foreach (var g in Engine.objects.Where(g => g.transform.IsChildOf(transform)))
				g.activeSelf = value;
			Engine.Wake();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this, name = name };
			components.Add(c);
			Engine.Wake();
			return c;
		}

		public T GetComponent<T>() where T : class => components.OfType<T>().FirstOrDefault();

		public Component GetComponent(string type) => components.FirstOrDefault(c => c.GetType().Name == type);

		public void SendMessage(string method, object value = null)
		{
			bool received = false;
			foreach (var c in components.OfType<MonoBehaviour>().ToList())
				received |= Engine.Call(c, method, value);
			if (!received) Engine.Print("SendMessage " + method + " has no receiver!");
		}

		public static GameObject Find(string name) => Engine.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

		public static GameObject FindGameObjectWithTag(string tag) => Engine.objects.FirstOrDefault(g => g.tag == tag && g.activeInHierarchy);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		internal bool awoken, started;
		public Transform transform => gameObject.transform;
		public AudioSource audio => GetComponent<AudioSource>();
		public Animation animation => GetComponent<Animation>();
		public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
		public void SendMessage(string method, object value = null) => gameObject.SendMessage(method, value);
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { owner = this, routine = routine };
			if (c.Next()) Engine.routines.Add(c);
			return c;
		}
	}

	public class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		float wait;

		// One frame: false once the routine has ended or its object is gone or inactive.
		internal bool Tick()
		{
			if (!owner || !owner.gameObject.activeInHierarchy) return false;
			return (wait -= Time.deltaTime) > 1e-4f || Next();
		}

		internal bool Next()
		{
			if (!routine.MoveNext()) return false;
			wait = routine.Current is WaitForSeconds w ? w.seconds : 0;
			return true;
		}
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		/// <summary>
		/// Adds nothing: unlike Unity, the required component isn't created.
		/// </summary>
		public RequireComponent(Type type) { }
	}

	public class Transform : Component
	{
		/// <summary>
		/// A world position that doesn't follow the parent; in Unity, moving a parent moves its
		/// children.
		/// </summary>
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Transform parent;

		public void SetParent(Transform p) => parent = p;

		public bool IsChildOf(Transform t) => this == t || (parent != null && parent.IsChildOf(t));

		public Vector3 forward => rotation * new Vector3(0, 0, 1);

		public void LookAt(Vector3 target)
		{
			var d = target - position;
			rotation = Quaternion.Euler(-(float)Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * Mathf.Rad2Deg,
				(float)Math.Atan2(d.x, d.z) * Mathf.Rad2Deg, 0);
		}
	}
}
