using UnityEngine;
using Xunit;

public class MenuTests : LevelTest
{
	GameObject Menu()
	{
		Texture("Title_1", 0.5f, 0.8f);
		GameObject play = Texture("PlayBtn", 0.5f, 0.5f);
		Texture("MGames", 0.8f, 0.2f);
		new GameObject("MenuPage").AddComponent<MenuPage>();
		return play;
	}

	[Fact]
	public void MenuSetsDefaultsAndPlayLoadsUpgradePage()
	{
		GameObject play = Menu();
		PlayerPrefs.SetFloat(GameEnums.playerHealth, 20);
		Host.Frame(0.02f);
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.TotalUnlockedMissions));
		Assert.Equal(1, PlayerPrefs.GetInt(GameEnums.unlockdGuns));
		Assert.Equal(100f, PlayerPrefs.GetFloat(GameEnums.playerHealth));
		Run(1.5f);
		Tap(10, 700);
		Assert.Empty(loaded);
		Tap(play);
		Assert.Equal(new[] { "UpgradePage" }, loaded);
	}
}
