using System.Linq;
using UnityEngine;
using Xunit;
using static PlayTests;

// Stage types, reached as a player reaches them: the stage table's type, the event roll (a stage of
// Encounter 10, Rush 5 and Goblin 5 rolls an encounter with seed 11, a rush with 1 and a goblin with 8), the zone.
public class StageTypeTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	[Fact]
	public void ARushStageGivesThreeGroupsOfFourOneFace()
	{
		Play(4, seed: 1);
		Assert.IsType<RushStageController>(GM.InGameMahjongController);
		Assert.Equal(12, Board().GroupBy(m => m.MahjongData.Index).Max(g => g.Count()));
	}

	[Fact]
	public void TheGoblinPairGivesAMissingBlueprintPieceAtTheClear()
	{
		Play(4, seed: 8);
		int missing = GM.GetBluePrintList().Count;
		Until("A0-MahjongLayer_0", "sprite=BS_ZALVANO_Goblin ", 20);
		Assert.Equal(2, Board().Count(m => m.MahjongData.Index == 146));
		ClearBoard(120);
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 60));
		Assert.Equal(missing - 1, GM.GetBluePrintList().Count);
		// Back on the zone map the piece slides in.
		Harness.Run("wait 5", "click Result_Continue");
		Assert.Contains("ZoneMap_BluePrint_Label", Until("UI_ZoneMap", "ZoneMap_BluePrint_Label", 60));
	}

	[Fact]
	public void TheHiddenStagePlaysItsLayoutsInARowAndGivesZoneOnesEquipment()
	{
		Play(21);
		Assert.IsType<LayoutSwitchStageController>(GM.InGameMahjongController);
		// The first of its five layouts (56, 36, 40, 44 and 48 tiles); the result comes after the last.
		Assert.Equal(56, Board().Count);
		ClearBoard(600);
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 60));
		Assert.Equal("true", GM.GetEquipment(0)["purchase"]);
		Harness.Run("wait 5", "click Result_Continue");
		Assert.Contains("ZoneMap_BluePrint_Label", Until("UI_ZoneMap", "ZoneMap_BluePrint_Label", 60));
	}

	[Fact]
	public void ABossClearOpensTheNextZoneAndItsScenario()
	{
		Play(20);
		Assert.IsType<ZoneOneBossStageController>(GM.InGameMahjongController);
		ClearBoard(120);
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 60));
		Harness.Run("wait 5", "click Result_Continue");
		// The zone map hands over to the world map, where zone 2's locks fall away.
		Assert.Contains("WorldMap_Zone_1 button=OnClickZone", Until("UI_WorldMap", "WorldMap_Zone_1", 60));
		Assert.Equal("true", GM.GetStageZone(1)["UnLock"]);
		Assert.Equal("Start_2", GM.GetScenarioStatus());
	}

	[Fact]
	public void AnEncounterCastsOneSkillOfItsZone()
	{
		// Zone 3's encounter drains half the time that is left, once.
		Play(4, zone: 3, seed: 11);
		Assert.IsType<ZoneThreeInCounterStageController>(GM.InGameMahjongController);
		float before = Gage();
		Until("UI_CutIn", "CutIn_Vampire", 10);
		Harness.Run("wait 6");
		Assert.InRange(Gage(), before / 2 - 0.05f, before / 2 + 0.02f);
		float after = Gage();
		Harness.Run("wait 30");
		Assert.InRange(Gage(), after - 31f / 120, after - 29f / 120);
	}
}
