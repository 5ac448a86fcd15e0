/*
 * Builds one mahjong stage scene from the settings that GameManager holds for the current run.
 * init reads the zone, stage, weapon, equipment, character and item choices, loads the zone's
 * stage table, rolls a random event for ordinary stages, and collects the layout list.
 * stageSettingWork then uses the zone, stage type and event value to pick a concrete data
 * controller class and four component type names. controllerImplementationsBehavior adds those
 * components to a scene object, wires them together as observers of the data controller, copies
 * every cached setting into the stage controller and starts the background music. The fields are
 * the shared state between these steps, so init has to finish before stageSettingWork runs.
 */
using UnityEngine;
using System;
using Mai.Tools;
using System.Collections.Generic;

/// <summary>
/// Scene MonoBehaviour that assembles a stage and also registers itself as an observer of the stage
/// data controller it creates.
/// </summary>
public class StageMainController : MonoBehaviour, BSIFObserver {

	// #################################### __SECTION__ ON
	private GameManager gm_;
	/// <summary>
	/// Starts as the first entry of the layout list; the public property below lets other code read
	/// or overwrite it.
	/// </summary>
	private int currentLayoutIndex_;
	
	/// <summary>
	/// Chosen and constructed in stageSettingWork; it stays null when no zone, type and event
	/// combination there matches.
	/// </summary>
	private AbstractStageDataController stageDataController_;
	/// <summary>
	/// The draw, effect and stage controllers are components added at runtime by type name, not
	/// objects created with new.
	/// </summary>
	private AbstractMahjongDraw stageDrawController_;
	private AbstractStageController stageController_;
	private AbstractStageEffects stageEffects_;
	
	/// <summary>
	/// Row for the current zone and stage, read with keys such as Index, Type, Encounter, Rush,
	/// Goblin and Layout1 to Layout10.
	/// </summary>
	private Dictionary<string, string> zoneDataTable_;
	private int currentZoneIndex_;
	private int currentZoneStageIndex_;
	/// <summary>
	/// Passed to every data controller constructor; init ends up setting it to the first non-zero
	/// layout value.
	/// </summary>
	private int currentMahjongSuffleIndex_;
	/// <summary>
	/// Non-zero layout values in column order; the count is kept separately in currentLayoutCount_
	/// and handed to initStageController.
	/// </summary>
	private List<int> currentStageLayoutList_;
	private int currentLayoutCount_;
	
	/// <summary>
	/// 0 is an ordinary stage that can roll an event, 1 selects the zone's boss setup, 2 selects
	/// the layout switch setup.
	/// </summary>
	private int currentStageType_;
	
	/// <summary>
	/// 0 normal, 1 encounter, 2 rush, 3 goblin; it is only rolled when currentStageType_ is 0, so
	/// other stage types keep the default 0.
	/// </summary>
	private int eventStageValue_;
	
	/// <summary>
	/// Reset to false in init and set to true by the first dataUpdate callback after that.
	/// </summary>
	private bool isSetUpRandomMahjong_;

	private Dictionary<string,string> stageStartDataDic_;
	
	private int currentWeaponIndex_;
	private int currentWeaponSkillIndex_;
	private string currentWeaponName_;
	private int currentWeaponBulletIndex_;
	
	/// <summary>
	/// Left at 0 when the matching UseItem property is "N".
	/// </summary>
	private int playerItem_1_Index_;
	private int playerItem_2_Index_;
	private int playerItem_3_Index_;
	
	/// <summary>
	/// Set to -1 when the Equipment property is "N"; otherwise it holds the parsed index.
	/// </summary>
	private int playerEquipment1_;
	private int playerEquipment2_;
		
	private string currentPlayerName_;

	/// <summary>
	/// Handed to the stage controller as its starting stage time.
	/// </summary>
	private float currentStageTime_ = 0f;
	
	/// <summary>
	/// Character modifiers passed together to setupPlayerSkillValue; -1 marks a bonus the chosen
	/// character does not have.
	/// </summary>
	private int PlayerSlotCount_ = 0;
	private int PlayerItemSlotCount_ = 0;
	private int PlayerTimeBonus_ = 0;
	private int PlayerMaterialBonus_ = 0;
	private int PlayerReverseSkill_ = 0;
	private int PlayerCompositionBonus_ = 0;
	
	/// <summary>
	/// Mirrors currentLayoutIndex_; a value set here before init runs is overwritten by init.
	/// </summary>
	public int CurrentLayoutIndex {
		get { return currentLayoutIndex_; }
		set { currentLayoutIndex_ = value; }
	}
	// ---------------------------------
	
	private void Start() {
		// Start is the Unity entry point, so the whole stage is built on the object's first frame.
		init();
	}
	
	/// <summary>
	/// Observer callback from the data controller; it only flips the random setup flag, so calls
	/// after the first one change nothing.
	/// </summary>
	public void dataUpdate(AbstractStageDataController dataController) {
		if (!isSetUpRandomMahjong_) {
			isSetUpRandomMahjong_ = true;
		}
	}
	
	public void init() {
		// Limits rendering to 30 frames per second for the whole application, not just this scene.
		Application.targetFrameRate = 30;

		gm_ = GameManager.SharedGameManager;
		// Clears the controller left from any earlier stage; controllerImplementationsBehavior
		// assigns the new one.
		gm_.InGameMahjongController = null;
		GameManager.SharedGameManager.GlobalInGameBool = false;
		
		// Every property read here uses the dictionary indexer, so a missing key throws and stops
		// the stage build.
		currentZoneIndex_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]);
		currentZoneStageIndex_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]);
		
		// @Weapon Setting
		currentWeaponIndex_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["WeaponIndex"]);
		
		// The weapon row supplies the skill index, display name and bullet item index that are
		// later copied into the stage controller.
		Dictionary<string, string> dictiFindWeapon = GameManager.SharedGameManager.GetWeaponDataTable(currentWeaponIndex_);
		currentWeaponSkillIndex_ = Convert.ToInt32(dictiFindWeapon["Skill1"]);
		currentWeaponName_ = dictiFindWeapon["Name"];
		currentWeaponBulletIndex_ = Convert.ToInt32(dictiFindWeapon["Item"]);
		
		// @player Setting.
		
		// @ Equipment
		if (string.Compare("N", GameManager.SharedGameManager.InGamePropertyList["Equipment1"]) == 0) {
			playerEquipment1_ = -1;
		}
		else {
			playerEquipment1_ =Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["Equipment1"]);
		}
		
		if (string.Compare("N", GameManager.SharedGameManager.InGamePropertyList["Equipment2"]) == 0) {
			playerEquipment2_ = -1;
		}
		else {
			playerEquipment2_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["Equipment2"]);
		}
		
		
		// The character name has to match exactly, including case; a name that matches no branch
		// gets the same values as the first branch.
		currentPlayerName_ = GameManager.SharedGameManager.InGamePropertyList["PlayerName"];
		
		if (string.Compare(currentPlayerName_, "Aeas") == 0) {
			// Every character gets one weapon slot and one item slot; only two of the listed names
			// change a bonus, one getting time bonus 10 and one material bonus 10.
			PlayerSlotCount_ = 1;
			PlayerItemSlotCount_ = 1;
			PlayerTimeBonus_ = -1;
			PlayerMaterialBonus_ = -1;
			PlayerReverseSkill_ = -1;
			PlayerCompositionBonus_ = -1;
		}
		else if (string.Compare(currentPlayerName_, "Sarah") == 0) {
			PlayerSlotCount_ = 1;
			PlayerItemSlotCount_ = 1;
			PlayerTimeBonus_ = 10;
			PlayerMaterialBonus_ = -1;
			PlayerReverseSkill_ = -1;
			PlayerCompositionBonus_ = -1;
		}
		else if (string.Compare(currentPlayerName_, "Aaron") == 0) {
			PlayerSlotCount_ = 1;
			PlayerItemSlotCount_ = 1;
			PlayerTimeBonus_ = -1;
			PlayerMaterialBonus_ = 10;
			PlayerReverseSkill_ = -1;
			PlayerCompositionBonus_ = -1;
		}
		else {
			PlayerSlotCount_ = 1;
			PlayerItemSlotCount_ = 1;
			PlayerTimeBonus_ = -1;
			PlayerMaterialBonus_ = -1;
			PlayerReverseSkill_ = -1;
			PlayerCompositionBonus_ = -1;
		}
		
		// @Items Setting.
		// @Items No Item.
		for (int i = 1; i < 4; i++) {
			if (string.Compare(GameManager.SharedGameManager.InGamePropertyList["UseItem"+i], "N") != 0) {
				if (i == 1) {
					playerItem_1_Index_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["UseItem"+i]);
				}
				else if (i == 2) {
					playerItem_2_Index_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["UseItem"+i]);
				}
				else if (i == 3) {
					playerItem_3_Index_ = Convert.ToInt32(GameManager.SharedGameManager.InGamePropertyList["UseItem"+i]);
				}
			}
		}
		
		// The stage table row decides the shuffle index, the stage type, the event chances and the
		// layouts.
		zoneDataTable_ = gm_.GetStageDataTable(currentZoneIndex_, currentZoneStageIndex_);
		
		currentMahjongSuffleIndex_ = Convert.ToInt32(zoneDataTable_["Index"]);
		currentStageType_ = Convert.ToInt32(zoneDataTable_["Type"]);
		
		currentStageLayoutList_ = new List<int>();
		
		currentLayoutCount_ = 0;
		
		// The event chances add up into cumulative limits. For example, Encounter 10, Rush 5 and
		// Goblin 5 give limits 10, 15 and 20.
		if (currentStageType_ == 0) {	// @event stage set up. only type 0
			int encounterPercent = Convert.ToInt32(zoneDataTable_["Encounter"]);
			int rushPercent = Convert.ToInt32(zoneDataTable_["Rush"]) + encounterPercent;
			int gobPercent = Convert.ToInt32(zoneDataTable_["Goblin"]) + rushPercent;
			
			// Random.Range with integer arguments excludes the upper bound, so the roll is 0 to
			// 99. With the limits above, 0 to 10 gives encounter, 11 to 15 rush, 16 to 20 goblin
			// and 21 to 99 normal.
			int percentValue = UnityEngine.Random.Range(0,100);
			
			if (percentValue >= 0 && percentValue <= encounterPercent) {
				eventStageValue_ = 1;
			}
			else if (percentValue > encounterPercent && percentValue <= rushPercent) {
				eventStageValue_ = 2;
			}
			else if (percentValue > rushPercent && percentValue <= gobPercent) {
				eventStageValue_ = 3;
			}
			else {
				eventStageValue_ = 0;
			} 
			
			// 청사진이 없는 경우.
			if (eventStageValue_ == 3) {
				// A goblin event needs at least one blueprint; with an empty list the event
				// becomes an encounter instead.
				List<string> valueList = GameManager.SharedGameManager.GetBluePrintList();
				
				if (valueList.Count == 0) {
					eventStageValue_ = 1;
				}
			}
			
		}
		
		// @ setting layout list count
		for (int i = 1 ; i < 11 ; i++ ) {
			int layoutValue = Convert.ToInt32(zoneDataTable_["Layout" + i]);
			
			if (layoutValue != 0) {
				currentStageLayoutList_.Add(layoutValue);
				
				currentLayoutCount_++;
			}
		}
		
		// The first listed layout is the starting layout; a value of -1 is logged and replaced
		// with 1.
		currentLayoutIndex_ = currentStageLayoutList_[0];
		
		if (currentLayoutIndex_ == -1) {
			BS.log(" # Layout index Error!! ");
			
			currentLayoutIndex_ = 1;
			
		}
		
		// Random
		isSetUpRandomMahjong_ = false;
		
		// 여기까지는 Main Game 세팅.
		
		currentMahjongSuffleIndex_ = currentStageLayoutList_[0];
		
		// Must come last, because the stage type, event value, layouts and player settings it uses
		// are all filled in above.
		stageSettingWork();
	}
	
	/// <summary>
	/// The four strings are component type names for Unity's AddComponent by name; each result is
	/// cast to its abstract base, so a name that does not derive from that base throws
	/// InvalidCastException.
	/// </summary>
	private void controllerImplementationsBehavior(string stageDraw, string effect, string stageController, string stageFlow) {
		
		// @1 StageBackGroundImageController Setup!!
		GameObject backGroundObject = GameObject.Find("A-Backgroud");
		// Every component is added to this one scene object, so it has to exist; if
		// GameObject.Find returns null, the AddComponent calls throw.
		GameObject manager = GameObject.Find("go_GameObject");
		
		StageBackGroundImageController bgController = (StageBackGroundImageController)manager.AddComponent("StageBackGroundImageController");
		// The background controller gets the zone, stage and type and the object found under the
		// background name.
		bgController.init(currentZoneIndex_, currentZoneStageIndex_, currentStageType_, backGroundObject);
		
		// @Stage Data Controller
		stageDataController_.registerObserver(this);
		
		stageDataController_.initStageData();
		
		stageDrawController_ = (AbstractMahjongDraw)manager.AddComponent(stageDraw);
		// 생성과 함께 observer 등록.
		stageDataController_.registerObserver(stageDrawController_);
		
		stageEffects_ = (AbstractStageEffects)manager.AddComponent(effect);
		stageEffects_.initStageEffectData(currentWeaponIndex_);
		
		stageController_ = (AbstractStageController)manager.AddComponent(stageController);
		GameManager.SharedGameManager.InGameMahjongController = stageController_;
		stageDataController_.registerObserver(stageController_);
		
		// The data controller also keeps a direct reference to the stage controller, in addition
		// to notifying it as an observer.
		stageDataController_.StageController = stageController_;
		
		// The flow component is held only in this local variable and reaches the stage controller
		// through initStageController.
		AbstractStageFlow stageFlowController_ = (AbstractStageFlow)manager.AddComponent(stageFlow);
		
		// @ combo effect 생성.
		stageController_.StageCombo = (MahjongDestroyComboController)manager.AddComponent("MahjongDestroyComboController");
		stageController_.StageCombo.StageController = stageController_;
		
		// @ stage 무기 스킬 버튼 생성
		stageController_.WeaponesSkillController = (BSWeaponsSkillController)manager.AddComponent("BSWeaponsSkillController");
		stageController_.WeaponesSkillController.StageController = stageController_;
		
		stageController_.StageBossState = (BSCurrentStageBossState)manager.AddComponent("BSCurrentStageBossState");
		stageController_.StageBossState.StageController = stageController_;	// xml 보스 스테이지 관련
		
		stageController_.StageInterruptBossSkill = (BSInterruptBossSkill)manager.AddComponent("BSInterruptBossSkill");
		
		// Runs after the helper components are attached and receives the effect, data, draw and
		// flow objects together with the number of layouts.
		stageController_.initStageController(stageEffects_, stageDataController_, stageDrawController_, stageFlowController_, currentLayoutCount_);
		
		// The stage, weapon, item, character, time and equipment values cached by init are copied
		// into the stage controller after initStageController.
		stageController_.CurrentStageLayoutIndex = currentLayoutIndex_;
		
		stageController_.CurrentZoneIndex = currentZoneIndex_;
		stageController_.CurrentStageType = currentStageType_;
		stageController_.EventStageValue = eventStageValue_;
		
		stageController_.CurrentWeaponIndex = currentWeaponIndex_;
		stageController_.CurrentWeaponSkillIndex = currentWeaponSkillIndex_;
		stageController_.CurrentWeaponName = currentWeaponName_;
		stageController_.CurrentWeaponBulletIndex = currentWeaponBulletIndex_;
		
		stageController_.PlayerItem_1_Index = playerItem_1_Index_;
		stageController_.PlayerItem_2_Index = playerItem_2_Index_;
		stageController_.PlayerItem_3_Index = playerItem_3_Index_;
		
		// @ Character
		stageController_.CurrentPlayerName = currentPlayerName_;
		
		// @ stage time
		stageController_.CurrentStageTime = currentStageTime_;
		
		// @ Equipment
		stageController_.PlayerEquipment1 = playerEquipment1_;
		stageController_.PlayerEquipment2 = playerEquipment2_;
		
		// @ unique
		stageController_.UserUniqueID = GameManager.SharedGameManager.StageControllerSystemRequestGameUserID(false);
		
		// Arguments must stay in this order: weapon slots, item slots, time bonus, material bonus,
		// reverse skill, composition bonus.
		stageController_.setupPlayerSkillValue(PlayerSlotCount_, PlayerItemSlotCount_, PlayerTimeBonus_, PlayerMaterialBonus_, PlayerReverseSkill_, PlayerCompositionBonus_);
		
		BS.log("<color=yellow> StageInterruptBossSkill : " + stageController_.StageInterruptBossSkill + "</color>");
		
		// Ends the loading state only after all components are created and configured.
		GameManager.SharedGameManager.EndLoadingInGame();
		
		// @ 배경음악.
		List<int> iList = new List<int>();
		
		// Track indices an ordinary stage picks its music from.
		iList.Add(3);
		iList.Add(4);
		iList.Add(5);
		iList.Add(6);
		iList.Add(8);
		
		// @ 0 main bgm.
		List<int>vList = iList;
		// @Player Index
		var pv = 0;
		
		// Stage types 1 and 2 both count as boss stages here and always play track 9 for player 0.
		if (currentStageType_ > 0) {		// Boss Stage!!
			SoundManager.SharedSoundManager.PlayBGM(pv, 9);
		}
		else {
			// Random.Range(0, Count) with integers gives 0 to 4 here, so each of the five listed
			// tracks is equally likely.
			var vIndex = UnityEngine.Random.Range(0, vList.Count);
		 	int vRandIndexBGM = vList[vIndex];
			
			SoundManager.SharedSoundManager.PlayBGM(pv, vRandIndexBGM);
		}
		// @ 배경음악.
		
		stageController_.WeaponesSkillController.intitWeaponSkill();
		
		stageController_.setHierarchyMahjongLayerObject();
	}
	
	/// <summary>
	/// Dispatches on zone 1 to 5, then stage type, then event value. Normal, rush, goblin and
	/// layout switch stages use the same classes in every zone, while encounter and boss stages use
	/// zone-specific classes. Any zone, type or event value outside these cases builds nothing and
	/// leaves stageDataController_ unset.
	/// </summary>
	public void stageSettingWork() {
		
		switch (currentZoneIndex_) {
		case 1:
			if (currentStageType_ == 0) {
				if (eventStageValue_ == 0) {
					// The data controller has to be assigned before
					// controllerImplementationsBehavior, which registers observers on it and calls
					// initStageData.
					stageDataController_ = new NormalStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "NormalStageController", "NormalStageFlow");
				}
				else if (eventStageValue_ == 1) {
					stageDataController_ = new ZoneOneInCounterDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					// Encounter stages use the boss effect component even though they are ordinary
					// stage type 0.
					controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneOneInCounterStageController", "ZoneOneInCounterFlow");
				}
				else if (eventStageValue_ == 2) {
					stageDataController_ = new RushStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "RushStageController", "RushStageFlow");
				}
				else if (eventStageValue_ == 3) {
					stageDataController_ = new GoblineStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "GoblineStageController", "GoblineStageFlow");
				}
				
			}
			else if (currentStageType_ == 1) {
				BS.log("ZoneOneBossStage");
				stageDataController_ = new ZoneOneBossStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneOneBossStageController", "ZoneOneBossStageFlow");
			}
			else if (currentStageType_ == 2) {
				BS.log("LayoutSwitchStage");
				stageDataController_ = new LayoutSwitchStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				// Layout switch stages are the only non-boss stages that use a different draw
				// component.
				controllerImplementationsBehavior("LayoutSwitchStageMahjongDrawController", "NormalStageEffect", "LayoutSwitchStageController", "LayoutSwitchStageFlow");
			}
			break;
		case 2:
			if (currentStageType_ == 0) {
				if (eventStageValue_ == 0) {
					stageDataController_ = new NormalStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "NormalStageController", "NormalStageFlow");
				}
				else if (eventStageValue_ == 1) {
					stageDataController_ = new ZoneTwoInCounterDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneTwoInCounterStageController", "ZoneTwoInCounterFlow");
				}
				else if (eventStageValue_ == 2) {
					stageDataController_ = new RushStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "RushStageController", "RushStageFlow");
				}
				else if (eventStageValue_ == 3) {
					stageDataController_ = new GoblineStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "GoblineStageController", "GoblineStageFlow");
				}
				
			}
			else if (currentStageType_ == 1) {
				BS.log("ZoneTwoBossStage");
				stageDataController_ = new ZoneTwoBossStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneTwoBossStageController", "ZoneTwoBossStageFlow");
			}
			else if (currentStageType_ == 2) {
				BS.log("LayoutSwitchStage");
				stageDataController_ = new LayoutSwitchStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("LayoutSwitchStageMahjongDrawController", "NormalStageEffect", "LayoutSwitchStageController", "LayoutSwitchStageFlow");
			}
			break;
		case 3:
			if (currentStageType_ == 0) {
				if (eventStageValue_ == 0) {
					stageDataController_ = new NormalStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "NormalStageController", "NormalStageFlow");
				}
				else if (eventStageValue_ == 1) {
					stageDataController_ = new ZoneThreeInCounterDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneThreeInCounterStageController", "ZoneThreeInCounterFlow");
				}
				else if (eventStageValue_ == 2) {
					stageDataController_ = new RushStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "RushStageController", "RushStageFlow");
				}
				else if (eventStageValue_ == 3) {
					stageDataController_ = new GoblineStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "GoblineStageController", "GoblineStageFlow");
				}
				
			}
			else if (currentStageType_ == 1) {
				BS.log("ZoneThreeBossStage");
				stageDataController_ = new ZoneThreeBossStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneThreeBossStageController", "ZoneThreeBossStageFlow");
			}
			else if (currentStageType_ == 2) {
				BS.log("LayoutSwitchStage");
				stageDataController_ = new LayoutSwitchStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("LayoutSwitchStageMahjongDrawController", "NormalStageEffect", "LayoutSwitchStageController", "LayoutSwitchStageFlow");
			}
			break;
		case 4:
			if (currentStageType_ == 0) {
				if (eventStageValue_ == 0) {
					stageDataController_ = new NormalStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "NormalStageController", "NormalStageFlow");
				}
				else if (eventStageValue_ == 1) {
					stageDataController_ = new ZoneFourInCounterDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneFourInCounterStageController", "ZoneFourInCounterFlow");
				}
				else if (eventStageValue_ == 2) {
					stageDataController_ = new RushStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "RushStageController", "RushStageFlow");
				}
				else if (eventStageValue_ == 3) {
					stageDataController_ = new GoblineStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "GoblineStageController", "GoblineStageFlow");
				}
				
				
			}
			else if (currentStageType_ == 1) {
				BS.log("ZoneFourBossStage");
				stageDataController_ = new ZoneFourBossStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneFourBossStageController", "ZoneFourBossStageFlow");

			}
			else if (currentStageType_ == 2) {
				BS.log("LayoutSwitchStage");
				stageDataController_ = new LayoutSwitchStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("LayoutSwitchStageMahjongDrawController", "NormalStageEffect", "LayoutSwitchStageController", "LayoutSwitchStageFlow");
			}
			break;
		case 5:
			if (currentStageType_ == 0) {
				if (eventStageValue_ == 0) {
					stageDataController_ = new NormalStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "NormalStageController", "NormalStageFlow");
				}
				else if (eventStageValue_ == 1) {
					stageDataController_ = new ZoneFiveInCounterDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "BossStageEffect", "ZoneFiveInCounterStageController", "ZoneFiveInCounterFlow");
				}
				else if (eventStageValue_ == 2) {
					stageDataController_ = new RushStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "RushStageController", "RushStageFlow");
				}
				else if (eventStageValue_ == 3) {
					stageDataController_ = new GoblineStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
					controllerImplementationsBehavior("StageMahjongDrawController", "NormalStageEffect", "GoblineStageController", "GoblineStageFlow");
				}
				
				
			}
			else if (currentStageType_ == 1) {
				BS.log("ZoneFiveBossStage");
				stageDataController_ = new NewZoneFiveBossStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				// Zone 5 boss stages use their own draw component; boss stages in the other zones
				// use the standard one.
				controllerImplementationsBehavior("NewZoneFiveBossStageMahjongDrawController", "BossStageEffect", "NewZoneFiveBossStageController", "NewZoneFiveBossStageFlow");
			}
			else if (currentStageType_ == 2) {
				BS.log("LayoutSwitchStage");
				stageDataController_ = new LayoutSwitchStageDataController(currentMahjongSuffleIndex_, currentStageLayoutList_);
				controllerImplementationsBehavior("LayoutSwitchStageMahjongDrawController", "NormalStageEffect", "LayoutSwitchStageController", "LayoutSwitchStageFlow");
			}
			break;
			// Unrecognised zones do nothing, so no components are added and loading is never ended
			// by this class.
			default:
			break;
		}
		
	}
}
