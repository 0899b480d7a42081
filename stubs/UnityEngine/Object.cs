// Stand-in for the Unity 4 engine: a plain replacement that lets the game's scripts run, with only
// the members that they call, written from those callers. No physics or drawing is simulated.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

		/// <summary>
		/// A destroyed object counts as null, as scripts test `if(enemy)`.
		/// </summary>
		public static implicit operator bool(Object o) { return !IsNull(o); }

		public static bool operator ==(Object a, Object b)
		{
			if (IsNull(a) || IsNull(b))
				return IsNull(a) && IsNull(b);
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return ReferenceEquals(this, other); }
		public override int GetHashCode() { return base.GetHashCode(); }

		public static void Destroy(Object obj) { Destroy(obj, 0); }

		/// <summary>
		/// The object goes at the end of the frame in which t seconds of game time have passed.
		/// </summary>
		public static void Destroy(Object obj, float t) { Host.DestroyAt(obj, Time.time + t); }

		/// <summary>
		/// Clones a game object with its components and children into the level, active.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			// Only game objects can be cloned, and any other original throws a cast error. Unity
			// also clones a component together with its object. Components are copied field by
			// field, unlike Unity, which points references inside the clone at the copies.
			GameObject copy = ((GameObject)original).Clone(null);
			copy.SetActive(true);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		/// <summary>
		/// The first component of that type on an active object of the level.
		/// </summary>
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject o in Host.objects)
				foreach (Component c in o.components)
					if (type.IsInstanceOfType(c) && o.activeInHierarchy)
						return c;
			return null;
		}

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		bool activeSelf = true;
		/// <summary>
		/// Any string is accepted as a tag here, while Unity throws when the tag is not defined.
		/// </summary>
		public string tag = "Untagged";
		public Transform transform { get; private set; }

		/// <summary>
		/// A new game object joins the current level.
		/// </summary>
		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Host.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { activeSelf = value; }
		public bool CompareTag(string value) { return tag == value; }

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T)
					return (T)c;
			return null;
		}

		/// <summary>
		/// The new component gets no Awake or OnEnable call in this stub. Unity calls them at once
		/// on an active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public static GameObject Find(string name)
		{
			return Host.objects.Find(o => o.activeInHierarchy && o.name == name);
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Host.objects.Find(o => o.activeInHierarchy && o.tag == tag);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Host.objects.FindAll(o => o.activeInHierarchy && o.tag == tag).ToArray();
		}

		public void SendMessage(string methodName) { SendMessage(methodName, null); }

		/// <summary>
		/// Calls the method, public or not, with or without its one parameter, on each behaviour.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (Component c in components.ToArray())
				if (c is MonoBehaviour)
					((MonoBehaviour)c).Call(methodName, value);
		}

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(name);
			copy.tag = tag;
			copy.activeSelf = activeSelf;
			copy.transform.parent = parent;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localRotation = transform.localRotation;
			copy.transform.localScale = transform.localScale;
			foreach (Component c in components)
			{
				if (c is Transform)
					continue;
				Component clone = (Component)c.Copy();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
					((MonoBehaviour)clone).started = false;
				copy.components.Add(clone);
			}
			foreach (Transform child in transform)
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.guiTexture; } }
		public Rigidbody rigidbody { get { return gameObject.rigidbody; } }
		public Collider collider { get { return gameObject.collider; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class Coroutine { }

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public static void print(object message) { Console.WriteLine(message); }

		public void Invoke(string methodName, float time) { InvokeRepeating(methodName, time, 0); }

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.timers.Add(new Host.Timer { owner = this, method = methodName, due = Time.time + time, rate = repeatRate });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Host.Step(new Host.Routine { owner = this, body = routine });
			return new Coroutine();
		}

		public Coroutine StartCoroutine(string methodName) { return StartCoroutine((IEnumerator)Call(methodName, null)); }

		internal object Call(string methodName, object value)
		{
			foreach (MethodInfo m in GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
			{
				int count = m.GetParameters().Length;
				if (m.Name != methodName || count > 1)
					continue;
				try
				{
					return m.Invoke(this, count == 0 ? null : new object[] { value });
				}
				catch (TargetInvocationException e)
				{
					ExceptionDispatchInfo.Capture(e.InnerException).Throw();
				}
			}
			return null;
		}
	}
}
