/*
 * Checks the menu, mission selection, loading, briefing and store pages. Each test places GUI
 * textures under the names the page scripts use, taps them through Host, and checks the saved
 * PlayerPrefs and the levels loaded. Menu builds the title, more-games and play textures before
 * MenuPage is added.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class MenuTests : LevelTest
{
	GameObject Menu()
	{
		Texture("Title_1", 0.5f, 0.8f);
		Texture("MGames", 0.8f, 0.2f);
		new GameObject("MenuPage").AddComponent<MenuPage>();
		return Texture("PlayBtn", 0.5f, 0.5f);
	}

	[Fact]
	public void MenuSetsDefaultsAndPlayLoadsUpgradePage()
	{
		GameObject play = Menu();
		// Health is saved as 20 before the first frame. The menu must reset it to 100 and set
		// unlocked missions and guns to 1.
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
		Host.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
		Run(1.5f);
		// Console output is swapped for a StringWriter around the tap so the more-games line can
		// be checked. The writer is restored before asserting.
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		Tap(GameObject.Find("MGames"));
		Console.SetOut(console);
		Assert.Contains("more games", output.ToString());
		// A tap at (10, 700), away from every button, loads nothing. Only the play button loads
		// UpgradePage.
		Tap(10, 700);
		Assert.Empty(loaded);
		Tap(play);
		Assert.Equal(new[] { "UpgradePage" }, loaded);
	}

	[Fact]
	public void MenuKeepsSavedProgress()
	{
		Menu();
		// Saved progress of 4 missions must not drop back to 1.
		PlayerPrefs.SetInt(GameEnums.TotalUnlockedMissions, 4);
		Host.Frame(0.02f);
		Assert.Equal(4, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
	}

	[Fact]
	public void MissionButtonLoadsItsLevelThroughLoading()
	{
		Texture("AMissionBg", 0, 0);
		GameObject button = Texture("SMissionBtn", 0.4f, 0.4f);
		new GameObject("SavingMission").AddComponent<SavingMission>().levelNum = 3;
		Host.Frame(0.02f);
		// A tap at (100, 100) misses the button, whose centre is near (512, 288). The hit stores
		// level3 in Loading.levelName and loads the Loading scene, not the level itself.
		Tap(100, 100);
		Assert.Empty(loaded);
		Tap(button);
		Assert.Equal("level3", Loading.levelName);
		Assert.Equal(new[] { "Loading" }, loaded);
	}

	[Fact]
	public void LoadingLoadsTheLevelAfterTwoSeconds()
	{
		Loading.levelName = "level2";
		Texture("menuBg", 0, 0);
		new GameObject("Loading").AddComponent<Loading>();
		// Loading reads the static levelName and must load it between 1.9 and 2.1 seconds.
		Run(1.9f);
		Assert.Empty(loaded);
		Run(0.2f);
		Assert.Equal(new[] { "level2" }, loaded);
	}

	[Fact]
	public void BriefingPausesUntilStartIsTapped()
	{
		GameObject text = Texture("MissionText", 0.3f, 0.5f);
		text.AddComponent<MissionTextScript>().missionTextBg = Texture("MissionTextBg", 0.2f, 0.3f);
		GameObject start = Texture("StartBtn", 0.5f, 0.1f);
		Host.Frame(0.02f);
		// On its first frame, the briefing sets time scale to 0 and Gamepause to true. A tap at
		// (1200, 700) away from Start changes nothing. Start resumes play, records the briefing as
		// shown, and hides the text, the button and the background.
		Assert.Equal(0, Time.timeScale);
		Assert.True(FPSInputController.Gamepause);
		Tap(1200, 700);
		Assert.True(FPSInputController.Gamepause);
		Tap(start);
		Assert.Equal(1, Time.timeScale);
		Assert.False(FPSInputController.Gamepause);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.isMissionTextShown));
		Assert.False(text.activeInHierarchy || start.activeInHierarchy || GameObject.Find("MissionTextBg"));
	}

	[Fact]
	public void StoreSizesItsElementsAndMovesThemIntoPlace()
	{
		Dictionary<string, Vector2> places = new Dictionary<string, Vector2> {
			{ "Title", new Vector2(0.37f, 0.80f) }, { "NoAdsBtn", new Vector2(0.27f, 0.22f) },
			{ "LUnlockBtn", new Vector2(0.495f, 0.22f) }, { "NoAdsBuyBtn", new Vector2(0.3f, 0.16f) },
			{ "LUnlockBuyBtn", new Vector2(0.522f, 0.16f) }, { "HomeBtn", new Vector2(0.75f, 0.78f) },
			{ "SoundBtn", new Vector2(0.65f, 0.78f) }, { "MoreGameBtn", new Vector2(0.86f, 0.78f) },
			{ "BackBtn", new Vector2(0f, 0.82f) } };
		foreach (string name in places.Keys)
			Texture(name);
		Texture("StoreBg");
		Texture("BoardBg");
		new GameObject("Store").AddComponent<Store>();
		Run(2);
		// 1280 / 4.5 ≈ 284.44. 1280 / 3 is integer division, so the expected BoardBg height is
		// 426. Two seconds is enough for every element to reach its place.
		Assert.Equal(1280 / 4.5f, GameObject.Find("NoAdsBtn").guiTexture.pixelInset.width, 3);
		Assert.Equal(1280 / 3, GameObject.Find("BoardBg").guiTexture.pixelInset.height, 3);
		foreach (KeyValuePair<string, Vector2> place in places)
			Assert.Equal((Vector3)place.Value, GameObject.Find(place.Key).transform.position);
	}
}
