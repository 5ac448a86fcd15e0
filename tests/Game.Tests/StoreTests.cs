/*
 * Drives the game through a harness that boots a fresh data folder and replays taps, waits and
 * scene-tree dumps as command strings, then checks the dumped text and the save data read back
 * from the shared GameManager. ToWorldMap is the common start: it boots, marks tutorials finished,
 * sets gold, runs the optional save edits and only then presses Start. The store helpers build on
 * it and each clicks one world-map button. Expected strings are matched as substrings of the dump,
 * so their quotes, trailing spaces and newlines matter.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Item store, weapon store, character store and recharge shortcuts: from the main menu's
// Start to the world map and its store buttons, as a player taps them.
public class StoreTests
{
	/// <summary>
	/// Read on each use rather than kept in a field, so it is never held across boots.
	/// </summary>
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// A save with the tutorials done and `gold`; `save` prepares the rest. Ends on the world map.
	internal static void ToWorldMap(int gold, System.Action save = null, string data = null)
	{
		// A fresh folder unless the caller passes one.
		Harness.Boot(data ?? Harness.NewDataFolder(), true);
		// Flags 1 to 20 inclusive, so no tutorial interrupts the store flows below.
		for (int i = 1; i <= 20; i++)
			GM.SetTutorialStatus(i, "true");
		// The setter is given the difference from the current balance: with 300 held and gold 1000
		// it gets 700, leaving exactly 1000, which every test takes as its starting balance.
		GM.SetPlayerGold(gold - GM.GetPlayerGold());
		// Save edits run after the flags and gold are set and before Start is sent.
		save?.Invoke();
		Harness.Run("wait 10", "send Mono_Out OnClickGameStartButton", "wait 30");
	}

	/// <summary>
	/// The tests read an empty result as the screen being closed.
	/// </summary>
	internal static string Screen(string root) { return Harness.Run("tree " + root); }

	/// <summary>
	/// Checks the button component's enabled flag, so it says whether taps are taken, not whether
	/// the button is drawn.
	/// </summary>
	internal static bool Enabled(string name) { return Scenes.Find(name).GetComponent<tk2dButton>().enabled; }

	static string ToItemStore(int gold, System.Action save = null)
	{
		ToWorldMap(gold, save);
		return Harness.Run("click UI_WorldMap_ItemStore", "wait 12", "tree UI_ItemStore");
	}

	[Fact]
	public void BuyingItemsTakesTheirPriceTimesTheAmountAndAddsThem()
	{
		// At the starting amount of 1 the first listed item costs 100.
		Assert.Contains("ItemStore_Price text=\"100\"", ToItemStore(1000));
		// Two increases take the amount from 1 to 3, so the price becomes 3 × 100 = 300.
		Harness.Run("click ItemStore_Amount_Increase", "click ItemStore_Amount_Increase", "click ItemStore_Buy", "wait 1");
		Assert.Contains("ItemStore_Price text=\"300\"", Screen("UI_ItemStore"));
		Assert.Contains("text=\"Text 7\"", Screen("ItemStore_ConfirmLabel"));
		Harness.Run("click ItemStore_ConfirmYes", "wait 2");
		// 1000 − 300 = 700.
		Assert.Equal(700, GM.GetPlayerGold());
		Assert.Equal(3, GM.GetItem("4001"));
		Assert.Contains("ItemStore_ListNum text=\"3\"", Screen("ItemStore_List_0"));
		Assert.Contains("StatusBar_HaveGold sprite= text=\"700\"", Screen("UI_StatusBar"));
	}

	[Fact]
	public void NotEnoughGoldSaysSoAndBuysNothing()
	{
		ToItemStore(150);
		// One increase makes the amount 2, costing 200, more than the 150 held.
		Harness.Run("click ItemStore_Amount_Increase", "click ItemStore_Buy", "wait 1");
		Assert.Contains("text=\"Text 19\"", Screen("ItemStore_ConfirmLabel"));
		// A tap anywhere dismisses the message.
		Harness.Run("mouse 10 10 down", "wait 1");
		Assert.Equal(150, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetItem("4001"));
		// The rejected purchase leaves Buy usable.
		Assert.True(Enabled("ItemStore_Buy"));
	}

	[Fact]
	public void TheAmountStaysBetweenOneAndNinetyNine()
	{
		ToItemStore(100);
		// Decreasing at 1 leaves the amount at 1.
		Harness.Run("click ItemStore_Amount_Decrease");
		Assert.Contains("ItemStore_Amount text=\"1\"", Screen("UI_ItemStore"));
		// 100 increases from 1 would reach 101; the amount stops at 99 and the price at 99 × 100 =
		// 9900.
		for (int i = 0; i < 100; i++)
			Harness.Run("click ItemStore_Amount_Increase");
		string store = Screen("UI_ItemStore");
		Assert.Contains("ItemStore_Amount text=\"99\"", store);
		Assert.Contains("ItemStore_Price text=\"9900\"", store);
	}

	[Fact]
	public void ProducingAnItemSpendsItsMaterialsAndGoldAndTheGageShowsTheSuccess()
	{
		ToItemStore(1000, () => GM.SetMaterial("1002", 1));
		Harness.Run("click ItemStore_Produce", "wait 1", "click ItemStore_Popup_Produce", "wait 1");
		Assert.Contains("text=\"Text 18\"", Screen("ItemStore_ConfirmLabel"));
		Harness.Run("click ItemStore_ConfirmYes", "wait 4");
		Assert.Contains("StoreGage_Icon sprite=Item_Holy_Water", Screen("UI_StoreGage"));
		Assert.Equal(1, GM.GetItem("4001"));
		// Producing cost 100 gold and the single material.
		Assert.Equal(900, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetMaterial("1002"));
		// A tap ends the gage; the popup now shows the material missing and cannot produce again.
		Harness.Run("mouse 10 10 down", "wait 2");
		Assert.Equal("", Screen("UI_StoreGage"));
		Assert.Contains("^C666666ffMaterial 1002 0 / 1", Screen("ItemStore_Popup"));
		Assert.False(Enabled("ItemStore_Popup_Produce"));
	}

	[Fact]
	public void AFailedRollStillCostsButGivesNoItem()
	{
		// Item 4012 succeeds on a roll of 0 only (Chance 0).
		ToItemStore(1000, () => GM.SetMaterial("1001", 1));
		Harness.Run("click ItemStore_List_11", "wait 1", "click ItemStore_Produce", "wait 1", "click ItemStore_Popup_Produce", "wait 1",
			"click ItemStore_ConfirmYes", "wait 4");
		Assert.Equal(0, GM.GetItem("4012"));
		// The failed roll still took 100 gold and the material.
		Assert.Equal(900, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetMaterial("1001"));
		Assert.DoesNotContain("StoreGage_Icon", Screen("UI_StoreGage"));
	}

	[Fact]
	public void ProducingWithoutTheMaterialsCannotBeStarted()
	{
		ToItemStore(1000);
		Harness.Run("click ItemStore_Produce", "wait 1");
		// Without materials the popup button shows this sprite.
		Assert.Contains("ItemStore_Popup_Produce sprite=produce-3", Screen("ItemStore_Popup"));
		Harness.Run("click ItemStore_Popup_Produce", "wait 1");
		// The empty label shows that no confirmation was opened.
		Assert.Contains("ItemStore_ConfirmLabel text=\"\"", Screen("ItemStore_Confirm"));
		Assert.Equal(1000, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetItem("4001"));
	}

	static string ToWeaponStore(int gold, System.Action save)
	{
		ToWorldMap(gold, save);
		return Harness.Run("click UI_WorldMap_WeaponStore", "wait 17", "tree UI_WeaponStore");
	}

	/// <summary>
	/// Each argument is one blueprint piece index.
	/// </summary>
	static void Blueprints(params int[] pieces) { foreach (int p in pieces) GM.SetGetBluePrint(p); }

	[Fact]
	public void AWeaponWithAllItsBlueprintPiecesUnlocksAndProducingItSpendsItsMaterials()
	{
		// Both pieces of the second weapon, its one material and 600 gold.
		string store = ToWeaponStore(600, () => { Blueprints(0, 1); GM.SetMaterial("1001", 1); });
		Assert.Contains("WeaponStore_ListIcon sprite=W2_Revolver\n", store);
		Assert.DoesNotContain("WeaponStore_Lock", Screen("WeaponStore_List_1"));
		Assert.Equal("true", GM.GetInventory(1)["blueprint"]);
		Harness.Run("click WeaponStore_List_1", "wait 1", "click WeaponStore_Button", "wait 1", "click WeaponStore_Popup_Button", "wait 1",
			"click WeaponStore_ConfirmYes", "wait 4", "mouse 10 10 down", "wait 2");
		Assert.Equal("true", GM.GetInventory(1)["purchase"]);
		// 600 − 100 = 500 was spent, leaving 100.
		Assert.Equal(100, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetMaterial("1001"));
		Assert.Contains("WeaponStore_Popup_Label sprite=MaterialForUpgrade", Screen("WeaponStore_Popup"));
	}

	[Fact]
	public void AWeaponWithAPieceMissingStaysLocked()
	{
		// Only piece 0, so the list shows 1 of 2 pieces.
		ToWeaponStore(600, () => { Blueprints(0); GM.SetMaterial("1001", 1); });
		Assert.Contains("WeaponStore_ListIcon sprite=W2_Revolver_B", Screen("WeaponStore_List_1"));
		Harness.Run("click WeaponStore_List_1", "wait 1");
		Assert.Contains("Schematics to Collect 1 / 2", Screen("WeaponStore_MaterialList"));
		Assert.False(Enabled("WeaponStore_Button"));
		// The settings window turns the store's buttons off and on again; this one stays off.
		Harness.Run("click StatusBar_SettingButton", "wait 1", "click UI_Back", "wait 1");
		Assert.True(Enabled("WeaponStore_List_0"));
		Assert.False(Enabled("WeaponStore_Button"));
		Assert.Equal("false", GM.GetInventory(1)["blueprint"]);
	}

	[Fact]
	public void ProducingAWeaponWithoutItsMaterialsChangesNothing()
	{
		ToWeaponStore(600, () => Blueprints(0, 1));
		Harness.Run("click WeaponStore_List_1", "wait 1", "click WeaponStore_Button", "wait 1", "click WeaponStore_Popup_Button", "wait 1");
		Assert.Contains("WeaponStore_Popup_Button sprite=produce-3", Screen("WeaponStore_Popup"));
		// Confirming anyway changes neither the weapon nor the gold.
		Harness.Run("click WeaponStore_ConfirmYes", "wait 4");
		Assert.Equal("false", GM.GetInventory(1)["purchase"]);
		Assert.Equal(600, GM.GetPlayerGold());
	}

	[Fact]
	public void UpgradesSpendTheirLevelsMaterialsUpToTheMaximum()
	{
		// Weapon 0 is upgraded twice; one each of materials 1002 and 1003 is enough for both
		// levels.
		ToWeaponStore(3500, () => { GM.SetMaterial("1002", 1); GM.SetMaterial("1003", 1); });
		// Each round ends with Back, so the next one starts again from the store screen.
		for (int level = 1; level <= 2; level++)
			Harness.Run("click WeaponStore_Button", "wait 1", "click WeaponStore_Popup_Button", "wait 1", "click WeaponStore_ConfirmYes", "wait 4",
				"mouse 10 10 down", "wait 2", "click UI_Back", "wait 1");
		Assert.Equal("2", GM.GetInventory(0)["upgrade"]);
		// 3500 − 500 = 3000 spent over the two levels.
		Assert.Equal(500, GM.GetPlayerGold());
		Assert.Equal(0, GM.GetMaterial("1002") + GM.GetMaterial("1003"));
		// After level 2 the button shows this sprite and no longer takes taps.
		Assert.Contains("WeaponStore_Button sprite=upgrade-3", Screen("UI_WeaponStore"));
		Assert.False(Enabled("WeaponStore_Button"));
	}

	static void ToCharacterStore(int gold)
	{
		// The unlock and the store status are written into the save before Start.
		ToWorldMap(gold, () => { GM.SetUnlockCharacter(1); GM.SetCharacterStoreStatus("Get-5002"); });
		Harness.Run("click UI_WorldMap_CharacterStore", "wait 17");
	}

	[Fact]
	public void ACharacterAHiddenStageUnlockedIsBoughtWithGoldAndChosenAtTheQuest()
	{
		ToCharacterStore(1500);
		// Opening the store has replaced the status set in the save.
		Assert.Equal("N", GM.GetCharacterStoreStatus());
		Harness.Run("click CharacterStore_List_1", "wait 1", "click CharacterStore_Buy", "wait 1");
		Assert.Contains("text=\"Text 8\"", Screen("CharacterStore_ConfirmLabel"));
		Harness.Run("click CharacterStore_ConfirmYes", "wait 1");
		Assert.Equal("true", GM.GetCharacter(1)["purchase"]);
		// 1500 − 500 = 1000 spent on the character.
		Assert.Equal(500, GM.GetPlayerGold());
		Assert.Contains("CharacterStore_ListIcon sprite=CharacterStore_Sarah_Small_1", Screen("CharacterStore_List_1"));
		// World map, zone 0, stage mark 0, then the quest screen, where NextCharacter selects the
		// bought character before starting.
		Harness.Run("click UI_Back", "wait 12", "click WorldMap_Zone_0", "wait 12", "click ZoneMap_Mark_0", "wait 10",
			"click Quest_NextCharacter", "click Quest_QuestStart", "wait 12");
		Assert.Equal("Sarah", GM.InGamePropertyList["PlayerName"]);
	}

	[Fact]
	public void ALockedCharacterShowsItsMessageAndIsNotSold()
	{
		// 5000 gold is enough for any price here, so the refusal does not come from a shortage of
		// gold.
		ToCharacterStore(5000);
		Harness.Run("click CharacterStore_List_2", "wait 1", "click CharacterStore_Buy", "wait 1");
		Assert.Contains("text=\"Text 20\"", Screen("CharacterStore_ConfirmLabel"));
		Harness.Run("click CharacterStore_ConfirmYes", "wait 1");
		Assert.Equal("false", GM.GetCharacter(2)["purchase"]);
		Assert.Equal(5000, GM.GetPlayerGold());
		Assert.True(Enabled("CharacterStore_Buy"));
	}

	/// The way from the world map to each screen, and a button there that is live again on return.
	[Theory]
	[InlineData("", "UI_WorldMap_ItemStore")]
	[InlineData("click WorldMap_Zone_0", "ZoneMap_Mark_0")]
	[InlineData("click WorldMap_Zone_0;click ZoneMap_Mark_0", "Quest_QuestStart")]
	[InlineData("click UI_WorldMap_ItemStore", "ItemStore_Buy")]
	[InlineData("click UI_WorldMap_WeaponStore", "WeaponStore_Button")]
	[InlineData("click UI_WorldMap_CharacterStore", "CharacterStore_Buy")]
	public void EachRechargeShortcutOpensItsTabOfTheInAppStoreAndComesBack(string way, string live)
	{
		ToWorldMap(100);
		// Steps are separated by ';' and empty entries are dropped, so "" stays on the world map.
		foreach (string step in way.Split(';').Where(s => s != ""))
			Harness.Run(step, "wait 12");
		// Each pair is a status-bar button and the tab name that must appear in the in-app store.
		foreach (string[] shortcut in new[] { new[] { "StatusBar_GoldRecharge", "Gold" }, new[] { "StatusBar_Recharge", "Bullet" }, new[] { "StatusBar_JewelRecharge", "Jewel" } })
		{
			// The trailing space matches the entry ending in _0 and not a longer name such as _01.
			Assert.Contains("InAppStore_" + shortcut[1] + "_0 ", Harness.Run("click " + shortcut[0], "wait 12", "tree UI_InAppStore"));
			Harness.Run("click UI_Back", "wait 12");
			Assert.Equal("", Screen("UI_InAppStore"));
			// The screen's button must take taps again after each return.
			Assert.True(Enabled(live));
		}
	}
}
