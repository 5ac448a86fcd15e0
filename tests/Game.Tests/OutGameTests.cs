/*
 * Checks the out-game screens reached from the main menu: the status bar's figures and settings,
 * the token recharge clock, the language list, the link buttons and the scenario replay list. It
 * reuses StoreTests' ToWorldMap, which takes a gold amount, an optional save edit and an optional
 * data folder, and its Screen and Enabled helpers. Several tests boot twice on one data folder to
 * check what a restart reads back from the save.
 */
using System;
using UnityEngine;
using Xunit;
using static StoreTests;

// Status bar and settings, tokens, language, links and scenario replay, reached from
// the main menu as a player reaches them.
public class OutGameTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	[Fact]
	public void TheStatusBarShowsTheSaveAndTheSettingsKeepTheSoundChoices()
	{
		string data = Harness.NewDataFolder();
		// Gold 1234567 shows with thousands separators as 1,234,567.
		ToWorldMap(1234567, () => GM.SetToken(7), data);
		string bar = Screen("UI_StatusBar");
		Assert.Contains("StatusBar_HaveGold sprite= text=\"1,234,567\"", bar);
		Assert.Contains("StatusBar_TokenNum sprite= text=\"7\"", bar);
		Assert.Contains("StatusBar_JewelNum sprite= text=\"0\"", bar);
		string settings = Harness.Run("click StatusBar_SettingButton", "wait 1", "tree StatusBar_Setting");
		Assert.Contains("StatusBar_Setting_ID sprite= text=\"" + GM.get_UserID() + "\"", settings);
		Assert.StartsWith("Android", GM.get_UserID());
		// While the settings panel is open the world map's zone buttons are disabled, until Back
		// closes it.
		Assert.False(Enabled("WorldMap_Zone_0"));
		// Each box toggles its channel: from sound on, one tap saves 0 and mutes the BGM and first
		// SFX sources; a second tap after restart saves 1 again.
		Harness.Run("click StatusBar_Setting_MusicBox", "click StatusBar_Setting_SoundBox");
		Assert.Equal(0, GM.GetBGMData());
		Assert.Equal(0, GM.GetSFXData());
		Assert.True(GameObject.Find("BGM").audio.mute && GameObject.Find("SFX_0").audio.mute);
		Assert.DoesNotContain("MusicCheck", Screen("StatusBar_Setting"));
		Harness.Run("click UI_Back", "wait 1");
		Assert.Equal("", Screen("StatusBar_Setting"));
		Assert.True(Enabled("WorldMap_Zone_0"));
		// After a restart the status bar applies the saved choices again.
		ToWorldMap(100, null, data);
		Assert.True(GameObject.Find("BGM").audio.mute && GameObject.Find("SFX_0").audio.mute);
		Harness.Run("click StatusBar_SettingButton", "wait 1", "click StatusBar_Setting_MusicBox");
		Assert.Equal(1, GM.GetBGMData());
		Assert.False(GameObject.Find("BGM").audio.mute);
	}

	/// The saved charge time moved back by `seconds`, as if that much time had gone by (TokenManager
	/// reads the device clock).
	static void TimeGoesBy(int seconds)
	{
		// The first two fields are kept and the third is lowered by seconds; for example a third
		// field of 4000 and seconds 250 saves 3750.
		string[] t = GM.GetChargeTime().Split(',');
		GM.SetChargeTime(t[0] + "," + t[1] + "," + (int.Parse(t[2]) - seconds));
	}

	static int Tokens() { return int.Parse(PlayTests.Text(Screen("UI_StatusBar"), "StatusBar_TokenNum")); }

	[Fact]
	public void ASpentTokenComesBackAfterTheRechargeTime()
	{
		ToWorldMap(100, () => GM.SetToken(10));
		// The first sale pack is offered and closed.
		Harness.Run("click WorldMap_Zone_0", "wait 12", "click ZoneMap_Mark_0", "wait 10", "click LocalOfferEvent_Index_1_Exit", "wait 1",
			"click Quest_QuestStart", "wait 20", "click UI_PauseButton", "wait 1", "click Pause_WorldMap", "wait 1", "click Pause_ConfirmYes", "wait 20");
		Assert.Equal(9, Tokens());
		// At 250 seconds no token is back yet; 60 more, 310 in all, pass the recharge time and the
		// count goes from 9 to 10.
		TimeGoesBy(250);
		Harness.Run("wait 1");
		Assert.Equal(9, GM.GetToken());
		TimeGoesBy(60);
		Harness.Run("wait 1");
		Assert.Equal(10, GM.GetToken());
		Assert.Equal(10, Tokens());
	}

	[Fact]
	public void TokensComeBackAcrossARestartUpToTheCap()
	{
		string data = Harness.NewDataFolder();
		ToWorldMap(100, () => GM.SetToken(5), data);
		Assert.Equal(5, GM.GetToken());
		// 610 seconds before the restart bring back two tokens, 5 to 7; 3000 more stop at the cap
		// of 10.
		TimeGoesBy(610);
		ToWorldMap(100, null, data);
		Assert.Equal(7, GM.GetToken());
		TimeGoesBy(3000);
		Harness.Run("wait 1");
		Assert.Equal(10, GM.GetToken());
		Assert.Equal(10, Tokens());
	}

	[Fact]
	public void TokensChargedLastYearComeBack()
	{
		string data = Harness.NewDataFolder();
		ToWorldMap(100, () => GM.SetToken(5), data);
		// Day 365 of last year with a zero third field lies far enough back to refill to the cap.
		GM.SetChargeTime((DateTime.Now.Year - 1) + ",365,0");
		ToWorldMap(100, null, data);
		Assert.Equal(10, GM.GetToken());
	}

	[Fact]
	public void ThePickedLanguageIsSavedAndTheTextsFollowIt()
	{
		string data = Harness.NewDataFolder();
		Harness.Boot(data, true);
		Harness.Run("wait 10", "send Mono_Out OnClickLanguageButton", "wait 2");
		Assert.Contains("Language_List_1 sprite=Korean", Screen("UI_Language"));
		Assert.Equal("OnClickLanguageBack", Scenes.Find("UI_Back").GetComponent<tk2dButton>().messageName);
		// OnClickLanguage takes the pressed entry as its argument; the entry shows its effect
		// child until the screen closes two seconds later.
		Harness.Run("send Mono_Out OnClickLanguage @Language_List_1");
		Assert.Contains("Language_List_1 sprite=Korean button=\n    Language_Effect", Screen("Language_List"));
		Harness.Run("wait 2");
		Assert.Equal("", Screen("UI_Language"));
		Assert.Equal("Korean", GM.GetCurrentLanguageValue());
		// After a restart the saved language is read back, and a store confirm label shows its
		// text.
		ToWorldMap(100, null, data);
		Harness.Run("click UI_WorldMap_ItemStore", "wait 12", "click ItemStore_Amount_Increase", "click ItemStore_Buy", "wait 1");
		Assert.Contains("text=\"텍스트 19\"", Screen("ItemStore_ConfirmLabel"));
	}

	[Fact]
	public void TheLinksHandTheirAddressesToTheBrowser()
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		Harness.Run("wait 10");
		// One OpenURL line is printed per link, in the order the sends run; carriage returns are
		// dropped before comparing.
		string printed = PaymentTests.Logged("send Mono_Out OpenFaceBookURL", "send Mono_Out OpenPrivacyPolicyURL", "send Mono_Out OpenTermsOfServiceURL");
		Assert.Equal("OpenURL https://www.facebook.com/pages/example-game-page/1000000000000000\nOpenURL http://www.gamestudio.example/sub06.html\n"
			+ "OpenURL http://www.gamestudio.example/sub05.html\n", printed.Replace("\r", ""));
	}

	[Fact]
	public void AReplayedScenarioReturnsToTheReplayListAndTheListToTheZoneMap()
	{
		// The prologue (scenario 1) seen, as at a first start.
		ToWorldMap(100, () => GM.SetOriginScenarioStatus("Complete_1"));
		Harness.Run("click WorldMap_Zone_0", "wait 12", "send Mono_Out OnClickZoneMapScenario", "wait 12");
		string list = Screen("UI_ScenarioReplay");
		Assert.Contains("ScenarioReplay_Scene sprite=ScenarioReplay-1", list);
		// With only scenario 1 seen, four entries show the lock sprite, and the replay button
		// under ScenarioReplay_Scenario_1 is disabled.
		Assert.Equal(4, list.Split("ScenarioReplay_Lock sprite=lock").Length - 1);
		Assert.False(Scenes.Find("UI_ScenarioReplay/ScenarioReplay_Scenario_1/ScenarioReplay_Replay").GetComponent<tk2dButton>().enabled);
		Assert.DoesNotContain("ZoneMap_Mark_0", Screen("UI_ZoneMap"));
		Harness.Run("click ScenarioReplay_Replay", "wait 5");
		Assert.Contains("Scenario_Scene_0 sprite=Scenario-1-1", Screen("UI_Scenario"));
		// Replay_1 marks the running replay; the status returns to Complete_1 when the scenario
		// ends.
		Assert.Equal("Replay_1", GM.GetScenarioStatus());
		// Three rounds of wait and tap step through the scenario.
		for (int i = 0; i < 3; i++)
			Harness.Run("wait 8", "mouse 10 10 down", "wait 4");
		Harness.Run("wait 12");
		Assert.Equal("", Screen("UI_Scenario"));
		Assert.Contains("ScenarioReplay_Scene sprite=ScenarioReplay-1", Screen("UI_ScenarioReplay"));
		Assert.Equal("Complete_1", GM.GetScenarioStatus());
		Harness.Run("click UI_Back", "wait 12");
		Assert.Equal("", Screen("UI_ScenarioReplay"));
		// Back closes the list, and the zone map's marks, hidden while it was open, take taps
		// again.
		Assert.Contains("ZoneMap_Mark_0 button=OnClickStage", Screen("UI_ZoneMap"));
		Harness.Run("click ZoneMap_Mark_0", "wait 10");
		Assert.Contains("Quest_StageNumber text=\"1\"", Screen("UI_Quest"));
	}
}
