/*
 * Drives the game through Harness scripts of clicks and waits, then checks what came out: the
 * sale-pack screen a stage tap opens at low token counts, the tokens and purchase flag after a buy
 * or close, achievement and leaderboard calls found in the logged text, and analytics hits from
 * GoogleAnalytics.Client.Hits. Tests that check hits note the count first, so only hits sent
 * during the test are compared. Only the paid-pack test switches
 * AndroidInAppPurchaseManager.AnswerPaid on, and it turns it back off in a finally block.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static PaymentTests;
using static StoreTests;

// Sale-pack offers, achievements, leaderboards and analytics: what the game gives the
// billing, Google Play and analytics stand-ins, reached as a player reaches it.
public class ServiceTests
{
	/// <summary>
	/// The manager is looked up on every use, so it follows whichever one the latest boot set up.
	/// </summary>
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// With `tokens` tokens, a tap on zone 1's first stage; returns the offer on the screen.
	static string TapStage(int tokens)
	{
		// The token count goes in through the action rather than after the call, so it is already
		// set when the stage is tapped below.
		ToWorldMap(100, () => GM.SetToken(tokens));
		// Only the UI_LocalOfferEvent subtree is returned, and the tests search it for pack
		// buttons.
		return Harness.Run("click WorldMap_Zone_0", "wait 12", "click ZoneMap_Mark_0", "wait 10", "tree UI_LocalOfferEvent");
	}

	[Fact]
	public void AtFifteenTokensAStageTapOffersTheFirstPackWhosePurchaseAnswersUnpaid()
	{
		Assert.Contains("LocalOfferEvent_Index_1_Buy button=onClickLocalEvent_Index_1_Ok", TapStage(15));
		Assert.DoesNotContain("Quest_QuestStart", Screen("UI_Quest"));
		Assert.DoesNotContain("StatusBar_Recharge", Screen("UI_StatusBar"));
		Harness.Run("click LocalOfferEvent_Index_1_Buy", "wait 2");
		Assert.DoesNotContain("LocalOfferEvent_Index_1", Screen("UI_LocalOfferEvent"));
		Assert.Contains("Quest_QuestStart button=OnClickQuestStart", Screen("UI_Quest"));
		// An unpaid answer leaves the count at the 15 it started with.
		Assert.Equal(15, GM.GetToken());
		// Not bought, so offered again.
		Assert.Equal(-1, EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-1", -1));
	}

	[Fact]
	public void ClosingTheOfferReturnsToTheQuestAndItIsNotOfferedAgain()
	{
		// Three tokens is below the fifteen of the test above, so the first pack is offered here
		// too.
		TapStage(3);
		Harness.Run("click LocalOfferEvent_Index_1_Exit", "wait 1");
		// An empty tree means the pack's panel is gone entirely after Exit.
		Assert.Equal("", Screen("UI_LocalOfferEvent/LocalOfferEvent_Index_1"));
		Assert.Contains("StatusBar_Recharge button=", Screen("UI_StatusBar"));
		Harness.Run("click Quest_QuestStart", "wait 20");
		Assert.Equal("InGameScene", Application.loadedLevelName);
		// Leaves through pause and taps the same stage mark again, so the offer rule is checked a
		// second time in the same session.
		Harness.Run("click UI_PauseButton", "wait 1", "click Pause_WorldMap", "wait 1", "click Pause_ConfirmYes", "wait 20",
			"click ZoneMap_Mark_0", "wait 10");
		Assert.DoesNotContain("LocalOfferEvent_Index", Screen("UI_LocalOfferEvent"));
		Assert.Contains("Quest_QuestStart button=OnClickQuestStart", Screen("UI_Quest"));
	}

	[Fact]
	public void SixteenTokensOpenNoOffer()
	{
		// Sixteen is one above the fifteen that opens the offer, so with the test above this fixes
		// where the offer starts.
		Assert.DoesNotContain("LocalOfferEvent_Index", TapStage(16));
		Assert.Contains("Quest_QuestStart button=OnClickQuestStart", Screen("UI_Quest"));
	}

	[Fact]
	public void APaidFirstPackGivesFiftyTokensOnce()
	{
		TapStage(10);
		// The count is taken before the buy, so the Skip below looks only at hits the purchase
		// sent.
		int hits = GoogleAnalytics.Client.Hits.Count;
		AndroidInAppPurchaseManager.AnswerPaid = true;
		// Paid answers are on only for this click; finally restores them even if the click throws,
		// so other tests still get unpaid answers.
		try { Harness.Run("click LocalOfferEvent_Index_1_Buy", "wait 2"); }
		finally { AndroidInAppPurchaseManager.AnswerPaid = false; }
		// Ten tokens plus the pack's fifty gives 60.
		Assert.Equal(60, GM.GetToken());
		// Flag 1 marks the pack as bought, unlike the -1 left after an unpaid answer.
		Assert.Equal(1, EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-1", -1));
		Assert.Contains(GoogleAnalytics.Client.Hits.Skip(hits), h => h.StartsWith("item ") && h.Contains("Sale Pack 1"));
		Assert.Contains("Quest_QuestStart button=OnClickQuestStart", Screen("UI_Quest"));
	}

	/// Zone 2 with `cleared` stages cleared and the first offer closed before: the later packs' rules.
	[Theory]
	[InlineData(4, 0, 2)]
	[InlineData(30, 1, 3)]
	public void ZoneTwoOffersTheSecondPackAtFewTokensAndTheThirdAtItsSecondStage(int tokens, int cleared, int pack)
	{
		// The same zone setup as PlayTests.Play gives zone 2, plus the first pack's flag so that
		// pack 1 takes no part.
		ToWorldMap(100, () =>
		{
			GM.SetScenarioStatus("Complete_2");
			GM.SetOriginScenarioStatus("Complete_2");
			GM.SetUnLockStageZone(2);
			for (int i = 0; i < cleared; i++)
				GM.SetClearStageZone(2);
			GM.SetToken(tokens);
			EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-1", 1);
		});
		// Marks count from 0, so cleared is also the index of the next stage: 0 taps zone 2's
		// first stage, 1 its second.
		string offer = Harness.Run("click WorldMap_Zone_1", "wait 12", "click ZoneMap_Mark_" + cleared, "wait 10", "tree UI_LocalOfferEvent");
		Assert.Contains("LocalOfferEvent_Index_" + pack + "_Buy button=onClickLocalEvent_Index_" + pack + "_Ok", offer);
		// 5 - pack names the other pack (2 gives 3, 3 gives 2), so each case shows exactly one of
		// the two.
		Assert.DoesNotContain("LocalOfferEvent_Index_" + (5 - pack) + "_", offer);
		Harness.Run("click LocalOfferEvent_Index_" + pack + "_Buy", "wait 2");
		Assert.Equal("", Screen("UI_LocalOfferEvent/LocalOfferEvent_Index_" + pack));
		Assert.Contains("Quest_QuestStart button=OnClickQuestStart", Screen("UI_Quest"));
	}

	/// <summary>
	/// Only whole trimmed lines match, so a report for another id or with extra text is not
	/// counted.
	/// </summary>
	static int Reports(string log, string id) { return log.Split('\n').Count(l => l.Trim() == "GooglePlay: achievement unlocked " + id); }

	[Fact]
	public void TheFirstZoneOneClearReportsItsAchievementOnceAndSubmitsTheZonesScore()
	{
		int hits = GoogleAnalytics.Client.Hits.Count;
		PlayTests.Play(0);
		PlayTests.Tap(Enumerable.Range(1, 16).ToArray());
		PlayTests.Until("UI_Result", "Result_Continue", 40);
		// The leaderboard holds the stage's best score as soon as the result shows, before
		// Continue is clicked.
		Assert.Equal(GM.GetStageHistory("1_1")["BestScore"], GooglePlayManager.instance.scores["YOUR_LEADERBOARD_ID_ZONE_1"]);
		string log = Logged("wait 5", "click Result_Continue", "wait 40");
		Assert.Equal(1, Reports(log, "ACHIEVEMENT_ID_NEWBIE"));
		Assert.Contains(GooglePlayManager.instance.achievements, a => a.id == "ACHIEVEMENT_ID_NEWBIE" && a.unlocked);
		// A replay of the stage counts no new clear and reports nothing.
		log = Logged("click ZoneMap_Mark_0", "wait 10", "click Quest_QuestStart", "wait 20");
		PlayTests.Tap(Enumerable.Range(1, 16).ToArray());
		PlayTests.Until("UI_Result", "Result_Continue", 40);
		log += Logged("wait 5", "click Result_Continue", "wait 40");
		Assert.Equal(0, Reports(log, "ACHIEVEMENT_ID_NEWBIE"));
		// Both the try and the clear screen hits must be among those sent since before Play.
		string[] sent = GoogleAnalytics.Client.Hits.Skip(hits).ToArray();
		Assert.Contains("screen Zone 1 Try", sent);
		Assert.Contains("screen Zone 1 Clear", sent);
	}

	[Fact]
	public void MonsterTilesCountUpAndTheirThresholdReportsOnce()
	{
		// Stage 2: tiles 5 to 8 are skeletons, 1 to 4 succubi. A cleared pair counts one.
		PlayTests.Play(1, save: () => GM.SetAchievementDeleteSkeleton(499));
		// The 499 from the save plus one cleared skeleton pair gives 500, where the report appears
		// once.
		string log = Logged("click " + PlayTests.Tile(5), "wait 0.3", "click " + PlayTests.Tile(6), "wait 1");
		Assert.Equal(500, GM.GetAchievementDeleteSkeleton());
		Assert.Equal(1, Reports(log, "ACHIEVEMENT_ID_SKELETON"));
		// A second skeleton pair brings the count to 501 with no new report, and the succubus pair
		// raises its own counter to 1.
		log = Logged("click " + PlayTests.Tile(7), "wait 0.3", "click " + PlayTests.Tile(8), "wait 0.3",
			"click " + PlayTests.Tile(1), "wait 0.3", "click " + PlayTests.Tile(2), "wait 1");
		Assert.Equal(501, GM.GetAchievementDeleteSkeleton());
		Assert.Equal(1, GM.GetAchievementDeleteSuccubus());
		Assert.Equal(0, Reports(log, "ACHIEVEMENT_ID_SKELETON"));
	}

	[Fact]
	public void TheZoneMapsRankButtonShowsTheZonesLeaderboard()
	{
		ToWorldMap(100);
		Harness.Run("click WorldMap_Zone_0", "wait 12");
		Assert.Contains("GooglePlay: leaderboard UI LEADERBOARD_ID_FRANCE", Logged("click UI_ZoneMap_Rank", "wait 1"));
	}

	[Fact]
	public void TheScreensTheCodeNamesAreSentAsHits()
	{
		// Assert.Equal on the array checks both order and that nothing else was sent: Title first,
		// then each store opened, and no hit for going back through UI_Back.
		int hits = GoogleAnalytics.Client.Hits.Count;
		ToWorldMap(100);
		Harness.Run("click UI_WorldMap_ItemStore", "wait 12", "click UI_Back", "wait 12", "click UI_WorldMap_WeaponStore", "wait 17");
		string[] sent = GoogleAnalytics.Client.Hits.Skip(hits).ToArray();
		Assert.Equal(new[] { "screen Title", "screen ItemStore", "screen WeaponStore" }, sent);
	}
}
