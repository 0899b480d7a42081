// The host's part: sets the screen, builds each level's objects as the scripts find them (no
// scenes, no art), then plays from the menu to a lost mission, tapping each button at the centre of
// its screen rect as a player would.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Host seconds per frame. At time scale 1, each Frame call moves game time on by this much, so
	/// Play(1.5f) runs about thirty frames.
	/// </summary>
	const float step = 0.05f;

	static int Main()
	{
		Host.SetScreen(1280, 720);
		// Set before the first load, because the host calls the loader only when a pending level
		// is loaded at the end of a frame.
		Host.LevelLoader = Build;
		Application.LoadLevel("MenuPage");
		// LoadLevel only marks the menu as pending, so this frame builds its objects at the end.
		// Their Start methods first run on the next frame, inside Play.
		Host.Frame(step);
		Play(1.5f);
		Tap("PlayBtn");
		Tap("SMissionBtn");
		// Gives 1 when Loading is still the loaded level after 10 host seconds, which is about 200
		// frames.
		if (!PlayUntilGone("Loading", 10))
			return 1;
		Play(0.5f);
		Tap("StartBtn");
		// FPSInputController answers this tap by setting the time scale to 0 and showing the pause
		// page. The page's close button can be found only once that page is active.
		Tap("PauseBtn");
		Tap("PCloseBtn");
		// Found by name once level1 is built. The loop below polls only this component.
		PlayerHealthScript player = GameObject.Find("Player").GetComponent<PlayerHealthScript>();
		float health = player.GetHealth();
		Console.WriteLine("health " + health);
		// t counts host seconds, not game time, so the loop stops after about 600 frames even
		// while paused, or as soon as another level loads. Health is printed only when it changes.
		for (float t = 0; t < 30 && Application.loadedLevelName == "level1"; t += step)
		{
			Host.Frame(step);
			if (player.GetHealth() != health)
				Console.WriteLine("health " + (health = player.GetHealth()));
		}
		// Only a load of LevelFail counts as success. Still being in level1, or being in any other
		// level, gives 1.
		return Application.loadedLevelName == "LevelFail" ? 0 : 1;
	}

	static void Play(float seconds)
	{
		for (float t = 0; t < seconds; t += step)
			Host.Frame(step);
	}

	static bool PlayUntilGone(string level, float seconds)
	{
		for (float t = 0; t < seconds && Application.loadedLevelName == level; t += step)
			Host.Frame(step);
		return Application.loadedLevelName != level;
	}

	static void Tap(string button)
	{
		// Find sees only objects active in the hierarchy, so tapping a hidden button throws here.
		// For every texture made by Texture, the centre works out to x + 100, y + 50.
		Rect r = GameObject.Find(button).guiTexture.GetScreenRect();
		Console.WriteLine("tap " + button);
		Host.Press(r.x + r.width / 2, r.y + r.height / 2);
		// The press shows as a button-down on this frame and the release as a button-up on the
		// next, so GetMouseButtonDown is true for exactly one frame.
		Host.Frame(step);
		Host.Release();
		Host.Frame(step);
	}

	static void Build(string level)
	{
		Console.WriteLine("level " + level);
		// Level names not handled here, such as LevelFail, load with no objects.
		if (level == "MenuPage")
		{
			Texture("Title_1", 0.5f, 0.8f);
			Texture("PlayBtn", 0.45f, 0.45f);
			Texture("MGames", 0.85f, 0.1f);
			new GameObject("MenuPage").AddComponent<MenuPage>();
		}
		else if (level == "UpgradePage")
		{
			Texture("AMissionBg", 0, 0);
			Texture("SMissionBtn", 0.4f, 0.4f);
			new GameObject("SavingMission").AddComponent<SavingMission>().levelNum = 1;
		}
		else if (level == "Loading")
		{
			Texture("menuBg", 0, 0);
			new GameObject("Loading").AddComponent<Loading>();
		}
		else if (level == "level1")
			BuildLevel1();
	}

	static void BuildLevel1()
	{
		GameObject missionText = Texture("MissionText", 0.3f, 0.5f);
		missionText.AddComponent<MissionTextScript>().missionTextBg = Texture("MissionTextBg", 0.25f, 0.3f);
		Texture("StartBtn", 0.45f, 0.1f);

		GameObject player = new GameObject("Player");
		player.tag = "Player";
		player.AddComponent<PlayerHealthScript>();
		player.AddComponent<FPSInputController>();
		GameObject healthBar = new GameObject("healthProgressBar");
		healthBar.AddComponent<PlayerHealth>();
		GameObject bar = Texture("bar", 0.05f, 0.9f);
		bar.AddComponent<selfAdjustRender>();
		// A child of the health bar object, so its position follows that object.
		bar.transform.parent = healthBar.transform;
		Texture("ScopeBlood", 0, 0).AddComponent<ScopeBlood>();

		GameObject pausePage = new GameObject("PausePage");
		pausePage.AddComponent<Pause>();
		string[] buttons = { "PHomeBtn", "PSoundBtn", "PRestBtn", "PCloseBtn" };
		for (int i = 0; i < buttons.Length; i++)
			Texture(buttons[i], 0.1f + 0.2f * i, 0.4f).transform.parent = pausePage.transform;
		Texture("PauseBtn", 0.9f, 0.85f);

		GameObject enemy = new GameObject("Enemy");
		enemy.tag = "Enemy";
		// Twenty units along z from the player, which stays at the origin.
		enemy.transform.position = new Vector3(0, 0, 20);
		enemy.AddComponent<Animator>();
		GameObject gun = new GameObject("Gun");
		gun.transform.parent = enemy.transform;
		new GameObject("Muzzle").transform.parent = gun.transform;
		GameObject muzzleFlash = new GameObject("MuzzleFlash");
		muzzleFlash.AddComponent<SelfDestructFlash>();
		// Starts inactive, so Find and FindObjectOfType skip it.
		muzzleFlash.SetActive(false);
		AiShooting shooting = enemy.AddComponent<AiShooting>();
		shooting.gun = gun;
		shooting.muzzleFlash = muzzleFlash;
		shooting.damage = 25;
		enemy.AddComponent<ShootPlayerAfterTime>().timeToShoot = 1;
	}

	/// <summary>
	/// A GUITexture laid out for the 1280-pixel reference, at a point of the screen given as
	/// fractions.
	/// </summary>
	static GameObject Texture(string name, float x, float y)
	{
		GameObject o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		// Zero scale leaves only the pixel inset, so the rect is 200 by 100 pixels with its
		// lower-left corner at the point. For example, (0.45, 0.45) on a 1280x720 screen gives a
		// corner at (576, 324).
		o.transform.localScale = new Vector3();
		o.AddComponent<GUITexture>().pixelInset = new Rect(0, 0, 200, 100);
		return o;
	}
}
