/*
 * Walks a new save from the main menu's Start through the prologue, world map, zone map and a
 * stage's quest screen by simulated taps and clicks, checking screen trees, button handlers and
 * saved values. ToPrologue and ToWorldMap build on each other: both boot with the server on, and
 * ToWorldMap taps through the prologue, then taps until tutorial 2 is saved done. Later tests edit
 * the save through GameManager after ToWorldMap and before the click that reads it.
 */
using UnityEngine;
using Xunit;

// Loading, prologue, world map, zone map, quest: from the main menu's Start, as a player taps.
public class MapTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// Taps the screen anywhere, each tap followed by the given wait.
	static string Tap(int times, int seconds, string tree = null)
	{
		for (int i = 0; i < times; i++)
			Harness.Run("mouse 10 10 down", "wait " + seconds);
		return tree == null ? "" : Harness.Run("tree " + tree);
	}

	const string Start = "send Mono_Out OnClickGameStartButton";

	/// A first start up to the prologue's first step (asset download included).
	static string ToPrologue(string data)
	{
		Harness.Boot(data, true);
		return Harness.Run("wait 10", Start, "wait 30", "tree UI_Scenario");
	}

	/// A first start through the prologue, tutorial 1 and the world map's tutorial 2.
	static void ToWorldMap(string data)
	{
		ToPrologue(data);
		// Four taps twelve seconds apart match the four steps that reach the world map in the
		// prologue test; the loop then taps every three seconds, at most forty times, until
		// tutorial 2 is saved.
		Tap(4, 12);
		for (int i = 0; i < 40 && GM.GetTutorialStatus(2) != "true"; i++)
			Tap(1, 3);
		Harness.Run("wait 3");
	}

	static string Button(string name)
	{
		// Returns the message a tk2dButton sends, or off when the component is disabled, so a test
		// can tell a closed mark from an open one.
		tk2dButton b = GameObject.Find(name).GetComponent<tk2dButton>();
		return b.enabled ? b.messageName : "off";
	}

	[Fact]
	public void ProloguePlaysStepByStepAndEndsOnTheWorldMap()
	{
		Assert.Contains("Scenario_Scene_2 sprite=Scenario-1-3", ToPrologue(Harness.NewDataFolder()));
		Assert.Contains("Scenario_Scene_4 sprite=Scenario-1-8", Tap(1, 12, "UI_Scenario"));
		Assert.Contains("Scenario_Scene_0 sprite=Scenario-1-9", Tap(1, 12, "UI_Scenario"));
		Assert.Contains("Tutorial 1-1", Tap(1, 10, "UI_Tutorial"));
		Assert.Contains("WorldMap_Zone_0 button=OnClickZone", Tap(1, 10, "UI_WorldMap"));
		Assert.Equal("Complete_1", GM.GetScenarioStatus());
		Assert.Equal("Complete_1", GM.GetOriginScenarioStatus());
		Assert.Equal("true", GM.GetTutorialStatus(1));
	}

	[Fact]
	public void LoadingShowsATipAndHandsOnToTheNextScreen()
	{
		ToWorldMap(Harness.NewDataFolder());
		string loading = Harness.Run("click WorldMap_Zone_0", "wait 4", "tree UI_Loading");
		Assert.Contains("UI_Loading_Left", loading);
		Assert.Contains("UI_Tip text=\"Tip ", loading);
		// While the loading screen still shows, the zone map's first mark does not take taps yet.
		Assert.Equal("off", Button("ZoneMap_Mark_0"));
		Assert.DoesNotContain("UI_Loading_Left", Harness.Run("wait 8", "tree UI_Loading"));
		Assert.Equal("OnClickStage", Button("ZoneMap_Mark_0"));
	}

	[Fact]
	public void ALockedZoneStaysClosedAndAnOpenOneOpensItsMap()
	{
		ToWorldMap(Harness.NewDataFolder());
		Assert.Equal("off", Button("WorldMap_Zone_1"));
		string after = Harness.Run("click WorldMap_Zone_1", "wait 12", "tree");
		Assert.Contains("UI_WorldMap_Map", after);
		Assert.DoesNotContain("UI_ZoneMap", after);
		string zoneMap = Harness.Run("click WorldMap_Zone_0", "wait 12", "tree UI_ZoneMap");
		Assert.Contains("UI_ZoneMap_Map sprite=ZoneMap_0", zoneMap);
		// WorldMap_Zone_0 saves ZoneIndex 1: object names count from zero, saved indexes from one.
		Assert.Equal("1", GM.InGamePropertyList["ZoneIndex"]);
	}

	[Fact]
	public void StagesShowTheSavedClearsAndAnOpenStageOpensTheQuest()
	{
		ToWorldMap(Harness.NewDataFolder());
		// Two clears of zone 1 give mark 1 the clear animation and mark 2 the point one, and mark
		// 3 is not shown.
		GM.SetClearStageZone(1);
		GM.SetClearStageZone(1);
		string map = Harness.Run("click WorldMap_Zone_0", "wait 12", "tree UI_ZoneMap_Map");
		Assert.Contains("ZoneMap_Label_1 sprite=2-white", map);
		Assert.Equal("Map_Normal_Clear_SkeletonData", GameObject.Find("ZoneMap_Mark_1").GetComponent<SkeletonRenderer>().skeletonDataAsset.name);
		Assert.Equal("Map_Normal_Point_SkeletonData", GameObject.Find("ZoneMap_Mark_2").GetComponent<SkeletonRenderer>().skeletonDataAsset.name);
		Assert.DoesNotContain("ZoneMap_Mark_3", map);
		Assert.Equal("OnClickStage", Button("ZoneMap_Mark_2"));
		string quest = Harness.Run("click ZoneMap_Mark_2", "wait 10", "tree UI_Quest");
		Assert.Contains("Quest_StageNumber text=\"3\"", quest);
		// Mark 2 opens stage 3, the same offset by one as the zone index.
		Assert.Equal("3", GM.InGamePropertyList["ZoneStageIndex"]);
	}

	/// The world map with a second character and weapon, an item slot and an equipment to choose.
	static void ToQuestWithChoices()
	{
		ToWorldMap(Harness.NewDataFolder());
		// Tutorials 5 and 13, a second character and weapon, an open item slot and a bought
		// equipment are saved before the zone map opens, giving the quest screen its choices.
		GM.SetTutorialStatus(5, "true");
		GM.SetTutorialStatus(13, "true");
		GM.SetPurchaseCharacter(1);
		GM.SetProduceInventory(1);
		GM.SetEquipItemSlotStatus(1, "Open");
		GM.SetPurchaseEquipment(0);
		GM.SetEquipmentSlotStatus(0, "Open");
		Harness.Run("click WorldMap_Zone_0", "wait 12", "click ZoneMap_Mark_0", "wait 10");
	}

	[Fact]
	public void QuestStartSpendsATokenAndLoadsTheStageWithTheChosenLoadout()
	{
		ToQuestWithChoices();
		Harness.Run("click Quest_NextCharacter", "click Quest_NextWeapon");
		Harness.Run("click Quest_EquipItemWindow_1", "wait 1", "click Quest_ItemList_1", "wait 1");
		Harness.Run("click Quest_Equipment_Window_0", "wait 1", "click Quest_EquipmentList_0", "wait 1");
		Harness.Run("click Quest_QuestStart", "wait 12");
		Assert.Equal("InGameScene", Application.loadedLevelName);
		// Starting the stage costs one token, leaving 29.
		Assert.Equal(29, GM.GetToken());
		Assert.Equal("Sarah", GM.InGamePropertyList["PlayerName"]);
		Assert.Equal("3002", GM.InGamePropertyList["WeaponIndex"]);
		Assert.Equal("4017", GM.InGamePropertyList["UseItem2"]);
		Assert.Equal("6001", GM.InGamePropertyList["Equipment1"]);
	}

	[Fact]
	public void StartWithNoTokenAsksToBuyOneAndStaysOnTheQuest()
	{
		string data = Harness.NewDataFolder();
		ToWorldMap(data);
		GM.SetToken(0);
		GM.SetTutorialStatus(5, "true");
		// The reboot reads the zero-token save and tutorial 5 back from the data folder before the
		// quest opens.
		Harness.Boot(data, true);
		// The first sale pack is offered and closed.
		Harness.Run("wait 10", Start, "wait 30", "click WorldMap_Zone_0", "wait 12", "click ZoneMap_Mark_0", "wait 10",
			"click LocalOfferEvent_Index_1_Exit", "wait 1");
		// With no token the confirm dialog opens, the scene stays OutGameScene and the count stays
		// at zero.
		Assert.Contains("Text 9", Harness.Run("click Quest_QuestStart", "wait 12", "tree UI_Quest_Confirm"));
		Assert.Equal("OutGameScene", Application.loadedLevelName);
		Assert.Equal(0, GM.GetToken());
	}
}
