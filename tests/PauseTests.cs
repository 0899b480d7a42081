/*
 * Checks the pause page: the pause button stops time and shows the page, and the page's close,
 * home and restart buttons act only while paused. PausePage parents four button textures to one
 * page object, so showing or hiding the page covers them all. PausedLevel adds the player's input
 * script and a pause button, checks the page starts hidden, and taps the button.
 */
using UnityEngine;
using Xunit;

public class PauseTests : LevelTest
{
	GameObject PausePage()
	{
		GameObject page = new GameObject("PausePage");
		page.AddComponent<Pause>();
		string[] buttons = { "PHomeBtn", "PSoundBtn", "PRestBtn", "PCloseBtn" };
		for (int i = 0; i < buttons.Length; i++)
			Texture(buttons[i], 0.1f + 0.2f * i, 0.4f).transform.parent = page.transform;
		return page;
	}

	/// <summary>
	/// The player with the pause button, after a tap on it.
	/// </summary>
	GameObject PausedLevel()
	{
		GameObject page = PausePage();
		new GameObject("Player").AddComponent<FPSInputController>();
		GameObject pauseButton = Texture("PauseBtn", 0.9f, 0.85f);
		Host.Frame(0.02f);
		Assert.False(page.activeInHierarchy);
		Tap(pauseButton);
		return page;
	}

	[Fact]
	public void PauseButtonPausesAndCloseResumes()
	{
		GameObject page = PausedLevel();
		Assert.Equal(0, Time.timeScale);
		Assert.True(FPSInputController.Gamepause);
		Assert.True(page.activeInHierarchy);
		Tap(GameObject.Find("PCloseBtn"));
		Assert.Equal(1, Time.timeScale);
		Assert.False(FPSInputController.Gamepause);
		Assert.False(page.activeInHierarchy);
	}

	[Fact]
	public void HomeLoadsTheMenuAndRestartReloadsTheLevel()
	{
		PausedLevel();
		Tap(GameObject.Find("PHomeBtn"));
		Assert.Equal(new[] { "MenuPage" }, loaded);
		// Restart must go through Loading with the level from currentlevel, 7 giving level7, and
		// put the time scale back to 1.
		CivilianStatus.currentlevel = 7;
		PausedLevel();
		Tap(GameObject.Find("PRestBtn"));
		Assert.Equal("level7", Loading.levelName);
		Assert.Equal(new[] { "MenuPage", "Loading" }, loaded);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void PauseButtonsDoNothingInPlay()
	{
		GameObject page = PausePage();
		// A time scale of 0.5 is play, not pause. The buttons must leave the time scale, the
		// loaded list and the page unchanged.
		Time.timeScale = 0.5f;
		Host.Frame(0.02f);
		Tap(GameObject.Find("PCloseBtn"));
		Tap(GameObject.Find("PHomeBtn"));
		Assert.Empty(loaded);
		Assert.Equal(0.5f, Time.timeScale);
		Assert.True(page.activeInHierarchy);
	}
}
