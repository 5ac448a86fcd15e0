using UnityEngine;
using Xunit;

// Boot and logo: the start reads the saved game status, opens the logo and ends on the main menu.
public class BootTests
{
	[Fact]
	public void FreshSaveEndsOnTheMainMenu()
	{
		Harness.Boot(Harness.NewDataFolder());
		Assert.Contains("UI_Logo", Harness.Run("tree"));
		string screen = Harness.Run("wait 10", "tree");
		Assert.DoesNotContain("UI_Logo", screen);
		Assert.Contains("UI_MainMenu_Start", screen);
		Assert.Equal("None", GameManager.SharedGameManager.GetGameStatus());
	}

	[Fact]
	public void SavedPlayStatusOpensTheLogoAndResetsTheStatus()
	{
		string data = Harness.NewDataFolder();
		Harness.Boot(data);
		GameManager.SharedGameManager.SetGameStatus("Play");
		Harness.Boot(data);
		Assert.Contains("UI_Logo_Original", Harness.Run("tree"));
		Assert.Equal("None", GameManager.SharedGameManager.GetGameStatus());
		Assert.Contains("UI_MainMenu_Start", Harness.Run("wait 10", "tree"));
	}
}
