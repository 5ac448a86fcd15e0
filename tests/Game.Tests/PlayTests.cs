using System.Linq;
using UnityEngine;
using Xunit;

// A normal stage of zone 1, played as a player plays it, by taps on its tiles and buttons.
// Tiles are named after their row in the stage's tile file, and each four rows share a face.
public class PlayTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// A save with the tutorials done, `cleared` stages of the `zone` cleared and `tokens` tokens; from the main
	/// menu's Start through the world map, the zone and the quest of the next stage into the stage, whose
	/// random draws follow the `seed` where one is given.
	/// With a `weapon` (its inventory slot), that weapon and one of its `bullet` items are owned and it is
	/// chosen at the quest, which loads it. `save` prepares the rest of the save.
	internal static void Play(int cleared, int tokens = 30, int weapon = 0, string bullet = null, System.Action save = null, int zone = 1, int seed = -1)
	{
		Harness.Boot(Harness.NewDataFolder(), true);
		for (int i = 1; i <= 20; i++)
			GM.SetTutorialStatus(i, "true");
		// As after the zone's own scenario.
		GM.SetScenarioStatus("Complete_" + zone);
		GM.SetOriginScenarioStatus("Complete_" + zone);
		GM.SetUnLockStageZone(zone);
		for (int i = 0; i < cleared; i++)
			GM.SetClearStageZone(zone);
		GM.SetToken(tokens);
		if (weapon > 0)
		{
			GM.SetProduceInventory(weapon);
			GM.SetItem(bullet, 1);
		}
		save?.Invoke();
		Harness.Run("wait 10", "send Mono_Out OnClickGameStartButton", "wait 30", "click WorldMap_Zone_" + (zone - 1), "wait 12",
			"click ZoneMap_Mark_" + cleared, "wait 10", weapon > 0 ? "click Quest_NextWeapon" : "");
		if (seed >= 0)
			UnityEngine.Random.seed = seed;
		Harness.Run("click Quest_QuestStart", "wait 20");
	}

	internal static string Tile(int n) { return "CreateMahjongDrawData " + n; }

	internal static bool OnBoard(int n) { return Harness.Run("tree").Contains(Tile(n) + " "); }

	/// Taps the tiles in turn, a moment apart.
	internal static void Tap(params int[] tiles)
	{
		foreach (int n in tiles)
			Harness.Run("click " + Tile(n), "wait 0.3");
	}

	/// The tiles on the board.
	internal static System.Collections.Generic.List<AdvanceMahjongClass> Board()
	{
		return Engine.Roots.Where(r => r.name.Contains("-MahjongLayer_")).SelectMany(r => r.GetComponentsInChildren<AdvanceMahjongClass>()).ToList();
	}

	/// Plays on as a player who sees the open tiles does: taps a free pair of one face, again and again, up to
	/// `seconds` of play, until the board is empty or none is left.
	internal static void ClearBoard(int seconds)
	{
		for (float t = 0; t < seconds; t += 1.6f)
		{
			var board = Board();
			if (board.Count == 0 && Application.loadedLevelName == "InGameScene" && GM.GlobalInGameBool)
				return;
			var pair = board.Where(m => m.MahjongData.State && m.GetComponent<tk2dButton>().enabled)
				.GroupBy(m => m.MahjongData.Index).FirstOrDefault(g => g.Count() > 1);
			if (pair == null)
			{
				Harness.Run("wait 1");
				continue;
			}
			foreach (AdvanceMahjongClass m in pair.Take(2))
			{
				Engine.Mouse(m.transform.position.x, m.transform.position.y, null);
				m.GetComponent<tk2dButton>().Click();
				Harness.Run("wait 0.3");
			}
			Harness.Run("wait 1");
		}
	}

	/// Runs second by second, up to `seconds`, until the screen shows the text; returns what the object shows.
	internal static string Until(string root, string text, int seconds)
	{
		for (int i = 0; i < seconds && !Harness.Run("tree").Contains(text); i++)
			Harness.Run("wait 1");
		return Harness.Run("tree " + root);
	}

	internal static float Gage() { return Scenes.Find("UI_Timer/Timer_Gage").GetComponent<tk2dClippedSprite>().ClipRect.width; }

	static int Gold() { return GM.GetPlayerGold(); }

	[Fact]
	public void AFreePairClearsACoveredTileCannotBePickedAndAMismatchMovesTheSelection()
	{
		Play(2);
		// Tile 3 lies under tile 19: it only shakes, so it does not pair with tile 1 of its face.
		Tap(3, 1);
		Assert.True(OnBoard(3) && OnBoard(1));
		// 1, then 9 and 13 of other faces: the selection moves on each time, and 14 pairs with 13.
		float before = Gage();
		Tap(9, 13, 14);
		Assert.False(OnBoard(13) || OnBoard(14));
		Assert.True(OnBoard(1) && OnBoard(9));
		// The pair's time (a second, counted once a pair) makes up for the second the three taps took.
		Assert.True(Gage() > before - 0.5f / 120);
	}

	[Fact]
	public void ClearingTheBoardSavesTheStageAndContinueReturnsToTheZoneMap()
	{
		Play(1);
		int gold = Gold();
		// Stage 2: five faces of four tiles, all free. A pair scores ten points, and quick clears chain a
		// combo that multiplies them.
		Tap(Enumerable.Range(1, 20).ToArray());
		string result = Harness.Run("wait 30", "tree UI_Result");
		int score = int.Parse(Text(result, "Result_Score"));
		Assert.True(score > 10 * 10);
		Assert.Equal(score, GM.GetStageHistory("1_2")["BestScore"]);
		Assert.Equal("2", GM.GetStageZone(0)["Clear"]);
		int won = int.Parse(Text(result, "Result_Gold")) + (result.Contains("Result_ShuffleIcon sprite=money-big") ? int.Parse(Text(result, "Result_ShuffleReward")) : 0);
		Assert.Equal(gold + won, Gold());
		Harness.Run("click Result_Continue", "wait 20");
		Assert.Equal("OutGameScene", Application.loadedLevelName);
		Assert.Contains("ZoneMap_Mark_2 button=OnClickStage", Harness.Run("tree UI_ZoneMap"));
	}

	[Fact]
	public void TheFirstClearOfStageThreeOpensTheItemSlotAndAReplayCountsNoClear()
	{
		Play(2);
		// The crossed tiles of stage 3 (see Deadlock) come apart from the top: 19 and 20 free tile 3, which
		// pairs with 1, and so on.
		Tap(19, 20, 1, 3, 17, 18, 2, 4, 9, 10, 11, 12, 13, 14, 15, 16, 21, 23, 22, 24, 5, 7, 6, 8);
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 40));
		Assert.Equal("3", GM.GetStageZone(0)["Clear"]);
		Assert.Equal("Lock", GM.GetEquipItemSlotStatus(0));
		// The materials the tiles dropped, counted by grade on the result, are kept.
		string result = Harness.Run("tree UI_Result");
		int dropped = Enumerable.Range(0, 4).Sum(g => int.Parse(Text(result, "Result_MaterialAmount_" + g)));
		Assert.True(dropped > 0);
		Assert.Equal(dropped, GM.GetAllMaterialIndex().Sum(m => GM.GetMaterial(m)));
		// Stage 1 again: the clear pays, but the zone's count stays.
		Harness.Run("wait 5", "click Result_Continue");
		Assert.Contains("ZoneMap_Mark_0 button=OnClickStage", Until("UI_ZoneMap", "ZoneMap_Mark_3 button=OnClickStage", 60));
		Harness.Run("wait 10", "click ZoneMap_Mark_0", "wait 10", "click Quest_QuestStart", "wait 20");
		Tap(Enumerable.Range(1, 16).ToArray());
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 40));
		Assert.Equal("3", GM.GetStageZone(0)["Clear"]);
	}

	internal static string Text(string screen, string name)
	{
		string line = screen.Split('\n').First(l => l.Trim().StartsWith(name + " "));
		return line.Split('"')[1];
	}

	[Theory]
	[InlineData("money-big")]
	[InlineData("Item_Small_Time_Potion")]
	public void APickedShuffleCardGrantsItsReward(string icon)
	{
		Play(1);
		Tap(Enumerable.Range(1, 20).ToArray());
		string[] cards = Harness.Run("wait 12", "tree UI_Shuffle").Split("Shuffle_List_").Skip(1).ToArray();
		int card = System.Array.FindIndex(cards, c => c.Contains("Shuffle_Icon sprite=" + icon + "\n"));
		string reward = Text(cards[card], "Shuffle_Reward");
		int gold = Gold(), potions = GM.GetItem("4004");
		Harness.Run("click UI_Shuffle/Shuffle_List/Shuffle_List_" + card + "/Shuffle_Back", "wait 15");
		Assert.Contains("Result_ShuffleIcon sprite=" + icon + " ", Harness.Run("tree UI_Result"));
		if (icon == "money-big")
			Assert.Equal(gold + int.Parse(reward), Gold());
		else
			Assert.Equal(potions + 1, GM.GetItem("4004"));
	}

	[Fact]
	public void TimeOverEndsInTheFailResultWhereRetrySpendsATokenAndReloadsTheStage()
	{
		Play(1);
		Harness.Run("wait 100");
		Assert.Contains("sprite=time over", Until("UI_SkillSelect", "SkillSelect_GameOver_Label sprite=time over", 30));
		Assert.Contains("ResultFail_Retry button=OnClickResultFailRetry", Harness.Run("wait 10", "tree UI_ResultFail"));
		Harness.Run("click ResultFail_Retry", "wait 20");
		Assert.Equal(28, GM.GetToken());
		Assert.True(OnBoard(1) && OnBoard(20));
		// Leaving the failed stage keeps nothing.
		Harness.Run("wait 131", "click ResultFail_ExitQuest", "wait 20");
		Assert.Contains("ZoneMap_Mark_1 button=OnClickStage", Harness.Run("tree UI_ZoneMap"));
		Assert.Equal("1", GM.GetStageZone(0)["Clear"]);
	}

	[Fact]
	public void TimeOverWithTimeBlessingReadyOffersItAndItGivesTheTimeBack()
	{
		Play(1, weapon: 5, bullet: "4019");
		Assert.Equal("3006", GM.InGamePropertyList["WeaponIndex"]);
		Harness.Run("wait 100");
		string offer = Until("UI_SkillSelect", "SkillSelect_SkillButton", 30);
		Assert.Contains("sprite=time over", offer);
		Assert.Contains("SkillSelect_SkillIcon sprite=TimeBlessingShot_2", offer);
		Harness.Run("click SkillSelect_SkillButton", "wait 8");
		Assert.True(Gage() > 0.9f);
		Tap(1, 2);
		Assert.False(OnBoard(1) || OnBoard(2));
	}

	[Fact]
	public void RetryWithNoTokenOffersTheTokenShop()
	{
		// The first sale pack, offered at so few tokens, was closed before.
		Play(1, 1, save: () => EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-1", 1));
		Harness.Run("wait 131", "click ResultFail_Retry", "wait 3");
		Assert.Contains("Text 9", Harness.Run("tree UI_ResultFail_Confirm"));
		Harness.Run("click ResultFail_ConfirmYes", "wait 25");
		Assert.Equal("OutGameScene", Application.loadedLevelName);
		Assert.Contains("InAppStore_Bullet_Buy button=OnClickInAppBullet", Harness.Run("tree UI_InAppStore"));
	}

	// Stage 3: tile 1 of one face lies on tile 17 of another, and tile 18 of that face on tile 2 of the first.
	// Clearing every other tile first leaves 1 and 18 free with no pair.
	internal static readonly int[] Deadlock = { 19, 20, 3, 4, 9, 10, 11, 12, 13, 14, 15, 16, 21, 23, 22, 24, 5, 7, 6, 8 };

	[Fact]
	public void ABoardWithNoFreePairEndsInNoMoreMoves()
	{
		Play(2);
		Tap(Deadlock);
		Assert.True(OnBoard(1) && OnBoard(18));
		Assert.Contains("sprite=no more moves", Harness.Run("wait 3", "tree UI_SkillSelect"));
		Assert.Contains("ResultFail_Retry button=OnClickResultFailRetry", Harness.Run("wait 10", "tree UI_ResultFail"));
	}

	[Fact]
	public void NoMoreMovesWithTwinShotReadyOffersIt()
	{
		Play(2, weapon: 1, bullet: "4017");
		Tap(Deadlock);
		string offer = Until("UI_SkillSelect", "SkillSelect_SkillButton", 10);
		Assert.Contains("sprite=no more moves", offer);
		Assert.Contains("SkillSelect_SkillIcon sprite=TwinShot_2", offer);
	}

	[Fact]
	public void PauseStopsTheClockAndExitReturnsToTheZoneMapWithTheTokenSpent()
	{
		Play(1);
		Harness.Run("wait 3", "click UI_PauseButton", "wait 1");
		float paused = Gage();
		Harness.Run("wait 5");
		Tap(1, 2);
		Assert.Equal(paused, Gage());
		Assert.True(OnBoard(1) && OnBoard(2));
		// The sound toggle mutes the effects and keeps the choice.
		Harness.Run("click Pause_SoundBox");
		Assert.Equal(0, GM.GetSFXData());
		Assert.True(GameObject.Find("SFX_0").audio.mute);
		Harness.Run("click Pause_Continue", "wait 3");
		Assert.True(Gage() < paused);
		Harness.Run("click UI_PauseButton", "wait 1", "click Pause_WorldMap", "wait 1", "click Pause_ConfirmYes", "wait 20");
		Assert.Equal("OutGameScene", Application.loadedLevelName);
		Assert.Contains("ZoneMap_Mark_1 button=OnClickStage", Harness.Run("tree UI_ZoneMap"));
		Assert.Equal(29, GM.GetToken());
		Assert.Equal("1", GM.GetStageZone(0)["Clear"]);
	}
}
