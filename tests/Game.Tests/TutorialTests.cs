using System.Linq;
using UnityEngine;
using Xunit;

// Tutorials, each reached as a player reaches it from the main menu's Start: taps on the screen step
// through the messages, and a finished tutorial sets its flag and is not shown again.
public class TutorialTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// A save with tutorials 1 to `done` finished and `cleared` stages of zone 1 cleared; from Start to zone 1's map.
	static void ToZoneMap(int done, int cleared)
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		for (int i = 1; i <= done; i++)
			GM.SetTutorialStatus(i, "true");
		for (int i = 0; i < cleared; i++)
			GM.SetClearStageZone(1);
		Harness.Run("wait 10", "send Mono_Out OnClickGameStartButton", "wait 30", "click WorldMap_Zone_0", "wait 12");
	}

	/// The tutorial message on the screen, "" when none.
	static string Message()
	{
		string line = Harness.Run("tree UI_Tutorial").Split('\n').FirstOrDefault(l => l.Contains("Tutorial_Message text="));
		return line == null ? "" : line.Split('"')[1];
	}

	/// Taps the screen `times` times, three seconds apart; returns the message then shown.
	static string Tap(int times = 1)
	{
		for (int i = 0; i < times; i++)
			Harness.Run("mouse 10 10 down", "wait 3");
		return Message();
	}

	static string Button(string name)
	{
		tk2dButton b = Scenes.Find(name).GetComponent<tk2dButton>();
		return b.enabled ? b.messageName : "off";
	}

	[Fact]
	public void StageOnesTutorialShowsItsDemoAndThenTheStagePlays()
	{
		ToZoneMap(5, 0);
		Harness.Run("click ZoneMap_Mark_0", "wait 10", "click Quest_QuestStart", "wait 20");
		Assert.Equal("Tutorial 6-1", Message());
		// The fourth step hides the messages and lays out the demo tiles; the sixth takes them away.
		Tap(3);
		Assert.Contains("sprite=BS_ZALVANO_Werewolf_B", Harness.Run("tree B-MahjongLayer_0"));
		Assert.Equal("Tutorial 6-6", Tap(2));
		Assert.DoesNotContain("Werewolf", Harness.Run("tree B-MahjongLayer_0"));
		Assert.Equal("", Tap());
		Assert.Equal("true", GM.GetTutorialStatus(6));
		// The ready cut-in follows, then the board takes taps.
		Harness.Run("wait 8", "click CreateMahjongDrawData 1", "wait 0.3", "click CreateMahjongDrawData 2", "wait 1");
		Assert.DoesNotContain("CreateMahjongDrawData 1 ", Harness.Run("tree A0-MahjongLayer_0"));
		Assert.Equal("false", GM.GetTutorialStatus(9));
	}

	[Fact]
	public void AFirstClearTeachesTheShuffleCardsAndTheMapThenPointsOnceAtTheNextStage()
	{
		ToZoneMap(6, 0);
		Harness.Run("click ZoneMap_Mark_0", "wait 10", "click Quest_QuestStart", "wait 28");
		for (int i = 1; i <= 16; i++)
			Harness.Run("click CreateMahjongDrawData " + i, "wait 0.3");
		Harness.Run("wait 15");
		Assert.Equal("Tutorial 7-1", Message());
		Assert.Equal("", Tap(5));
		Assert.Equal("true", GM.GetTutorialStatus(7));
		Assert.Contains("Result_Continue", Harness.Run("wait 12", "tree UI_Result"));
		// Back on the map the cleared mark settles once, and the finger waits on stage 2 for the whole visit.
		Harness.Run("click Result_Continue", "wait 40");
		Assert.Single(Harness.Run("tree UI_ZoneMap/UI_ZoneMap_Map").Split('\n'), l => l.Contains("Tutorial_Finger"));
		Assert.Contains("Tutorial_Finger", Harness.Run("tree UI_ZoneMap/UI_ZoneMap_Map/ZoneMap_Mark_1"));
		Harness.Run("click ZoneMap_Mark_1", "wait 10");
		Assert.Equal("true", GM.GetTutorialStatus(8));
	}

	[Fact]
	public void TheCharacterStoreTutorialRunsOnceAndLeavesTheStoreOpen()
	{
		ToZoneMap(19, 4);
		Harness.Run("click UI_ZoneMap_CharacterStore", "wait 12");
		Assert.Equal("Tutorial 20-1", Message());
		Assert.Equal("off", Button("CharacterStore_List_0"));
		Assert.Equal("", Tap(5));
		Assert.Equal("true", GM.GetTutorialStatus(20));
		Assert.Equal("OnClickCharacter", Button("CharacterStore_List_0"));
		Harness.Run("send Mono_Out OnClickCharacterStoreBack", "wait 12");
		Assert.NotEqual("OnClickCharacter", Button("CharacterStore_List_0"));
		Harness.Run("click UI_ZoneMap_CharacterStore", "wait 12");
		Assert.Equal("", Message());
		Assert.Equal("OnClickCharacter", Button("CharacterStore_List_0"));
	}

	[Fact]
	public void TheQuestOfStageFiveTeachesTheItemSlotAndGivesJewelsThroughThePaymentServerOnce()
	{
		ToZoneMap(14, 4);
		Harness.Run("click ZoneMap_Mark_4", "wait 10");
		Assert.Equal("Tutorial 15-1", Message());
		Assert.Equal("", Tap(7));
		Assert.Equal("true", GM.GetTutorialStatus(15));
		Assert.Equal(5, GM.GetJewelAmount());
		Assert.Contains("StatusBar_JewelNum sprite= text=\"5\"", Harness.Run("tree UI_StatusBar"));
		Assert.Equal("OnClickQuestStart", Button("Quest_QuestStart"));
		Harness.Run("send Mono_Out OnClickQuestBack", "wait 12");
		Assert.NotEqual("OnClickQuestStart", Button("Quest_QuestStart"));
		Harness.Run("click ZoneMap_Mark_4", "wait 10");
		Assert.Equal("", Message());
		Assert.Equal("OnClickQuestStart", Button("Quest_QuestStart"));
		Assert.Equal(5, GM.GetJewelAmount());
	}

	[Theory]
	[InlineData(4, 14)]
	[InlineData(19, 16)]
	public void TheZoneMapTellsOfTheEncountersAndTheBossAtTheirClearsOnce(int cleared, int tutorial)
	{
		ToZoneMap(tutorial - 1, cleared);
		Assert.Equal("Tutorial " + tutorial + "-1", Message());
		Assert.Equal("off", Button("ZoneMap_Mark_0"));
		Assert.Equal("", Tap());
		Assert.Equal("true", GM.GetTutorialStatus(tutorial));
		Assert.Equal("OnClickStage", Button("ZoneMap_Mark_0"));
		Assert.Contains("WorldMap_Zone_0", Harness.Run("send Mono_Out OnClickZoneMapBack", "wait 12", "tree UI_WorldMap"));
		Harness.Run("click WorldMap_Zone_0", "wait 12");
		Assert.Equal("", Message());
		Assert.Equal("OnClickStage", Button("ZoneMap_Mark_0"));
	}

	[Fact]
	public void LeavingAZoneAfterItsTwentiethClearTellsOfTheHiddenStage()
	{
		ToZoneMap(16, 20);
		Harness.Run("send Mono_Out OnClickZoneMapBack", "wait 3");
		Assert.Equal("Tutorial 17-1", Message());
		Assert.Equal("", Tap());
		Assert.Equal("true", GM.GetTutorialStatus(17));
		Assert.Contains("WorldMap_Zone_0", Harness.Run("wait 10", "tree UI_WorldMap"));
	}
}
