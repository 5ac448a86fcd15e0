/*
 * Gives the game one object for reading and writing its data. It builds seven separate data
 * holders when constructed and forwards each public call to exactly one of them. Calls are grouped
 * by holder: layouts, sound options, player progress and inventory, stage records, lookup tables,
 * tokens and achievement counters. No forwarder adds logic, checks or caching. Arguments pass
 * through unchanged, and results come back as the inner holder returns them. The only ordering the
 * code needs is that the constructor has run, since every forwarder dereferences a field assigned
 * there.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The holder fields are private and assigned only in the constructor and finalizer, so outside
/// code reaches them only through the forwarders below. Each manager instance creates its own set
/// of holders.
/// </summary>
public class GameDataManager {

	/// <summary>
	/// Serves only getLayout.
	/// </summary>
	LayoutDataManager      layoutManager_;
	/// <summary>
	/// Backs only the two sound option pairs, BGM and SFX, both plain ints.
	/// </summary>
	GameOptionData         gameOptionData_;
	/// <summary>
	/// Backs most forwarders: inventory, equipped items and equipment, characters, materials,
	/// items, gold, jewels, blueprints and the various status strings.
	/// </summary>
	GamePlayData           gamePlayData_;
	/// <summary>
	/// Holds stage values keyed by int stage number, plus history, best score and last played stage
	/// keyed by string, and the in/out and reload flags.
	/// </summary>
	GameStageData          gameStageData_;
	/// <summary>
	/// Only getters are forwarded to this holder, so nothing in this class ever writes lookup-table
	/// data.
	/// </summary>
	GameDataTable          gameDataTable_;
	/// <summary>
	/// Holds the charge time string and two separate counters, normal tokens and gold tokens.
	/// </summary>
	TokenData              tokenData_;
	/// <summary>
	/// Holds one int counter per achievement, each reached through a get/set pair at the end of
	/// this class.
	/// </summary>
	AchievementData        achievementData_;

	/// <summary>
	/// Every holder is created eagerly with its parameterless constructor, so any setup those
	/// constructors do happens here, once per manager. A holder that is added as a field but not
	/// created here will make its forwarders throw NullReferenceException.
	/// </summary>
	public GameDataManager () {
		layoutManager_ = new LayoutDataManager ();
		gameOptionData_ = new GameOptionData ();
		gamePlayData_ = new GamePlayData ();
		gameStageData_ = new GameStageData ();
		gameDataTable_ = new GameDataTable ();
		tokenData_ = new TokenData ();
		achievementData_ = new AchievementData ();

	}

	~GameDataManager () {
		layoutManager_ = null;
		gameOptionData_ = null;
		gamePlayData_ = null;
		gameStageData_ = null;
		gameDataTable_ = null;
		tokenData_ = null;
	}

	/// <summary>
	/// idx is passed unchanged, so any range check on it is left to the layout holder.
	/// </summary>
	public List<MahjongStageLayoutClass> getLayout (int idx) {
		return layoutManager_.getLayout (idx);
	}

	/// <summary>
	/// No clamping happens here. For example, setBGMData(150) reaches the options holder as 150,
	/// and getBGMData returns whatever that holder stored.
	/// </summary>
	public void setBGMData (int value) {
		gameOptionData_.setBGMData (value);
	}

	public int getBGMData () {
		return gameOptionData_.getBGMData ();
	}

	public void setSFXData (int value) {
		gameOptionData_.setSFXData (value);
	}

	public int getSFXData () {
		return gameOptionData_.getSFXData ();
	}

	/// <summary>
	/// getInventory takes a key while getInventoryData below takes an index. They call different
	/// methods on the play holder, so one is not a substitute for the other.
	/// </summary>
	public Dictionary <string, string> getInventory (int key) {
		return gamePlayData_.getInventory (key);
	}

	public string getEquipID () {
		return gamePlayData_.getEquipID ();
	}

	public int getEquipIndex () {
		return gamePlayData_.getEquipIndex ();
	}

	public int getInventoryNum () {
		return gamePlayData_.getInventoryNum ();
	}

	public Dictionary<string, string> getInventoryData (int index) {
		return gamePlayData_.getInventoryData (index);
	}

	/// <summary>
	/// Only the index is passed. Which inventory entry becomes equipped, and what getEquipID or
	/// getEquipIndex then return, is decided inside the play holder.
	/// </summary>
	public void setEquipInventory (int index) {
		gamePlayData_.setEquipInventory (index);
	}

	/// <summary>
	/// Material amounts are keyed by string, unlike most play data, which is indexed by int. The
	/// item pair further down follows the same string-key pattern.
	/// </summary>
	public int getMaterial (string key) {
		return gamePlayData_.getMaterial (key);
	}

	public void setMaterial (string key, int value) {
		gamePlayData_.setMaterial (key, value);
	}

	public int getEquipUpgrade () {
		return gamePlayData_.getEquipUpgrade ();
	}


	/// <summary>
	/// This class does no arithmetic on gold. Any spend or reward a caller works out must already
	/// be applied to the value passed here.
	/// </summary>
	public void setPlayerGold (int value) {
		gamePlayData_.setPlayerGold (value);
	}

	public int getPlayerGold () {
		return gamePlayData_.getPlayerGold ();
	}

	/// <summary>
	/// The produce, upgrade, blueprint and reload inventory setters each take a single value and
	/// call a different method on the play holder. None of them touches the others here.
	/// </summary>
	public void setProduceInventory (int value) {
		gamePlayData_.setProduceInventory (value);
	}

	public void setUpgradeInventory (int value) {
		gamePlayData_.setUpgradeInventory (value);
	}

	/// <summary>
	/// The game status is an opaque string to this class. Its format is whatever callers and the
	/// play holder agree on.
	/// </summary>
	public void setGameStatus (string value) {
		gamePlayData_.setGameStatus (value);
	}

	public string getGameStatus () {
		return gamePlayData_.getGameStatus ();
	}

	/// <summary>
	/// Clearing and unlocking a zone are two separate calls, and this class does not chain them. A
	/// caller that needs both must make both calls.
	/// </summary>
	public void setClearStageZone (int value) {
		gamePlayData_.setClearStageZone (value);
	}

	public void setUnLockStageZone (int value) {
		gamePlayData_.setUnLockStageZone (value);
	}

	public Dictionary<string, string> getStageZone (int index) {
		return gamePlayData_.getStageZone (index);
	}

	/// <summary>
	/// Equip items are set by slot index with a key, read back as a dictionary by index, and
	/// removed by index. All three go to the same holder.
	/// </summary>
	public void setNewEquipItem (int index, int key) {
		gamePlayData_.setNewEquipItem (index, key);
	}

	public Dictionary<string, string> getEquipItem (int index) {
		return gamePlayData_.getEquipItem (index);
	}

	public void deleteEquipItem (int index) {
		gamePlayData_.deleteEquipItem (index);
	}

	/// <summary>
	/// Character equipping is int-indexed. The bool getter and the index getter read the holder's
	/// state without any conversion in this class.
	/// </summary>
	public void setEquipCharacter (int index) {
		gamePlayData_.setEquipCharacter (index);
	}

	public bool getEquipCharacter (int index) {
		return gamePlayData_.getEquipCharacter (index);
	}

	public int getEquipCharacterIndex () {
		return gamePlayData_.getEquipCharacterIndex ();
	}

	public Dictionary<string, string> getCharacter (int key) {
		return gamePlayData_.getCharacter (key);
	}

	public Dictionary<string, string> getEquipEquipment (int index) {
		return gamePlayData_.getEquipEquipment (index);
	}

	public Dictionary<string, string> getEquipment (int key) {
		return gamePlayData_.getEquipment (key);
	}

	public void setItem (string key, int value) {
		gamePlayData_.setItem (key, value);
	}

	public int getItem (string key) {
		return gamePlayData_.getItem (key);
	}

	/// <summary>
	/// This is stored on the play holder, separate from setLastPlayStage on the stage holder.
	/// Updating one here does not update the other.
	/// </summary>
	public void setLastPlayStageZone (int zone, int stage) {
		gamePlayData_.setLastPlayStageZone (zone, stage);
	}

	public void setPurchaseCharacter (int index) {
		gamePlayData_.setPurchaseCharacter (index);
	}

	public void setEquipEquipment (int index, int key) {
		gamePlayData_.setEquipEquipment (index, key);
	}

	/// <summary>
	/// The scenario status and the origin scenario status further down are two independent string
	/// values, each with its own setter and getter.
	/// </summary>
	public void setScenarioStatus (string value) {
		gamePlayData_.setScenarioStatus (value);
	}

	public string getScenarioStatus () {
		return gamePlayData_.getScenarioStatus ();
	}

	public void setReloadInventory (int index, string value) {
		gamePlayData_.setReloadInventory (index, value);
	}

	public string getReloadInventory (int index) {
		return gamePlayData_.getReloadInventory (index);
	}

	/// <summary>
	/// Blueprints come as a count, a keyed dictionary lookup and a list of strings, plus
	/// setGetBluePrint to mark one by index. All four read or write the same holder.
	/// </summary>
	public int getBluePrintNum () {
		return gamePlayData_.getBluePrintNum ();
	}

	public Dictionary<string, string> getBluePrint (int key) {
		return gamePlayData_.getBluePrint (key);
	}

	public void setGetBluePrint (int index) {
		gamePlayData_.setGetBluePrint (index);
	}

	public List<string> getBluePrintList () {
		return gamePlayData_.getBluePrintList ();
	}

	public void setCharacterStoreStatus (string value) {
		gamePlayData_.setCharacterStoreStatus (value);
	}

	public string getCharacterStoreStatus () {
		return gamePlayData_.getCharacterStoreStatus ();
	}

	/// <summary>
	/// Unlocking and purchasing equipment are tracked by two separate bool-returning pairs, and
	/// neither pair implies the other here.
	/// </summary>
	public void setUnlockEquipment (int index) {
		gamePlayData_.setUnlockEquipment (index);
	}

	public bool getUnlockEquipment (int index) {
		return gamePlayData_.getUnlockEquipment (index);
	}

	public void setPurchaseEquipment (int index) {
		gamePlayData_.setPurchaseEquipment (index);
	}

	public bool getPurchaseEquipment (int index) {
		return gamePlayData_.getPurchaseEquipment (index);
	}

	public void setUnlockCharacter (int index) {
		gamePlayData_.setUnlockCharacter (index);
	}

	public void setBluePrintInventory (int value) {
		gamePlayData_.setBluePrintInventory (value);
	}

	public void setOriginScenarioStatus (string value) {
		gamePlayData_.setOriginScenarioStatus (value);
	}

	public string getOriginScenarioStatus () {
		return gamePlayData_.getOriginScenarioStatus ();
	}

	/// <summary>
	/// Tutorial status is a string per int index. Any bounds handling for the index is left to the
	/// play holder.
	/// </summary>
	public void setTutorialStatus (int index, string value) {
		gamePlayData_.setTutorialStatus (index, value);
	}

	public string getTutorialStatus (int index) {
		return gamePlayData_.getTutorialStatus (index);
	}

	/// <summary>
	/// Equip item slots and equipment slots each have their own string status per index. The two
	/// are stored through different methods.
	/// </summary>
	public string getEquipItemSlotStatus (int index) {
		return gamePlayData_.getEquipItemSlotStatus (index);
	}

	public void setEquipItemSlotStatus (int index, string value) {
		gamePlayData_.setEquipItemSlotStatus (index, value);
	}
	
	public string getEquipmentSlotStatus (int index) {
		return gamePlayData_.getEquipmentSlotStatus (index);
	}
	
	public void setEquipmentSlotStatus (int index, string value) {
		gamePlayData_.setEquipmentSlotStatus (index, value);
	}

	/// <summary>
	/// Jewels, like gold, pass through with no arithmetic.
	/// </summary>
	public void setJewelAmount (int value) {
		gamePlayData_.setJewelAmount (value);
	}

	public int getJewelAmount () {
		return gamePlayData_.getJewelAmount ();
	}

	/// <summary>
	/// The stage number is an int here, while the history, best score and last played stage calls
	/// below take a string stage. A caller must convert between the two forms consistently.
	/// </summary>
	public void setStage (int stageNum, int value) {
		gameStageData_.setStage (stageNum, value);
	}

	public int getStage (int stageNum) {
		return gameStageData_.getStage (stageNum);
	}

	/// <summary>
	/// Returns the stage holder's list directly, with nothing copied in this method.
	/// </summary>
	public List<int> getAllStage () {
		return gameStageData_.getAllStage ();
	}

	public void setStageHistory (string stage, int value) {
		gameStageData_.setStageHistory (stage, value);
	}

	public Dictionary<string, int> getStageHistory (string stage) {
		return gameStageData_.getStageHistory (stage);
	}

	public int getClearStageNum () {
		return gameStageData_.getClearStageNum ();
	}

	public void setStageInOut (int value) {
		gameStageData_.setStageInOut (value);
	}

	public int getStageInOut () {
		return gameStageData_.getStageInOut ();
	}

	public void setStageReload (int value) {
		gameStageData_.setStageReload (value);
	}

	public int getStageReload () {
		return gameStageData_.getStageReload ();
	}

	/// <summary>
	/// The score is passed as given. Whether a lower score may replace a stored best score is
	/// decided by the stage holder, not here.
	/// </summary>
	public void setStageBestScore (string stage, int score) {
		gameStageData_.setStageBestScore (stage, score);
	}

	public void setLastPlayStage (string value) {
		gameStageData_.setLastPlayStage (value);
	}

	public string getLastPlayStage () {
		return gameStageData_.getLastPlayStage ();
	}

	/// <summary>
	/// This overload takes one int. The two-int overload further down takes zone and stage, and C#
	/// picks between them by argument count.
	/// </summary>
	public Dictionary<string, string> getStageDataTable (int value) {
		return gameDataTable_.getStageDataTable (value);
	}

	public Dictionary<string, string> getExtendDataTable (int value) {
		return gameDataTable_.getExtendDataTable (value);
	}

	public Dictionary<string, string> getBlockIndexDataTable (int value) {
		return gameDataTable_.getBlockIndexDataTable (value);
	}

	public Dictionary<string, string> getMaterialIndexDataTable (int value) {
		return gameDataTable_.getMaterialIndexDataTable (value);		
	}

	/// <summary>
	/// Returns the material index keys as a list of strings. Each string-keyed table getter in this
	/// class relies on the table holder for its lookup.
	/// </summary>
	public List<string> getAllMaterialIndex () {
		return gameDataTable_.getAllMaterialIndex ();		
	}

	public Dictionary<string, string> getMaterialDrop1DataTable (int value) {
		return gameDataTable_.getMaterialDrop1DataTable (value);
	}

	public Dictionary<string, string> getMaterialDrop2DataTable (int value) {
		return gameDataTable_.getMaterialDrop2DataTable (value);
	}

	public Dictionary<string, string> getSkillIndexDataTable (int value) {
		return gameDataTable_.getSkillIndexDataTable (value);		
	}

	/// <summary>
	/// Takes two ints, index and value, which pass through in that order. Swapping them changes the
	/// lookup.
	/// </summary>
	public Dictionary<string, string> getWeaponMaterialDataTable (int index, int value) {
		return gameDataTable_.getWeaponMaterialDataTable (index, value);
	}

	public Dictionary<string, string> getItemDataTable (int value) {
		return gameDataTable_.getItemDataTable (value);
	}

	/// <summary>
	/// The getAll methods return a nested dictionary keyed by string, whose inner dictionaries are
	/// per-entry fields.
	/// </summary>
	public Dictionary <string, Dictionary<string, string>> getAllItemDataTable () {
		return gameDataTable_.getAllItemDataTable ();
	}

	public Dictionary<string, string> getWeaponDataTable (int value) {
		return gameDataTable_.getWeaponDataTable (value);
	}

	public Dictionary <string, Dictionary<string, string>> getAllWeaponDataTable () {
		return gameDataTable_.getAllWeaponDataTable ();
	}

	public Dictionary<string, string> getCharacterDataTable (int value) {
		return gameDataTable_.getCharacterDataTable (value);
	}

	public Dictionary <string, Dictionary<string, string>> getAllCharacterDataTable () {
		return gameDataTable_.getAllCharacterDataTable ();
	}

	public Dictionary<string, string> getEquipmentDataTable (int value) {
		return gameDataTable_.getEquipmentDataTable (value);
	}

	public Dictionary <string, Dictionary<string, string>> getAllEquipmentDataTable () {
		return gameDataTable_.getAllEquipmentDataTable ();
	}

	/// <summary>
	/// Unlike most table getters here, a single zone index returns a nested dictionary rather than
	/// one row.
	/// </summary>
	public Dictionary <string, Dictionary<string, string>> getZoneDataTable (int index) {
		return gameDataTable_.getZoneDataTable (index);
	}

	public Dictionary<string, string> getStageDataTable (int zone, int stage) {
		return gameDataTable_.getStageDataTable (zone, stage);
	}

	public Dictionary<string, string> getShuffleDataTable (int zone, int stage) {
		return gameDataTable_.getShuffleDataTable (zone, stage);
	}

	public Dictionary <string, Dictionary<string, string>> getAllTutorialDataTable () {
		return gameDataTable_.getAllTutorialDataTable ();
	}

	public Dictionary<string, Dictionary<string, string>> getAllTipDataTable () {
		return gameDataTable_.getAllTipDataTable();
	}

	/// <summary>
	/// The cash shop, text and second cash shop tables are the only lookups keyed by string rather
	/// than int.
	/// </summary>
	public Dictionary<string, string> getCashShopDataTable (string index) {
		return gameDataTable_.getCashShopDataTable (index);
	}

	public Dictionary<string, string> getTextDataTable (string index) {
		return gameDataTable_.getTextDataTable (index);
	}
	
	public Dictionary<string, string> getCashShop1DataTable (string index) {
		return gameDataTable_.getCashShop1DataTable (index);
	}

	/// <summary>
	/// The charge time is kept as a string. Any parsing of it happens outside this class.
	/// </summary>
	public void setChargeTime (string value) {
		tokenData_.setChargeTime (value);
	}

	public string getChargeTime () {
		return tokenData_.getChargeTime ();
	}

	/// <summary>
	/// Normal tokens and gold tokens are separate counters, and setting one leaves the other
	/// untouched here.
	/// </summary>
	public void setToken (int value) {
		tokenData_.setToken (value);
	}
	
	public int getToken () {
		return tokenData_.getToken ();
	}

	public void setGoldToken (int value) {
		tokenData_.setGoldToken (value);
	}
	
	public int getGoldToken () {
		return tokenData_.getGoldToken ();
	}
	/// <summary>
	/// Each achievement counter has a plain int getter and setter. This class does no incrementing,
	/// so a caller that wants to add to a counter reads it, adds, and sets the result.
	/// </summary>
	public int getAchievementQuestClear () {
		return achievementData_.getAchievementQuestClear ();
	}

	public void setAchievementQuestClear (int value) {
		achievementData_.setAchievementQuestClear (value);
	}

	public int getAchievementDeleteSkeleton () {
		return achievementData_.getAchievementDeleteSkeleton ();
	}

	public void setAchievementDeleteSkeleton (int value) {
		achievementData_.setAchievementDeleteSkeleton (value);
	}

	public int getAchievementDeleteSuccubus () {
		return achievementData_.getAchievementDeleteSuccubus ();
	}

	public void setAchievementDeleteSuccubus (int value) {
		achievementData_.setAchievementDeleteSuccubus (value);
	}

	public int getAchievementDeleteWerewolf () {
		return achievementData_.getAchievementDeleteWerewolf ();
	}

	public void setAchievementDeleteWerewolf (int value) {
		achievementData_.setAchievementDeleteWerewolf (value);
	}

	public int getAchievementDeleteDullahan () {
		return achievementData_.getAchievementDeleteDullahan ();
	}

	public void setAchievementDeleteDullahan (int value) {
		achievementData_.setAchievementDeleteDullahan (value);
	}

	public int getAchievementDeleteGargoyle () {
		return achievementData_.getAchievementDeleteGargoyle ();
	}

	public void setAchievementDeleteGargoyle (int value) {
		achievementData_.setAchievementDeleteGargoyle (value);
	}

	public int getAchievementDeleteVampire () {
		return achievementData_.getAchievementDeleteVampire ();
	}

	public void setAchievementDeleteVampire (int value) {
		achievementData_.setAchievementDeleteVampire (value);
	}

	public int getAchievementDeleteElement () {
		return achievementData_.getAchievementDeleteElement ();
	}

	public void setAchievementDeleteElement (int value) {
		achievementData_.setAchievementDeleteElement (value);
	}

	public int getAchievementDeleteKerberos () {
		return achievementData_.getAchievementDeleteKerberos ();
	}

	public void setAchievementDeleteKerberos (int value) {
		achievementData_.setAchievementDeleteKerberos (value);
	}

	/// <summary>
	/// The weapon-named counters live in the same achievement holder as the monster-named ones and
	/// follow the same int get/set pattern.
	/// </summary>
	public int getAchievementRevolver () {
		return achievementData_.getAchievementRevolver ();
	}

	public void setAchievementRevolver (int value) {
		achievementData_.setAchievementRevolver (value);
	}

	public int getAchievementShotgun () {
		return achievementData_.getAchievementShotgun ();
	}

	public void setAchievementShotgun (int value) {
		achievementData_.setAchievementShotgun (value);
	}

	public int getAchievementRifle () {
		return achievementData_.getAchievementRifle ();
	}

	public void setAchievementRifle (int value) {
		achievementData_.setAchievementRifle (value);
	}

	public int getAchievementMachinegun () {
		return achievementData_.getAchievementMachinegun ();
	}

	public void setAchievementMachinegun (int value) {
		achievementData_.setAchievementMachinegun (value);
	}

	public int getAchievementDeleteWererat () {
		return achievementData_.getAchievementDeleteWererat ();
	}

	public void setAchievementDeleteWererat (int value) {
		achievementData_.setAchievementDeleteWererat (value);
	}

	public int getAchievementDeleteZombie () {
		return achievementData_.getAchievementDeleteZombie ();
	}

	public void setAchievementDeleteZombie (int value) {
		achievementData_.setAchievementDeleteZombie (value);
	}

	public int getAchievementDeleteWitch () {
		return achievementData_.getAchievementDeleteWitch ();
	}

	public void setAchievementDeleteWitch (int value) {
		achievementData_.setAchievementDeleteWitch (value);
	}

	public int getAchievementDeleteBlackTemplar () {
		return achievementData_.getAchievementDeleteBlackTemplar ();
	}

	public void setAchievementDeleteBlackTemplar (int value) {
		achievementData_.setAchievementDeleteBlackTemplar (value);
	}

	public int getAchievementDeleteBlackMagician () {
		return achievementData_.getAchievementDeleteBlackMagician ();
	}

	public void setAchievementDeleteBlackMagician (int value) {
		achievementData_.setAchievementDeleteBlackMagician (value);
	}

	public int getAchievementDeleteBlackCleric () {
		return achievementData_.getAchievementDeleteBlackCleric ();
	}

	public void setAchievementDeleteBlackCleric (int value) {
		achievementData_.setAchievementDeleteBlackCleric (value);
	}

	public int getAchievementDeleteBlackCardinal () {
		return achievementData_.getAchievementDeleteBlackCardinal ();
	}

	public void setAchievementDeleteBlackCardinal (int value) {
		achievementData_.setAchievementDeleteBlackCardinal (value);
	}

	/// <summary>
	/// The character and hidden stage counters are the last pairs here. Like all the others, they
	/// pass the value through unchanged.
	/// </summary>
	public int getAchievementCharacter () {
		return achievementData_.getAchievementCharacter ();
	}

	public void setAchievementCharacter (int value) {
		achievementData_.setAchievementCharacter (value);
	}

	public int getAchievementHiddenStage () {
		return achievementData_.getAchievementHiddenStage ();
	}

	public void setAchievementHiddenStage (int value) {
		achievementData_.setAchievementHiddenStage (value);
	}
}
