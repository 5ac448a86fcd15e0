/*
 * Drives the main menu's Start through the first-start asset bundle download, the later start that
 * reuses the saved download record, and the dialog shown while the network is off. FirstStart
 * boots with the server on, presses Start and returns the whole tree after thirty simulated
 * seconds.
 */
using UnityEngine;
using Xunit;

// Start, asset bundle download, network message dialog: through the main menu's Start.
public class DownloadTests
{
	const string Start = "send Mono_Out OnClickGameStartButton";

	static string FirstStart(string data)
	{
		Harness.Boot(data, true);
		return Harness.Run("wait 10", Start, "wait 30", "tree");
	}

	[Fact]
	public void FirstStartDownloadsTheBundlesAndPlaysThePrologue()
	{
		string screen = FirstStart(Harness.NewDataFolder());
		Assert.Contains("Scenario_Scene_0", screen);
		// The saved version and file count must equal the server's version and its number of keys.
		Assert.Equal(GameServer.Version, PlayerPrefs.GetInt("ZALVANO-CurrentVersionValue"));
		Assert.Equal(GameServer.Keys.Count, PlayerPrefs.GetInt("ZALVANO-CurrentDownLoadFileCountValue"));
		Assert.NotNull(AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCollection"));
	}

	[Fact]
	public void LaterStartUsesTheSavedListAndOpensTheWorldMap()
	{
		string data = Harness.NewDataFolder();
		FirstStart(data);
		// With tutorial 1 saved done, the next start goes to the world map, not the prologue.
		GameManager.SharedGameManager.SetTutorialStatus(1, "true");
		Harness.Boot(data, true);
		string screen = Harness.Run("wait 10", Start, "wait 30", "tree");
		Assert.DoesNotContain("NetworkMessage_Message", screen);
		Assert.Contains("WorldMap_Zone_0 button=OnClickZone", screen);
		Assert.NotNull(AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCollection"));
	}

	[Fact]
	public void WithNoNetworkTheDialogAsksAndYesRetriesUntilTheNetworkIsBack()
	{
		Harness.Boot(Harness.NewDataFolder(), false);
		string dialog = Harness.Run("wait 10", Start, "wait 5", "tree UI_NetworkMessage");
		Assert.Contains("Text 13", dialog);
		Assert.Contains("NetworkMessage_Yes_1", dialog);
		// Yes while the network is still off shows the same dialog again.
		Assert.Contains("Text 13", Harness.Run("send Mono_Out OnClickNetworkMessageTrue", "wait 5", "tree UI_NetworkMessage"));
		Harness.Network(true);
		// Once the network is on, the next Yes completes the download and the prologue starts.
		Assert.Contains("Scenario_Scene_0", Harness.Run("send Mono_Out OnClickNetworkMessageTrue", "wait 30", "tree"));
		Assert.Equal(GameServer.Keys.Count, PlayerPrefs.GetInt("ZALVANO-CurrentDownLoadFileCountValue"));
	}

	[Fact]
	public void WithNoNetworkTheDialogsNoQuits()
	{
		Harness.Boot(Harness.NewDataFolder(), false);
		Harness.Run("wait 10", Start, "wait 5", "send Mono_Out OnClickNetworkMessageFalse");
		Assert.True(Engine.QuitRequested);
	}
}
