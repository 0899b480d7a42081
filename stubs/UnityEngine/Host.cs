// Stand-in for the Unity 4 engine: the host's side. The program that plays the game sets the
// screen, registers the level loader, presses and releases the mouse and runs frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Host
	{
		internal class Timer { public MonoBehaviour owner; public string method; public float due, rate; }
		internal class Routine { public MonoBehaviour owner; public IEnumerator body; public float wakeTime; public int wakeFrame; public bool atEndOfFrame; }

		internal static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Timer> timers = new List<Timer>();
		static readonly List<Routine> routines = new List<Routine>();
		static readonly Dictionary<Object, float> destroys = new Dictionary<Object, float>();
		internal static string pendingLevel;
		static int frameCount;

		/// <summary>
		/// Called with the level's name once the old level is gone; it builds the new level's objects.
		/// </summary>
		public static Action<string> LevelLoader;

		public static void SetScreen(int width, int height)
		{
			Screen.width = width;
			Screen.height = height;
		}

		/// <summary>
		/// Mouse button 0 goes down at the point on the next frame and stays held until released.
		/// </summary>
		public static void Press(float x, float y)
		{
			Input.mousePosition = new Vector3(x, y, 0);
			Input.pressing = true;
		}

		public static void Release() { Input.releasing = true; }

		/// <summary>
		/// Runs one frame: game time advances by seconds times the time scale.
		/// </summary>
		public static void Frame(float seconds)
		{
			frameCount++;
			Input.NextFrame();
			Time.deltaTime = seconds * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> behaviours = Behaviours();
			foreach (MonoBehaviour b in behaviours)
			{
				if (!b.started && Runs(b))
				{
					b.started = true;
					b.Call("Start", null);
				}
			}
			Each(behaviours, "Update");
			RunTimers();
			RunRoutines(false);
			Each(behaviours, "LateUpdate");
			Each(behaviours, "OnGUI");
			RunRoutines(true);
			foreach (KeyValuePair<Object, float> d in new List<KeyValuePair<Object, float>>(destroys))
				if (d.Value <= Time.time)
					DestroyNow(d.Key);
			if (pendingLevel != null)
				LoadLevel();
		}

		/// <summary>
		/// Empties the level and puts time, input, saved values and the loader back to their start.
		/// </summary>
		public static void Reset()
		{
			foreach (GameObject o in objects.ToArray())
				DestroyNow(o);
			timers.Clear();
			routines.Clear();
			destroys.Clear();
			PlayerPrefs.values.Clear();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
			Input.held = Input.down = Input.up = Input.pressing = Input.releasing = false;
			Application.loadedLevelName = "";
			pendingLevel = null;
			LevelLoader = null;
			SetScreen(1280, 720);
		}

		static List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (GameObject o in objects.ToArray())
				foreach (Component c in o.components)
					if (c is MonoBehaviour)
						behaviours.Add((MonoBehaviour)c);
			return behaviours;
		}

		static bool Runs(MonoBehaviour b) { return b && b.enabled && b.gameObject.activeInHierarchy; }

		static void Each(List<MonoBehaviour> behaviours, string method)
		{
			foreach (MonoBehaviour b in behaviours)
				if (b.started && Runs(b))
					b.Call(method, null);
		}

		static void RunTimers()
		{
			foreach (Timer t in timers.ToArray())
			{
				while (t.owner && t.due <= Time.time)
				{
					t.owner.Call(t.method, null);
					if (t.rate <= 0)
						break;
					t.due += t.rate;
				}
				if (!t.owner || t.rate <= 0 && t.due <= Time.time)
					timers.Remove(t);
			}
		}

		static void RunRoutines(bool endOfFrame)
		{
			foreach (Routine r in routines.ToArray())
			{
				if (!r.owner)
					routines.Remove(r);
				else if (r.atEndOfFrame == endOfFrame && frameCount >= r.wakeFrame && Time.time >= r.wakeTime)
					Step(r);
			}
		}

		/// <summary>
		/// Runs the coroutine to its next yield and sets when it wakes.
		/// </summary>
		internal static void Step(Routine r)
		{
			routines.Remove(r);
			if (!r.body.MoveNext())
				return;
			object wait = r.body.Current;
			r.atEndOfFrame = wait is WaitForEndOfFrame;
			r.wakeFrame = r.atEndOfFrame ? frameCount : frameCount + 1;
			r.wakeTime = wait is WaitForSeconds ? Time.time + ((WaitForSeconds)wait).seconds : 0;
			routines.Add(r);
		}

		/// <summary>
		/// A later call never postpones an earlier one.
		/// </summary>
		internal static void DestroyAt(Object obj, float due)
		{
			float earlier;
			if (obj && (!destroys.TryGetValue(obj, out earlier) || due < earlier))
				destroys[obj] = due;
		}

		static void DestroyNow(Object obj)
		{
			destroys.Remove(obj);
			if (!obj)
				return;
			if (obj is GameObject)
			{
				GameObject o = (GameObject)obj;
				foreach (Transform child in o.transform)
					DestroyNow(child.gameObject);
				o.transform.parent = null;
				foreach (Component c in o.components)
					c.destroyed = true;
				objects.Remove(o);
			}
			else
				((Component)obj).gameObject.components.Remove((Component)obj);
			obj.destroyed = true;
		}

		static void LoadLevel()
		{
			string name = pendingLevel;
			pendingLevel = null;
			foreach (GameObject o in objects.ToArray())
				DestroyNow(o);
			Application.loadedLevelName = name;
			if (LevelLoader != null)
				LevelLoader(name);
		}
	}
}
