using System;
using System.Linq;
using UnityEngine;
using Xunit;
using static PlayTests;

// Boss skills, on the boss stages of the zones, each with its timers on the simulated clock and its taps.
public class BossTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	static BSCurrentStageBossState Boss { get { return GM.InGameMahjongController.StageBossState; } }

	/// Runs second by second, up to `seconds`, until the skill is cast.
	static void Await(Func<BSCurrentStageBossState, bool> skill, int seconds)
	{
		for (int i = 0; i < seconds && !skill(Boss); i++)
			Harness.Run("wait 1");
		Assert.True(skill(Boss));
	}

	[Fact]
	public void TheWerewolfsWolvesBringClearedTilesBackAsWolfPairs()
	{
		// Wolves come only once five pairs are gone; the first grey overlay holds the open tiles meanwhile.
		Play(20);
		Tap(1, 2, 3, 4);
		Await(b => b.IsGrayMahjongOverRapSkill, 15);
		Await(b => !b.IsGrayMahjongOverRapSkill, 15);
		Tap(5, 6, 7, 8, 9, 10);
		Assert.Equal(6, Board().Count);
		Await(b => b.IsWolfSummonsSkill, 20);
		var wolves = Board().Where(m => m.MahjongData.Name.Contains("Wolf")).ToList();
		Assert.Equal(10, wolves.Count);
		Assert.All(wolves.GroupBy(m => m.MahjongData.Index), g => Assert.True(g.Count() % 2 == 0));
	}

	[Fact]
	public void AfterASilverBulletEndsTheWolvesTheyComeAgain()
	{
		Play(20, save: () => { GM.SetEquipItemSlotStatus(0, "Open"); GM.SetNewEquipItem(0, 4014); GM.SetItem("4014", 1); });
		Tap(1, 2, 3, 4);
		Await(b => b.IsGrayMahjongOverRapSkill, 15);
		Await(b => !b.IsGrayMahjongOverRapSkill, 15);
		Tap(5, 6, 7, 8, 9, 10);
		Await(b => b.IsWolfSummonsSkill, 20);
		Harness.Run("wait 3", "click Item_Button_0", "wait 3");
		Assert.False(Boss.IsWolfSummonsSkill);
		// Grey overlays come between.
		Await(b => b.IsWolfSummonsSkill, 60);
		Harness.Run("wait 3");
		Assert.Equal(10, Board().Count(m => m.MahjongData.Name.Contains("Wolf")));
	}

	[Fact]
	public void TheElementsFlamesGoOutAfterThreeTapsAndTheRestBurnTheirTiles()
	{
		Play(30, zone: 2, seed: 3);
		Await(b => b.IsFireAttackSkill, 10);
		// Once the boss's cut-in is over.
		for (int i = 0; i < 10 && !GM.GlobalInGameBool; i++)
			Harness.Run("wait 0.5");
		int flames = Harness.Run("tree").Split('\n').Count(l => l.Trim().StartsWith("FIRESPRITE_"));
		Assert.True(flames > 1);
		Harness.Run("click FIRESPRITE_0", "click FIRESPRITE_0", "click FIRESPRITE_0");
		Assert.DoesNotContain("FIRESPRITE_0 ", Harness.Run("tree"));
		// Six seconds on, each flame left marks its tile three times; a mark is tapped away.
		Harness.Run("wait 7");
		string marks = Harness.Run("tree B-MahjongLayer_0");
		Assert.Equal(3 * (flames - 1), marks.Split('\n').Count(l => l.Contains("BS_BurnSpritePrefabs_")));
		Harness.Run("click BS_BurnSpritePrefabs_1(Clone)");
		Assert.Equal(3 * (flames - 1) - 1, Harness.Run("tree B-MahjongLayer_0").Split('\n').Count(l => l.Contains("BS_BurnSpritePrefabs_")));
	}

	static int Phantoms() { return Harness.Run("tree B-MahjongLayer_1").Split('\n').Count(l => l.Contains("PhantomsPrefab_A(Clone)")); }

	[Fact]
	public void TheElementsPhantomsAreTappedAway()
	{
		// Phantoms copy cleared pairs, so three pairs go first.
		Play(30, zone: 2, seed: 1);
		ClearBoard(8);
		for (int i = 0; i < 30 && Phantoms() == 0; i++)
			Harness.Run("wait 1");
		Harness.Run("wait 3");
		Assert.Equal(6, Phantoms());
		Harness.Run("click BS_tk2d_SC_PhantomsPrefab_A(Clone)", "wait 2");
		Assert.Equal(5, Phantoms());
	}

	[Fact]
	public void AKrakenSideIsBeatenAfterFiveTapsAndTheKrakenLeavesWhenBothAre()
	{
		Play(30, zone: 2, seed: 3);
		Await(b => b.IsKrakenAttackSkill, 40);
		// The sides rise and their health bars show.
		Harness.Run("wait 6");
		BossKrakenClassController left = Scenes.Find("BS_BossKrakenbody_B(Clone)").GetComponent<BossKrakenClassController>();
		for (int i = 0; i < 4; i++)
			Harness.Run("click BS_BossKrakenbody_B(Clone)", "wait 0.5");
		Assert.False(left.IsCompelete);
		Harness.Run("click BS_BossKrakenbodyHead_B(Clone)", "wait 0.5");
		Assert.True(left.IsCompelete);
		for (int i = 0; i < 5; i++)
			Harness.Run("click BS_BossKrakenbody_A(Clone)", "wait 0.5");
		Harness.Run("wait 3");
		Assert.False(Boss.IsKrakenAttackSkill);
		Assert.Equal("B-MahjongLayer_5\n", Harness.Run("tree B-MahjongLayer_5"));
	}

	[Fact]
	public void AVampiresBatSitsOnATileUntilItIsTappedAway()
	{
		Play(40, zone: 3, seed: 0);
		Await(b => b.IsBatSummonsSkill, 40);
		Harness.Run("wait 4");
		// Each bat sits on a tile of its own, over it, and can be tapped while it sits.
		BatAttackSpriteClass bat = Scenes.Find("BS_BatAniRightLeftPrefabs_A(Clone)").GetComponent<BatAttackSpriteClass>();
		Transform tile = bat.TargetMahjongGameObject.transform;
		Assert.Equal(tile.localPosition.x, bat.transform.localPosition.x);
		Assert.True(bat.GetComponent<tk2dBaseSprite>().SortingOrder > tile.GetComponent<tk2dBaseSprite>().SortingOrder);
		Harness.Run("click BS_BatAniRightLeftPrefabs_A(Clone)", "wait 3");
		Assert.NotEqual(tile.localPosition.x, bat.transform.localPosition.x);
		Assert.False(bat.GetComponent<tk2dButton>().enabled);
	}

	[Fact]
	public void TheLichsSecondLayoutHoldsHisBoxPairWhichEndsTheFight()
	{
		Play(40, zone: 4, seed: 0);
		// The first layout (36 tiles), then the second (44) with the two boxes.
		for (int i = 0; i < 20 && !Board().Any(m => m.MahjongData.Index == 148); i++)
			ClearBoard(5);
		var boxes = Board().Where(m => m.MahjongData.Index == 148).ToList();
		Assert.Equal(46, Board().Count);
		Assert.Equal(2, boxes.Count);
		Harness.Run("click LichBox#1", "wait 0.3", "click LichBox#2");
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 30));
		Assert.Equal(44, Board().Count);
	}

	[Fact]
	public void TheBlackCardinalMovesToHisNextPhaseAtEachLayout()
	{
		Play(40, zone: 5, seed: 0);
		AbstractStageFlow flow = GameObject.Find("go_GameObject").GetComponent<AbstractStageFlow>();
		Assert.Equal(1, flow.getPhaseValue());
		// Five layouts; each one cleared brings the next with the next phase's skills.
		for (int phase = 2; phase <= 5; phase++)
		{
			for (int i = 0; i < 20 && flow.getPhaseValue() < phase; i++)
				ClearBoard(5);
			Assert.Equal(phase, flow.getPhaseValue());
		}
		ClearBoard(120);
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 30));
	}
}
