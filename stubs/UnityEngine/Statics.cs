// Stand-in for the Unity 4 engine: time, screen, input, levels, saved values and the GUI matrix.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Game time, scaled by timeScale.
	/// </summary>
	public static class Time
	{
		public static float time { get; internal set; }
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1;

		/// <summary>
		/// The time of the last fixed step; steps are 0.02 seconds apart.
		/// </summary>
		public static float fixedTime { get { return (float)System.Math.Floor(time * 50 + 1e-3) / 50; } }
	}

	public static class Screen
	{
		public static int width { get; internal set; }
		public static int height { get; internal set; }
	}

	/// <summary>
	/// Mouse button 0, pressed and released by the host.
	/// </summary>
	public static class Input
	{
		internal static bool held, down, up, pressing, releasing;
		public static Vector3 mousePosition { get; internal set; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonDown(int button) { return button == 0 && down; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && up; }

		internal static void NextFrame()
		{
			down = pressing;
			up = releasing;
			held = (held || pressing) && !releasing;
			pressing = releasing = false;
		}
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>
		/// The level loads at the end of this frame.
		/// </summary>
		public static void LoadLevel(string name) { Host.pendingLevel = name; }

		/// <summary>
		/// Every level is at hand.
		/// </summary>
		public static float GetStreamProgressForLevel(string levelName) { return 1; }
	}

	/// <summary>
	/// Saved values, kept in memory.
	/// </summary>
	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, object> values = new Dictionary<string, object>();
		public static bool HasKey(string key) { return values.ContainsKey(key); }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static void SetFloat(string key, float value) { values[key] = value; }
		public static int GetInt(string key) { object v; return values.TryGetValue(key, out v) && v is int ? (int)v : 0; }
		public static float GetFloat(string key) { object v; return values.TryGetValue(key, out v) && v is float ? (float)v : 0; }
	}

	public static class GUI
	{
		public static Matrix4x4 matrix { get; set; }
	}

	public class YieldInstruction { }

	/// <summary>
	/// Waits for seconds of scaled game time.
	/// </summary>
	public class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public class WaitForEndOfFrame : YieldInstruction { }
}
