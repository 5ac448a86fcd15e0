/*
 * Starts single stages straight into InGameScene and checks what the scene sets up: the controller
 * type for the stage, the cut-in sprite, the tile count against the layout file, and how fast the
 * timer gauge shrinks. StartStage boots a new data folder, puts the zone, stage, name and weapon
 * into InGamePropertyList and fixes the random seed before loading, so the tile draw is the same
 * on every run. Tests read the time left from the gauge sprite's clipped width and the tiles from
 * the tree dump.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.Json;
using UnityEngine;
using Xunit;

// Stage start: InGameScene builds the layout's tiles, plays the ready cut-in and starts the timer.
public class StageTests
{
	// From the main menu's Start (bundles downloaded) with the quest's choices for a fresh save;
	// the quest's Start then loads the stage.
	static void StartStage(string stage)
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		Harness.Run("wait 10", "send Mono_Out OnClickGameStartButton", "wait 20");
		// These values are written before LoadScene, so they are in place when the scene starts.
		GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] = "1";
		GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] = stage;
		GameManager.SharedGameManager.InGamePropertyList["PlayerName"] = "Aeas";
		GameManager.SharedGameManager.InGamePropertyList["WeaponIndex"] = "3001";
		// The seed is set after the menu steps and just before the load, so the stage's draws
		// start from the same state every run.
		UnityEngine.Random.seed = 1;
		Engine.LoadScene("InGameScene");
	}

	static int LayoutTiles(int layout)
	{
		// Layout files are read from under the test output directory; File.ReadAllText throws if
		// one is missing, which fails the test.
		string file = Path.Combine(AppContext.BaseDirectory, "Resources", "Data", "LayoutData", "Layout" + layout + ".json");
		// Cells other than "0" count as tiles, summed over every layer: layers with 12 and 8 such
		// cells give 20.
		return JsonDocument.Parse(File.ReadAllText(file)).RootElement.GetProperty("layers").EnumerateArray()
			.Sum(l => l.GetProperty("data").EnumerateArray().Count(c => c.GetString() != "0"));
	}

	static float Gage()
	{
		return Scenes.Find("UI_Timer/Timer_Gage").GetComponent<tk2dClippedSprite>().ClipRect.width;
	}

	static string[] Tiles(string screen)
	{
		// Only lines ending in the tile click handler count, so a tile whose button shows anything
		// else is left out.
		return screen.Split('\n').Where(l => l.EndsWith("button=OnClickMahjong")).ToArray();
	}

	[Fact]
	public void NormalStageStartsWithTheLayoutsTilesTheReadyCutInAndTheTimer()
	{
		StartStage("2");
		Assert.Contains("CutIn_Ready sprite=ready", Harness.Run("wait 6.5", "tree UI_CutIn"));
		Assert.IsType<NormalStageController>(GameManager.SharedGameManager.InGameMahjongController);
		Harness.Run("wait 3");
		Assert.True(GameManager.SharedGameManager.GlobalInGameBool);
		float before = Gage();
		Harness.Run("wait 3");
		// A drop of about 0.025 over three seconds matches 3/120, so the gauge loses 1/120 of its
		// width each second.
		Assert.InRange(before - Gage(), 0.024f, 0.026f);
		// Tiles come in fours of one face, drawn from the stage's blocks.
		string[] tiles = Tiles(Harness.Run("tree"));
		Assert.Equal(LayoutTiles(2), tiles.Length);
		// The second-to-last word of a tile's line is taken as its face, and there must be more
		// than one face, with four tiles of each.
		var faces = tiles.GroupBy(t => t.Split(' ')[^2]);
		Assert.True(faces.Count() > 1);
		Assert.All(faces, f => Assert.Equal(4, f.Count()));
	}

	[Fact]
	public void BossStagePlaysTheBossCutInAndRunsItsOwnTime()
	{
		StartStage("21");
		Assert.Contains("CutIn_Character sprite=CutIn_Werewolf", Harness.Run("wait 5.5", "tree UI_CutIn"));
		Assert.IsType<ZoneOneBossStageController>(GameManager.SharedGameManager.InGameMahjongController);
		Harness.Run("wait 4");
		float before = Gage();
		Harness.Run("wait 3");
		// 3/180 over the same three seconds: the boss gauge shrinks at 1/180 a second, slower than
		// the normal stage's 1/120.
		Assert.InRange(before - Gage(), 3f / 180 - 0.001f, 3f / 180 + 0.001f);
	}

	[Fact]
	public void LayoutSwitchStageShowsOnlyItsFirstLayout()
	{
		StartStage("22");
		// Equal to layout 10001's count alone, so no tiles from the stage's other layouts are on
		// the board yet.
		Assert.Equal(LayoutTiles(10001), Tiles(Harness.Run("wait 10", "tree")).Length);
		Assert.IsType<LayoutSwitchStageController>(GameManager.SharedGameManager.InGameMahjongController);
	}
}
