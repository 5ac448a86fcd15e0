using System.Linq;
using UnityEngine;
using Xunit;
using static PlayTests;

// Items in play and weapon skills, on stages of zone 1 reached through the quest (PlayTests.Play).
public class SkillTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	static int Tiles() { return Harness.Run("tree").Split('\n').Count(l => l.Contains(" sprite=BS_ZALVANO_")); }

	/// Item slot `slot` opened, holding `item`.
	static void Slot(int slot, int item)
	{
		GM.SetEquipItemSlotStatus(slot, "Open");
		GM.SetNewEquipItem(slot, item);
	}

	[Fact]
	public void AfterABulletReloadATimePotionIsStillSpentAndGivesTime()
	{
		Play(1, save: () => { Slot(0, 4004); Slot(1, 4017); });
		int potions = GM.GetItem("4004");
		// The revolver's bullet in slot 1 reloads Double Shot (thirty seconds); the bar stays open for the potion.
		Harness.Run("click Skill_Weapon_SkillButton", "wait 6", "click Item_Button_1", "wait 32");
		Assert.True(GM.GetWeaponSkillAble());
		float before = Gage();
		Harness.Run("click Item_Button_0", "wait 6");
		Assert.Equal(potions - 1, GM.GetItem("4004"));
		// Ten seconds against the few that went by.
		Assert.True(Gage() > before + 3f / 120);
	}

	[Fact]
	public void AnItemInTheThirdSlotIsSpentWhenTheSecondSlotIsEmpty()
	{
		Play(1, save: () => { Slot(2, 4001); GM.SetItem("4001", 1); });
		Harness.Run("click Item_Button_2", "wait 6");
		Assert.Equal(0, GM.GetItem("4001"));
	}

	[Fact]
	public void ASilverBulletEndsTheWerewolfsGreyOverlayWithItsCutIn()
	{
		// Zone 1's boss stage lays grey copies over the open tiles some seconds in.
		Play(20, save: () => { Slot(0, 4014); GM.SetItem("4014", 1); });
		BSCurrentStageBossState boss = GM.InGameMahjongController.StageBossState;
		for (int i = 0; i < 30 && !(boss.IsGrayMahjongOverRapSkill && Harness.Run("tree UI_CutIn").Trim() == "UI_CutIn"); i++)
			Harness.Run("wait 1");
		Assert.True(boss.IsGrayMahjongOverRapSkill);
		Assert.Contains("CutIn_Label sprite=Label_Silver_Bullet", Harness.Run("click Item_Button_0", "wait 0.5", "tree UI_CutIn"));
		Assert.False(boss.IsGrayMahjongOverRapSkill);
		Assert.Equal(0, GM.GetItem("4014"));
		Harness.Run("wait 3");
		Assert.Equal(1f, Scenes.Find(Tile(1)).GetComponent<tk2dBaseSprite>().color.a);
	}

	[Fact]
	public void DoubleShotClearsAPairAndOnlyTheWeaponsOwnBulletReloadsIt()
	{
		Play(1, save: () => { Slot(0, 4017); Slot(1, 4018); GM.SetItem("4018", 1); });
		Assert.Equal(20, Tiles());
		Harness.Run("click Skill_Weapon_SkillButton", "wait 6");
		Assert.Equal(18, Tiles());
		// Spent: the button does nothing until a revolver bullet reloads it (30 seconds); shotgun shells don't.
		Harness.Run("click Item_Button_1", "wait 32", "click Skill_Weapon_SkillButton", "wait 6");
		Assert.Equal(18, Tiles());
		int bullets = GM.GetItem("4017");
		Harness.Run("click Item_Button_0", "wait 32", "click Skill_Weapon_SkillButton", "wait 6");
		Assert.Equal(16, Tiles());
		Assert.Equal(bullets - 1, GM.GetItem("4017"));
	}

	[Fact]
	public void TheSkillTestButtonFiresDoubleShot()
	{
		Play(1);
		Harness.Run("add go_GameObject SkillTestButtonClass", "wait 1", "click BS_tk2d_SC_Test_StageLayoutChangeButton_B(Clone)", "wait 6");
		Assert.Equal(18, Tiles());
	}

	// Stage 3 with the weapon in inventory slot `weapon`: Twin Shot, Piercing Shot and Pinpoint Shot mark the
	// tiles they may take and take the tapped one with its partner; Rapid Shot takes three pairs at once.
	[Theory]
	[InlineData(1, "4017", 2)]
	[InlineData(2, "4018", 2)]
	[InlineData(4, "4019", 2)]
	[InlineData(8, "4020", 6)]
	public void ASkillTakesItsTiles(int weapon, string bullet, int taken)
	{
		Play(2, weapon: weapon, bullet: bullet);
		Harness.Run("click Skill_Weapon_SkillButton", "wait 6");
		string marked = Harness.Run("tree").Split('\n').FirstOrDefault(l => l.Contains("sprite=BS_ZALVANO_") && !l.EndsWith("button=OnClickMahjong"));
		if (marked != null)
			Harness.Run("click " + marked.Trim().Split(" sprite=")[0], "wait 6");
		Assert.Equal(24 - taken, Tiles());
	}

	[Fact]
	public void TwinShotTakesTheTappedTilesOwnPartner()
	{
		// Tiles 20 and 24 are each the partner of a tile of their own face: 20 of 18's pair (19), 24 of 23.
		Play(2, weapon: 1, bullet: "4017");
		Tap(18, 19);
		Harness.Run("wait 2", "click Skill_Weapon_SkillButton", "wait 6");
		Tap(23);
		Harness.Run("wait 6");
		Assert.False(OnBoard(23) || OnBoard(24));
		Assert.True(OnBoard(20));
	}

	[Fact]
	public void NightVisionMarksTheCoveredTiles()
	{
		Play(2, weapon: 6, bullet: "4019");
		Harness.Run("click Skill_Weapon_SkillButton", "wait 6");
		// Tile 2 lies under tile 18; tile 9 is open.
		Assert.Equal(1, Scenes.Find(Tile(2)).transform.childCount);
		Assert.Equal(0, Scenes.Find(Tile(9)).transform.childCount);
	}

	[Fact]
	public void ReverseShotBringsBackTheClearedTiles()
	{
		Play(2, weapon: 7, bullet: "4020");
		Tap(9, 10, 11, 12);
		Assert.Equal(20, Tiles());
		Harness.Run("click Skill_Weapon_SkillButton", "wait 6");
		Assert.Equal(24, Tiles());
		Assert.True(OnBoard(9) && OnBoard(12));
	}

	[Fact]
	public void HurricaneShotDealsAStuckBoardAgainSoItCanBeCleared()
	{
		Play(2, weapon: 3, bullet: "4018");
		Tap(Deadlock);
		Until("UI_SkillSelect", "SkillSelect_SkillButton", 10);
		Harness.Run("click SkillSelect_SkillButton", "wait 8");
		// The four tiles are dealt anew; the open ones (the upper layer, printed first) pair up.
		const string Dealt = "BS_tk2d_SC_NewShadowMahjongPrefab_B(Clone)";
		Assert.Equal(4, Tiles());
		Harness.Run("click " + Dealt + "#1", "wait 0.3", "click " + Dealt + "#2", "wait 2");
		Harness.Run("click " + Dealt + "#1", "wait 0.3", "click " + Dealt + "#2", "wait 2");
		Assert.Contains("Result_Continue", Until("UI_Result", "Result_Continue", 40));
	}
}
