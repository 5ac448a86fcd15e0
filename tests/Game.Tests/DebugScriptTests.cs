/*
 * Attaches the game's debug scripts to the menu object Mono_Out after boot, as a scene would hold
 * them, and checks what their keys and sends change in the save and on screen.
 */
using UnityEngine;
using Xunit;

// The test and debug scripts of src/, attached through the Player as a scene would hold them.
public class DebugScriptTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	[Fact]
	public void JSONTestKeysGrantWhatTheyNameAndTheScreensShowIt()
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		// The keys are pressed before Start, so their grants are already in the save when the
		// world map's status bar is drawn.
		Harness.Run("wait 10", "add Mono_Out JSONTest", "wait 1", "key A", "key Z", "key C", "key X", "key S",
			"send Mono_Out OnClickGameStartButton", "wait 30");
		string bar = Harness.Run("tree UI_StatusBar");
		Assert.Contains("StatusBar_HaveGold sprite= text=\"100,100\"", bar);
		Assert.Contains("StatusBar_TokenNum sprite= text=\"35\"", bar);
		Assert.Equal("true", GM.GetStageZone(4)["UnLock"]);
		Assert.Equal("20", GM.GetStageZone(0)["Clear"]);
		Assert.Equal(1, GM.GetItem("4020"));
		Assert.Equal(0, GM.GetItem("4006"));
		Assert.Equal(100, GM.GetMaterial("1210"));
		Assert.Equal("true", GM.GetTutorialStatus(20));
		// Key R sets the saved user id flag back to zero.
		Harness.Run("key R");
		Assert.Equal(0, PlayerPrefs.GetInt("ZALVANO-UserData-ID", 0));
	}

	[Fact]
	public void TheTestPaymentIsSentButItsPlaceholderPasscodesGetNoJewels()
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		Harness.Run("wait 10", "add Mono_Out test_PaymentScript", "wait 1");
		// The payment script runs once it is attached, yet the server balance for this user stays
		// at zero.
		Assert.Equal(0, PaymentTests.Balance(GM.get_UserID()));
	}
}
