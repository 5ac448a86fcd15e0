/*
 * Keeps loaded AssetBundles in one of two dictionaries, keyed by a short name cut from each
 * bundle's file name, and selectAssetBundleListNum picks which dictionary is live. AddAssetBundle
 * with a list takes short keys, skips those already loaded, maps the rest to full paths recorded
 * at first registration and passes them to a ReloadAssetBundle component. That component registers
 * each downloaded bundle through AddAssetBundle(path, bundle) and then calls EndAssetBundleLoad.
 * EndAssetBundleLoad reads the screen name saved in callBackObject and calls the matching
 * GameManager setter. Removing a bundle unloads it, copies the remaining entries into the other
 * dictionary and makes that one live.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.IO;

/// <summary>
/// Code normally reaches this class through SharedAssetBundleManager, but the public constructor
/// also allows separate instances, each with its own dictionaries and live-list selector.
/// </summary>
public class AssetBundleManager
{

		/// <summary>
		/// Platform prefix set by FirstSetting: "IOS_" on the iPhone player and "Android_" on every
		/// other platform.
		/// </summary>
		string platform;

		/// <summary>
		/// Screen name saved by the list-based AddAssetBundle. EndAssetBundleLoad switches on it,
		/// so it must be set before the loader finishes.
		/// </summary>
		private string callBackObject;

		/// <summary>
		/// 1 makes assetBundleList1 live and 2 makes assetBundleList2 live. Lookups, adds and
		/// removals touch only the live dictionary, and each successful removal flips this value.
		/// Any other value makes all of them do nothing.
		/// </summary>
		private int selectAssetBundleListNum = 1;

		//キーと実際のパス
		private Dictionary<string,string> assetBundlePathList = new Dictionary<string, string> ();
	
		//コレクションのpathList
		private List<string> collectionPathList = new List<string> ();

		//コレクションObjectのリスト
		private List<GameObject> assetBundleCollectionList = new List<GameObject>();

		//AssetBundleのリスト
		private Dictionary<string,AssetBundle> assetBundleList1 = new Dictionary<string, AssetBundle>();

		/// <summary>
		/// Receives the surviving entries when a removal runs while list 1 is live, and is replaced
		/// by a fresh dictionary each time that happens.
		/// </summary>
		private Dictionary<string,AssetBundle> assetBundleList2 = new Dictionary<string, AssetBundle>();

		const string URLPATH = "http://assets.example/game/";

		private GameObject go_Mono;

	public AssetBundleManager(){}

		//-----------------------------------
		//	AssetBundleのシングルトンクラス

		private static AssetBundleManager sharedAssetBundleManager_;
		
		//	シングルトンオブジェクトの参照
		public static AssetBundleManager SharedAssetBundleManager {
			
			//	ゲッタでインスタンスを返す
			get { 
				// Created on first access and reused by every later call.
				if (sharedAssetBundleManager_ == null) {
					sharedAssetBundleManager_ = new AssetBundleManager();
				}
				return sharedAssetBundleManager_;
			}
		}

		public void FirstSetting(){
	
			// Returns early once collectionPathList has entries, so platform is only set while
			// that list is empty.
			if (collectionPathList.Count != 0) {
				return;
			} 
	
			//プラットホームの判定
			if(Application.platform == RuntimePlatform.IPhonePlayer) {
				platform="IOS_";
			}else{
				platform="Android_";
			}
		}

		//コレクションObjectのリストに追加
		public void AddAssetBundleCollectionList(GameObject obj){
			// No duplicate check, so the same object can be added more than once.
			assetBundleCollectionList.Add (obj);
		}
		

		//コレクションObjectを取得
		public GameObject GetAssetBundleCollectionList(string name){
			GameObject obj = null;
			
			// Linear search by GameObject name. When names repeat, the first match wins, and the
			// method returns null when nothing matches.
			for (int i = 0; i < assetBundleCollectionList.Count; i++) {
		
				if(assetBundleCollectionList[i].name == name){
					
					obj = assetBundleCollectionList[i];
					break;
				}
			
			}
			
			return obj;
			
		}

		//AssetBundle一覧を取得
		public int GetCollectionPathListCount(){
			return collectionPathList.Count;
		}

		public string GetCollectionPathList(int index){
		
				
			string key = null;
			
			// index must lie in 0..Count-1, or the list indexer throws
			// ArgumentOutOfRangeException.
			key = collectionPathList [index];

				
			return key;
		
		}


		//AssetBundleの登録
		public void AddAssetBundle(string key,AssetBundle asset){

			//キー作成
			string rKey = null;
			int keyLen = 0;
			
			// The short key is built from the last '/' segment by dropping its first and last '_'
			// parts. Example: ".../IOS_WorldMapCollection_ver1" splits into
			// ["IOS","WorldMapCollection","ver1"], the loop runs only for i=1, and rKey becomes
			// "WorldMapCollection".
			keyLen = key.Split('/').Length;

			// If the file name has fewer than three '_' parts, the loop never runs, rKey stays
			// null, and Dictionary.Add then throws ArgumentNullException.
			for (int i = 1; i<key.Split('/')[keyLen - 1].Split('_').Length - 1; i++){

				// Underscores rejoin the interior parts, so "IOS_Zone_Map_ver1" gives "Zone_Map".
				if ( i != 1){
					rKey += "_";
				}

				rKey += key.Split('/')[keyLen - 1].Split('_') [i];

			}
	
			// Add throws if rKey is already in the live dictionary, so a bundle must be removed
			// before it is registered again under the same key.
			if (selectAssetBundleListNum == 1) {
				assetBundleList1.Add (rKey, asset);

				//パスリストに未登録ならば登録する
				if (assetBundlePathList.ContainsKey (rKey)) {
					// The path list keeps the first path seen for each key and is never cleared by
					// removals, which lets a later request reload a removed bundle by its short
					// key.
					return;
				} else {
					assetBundlePathList.Add (rKey, key);
				}

			} else if (selectAssetBundleListNum == 2) {

				assetBundleList2.Add (rKey, asset);

				//パスリストに未登録ならば登録する
				if (assetBundlePathList.ContainsKey (rKey)) {
					return;
				} else {
					assetBundlePathList.Add (rKey, key);
				}

			} 
		}


		/// <summary>
		/// Takes short keys, not paths. A key can only be loaded if an earlier AddAssetBundle(path,
		/// bundle) recorded its path; unknown keys are only logged and skipped.
		/// </summary>
		public void AddAssetBundle(string objName, List<string> keys){
	
			string path = null;
			List<string> loadKeys = new List<string> ();
	
			if (selectAssetBundleListNum == 1) {
				for (int i = 0; i < keys.Count; i++) {

					//辞書に存在しないキーを検査
					if (assetBundleList1.ContainsKey (keys [i])) {
						continue;
					} else {
						if (assetBundlePathList.ContainsKey (keys [i])) {	
							path = assetBundlePathList [keys [i]];
							loadKeys.Add (path);
						} else {
							Debug.Log ("Not Path Key : " + keys [i]);
						}
					}
				}
				
			} else if (selectAssetBundleListNum == 2) {

				for (int i = 0; i < keys.Count; i++) {
					//辞書に存在しないキーを検査
					if (assetBundleList2.ContainsKey (keys [i])) {
						continue;
					} else {
						if (assetBundlePathList.ContainsKey (keys [i])) {
							path = assetBundlePathList [keys [i]];
							loadKeys.Add (path);
						} else {
							Debug.Log ("Not Path Key : " + keys [i]);
						}
					}
				}

			} 

			// Set before either branch, so EndAssetBundleLoad dispatches to this screen whether it
			// runs now or after the loader finishes. A second call before a load ends replaces the
			// name, so both completions dispatch to the later screen.
			callBackObject = objName;

			//ロードする必要のあるデータが無い場合終了
			if (loadKeys.Count == 0) {
				// Nothing needs fetching, so the completion callback runs synchronously inside
				// this call.
				EndAssetBundleLoad();
				return;
			} else {
				// Starts a coroutine on the ReloadAssetBundle component of the object
				// GameManager.GetMono returns. It loads the paths one at a time, registers each
				// bundle under its full path, and calls EndAssetBundleLoad after the last one.
				GameManager.SharedGameManager.GetMono ().GetComponent<ReloadAssetBundle> ().ReloadingAssetBundle (loadKeys);
			}
		}

		public void EndAssetBundleLoad(){

			//ロード完了時の処理
			switch (callBackObject) {
			// "ZoneMap" runs two setters. Names not listed here, including null, fall to default
			// and do nothing.
			case "Scenario":
					GameManager.SharedGameManager.SetScenarioSprite();
					break;
			case "WorldMap":
					GameManager.SharedGameManager.SetWorldMapSprite();
					break;
			case "ZoneMap":
					GameManager.SharedGameManager.SetZoneMapSprite();
					GameManager.SharedGameManager.SetQuestSprite();
					break;

					
			case "ItemStore":
					GameManager.SharedGameManager.SetItemStoreSprite();
					break;
					
			case "CharacterStore":
					GameManager.SharedGameManager.SetCharacterStoreSprite();
					break;

			case "WeaponStore":
					GameManager.SharedGameManager.SetWeaponStoreSprite();
					break;

			case "InAppStore":
					GameManager.SharedGameManager.SetInAppStoreSprite();
					break;

			case "ScenarioReplay":
					GameManager.SharedGameManager.SetScenarioReplaySprite();
					break;

			case "InGame":
					GameManager.SharedGameManager.EndLoadingInGame();
					break;

				default:
					break;
			}
		
		}

		//AssetBundle削除
		public void RemoveAssetBundle(string key){

			// These three keys are never unloaded here; only RemoveAssetBundleCustom can unload
			// them.
			if (key == "Buy_SkeletonData" || key == "InAppStoreCollection" || key == "ItemCollection") {
				return;
			}

			if (key == "SkillCollection") {
				Debug.Log ("delete skill");
			}
						
		
			AssetBundle asset = null;
			List<string> assetBKeys = new List<string> ();
			
			if (selectAssetBundleListNum == 1) {
				
				// A key missing from the live dictionary leaves everything unchanged, including
				// which list is live.
				if(assetBundleList1.ContainsKey(key)){
					
					
					//メモリ解放
					assetBundleList1[key].Unload(true);
					// The entry is nulled rather than removed, so the copy loop below skips it and
					// the key disappears when the old dictionary is cleared. Example: list 1 live
					// with {A,B,C}, remove B: B is unloaded, list 2 becomes {A,C}, list 1 is
					// emptied and the selector becomes 2.
					assetBundleList1[key] = null;
					
					//一時保管リストに現在AssetBundle読み込みリストを移す
					assetBKeys = new List<string>(assetBundleList1.Keys);
					
					assetBundleList2 = new Dictionary<string, AssetBundle>();
					
					for (int i = 0; i < assetBKeys.Count; i++) {
						
						asset = assetBundleList1[assetBKeys[i]];
						
						if(asset == null){
							continue;
						}
						
						assetBundleList2.Add(assetBKeys[i], asset);
						
						
						
					}
					
					assetBundleList1.Clear();
					
					selectAssetBundleListNum = 2;
				}
				
				
			} else if (selectAssetBundleListNum == 2){
				
				// Mirror of the branch above with the two dictionaries swapped; afterwards list 1
				// is live again.
				if(assetBundleList2.ContainsKey(key)){
					
					
					//メモリ解放
					assetBundleList2[key].Unload(true);
					assetBundleList2[key] = null;
					
					//一時保管リストに現在AssetBundle読み込みリストを移す
					assetBKeys = new List<string>(assetBundleList2.Keys);
					
					assetBundleList1 = new Dictionary<string, AssetBundle>();
					
					for (int i = 0; i < assetBKeys.Count; i++) {
						
						asset = assetBundleList2[assetBKeys[i]];
						
						if(asset == null){
							continue;
						}
						
						assetBundleList1.Add(assetBKeys[i], asset);
						
						
						
					}
					
					assetBundleList2.Clear();
					
					selectAssetBundleListNum = 1;
					
					
				
			}
			
			}
			}

		//AssetBundle読み込み
		public AssetBundle GetAssetBundle(string key){
			
			// Returns null when the key is absent from the live dictionary.
			AssetBundle asset = null;
			
			if (selectAssetBundleListNum == 1) {
				
				if(assetBundleList1.ContainsKey(key)){
					asset = assetBundleList1[key];
				}
				
			} else if (selectAssetBundleListNum == 2) {
				
				if(assetBundleList2.ContainsKey(key)){
					asset = assetBundleList2[key];
				}

				
			} 
			
			return asset;
		}


		//AssetBundle削除
		public void RemoveAssetBundleCustom(string key){
		

			// Same removal and list swap as RemoveAssetBundle, but without the guard that protects
			// the three reserved keys.
			if (key == "SkillCollection") {
				Debug.Log ("delete skill");
			}
				
			
						
						
		
			AssetBundle asset = null;
			List<string> assetBKeys = new List<string> ();
			
			if (selectAssetBundleListNum == 1) {
				
				if(assetBundleList1.ContainsKey(key)){
					
					
					//メモリ解放
					assetBundleList1[key].Unload(true);
					assetBundleList1[key] = null;
					
					//一時保管リストに現在AssetBundle読み込みリストを移す
					assetBKeys = new List<string>(assetBundleList1.Keys);
					
					assetBundleList2 = new Dictionary<string, AssetBundle>();
					
					for (int i = 0; i < assetBKeys.Count; i++) {
						
						asset = assetBundleList1[assetBKeys[i]];
						
						if(asset == null){
							continue;
						}
						
						assetBundleList2.Add(assetBKeys[i], asset);
						
						
						
					}
					
					assetBundleList1.Clear();
					
					selectAssetBundleListNum = 2;
				}
				
				
			} else if (selectAssetBundleListNum == 2){
				
				if(assetBundleList2.ContainsKey(key)){
					
					
					//メモリ解放
					assetBundleList2[key].Unload(true);
					assetBundleList2[key] = null;
					
					//一時保管リストに現在AssetBundle読み込みリストを移す
					assetBKeys = new List<string>(assetBundleList2.Keys);
					
					assetBundleList1 = new Dictionary<string, AssetBundle>();
					
					for (int i = 0; i < assetBKeys.Count; i++) {
						
						asset = assetBundleList2[assetBKeys[i]];
						
						if(asset == null){
							continue;
						}
						
						assetBundleList1.Add(assetBKeys[i], asset);
						
						
						
					}
					
					assetBundleList2.Clear();
					
					selectAssetBundleListNum = 1;
					
					
				}
				
				
			}
		}

		//ゲーム内容を全てクリアにする
		public void ClearOutGameAssetBundle(){

			//ワールドマップの削除
			RemoveAssetBundle("WorldMapCollection");
			// Each call that finds its key flips the live dictionary; keys that were never loaded
			// are skipped without error.
			RemoveAssetBundle("WorldMapBGCollection");
			RemoveAssetBundle("WorldMapCloudCollection");

			//シナリオの削除
			RemoveAssetBundle("ScenarioCollection1");
			RemoveAssetBundle("ScenarioCollection2");
			RemoveAssetBundle("ScenarioCollection3");
			RemoveAssetBundle("ScenarioCollection4");
			RemoveAssetBundle("ScenarioCollection5");

			//ゾーンマップの削除
			RemoveAssetBundle("ZoneMapCollection");
			RemoveAssetBundle("ZoneMap_0_Collection");
			RemoveAssetBundle("ZoneMap_1_Collection");
			RemoveAssetBundle("ZoneMap_2_Collection");
			RemoveAssetBundle("ZoneMap_3_Collection");
			RemoveAssetBundle("ZoneMap_4_Collection");

			//ポイントの削除
			RemoveAssetBundle("ZoneMapPointCollection_0");
			RemoveAssetBundle("ZoneMapPointCollection_1");
			RemoveAssetBundle("ZoneMapPointCollection_2");
			RemoveAssetBundle("ZoneMapPointCollection_3");
			RemoveAssetBundle("ZoneMapPointCollection_4");

			//お店の削除
			RemoveAssetBundle("ItemStoreCollection");
			RemoveAssetBundle("CharacterStoreCollection");
			RemoveAssetBundle("SkillCollection");
			// Called through the Custom variant because RemoveAssetBundle would return early for
			// this reserved key.
			RemoveAssetBundleCustom("InAppStoreCollection");

			//設置物の削除
			RemoveAssetBundle("LayoutCollection_0");
			RemoveAssetBundle("LayoutCollection_1");
			RemoveAssetBundle("LayoutCollection_2");
			RemoveAssetBundle("LayoutCollection_3");
			RemoveAssetBundle("LayoutCollection_4");

			//クエストBoardの削除
			RemoveAssetBundle("QuestCollection");

			//Inventoryの削除
			RemoveAssetBundle("InventoryCollection");

			//Equipmentの削除
			RemoveAssetBundle("EquipmentCollection");

			//ScenarioReplayの削除
			RemoveAssetBundle("ScnearioReplayCollection");

			//StoreGageの削除
			RemoveAssetBundle("StoreGageCollection");



			//Shopボタンの削除
			RemoveAssetBundle("Shop_SkeletonData");
			//LifeRechargeボタンの削除
			RemoveAssetBundle("LifeRecharge_SkeletonData");
			//Invenボタンの削除
			RemoveAssetBundle("Inven_SkeletonData");
			//ScenarioReplayボタンの削除
			RemoveAssetBundle("ScenarioReplay_SkeletonData");
			//ZoneMapStageボタンの削除
			RemoveAssetBundle("ZoneMapStage_SkeletonData");
			//MoneyBackの削除
			RemoveAssetBundle("GameMoney_SkeletonData");
			//CharacterShopの削除
			RemoveAssetBundle("CharacterShop_SkeletonData");
			//ItemShopの削除
			RemoveAssetBundle("ItemShop_SkeletonData");
			//WeaponShopの削除
			RemoveAssetBundle("WeaponShop_SkeletonData");
			//Shop_BackGroundの削除
			RemoveAssetBundle("Shop_BackGround_SkeletonData");
			//ShopArrow_Smallの削除
			RemoveAssetBundle("Arrow_Small_SkeletonData");

			// Same reason: Buy_SkeletonData is guarded in RemoveAssetBundle, so only this variant
			// unloads it.
			RemoveAssetBundleCustom("Buy_SkeletonData");
			RemoveAssetBundle("Unlock_SkeletonData");
			RemoveAssetBundle("Arrow_SkeletonData");

			//QuestStart
			RemoveAssetBundle("QuestStart_SkeletonData");

			//ゲージMAXのエフェクト削除
			RemoveAssetBundle("StoreGage_Effect_SkeletonData");

	
			//StatusBarの削除
			RemoveAssetBundle("StatusBarCollection");

		}

		//ゲーム内容を全てクリアにする
		public void ClearInGameAssetBundle(){
			
			//カットインの削除
			RemoveAssetBundle("CutInCollection");
			// When a key appears twice in this method (ShuffleCollection), the second call finds
			// nothing and changes nothing.
			RemoveAssetBundle("CutInCollection_Boss");
			RemoveAssetBundle("CutInCollection_Player");
			RemoveAssetBundle("CutInCollection_Monster");

			//カットインラベルの削除
			RemoveAssetBundle("CutInLabelCollection");
			RemoveAssetBundle("CutInLabelCollection_Boss");
			RemoveAssetBundle("CutInLabelCollection_Monster");

			//シャッフルの削除
			RemoveAssetBundle("ShuffleCollection");

			//顔の削除
			RemoveAssetBundle("PortraitCollection");

			//エフェクト
			RemoveAssetBundle("EffectCollection");

			//シャッフル
			RemoveAssetBundle("ShuffleCollection");

			//アイテムスロット
			RemoveAssetBundle("ItemSlotCollection");

			//Gather
			RemoveAssetBundle("GatherCollection");

			//リザルト
			RemoveAssetBundle("ResultCollection");

			//ポーズ
			RemoveAssetBundle("PauseCollection");

			//スキルスロット
			RemoveAssetBundle("SkillSlotCollection");

			//スキルセレクト
			RemoveAssetBundle("SkillSelectCollection");



			//SkillSlotの削除
			RemoveAssetBundle("SkillSlot_SkeletonData");
			//WorldMapBtnの削除
			RemoveAssetBundle("WorldMap_SkeletonData");
			//ContinueBtnの削除
			RemoveAssetBundle("Continue_SkeletonData");
			//ExitQuestBtnの削除
			RemoveAssetBundle("ExitQuest_SkeletonData");
			//QuestClearBtnの削除
			RemoveAssetBundle("QuestClear_SkeletonData");

			//RetryBtnの削除
			RemoveAssetBundle("Retry_SkeletonData");

			//ItemSlotの削除
			RemoveAssetBundle("ItemSlot_SkeletonData");

			//Hp,Blockの削除
			RemoveAssetBundle("HP_SkeletonData");
		}

	public void ClearOutGameBGMAssetBundle(){



	}

	public void ClearInGameBGMAssetBundle(){

	}


	}
