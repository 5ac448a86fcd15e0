/*
 * Keeps the game's save data in player prefs and holds record-style data in in-memory caches.
 * Simple values such as gold, item and material counts, scenario and tutorial flags, and slot
 * visibility are read and written straight through EncryptedPlayerPrefs, with no cache. Weapons,
 * characters, equipment, stage zones, blueprints and the equipped item and equipment slots are
 * each stored as one comma-separated "field,value,field,value" string per numbered slot. The
 * constructor seeds these strings on first run (when slot 0 is missing) from JSON setting files or
 * fixed defaults, then parses them into dictionaries. Every public setter for record data rebuilds
 * the affected strings from the cache, saves them, clears the cache and re-runs the matching
 * loader, so the cache again mirrors what was saved.
 */
using UnityEngine;
using System;
using System.Text;
using System.Xml.Serialization;
using System.Collections.Generic;
using SimpleJSON;

/// <summary>
/// All loading happens in the constructor, and the getters below index the caches without checks.
/// Asking for a slot or position that was never loaded throws KeyNotFoundException or
/// ArgumentOutOfRangeException instead of returning a default.
/// </summary>
public class GamePlayData {
	//==========================================================
	// Default Key Data Dictionary Database
	//==========================================================
	private Dictionary<string,Dictionary<string,string>> inventoryList_	;//Key Data of Weapon
	/// <summary>
	/// Each cache has the same shape. Keys are slot numbers as strings ("0", "1", …). Values map
	/// field names to the values parsed from that slot's saved record. A slot whose pref is missing
	/// (read back as "N") gets no entry.
	/// </summary>
	private Dictionary<string,Dictionary<string,string>> characterList_	;//Key data of Character
	private Dictionary<string,Dictionary<string,string>> equipmentList_	;//them storage data of use when character who walk through Game to equip
	private Dictionary<string,Dictionary<string,string>> stageZoneList_	;//the Information of Difficult
	private Dictionary<string,Dictionary<string,string>> bluePrintList_	;//Blueprint data
	private Dictionary<string,Dictionary<string,string>> equipItemList_	;//storing data of use item equipped in Game
	private Dictionary<string,Dictionary<string,string>> equipEquipmentList_;//storing data of use equipment equipped in Game

	//Intialize DataBase
	public GamePlayData(){
		//List Dictionary set
		inventoryList_ 		= new Dictionary<string, Dictionary<string, string>>();
		characterList_ 		= new Dictionary<string, Dictionary<string, string>>();
		equipmentList_ 		= new Dictionary<string, Dictionary<string, string>>();
		stageZoneList_ 		= new Dictionary<string, Dictionary<string, string>>();
		bluePrintList_ 		= new Dictionary<string, Dictionary<string, string>>();
		equipItemList_ 		= new Dictionary<string, Dictionary<string, string>>();
		equipEquipmentList_ = new Dictionary<string, Dictionary<string, string>>();

		//Database check and setting
		setInventoryData();
		// Each loader seeds its own prefs if needed and then fills its own cache, so the order
		// only matters for prefs writes. The first-run seeding in setEquipItemData also adds
		// starting items and gold, which go straight to prefs and touch no cache.
		setStageZoneData();
		setCharacterData();
		setEquipmentData();
		setEquipItemData();
		setEquipEquipmentData();
		setBluePrintData();
	}
	//Delete DataBase
	~GamePlayData(){
		inventoryList_ = null;
	}

	//===========================================================
	//Jewel amount
	//===========================================================
	public void setJewelAmount(int value){
		
	}
	//Get haveJewelAmount In PlayerPrefs
	public int getJewelAmount(){
		int result = 0;
		// Reads plain PlayerPrefs rather than EncryptedPlayerPrefs. Returns 0 when nothing has
		// been stored.
		result = PlayerPrefs.GetInt ("ZALVANO_StoregeHaveJewelQuantity", 0);
		return result;
	}
	//End
	
	//===========================================================
	//Scenario
	//===========================================================
	//Origin Scenario Information Data clear
	public void setOriginScenarioStatus(string value){
		EncryptedPlayerPrefs.SetString ("OriginScenarioStatus", value);
	}
	public string getOriginScenarioStatus(){
		string result = string.Empty;
		// Returns "N_N" until a value has been saved under this key. getScenarioStatus uses the
		// same default.
		result = EncryptedPlayerPrefs.GetString ("OriginScenarioStatus", "N_N");
		return result;
	}
	//Scenario Information data clear
	public void setScenarioStatus(string value){
		EncryptedPlayerPrefs.SetString ("ScenarioStatus", value);
	}
	public string getScenarioStatus(){
		string result = string.Empty;
		result = EncryptedPlayerPrefs.GetString ("ScenarioStatus", "N_N");
		return result;
	}
	//Game Information data set to load
	public void setGameStatus(string value){
		EncryptedPlayerPrefs.SetString ("GameStatus", value);
	}
	public string getGameStatus(){
		string result = string.Empty;
		// The default here is a single "N", unlike the two scenario keys.
		result = EncryptedPlayerPrefs.GetString ("GameStatus", "N");
		return result;
	}
	//END


	//===========================================================
	//Heavy Storege Information fundamental set
	//===========================================================
	//Character Store data Check
	public void setCharacterStoreStatus(string value){
		EncryptedPlayerPrefs.SetString ("CharacterStoreStatus", value);
	}
	public string getCharacterStoreStatus(){
		string result = string.Empty;
		result = EncryptedPlayerPrefs.GetString ("CharacterStoreStatus", "N");
		return result;
	}
	//set and get Material data
	public void setMaterial(string key, int value){
		// Adds value to the stored count instead of replacing it. A stored 4 with value -1 saves
		// 3, and no clamp is applied. Each key lives under its own "Material_"+key pref.
		int materialAmount = EncryptedPlayerPrefs.GetInt ("Material_"+key, 0);
		materialAmount += value;
		EncryptedPlayerPrefs.SetInt ("Material_"+key, materialAmount);
	}
	public int getMaterial(string key){
		int materialAmount = EncryptedPlayerPrefs.GetInt ("Material_"+key, 0);
		return materialAmount;
	}
	//set and get Item data
	public void setItem(string key, int value){
		// Same additive rule as setMaterial, but under "Item_"+key. The first-run seeding in
		// setEquipItemData relies on this to grant starting quantities.
		int ItemAmount = EncryptedPlayerPrefs.GetInt ("Item_"+key, 0);
		ItemAmount += value;
		EncryptedPlayerPrefs.SetInt ("Item_"+key, ItemAmount);
	}
	public int getItem(string key){
		int ItemAmount = EncryptedPlayerPrefs.GetInt ("Item_"+key, 0);
		return ItemAmount;
	}
	//set and get Player Gold
	public void setPlayerGold(int value){
		int playerGoldAmount = 0;
		playerGoldAmount = EncryptedPlayerPrefs.GetInt ("PlayerGold", 0);
		playerGoldAmount += value;
		// Also additive, but clamped to 0…9999999. A stored 9999990 plus 20 gives 10000010 and
		// saves 9999999. A stored 50 plus -80 gives -30 and saves 0.
		playerGoldAmount = Mathf.Clamp (playerGoldAmount, 0, 9999999);
		EncryptedPlayerPrefs.SetInt ("PlayerGold", playerGoldAmount);
	}
	public int getPlayerGold(){
		int playerGoldAmount = 0;
		playerGoldAmount = EncryptedPlayerPrefs.GetInt ("PlayerGold", 0);
		return playerGoldAmount;
	}
	//set and get Tutorial status
	public void setTutorialStatus(int index, string value){
		// The status is kept as a string per index, not a bool. The getter's default is the text
		// "false".
		EncryptedPlayerPrefs.SetString ("Tutorial_" + index.ToString(), value);
	}
	public string getTutorialStatus(int index){
		string result = null;
		result = EncryptedPlayerPrefs.GetString ("Tutorial_" + index.ToString(), "false");
		return result;	
	}
	//Each Slot Available Status
	public string getEquipItemSlotStatus(int index){
		string result = null;
		// Until a status is set, each item slot reads as "Hide". The equipment-slot getter below
		// has the same default.
		result = EncryptedPlayerPrefs.GetString ("EquipItemSlot_" + index.ToString(), "Hide");
		return result;
	}
	public void setEquipItemSlotStatus(int index, string value){
		EncryptedPlayerPrefs.SetString ("EquipItemSlot_" + index.ToString(), value);
	}
	public string getEquipmentSlotStatus(int index){
		string result = null;
		result = EncryptedPlayerPrefs.GetString ("EquipmentSlot_" + index.ToString(), "Hide");
		return result;
	}
	public void setEquipmentSlotStatus(int index, string value){
		EncryptedPlayerPrefs.SetString ("EquipmentSlot_" + index.ToString(), value);
	}
	//End
	
	//===========================================================
	//Weapon certain Information Inventory Setting
	//===========================================================
	//Inventory Database return
	private void setInventoryData(){
		// Seeds the weapon records on first run, then parses all nine weapon slots into
		// inventoryList_. Every inventory setter calls this again after saving, and the seeding
		// step is skipped once slot 0 exists.
		List<string> InventoryData = getAllInventory ();
		// Only slot 0 decides whether seeding happens. If slot 0 is present, later slots are never
		// reseeded, even when they are missing.
		if (InventoryData [0].CompareTo ("N") == 0) {
			JSONParser Parser = new JSONParser ();
			
			// For each JSON row, field [0] is stored as index, [1] as name and [2] to [4] as
			// skill1 to skill3. Every weapon starts at upgrade 0 with reload false.
			JSONNode node = Parser.LoadFile ("Data/SettingData/Weapon");
			for (int i = 0; i < node.Count; i++) {
				// Only the first row starts purchased, equipped and with its blueprint. Every
				// other row starts with all three set to false.
				if (i == 0) {
					setInventory (i, "index," + (string)node [i] [0] + ",name," + (string)node [i] [1] + ",upgrade,0,purchase,true,equip,true,reload,false,blueprint,true,skill1," + (string)node [i] [2] + ",skill2," + (string)node [i] [3] + ",skill3," + (string)node [i] [4]);
				} else {
					setInventory (i, "index," + (string)node [i] [0] + ",name," + (string)node [i] [1] + ",upgrade,0,purchase,false,equip,false,reload,false,blueprint,false,skill1," + (string)node [i] [2] + ",skill2," + (string)node [i] [3] + ",skill3," + (string)node [i] [4]);
				}
			}
		}
		// Read back from prefs so that freshly seeded strings go through the same parse as
		// existing ones.
		InventoryData = getAllInventory ();
		for (int i=0; i<InventoryData.Count; i++) {
			if (InventoryData [i].CompareTo ("N") != 0) {
				// Splitting pairs up even and odd parts. "index,3,name,Gun,upgrade,0" becomes
				// {index:3, name:Gun, upgrade:0}. A value containing a comma shifts every later
				// pair.
				string[] dataList = InventoryData[i].Split(',');
				Dictionary<string, string> inventoryValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					// An odd number of parts makes dataList[j+1] throw IndexOutOfRangeException. A
					// repeated field name makes Add throw ArgumentException.
					inventoryValue.Add (dataList [j], dataList [j + 1]);
				}
				// The cache key is the slot number, so it matches the "Inventory_"+i pref for that
				// record.
				inventoryList_.Add (i.ToString (), inventoryValue);
			}
		}
	}
	//Inventory Database Saving
	private void setInventory(int key, string value){
		EncryptedPlayerPrefs.SetString ("Inventory_" + key.ToString(), value);
	}
	//Weapon Data Management Saver and Getter
	private List<string> getAllInventory(){
		List<string> result = new List<string> ();
		// Exactly nine slots are read back, so only JSON rows 0 to 8 ever reach the cache. A
		// missing pref comes back as "N".
		for (int i = 0; i < 9; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("Inventory_" + i.ToString (), "N"));
		}
		return result;
	}
	public Dictionary<string, string> getInventory(int key){
		// Looks up by slot key, unlike the methods below that look up by position in the key list.
		Dictionary<string, string> result = inventoryList_ [key.ToString()];
		return result;
	}
	//Character Inventory Management
	//Check equip Weapon data and return, check Upgrade data of Equip Weapon and return
	public int getEquipIndex(){
		// Returns the position, in the cache's key list, of the first weapon whose equip field is
		// "true". Returns 0 when none is equipped, which looks the same as position 0 being
		// equipped.
		int result = 0;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			if (inventoryData ["equip"].CompareTo ("true") == 0) {
				result = i;
				return result;
			}
		}
		return result;
	}
	public int getEquipUpgrade(){
		int result = 0;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			if (inventoryData ["equip"].CompareTo ("true") == 0) {
				// Uses the same first-equipped search as getEquipIndex. Returns that weapon's
				// upgrade parsed as an int, or 0 if nothing is equipped.
				result = int.Parse (inventoryData ["upgrade"]);
				return result;
			}
		}
		return result;
	}
	//How many weapon need.
	public int getInventoryNum(){
		// Counts only the slots that loaded, that is the non-"N" ones, up to nine.
		int result = inventoryList_.Count;
		return result;
	}
	//Check Equip Inventory and return 
	public bool getEquipInventory(int index ){
		bool result = false;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		// index is a position in the key list, not a slot key. An index at or beyond the count
		// throws ArgumentOutOfRangeException.
		Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [index]];
		if (inventoryData ["equip"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	//Inventory Database Load
	public void setEquipInventory(int index){
		// Makes the equip state exclusive. The weapon at position index gets "true" and every
		// other weapon gets "false". With index 2, slot 2 is saved with equip,true and slots 0, 1,
		// 3 and on with equip,false. All other fields are copied unchanged.
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			List<string> dataList = new List<string> (inventoryData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("equip") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + ",false,";
					}
				} else {
					data = data + dataList [j] + "," + inventoryData [dataList [j]] + ",";
				}
			}
			// Each pair adds a trailing comma, which is cut off here: "a,1,b,2," becomes
			// "a,1,b,2". An empty record would have no comma, LastIndexOf would return -1, and
			// Substring would throw.
			data = data.Substring (0, data.LastIndexOf (','));
			// The position i is used as the slot number when saving, so position and slot must
			// line up.
			setInventory (i, data);
		}
		// The cache must be cleared first because the loader uses Dictionary.Add, which throws
		// ArgumentException on keys that are already there.
		inventoryList_.Clear ();
		setInventoryData ();
	}
	//Purchase
	public void setProduceInventory(int value){
		// Marks the weapon at position value as purchased. The other weapons keep their stored
		// purchase value, and nothing is ever set back to false here.
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			List<string> dataList = new List<string> (inventoryData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("purchase") == 0 && i == value) {
					data = data + dataList [j] + ",true,";
				} else {
					data = data + dataList [j] + "," + inventoryData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setInventory (i, data);
		}
		inventoryList_.Clear ();
		setInventoryData ();
	}
	//Check inventory of character and return
	public bool getMakeInventory(int index ){
		bool result = false;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [index]];
		// Returns true only for the exact text "true" in the purchase field.
		if (inventoryData ["purchase"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	//UpGrade of Inventory
	public void setUpgradeInventory(int value){
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			List<string> dataList = new List<string> (inventoryData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				// Raises the target weapon's upgrade by one, clamped to 0…2. A weapon at 1 becomes
				// 2, and a weapon at 2 stays at 2. Every other record is rewritten unchanged.
				if (dataList [j].CompareTo ("upgrade") == 0 && i == value) {
					int upgrade = int.Parse (inventoryData [dataList [j]]);
					upgrade++;
					upgrade = Mathf.Clamp(upgrade, 0, 2);
					data = data + dataList [j] + "," + upgrade.ToString () + ",";
				} else {
					data = data + dataList [j] + "," + inventoryData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setInventory (i, data);
		}
		inventoryList_.Clear ();
		setInventoryData ();
	}
	//Load about equip Weapon Status
	public int getBuildupInventory(int index){
		int result = 0;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [index]];
		// Parses the upgrade field of the weapon at position index. The result stays within 0…2 as
		// long as it only changes through setUpgradeInventory.
		result = int.Parse(inventoryData ["upgrade"]);
		return result;
	}
	//Equip Weapon
	public string getEquipID(){
		string result = string.Empty;
		int equipIndex = getEquipIndex ();
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		// Returns the slot key string at the equipped position. When nothing is equipped, this is
		// the key at position 0. If the cache is empty, the indexer throws.
		result = inventoryDicList [equipIndex];
		return result;
	}
	//The Function return equip or no Weapon
	public Dictionary<string, string> getInventoryData(int index){
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		// Looks up by position in the key list, whereas getInventory looks up by slot key.
		Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [index]];
		return inventoryData;
	}
	//set reload bool of Weapon and setting inventory
	public void setReloadInventory(int index, string value){
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			List<string> dataList = new List<string> (inventoryData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("reload") == 0 && i == index) {
					// value is stored as given. It must contain no comma, or the next parse will
					// mispair the fields.
					data = data + dataList [j] + ","+value+ ",";
				} else {
					data = data + dataList [j] + "," + inventoryData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			
			setInventory (i, data);
		}
		inventoryList_.Clear ();
		setInventoryData ();
	}
	//load reload bool of Weapon - inventory
	public string getReloadInventory(int index){
		string result = null;
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [index]];
		// Returns the stored string ("false" when seeded), not a bool.
		result = inventoryData ["reload"];
		return result;
	}
	//Blueprint open of Inventory
	public void setBluePrintInventory(int value){
		List<string> inventoryDicList = new List<string> (inventoryList_.Keys);
		for (int i = 0; i < inventoryDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> inventoryData = inventoryList_ [inventoryDicList [i]];
			List<string> dataList = new List<string> (inventoryData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				// Sets the blueprint field to "true" for position value only. Other weapons keep
				// their stored values.
				if (dataList [j].CompareTo ("blueprint") == 0 && i == value) {
					data = data + dataList [j] + ",true,";
				} else {
					data = data + dataList [j] + "," + inventoryData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setInventory (i, data);
		}
		inventoryList_.Clear ();
		setInventoryData ();
	}
	//End
	
	//===========================================================
	//Something of Warrior - Character Inventory Setting
	//===========================================================
	//Character Database Check - if No then Character Database Setting
	private void setCharacterData(){

		// Works like setInventoryData, but for characters: it seeds from the Character JSON on
		// first run and parses nine "Character_" slots into characterList_.
		List<string> characterData = getAllCharacter ();
		
		if (characterData [0].CompareTo ("N") == 0) {
			JSONParser Parser = new JSONParser ();
			
			// For each JSON row, fields [0] to [7] are stored as index, name, slot, item, time,
			// material, reverse and composition, in that order.
			JSONNode node = Parser.LoadFile ("Data/SettingData/Character");
			for (int i = 0; i < node.Count; i++) {
				if (i == 0) {
					// The first character starts unlocked, purchased and equipped. Every other
					// character starts with all three set to false.
					setCharacter (i, "index," + (string)node [i] [0] + ",name," + (string)node [i] [1] + ",unlock,true,purchase,true,equip,true,slot," + (string)node [i] [2] + ",item," + (string)node [i] [3] + ",time," + (string)node [i] [4] + ",material," + (string)node [i] [5] + ",reverse," + (string)node [i] [6] + ",composition,"+ (string)node [i] [7]);
				} else {
					setCharacter (i, "index," + (string)node [i] [0] + ",name," + (string)node [i] [1] + ",unlock,false,purchase,false,equip,false,slot," + (string)node [i] [2] + ",item," + (string)node [i] [3] + ",time," + (string)node [i] [4] + ",material," + (string)node [i] [5] + ",reverse," + (string)node [i] [6] + ",composition,"+ (string)node [i] [7]);
				}
			}
		}
		
		characterData = getAllCharacter();
		
		for (int i=0; i<characterData.Count; i++) {
			if (characterData [i].CompareTo ("N") != 0) {
				string[] dataList = characterData[i].Split(',');
				Dictionary<string, string> characterValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					characterValue.Add (dataList [j], dataList [j + 1]);
				}
				characterList_.Add (i.ToString (), characterValue);
			}
		}
	}
	//Character Database Saving
	private void setCharacter(int key, string value){
		EncryptedPlayerPrefs.SetString ("Character_" + key.ToString(), value);
	}
	//Character Data Management Saver and Getter
	private List<string> getAllCharacter(){
		List<string> result = new List<string> ();
		// Nine slots are read, so JSON rows past 8 are never loaded.
		for (int i = 0; i < 9; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("Character_" + i.ToString (), "N"));
		}
		return result;
	}
	public Dictionary<string, string> getCharacter(int key){
		Dictionary<string, string> result = characterList_ [key.ToString()];
		return result;
	}
	//End
	//Character Management Database - the function Character Unlock , Purchase , Equip
	//Character Database set and get unLock
	public void setUnlockCharacter(int index){
		// Sets unlock to "true" for position index only. Characters that are already unlocked stay
		// unlocked, and nothing is relocked here.
		List<string> characterDicList = new List<string> (characterList_.Keys);
		for (int i = 0; i < characterDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> characterData = characterList_ [characterDicList [i]];
			List<string> dataList = new List<string> (characterData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("unlock") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + "," + characterData [dataList [j]] + ",";
					}
				} else {
					data = data + dataList [j] + "," + characterData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setCharacter (i, data);
		}
		characterList_.Clear ();
		setCharacterData ();
	}
	public string getUnlockCharacter(int index){
		string result = "N";
		return result;
	}
	//Character Database set and get puchase
	public void setPurchaseCharacter(int index){
		// Unlike the other character setters, only the one record at position index is rebuilt and
		// saved. The same index is used both as the list position and as the "Character_" slot
		// number.
		List<string> characterDicList = new List<string> (characterList_.Keys);
		string data = string.Empty;
		Dictionary<string, string> characterData = characterList_ [characterDicList [index]];
		List<string> dataList = new List<string> (characterData.Keys);
		for (int j = 0; j < dataList.Count; j++) {
			if (dataList [j].CompareTo ("purchase") == 0) {
				data = data + dataList [j] + ",true,";
			} else {
				data = data + dataList [j] + "," + characterData [dataList [j]] + ",";
			}
		}
		data = data.Substring (0, data.LastIndexOf (','));
		setCharacter (index, data);
		// The cache is still cleared and reloaded in full, because the loader re-adds every slot.
		characterList_.Clear ();
		setCharacterData ();
	}
	//Character Database get bool Purchase
	public bool getPurchaseCharacter(int index){
		bool result = false;
		List<string> characterDicList = new List<string> (characterList_.Keys);
		Dictionary<string, string> characterData = characterList_ [characterDicList [index]];
		if (characterData ["purchase"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	//Character Database set and get Equip
	public void setEquipCharacter(int index){
		// Equip is exclusive, just as for weapons. The character at position index gets "true" and
		// every other character gets "false".
		List<string> characterDicList = new List<string> (characterList_.Keys);
		for (int i = 0; i < characterDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> characterData = characterList_ [characterDicList [i]];
			List<string> dataList = new List<string> (characterData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("equip") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + ",false,";
					}
				} else {
					data = data + dataList [j] + "," + characterData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setCharacter (i, data);
		}
		characterList_.Clear ();
		setCharacterData ();
	}
	//Character Database set and get bool Equip
	public bool getEquipCharacter(int index){
		bool result = false;
		List<string> characterDicList = new List<string> (characterList_.Keys);
		Dictionary<string, string> characterData = characterList_ [characterDicList [index]];
		// Returns true only for the exact text "true" in the equip field.
		if (characterData ["equip"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	//Character Database set and get Equip Index
	public int getEquipCharacterIndex(){
		// Returns the position of the first equipped character, or 0 when none is equipped.
		// setEquipCharacter normally leaves exactly one equipped.
		int result = 0;
		List<string> characterDicList = new List<string> (characterList_.Keys);
		for (int i = 0; i < characterDicList.Count; i++) {
			Dictionary<string, string> characterData = characterList_ [characterDicList [i]];
			if (characterData ["equip"].CompareTo ("true") == 0) {
				result = i;
				return result;
			}
		}
		return result;
	}
	//End
	
	//===========================================================
	//Equipment Manual - Character Inventory Setting
	//===========================================================
	//Equipment Database Check - if No then Equipment Database Setting
	private void setEquipmentData(){
		// Seeds the equipment records from the Equipment JSON on first run, then parses nine
		// "Equipment_" slots into equipmentList_.
		List<string> equipmentData = getAllEquipment ();

		if (equipmentData [0].CompareTo ("N") == 0) {
			JSONParser Parser = new JSONParser ();
			
			JSONNode node = Parser.LoadFile ("Data/SettingData/Equipment");
			for (int i = 0; i < node.Count; i++) {
				// Every piece starts locked, unpurchased and unequipped, including the first row.
				// Fields [2] to [5] of each JSON row are stored as time1, time2, blocktime and
				// material.
				setEquipment (i, "index," + (string)node [i] [0] + ",name," + (string)node [i] [1] + ",unlock,false,purchase,false,equip,false,time1," + (string)node [i] [2] + ",time2," + (string)node [i] [3] + ",blocktime," + (string)node [i] [4] + ",material,"+ (string)node [i] [5]);
			}
		}
		
		equipmentData = getAllEquipment();
		
		for (int i=0; i<equipmentData.Count; i++) {
			if (equipmentData [i].CompareTo ("N") != 0) {
				string[] dataList = equipmentData[i].Split(',');
				Dictionary<string, string> equipmentValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					equipmentValue.Add (dataList [j], dataList [j + 1]);
				}
				equipmentList_.Add (i.ToString (), equipmentValue);
			}
		}
	}
	//Equipment Database Saving
	private void setEquipment(int key, string value){
		EncryptedPlayerPrefs.SetString ("Equipment_" + key.ToString(), value);
	}
	//Equipment Data Management Saver and Getter
	private List<string> getAllEquipment(){
		List<string> result = new List<string> ();
		// Nine slots are read, as for weapons and characters.
		for (int i = 0; i < 9; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("Equipment_" + i.ToString (), "N"));
		}
		return result;
	}
	public Dictionary<string, string> getEquipment(int key){
		// Looks up by slot key. A key for a slot that never loaded throws KeyNotFoundException.
		Dictionary<string, string> result = equipmentList_ [key.ToString()];

		return result;
	}
	//Equipment Management Database - the function Equipment Unlock , Purchase , Equip
	//Equipment Database set and get unLock
	public void setUnlockEquipment(int index){
		// Sets unlock to "true" for position index only. Every other record, including its unlock
		// field, is rewritten unchanged.
		List<string> equipmentDicList = new List<string> (equipmentList_.Keys);
		for (int i = 0; i < equipmentDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> equipmentData = equipmentList_ [equipmentDicList [i]];
			List<string> dataList = new List<string> (equipmentData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("unlock") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + "," + equipmentData [dataList [j]] + ",";
					}
				} else {
					data = data + dataList [j] + "," + equipmentData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setEquipment (i, data);
		}
		equipmentList_.Clear ();
		setEquipmentData ();
	}
	//Get With the Item Use 
	public bool getUnlockEquipment(int index){
		bool result = false;
		List<string> equipmentDicList = new List<string> (equipmentList_.Keys);
		Dictionary<string, string> equipmentData = equipmentList_ [equipmentDicList [index]];
		// Returns true only when the stored unlock text is exactly "true".
		if (equipmentData ["unlock"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	
	//Equipment Database set and get puchase
	public void setPurchaseEquipment(int index){
		// Same pattern as setUnlockEquipment, but for the purchase field. Nothing is ever reset to
		// "false" here.
		List<string> equipmentDicList = new List<string> (equipmentList_.Keys);
		for (int i = 0; i < equipmentDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> equipmentData = equipmentList_ [equipmentDicList [i]];
			List<string> dataList = new List<string> (equipmentData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("purchase") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + "," + equipmentData [dataList [j]] + ",";
					}
				} else {
					data = data + dataList [j] + "," + equipmentData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setEquipment (i, data);
		}
		equipmentList_.Clear ();
		setEquipmentData ();
	}
	//Equipment Database get bool Purchase
	public bool getPurchaseEquipment(int index){
		bool result = false;
		List<string> equipmentDicList = new List<string> (equipmentList_.Keys);
		Dictionary<string, string> equipmentData = equipmentList_ [equipmentDicList [index]];
		
		if (equipmentData ["purchase"].CompareTo ("true") == 0) {
			result = true;
			return result;
		}
		return result;
	}
	//End
	//===========================================================
	//Stage Information Database Setting
	//===========================================================
	//Stage Database Check - if No, then make database
	private void setStageZoneData(){
		// Builds one record per zone, holding its stage count, clear count, unlock flag and last
		// played stage. It then parses the five "Information_StageZone_" slots into
		// stageZoneList_.
		List<string> stageZoneData = getAllStageZone ();
		// The five zones seeded here match the five slots that getAllStageZone reads back.
		int num = 5;
		if (stageZoneData [0] == "N") {
			JSONParser Parser = new JSONParser ();
			JSONNode node = Parser.LoadFile ("Data/SettingData/Zone");
			int stageCount = 0;
			for (int i = 0; i < num; i++) {
				for (int j = 0; j < node.Count; j++) {
					// Counts the JSON rows whose field [1] parses to this zone's number (i+1). If
					// three rows hold "1", zone 0 is saved with StageNum,3. A non-numeric field
					// [1] makes int.Parse throw.
					if (int.Parse ((string)node [j] [1]) == i + 1) {
						++stageCount;
					}
				}
				// Only zone 0 starts unlocked. Every zone starts with Clear 0 and LastPlay 1.
				if (i == 0) {
					setStageZone (i, "StageNum,"+stageCount.ToString()+",Clear,0,UnLock,true,LastPlay,1");
				} else {
					setStageZone (i, "StageNum,"+stageCount.ToString()+",Clear,0,UnLock,false,LastPlay,1");
				}
				// The counter is reset so that each zone counts only its own rows.
				stageCount = 0;
			}
		}
		
		stageZoneData = getAllStageZone();
		
		for (int i=0; i<stageZoneData.Count; i++) {
			if (stageZoneData [i].CompareTo ("N") != 0) {
				string[] dataList = stageZoneData[i].Split(',');
				Dictionary<string, string> stageZoneValue = new Dictionary<string, string> ();
				// A zone record parses to four fields, for example {StageNum:3, Clear:0,
				// UnLock:true, LastPlay:1}.
				for (int j = 0; j < dataList.Length; j += 2) {
					stageZoneValue.Add (dataList [j], dataList [j + 1]);
				}
				stageZoneList_.Add (i.ToString (), stageZoneValue);
			}
		}
	}
	//Stage Database Save
	private void setStageZone(int key, string value){
		EncryptedPlayerPrefs.SetString ("Information_StageZone_" + key.ToString(), value);
	}
	//Stage Page Database Getter
	private List<string> getAllStageZone(){
		List<string> result = new List<string> ();
		for (int i = 0; i < 5; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("Information_StageZone_" + i.ToString (), "N"));
		}
		return result;
	}
	//Stage Database Clear Area
	public void setClearStageZone(int value){
		List<string> stageZoneDicList = new List<string> (stageZoneList_.Keys);
		for (int i = 0; i < stageZoneDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> stageZoneData = stageZoneList_ [stageZoneDicList [i]];
			List<string> dataList = new List<string> (stageZoneData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				// value is a 1-based zone number, so value 1 targets slot 0 and raises its Clear
				// by one, from 0 to 1. A value outside 1…5 matches no slot, so every record is
				// saved unchanged.
				if (dataList [j].CompareTo ("Clear") == 0 && i == value-1) {
					data = data + dataList [j] + ","+ (int.Parse(stageZoneData[dataList[j]]) + 1).ToString() + ",";
				} else {
					data = data + dataList [j] + "," + stageZoneData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setStageZone (i, data);
		}
		stageZoneList_.Clear ();
		setStageZoneData ();
	}
	//Stage Database UnLock Area
	public void setUnLockStageZone(int value){
		List<string> stageZoneDicList = new List<string> (stageZoneList_.Keys);
		for (int i = 0; i < stageZoneDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> stageZoneData = stageZoneList_ [stageZoneDicList [i]];
			List<string> dataList = new List<string> (stageZoneData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				// value is 1-based, as in setClearStageZone. Only that zone's UnLock becomes
				// "true".
				if (dataList [j].CompareTo ("UnLock") == 0 && i == value-1) {
					data = data + dataList [j] + ",true,";
				} else {
					data = data + dataList [j] + "," + stageZoneData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setStageZone (i, data);
		}
		stageZoneList_.Clear ();
		setStageZoneData ();
	}
	//Stage Database Last Played Stage
	public void setLastPlayStageZone(int zone, int stage){
		List<string> stageZoneDicList = new List<string> (stageZoneList_.Keys);
		for (int i = 0; i < stageZoneDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> stageZoneData = stageZoneList_ [stageZoneDicList [i]];
			List<string> dataList = new List<string> (stageZoneData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				// zone is 1-based and stage replaces the stored LastPlay value. With zone 2 and
				// stage 4, slot 1 is saved with LastPlay,4.
				if (dataList [j].CompareTo ("LastPlay") == 0 && i == zone-1) {
					data = data + dataList [j] + ","+ stage.ToString() + ",";
				} else {
					data = data + dataList [j] + "," + stageZoneData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setStageZone (i, data);
		}
		stageZoneList_.Clear ();
		setStageZoneData();
	}
	public Dictionary<string, string> getStageZone(int index){
		// The cached dictionary itself is returned. Changes a caller makes to it alter the cache
		// but are not saved, and the next reload replaces them.
		Dictionary<string, string> result = new Dictionary<string, string>();
		result = stageZoneList_ [index.ToString()];
		return result;
	}
	//===========================================================
	//Select Item, Equipment and Save, Load
	//===========================================================
	//Item Slot Check - if No, then make database
	private void setEquipItemData(){
		// Seeds three equipped-item slots on first run. It also grants starting stock in the same
		// step: 3 of item 4004, 5 of item 4017 and 100 gold.
		List<string> equipItemData = getAllEquipItem ();
		if (equipItemData [0].CompareTo ("N") == 0) {
			// setItem and setPlayerGold add to what is stored. The grant still happens only once,
			// because slot 0 is written below and later reloads skip this branch.
			setItem("4004", 3);
			setItem ("4017", 5);
			setPlayerGold (100);
			for (int i = 0; i < 3; i++) {
				if (i == 0) {
					// Slot 0 starts holding item 4004 and the other two slots start empty. The
					// string "index,N" is what marks an empty slot.
					setEquipItem (i, "index,4004");
				} else {
					setEquipItem (i, "index,N");
				}
			} 
		}
		
		equipItemData = getAllEquipItem ();
		
		for (int i=0; i<equipItemData.Count; i++) {
			if (equipItemData [i].CompareTo ("N") != 0) {
				string[] dataList = equipItemData[i].Split(',');
				Dictionary<string, string> equipItemValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					equipItemValue.Add (dataList [j], dataList [j + 1]);
				}
				equipItemList_.Add (i.ToString (), equipItemValue);
			}
		}
	}
	//Equip Item Database set
	private void setEquipItem(int key, string value){
		EncryptedPlayerPrefs.SetString ("EquipItem_" + key.ToString(), value);
	}
	//Equip Item Database get
	private List<string> getAllEquipItem(){
		List<string> result = new List<string> ();
		// Three item slots are read, matching the three that were seeded.
		for (int i = 0; i < 3; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("EquipItem_" + i.ToString (), "N"));
		}
		return result;
	}
	//Equip Item Database process
	public void setNewEquipItem(int index, int key){
		// index is the slot key here, not a position, and key becomes that slot's index field. A
		// slot that is not loaded throws KeyNotFoundException.
		string data = string.Empty;
		Dictionary<string, string> equipItemData = equipItemList_ [index.ToString()];
		List<string> dataList = new List<string> (equipItemData.Keys);
		for (int i = 0; i < dataList.Count; i++) {
			if (dataList [i].CompareTo ("index") == 0) {
				data = data + dataList [i] + "," + key.ToString()+ ",";
			} else {
				data = data + dataList [i] + "," + equipItemData [dataList [i]] + ",";
			}
		}
		data = data.Substring (0, data.LastIndexOf (','));
		setEquipItem (index, data);
		equipItemList_.Clear ();
		setEquipItemData ();
	}
	//New Item to Equip
	public Dictionary<string, string> getEquipItem(int index){
		Dictionary<string, string> result = new Dictionary<string, string>();
		result = equipItemList_ [index.ToString()];
		return result;
	}
	//Delete Item in Equip
	public void deleteEquipItem(int index){
		string data = string.Empty;
		Dictionary<string, string> equipItemData = equipItemList_ [index.ToString()];
		List<string> dataList = new List<string> (equipItemData.Keys);
		for (int i = 0; i < dataList.Count; i++) {
			if (dataList [i].CompareTo ("index") == 0) {
				// The record is saved as "index,N" instead of a bare "N". The slot stays loaded
				// and can be reused by setNewEquipItem.
				data = data + dataList [i] + ",N,";
			} else {
				data = data + dataList [i] + "," + equipItemData [dataList [i]] + ",";
			}
		}
		data = data.Substring (0, data.LastIndexOf (','));
		setEquipItem (index, data);
		equipItemList_.Clear ();
		setEquipItemData ();
	}
	//===========================================================
	//Equipment Select Item and Save, Load
	//===========================================================
	//Equipment Database Check - if No, then make database
	private void setEquipEquipmentData(){
		// Two equipment slots are seeded, both as "index,N". The two branches write the same
		// string.
		List<string> equipEquipmentData = getAllEquipEquipment ();
		if (equipEquipmentData [0].CompareTo ("N") == 0) {
			for (int i = 0; i < 2; i++) {
				if (i == 0) {
					setEquipEquipment (i, "index,N");
				} else {
					setEquipEquipment (i, "index,N");
				}
			}
		}
		
		equipEquipmentData = getAllEquipEquipment ();
		
		for (int i=0; i<equipEquipmentData.Count; i++) {
			if (equipEquipmentData [i].CompareTo ("N") != 0) {
				string[] dataList = equipEquipmentData[i].Split(',');
				Dictionary<string, string> equipEquipmentValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					equipEquipmentValue.Add (dataList [j], dataList [j + 1]);
				}
				equipEquipmentList_.Add (i.ToString (), equipEquipmentValue);
			}
		}
	}
	//Equip Equipment Database set
	private void setEquipEquipment(int key, string value){
		EncryptedPlayerPrefs.SetString ("EquipEquipment_" + key.ToString(), value);
	}
	//Equip Equipment Database get
	private List<string> getAllEquipEquipment(){
		List<string> result = new List<string> ();
		// Two slots are read back, matching the two that were seeded.
		for (int i = 0; i < 2; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("EquipEquipment_" + i.ToString (), "N"));
		}
		return result;
	}
	//Equip Equipment Database process
	public void setEquipEquipment(int index, int key){
		string data = string.Empty;
		Dictionary<string, string> equipEquipmentData = equipEquipmentList_ [index.ToString()];
		List<string> dataList = new List<string> (equipEquipmentData.Keys);
		for (int i = 0; i < dataList.Count; i++) {
			if (dataList [i].CompareTo ("index") == 0) {
				data = data + dataList [i] + "," + key.ToString()+ ",";
			} else {
				data = data + dataList [i] + "," + equipEquipmentData [dataList [i]] + ",";
			}
		}
		data = data.Substring (0, data.LastIndexOf (','));
		setEquipEquipment (index, data);
		equipEquipmentList_.Clear ();
		setEquipEquipmentData ();
	}
	//New Equipment to Equip
	public Dictionary<string, string> getEquipEquipment(int index){
		// Returns the cached record by slot key, with index set to "N" when the slot is empty.
		Dictionary<string, string> result = equipEquipmentList_ [index.ToString()];
		return result;
	}
	//Delete Equipment in Equip
	public void deleteEquipEquipment(int index){
		string data = string.Empty;
		Dictionary<string, string> equipEquipmentData = equipEquipmentList_ [index.ToString()];
		List<string> dataList = new List<string> (equipEquipmentData.Keys);
		for (int i = 0; i < dataList.Count; i++) {
			if (dataList [i].CompareTo ("index") == 0) {
				// As with items, clearing writes "index,N", so the slot stays in the cache.
				data = data + dataList [i] + ",N,";
			} else {
				data = data + dataList [i] + "," + equipEquipmentData [dataList [i]] + ",";
			}
		}
		data = data.Substring (0, data.LastIndexOf (','));
		setEquipEquipment (index, data);
		equipEquipmentList_.Clear ();
		setEquipEquipmentData ();
	}
	//===========================================================
	//Weapon Produce - Blueprint Setting
	//===========================================================
	//Blueprint Database Check - Json Load
	private void setBluePrintData(){
		// Seeds blueprint records from the Weapon Schematics JSON on first run, then parses all
		// "BluePrint_" slots into bluePrintList_.
		List<string> bluePrintData = getAllBluePrint ();
		
		if (bluePrintData [0].CompareTo ("N") == 0) {
			JSONParser Parser = new JSONParser ();
			JSONNode node = Parser.LoadFile ("Data/SettingData/Weapon Schematics");
			for (int i = 0; i < node.Count; i++) {
				// JSON fields [0] to [2] are stored as index, weapon and piece. Every blueprint
				// starts with get set to "false".
				setBluePrint (i, "index," + (string)node [i] [0] + ",weapon," + (string)node [i] [1] + ",piece," + (string)node [i] [2] + ",get,false");
			}
		}
		
		bluePrintData = getAllBluePrint ();
		
		for (int i=0; i<bluePrintData.Count; i++) {
			if (bluePrintData [i].CompareTo ("N") != 0) {
				string[] dataList = bluePrintData[i].Split(',');
				Dictionary<string, string> bluePrintValue = new Dictionary<string, string> ();
				for (int j = 0; j < dataList.Length; j += 2) {
					bluePrintValue.Add (dataList [j], dataList [j + 1]);
				}
				bluePrintList_.Add (i.ToString (), bluePrintValue);
			}
		}
	}
	//Blueprint Database set
	private void setBluePrint(int key, string value){
		EncryptedPlayerPrefs.SetString ("BluePrint_" + key.ToString(), value);
	}
	//Blueprint Database get
	private List<string> getAllBluePrint(){
		List<string> result = new List<string> ();
		// Forty-four slots are read. JSON rows beyond that are saved but never loaded.
		for (int i = 0; i < 44; i++) {
			result.Add (EncryptedPlayerPrefs.GetString ("BluePrint_" + i.ToString (), "N"));
		}
		return result;
	}
	//How Many Blueprint
	public int getBluePrintNum(){
		// Counts only the blueprint slots that loaded.
		int result = bluePrintList_.Count;
		return result;
	}
	public Dictionary<string, string> getBluePrint(int key){
		Dictionary<string, string> result = bluePrintList_ [key.ToString()];
		return result;
	}
	//Blueprint Database process
	public void setGetBluePrint(int index){
		// Sets get to "true" for the blueprint at position index. Blueprints already obtained keep
		// their "true", and nothing is reset here.
		List<string> bluePrintDicList = new List<string> (bluePrintList_.Keys);
		for (int i = 0; i < bluePrintDicList.Count; i++) {
			string data = string.Empty;
			Dictionary<string, string> bluePrintData = bluePrintList_ [bluePrintDicList [i]];
			List<string> dataList = new List<string> (bluePrintData.Keys);
			for (int j = 0; j < dataList.Count; j++) {
				if (dataList [j].CompareTo ("get") == 0) {
					if (i == index) {
						data = data + dataList [j] + ",true,";
					} else {
						data = data + dataList [j] + "," + bluePrintData [dataList [j]] + ",";
					}
				} else {
					data = data + dataList [j] + "," + bluePrintData [dataList [j]] + ",";
				}
			}
			data = data.Substring (0, data.LastIndexOf (','));
			setBluePrint (i, data);
		}
		bluePrintList_.Clear ();
		setBluePrintData ();
	}
	//Blueprints not yet obtained
	public List<string> getBluePrintList(){
		List<string> result = new List<string> ();
		List<string> bluePrintDicList = new List<string> (bluePrintList_.Keys);
		for (int i = 0; i < bluePrintDicList.Count; i++) {
			// Collects the stored index field, which comes from JSON field [0], of every blueprint
			// whose get is the exact text "false". It returns those values, not the slot keys, in
			// key-list order.
			if (bluePrintList_ [bluePrintDicList [i]] ["get"] == "false") {
				string key = bluePrintList_[bluePrintDicList [i]]["index"];
				result.Add (key);
			}
		}
		return result;
	}
}
