using System.Collections.Generic;
using UnityEngine;
using Xunit;

// The engine stand-in is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty level on a 1280 by 720 screen, and records the levels loaded.
/// </summary>
public abstract class LevelTest
{
	protected readonly List<string> loaded = new List<string>();

	protected LevelTest()
	{
		Host.Reset();
		Host.LevelLoader = loaded.Add;
		FPSInputController.Gamepause = false;
		CivilianStatus.zombieCount = 0;
		CivilianStatus.currentlevel = 0;
	}

	/// <summary>
	/// Loads an empty level of that name, for scripts that read the level's name.
	/// </summary>
	protected void InLevel(string name)
	{
		Application.LoadLevel(name);
		Host.Frame(0);
		loaded.Clear();
	}

	/// <summary>
	/// A GUITexture at a point of the screen, given as fractions, with no scale.
	/// </summary>
	protected static GameObject Texture(string name, float x = 0.5f, float y = 0.5f)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.localScale = new Vector3();
		o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 128, 64);
		return o;
	}

	protected static void Run(float seconds, float step = 0.05f)
	{
		for (float t = 0; t < seconds - 1e-4f; t += step)
			Host.Frame(step);
	}

	protected static void Tap(float x, float y)
	{
		Host.Press(x, y);
		Host.Frame(0.02f);
		Host.Release();
		Host.Frame(0.02f);
	}

	/// <summary>
	/// Taps the middle of the texture's screen rect.
	/// </summary>
	protected static void Tap(GameObject button)
	{
		Rect r = button.guiTexture.GetScreenRect();
		Tap(r.x + r.width / 2, r.y + r.height / 2);
	}
}
