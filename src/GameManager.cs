/*
 * Keeps one process-wide instance that scripts reach through SharedGameManager; its first read
 * builds the data facade and starts the plug-ins, and nothing replaces it afterwards. Each scene's
 * setting method must run before that scene's screens send calls here: OutGameSetting rebuilds the
 * out-game screen objects, InGameSetting rebuilds the in-game UI front, and both rebuild the
 * loading, tutorial and tip parts and point mono_ at the new scene's Mono_Out. A forwarder whose
 * field was never set throws on null, while one whose scene was left earlier reaches the object
 * made for that older load. Payments leave through the components on mono_ and come back through
 * responesJewelPaymentProduct, which purchaseState_ routes to the screen that asked.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The hub every screen calls: a lazily created singleton that owns the screen controllers, the
/// in-game UI front and the data facade, keeps the state shared across scenes, and hands each call
/// on to the method of the same name (lower-case first letter) in the class that does the work.
/// OutGame_Mono and InGameUI_Mono pass iTween, button and SendMessage callbacks on to it. The
/// constructor touches no scene object, since the first touch can come from any scene.
/// </summary>
public class GameManager
{
	/// <summary>Result codes of a jewel payment, as BSGameJewelControllerScript sends them.</summary>
	public enum Error { LoadingComplete = 101, ErrorJewelExchange = 404, ErrorNetwork = 405 }

	/// <summary>
	/// The only instance, created by the first read of SharedGameManager; nothing in the class sets
	/// it back to null, so it and everything it holds outlive every scene load.
	/// </summary>
	private static GameManager sharedGameManager_;

	// Out-game screens and parts, made again on every load of OutGameScene (OutGameSetting)
	private Logo logo_;
	/// <summary>
	/// Like logo_ above, each screen field here is null until the first OutGameSetting and gets a
	/// new object on every later one; InGameSetting leaves all of them as they are.
	/// </summary>
	private MainMenu mainMenu_;
	private WorldMap worldMap_;
	private ZoneMap zoneMap_;
	private Quest quest_;
	private ItemStore itemStore_;
	private WeaponStore weaponStore_;
	private CharacterStore characterStore_;
	private InAppStore inAppStore_;
	private Scenario scenario_;
	private ScenarioReplay scenarioReplay_;
	private StatusBar statusBar_;
	private StoreGage storeGage_;
	private Back back_;
	private Language language_;
	/// <summary>
	/// Made at the end of OutGameSetting with no first-setting call; InGameSetting does not remake
	/// it, so in InGameScene it is still the object from the last OutGameScene load.
	/// </summary>
	private NetworkMessage networkMessage_;
	// Used in both scenes; each caches the scene's Mono_Out, so both settings make them again
	private LoadingManager loadingManager_;
	/// <summary>
	/// tutorial_ and tip_ get no first-setting call in either setting method; they are only
	/// constructed, after the scene's screens in OutGameSetting and before the in-game UI in
	/// InGameSetting.
	/// </summary>
	private Tutorial tutorial_;
	private Tip tip_;
	/// <summary>
	/// Set by both setting methods, so it holds the Mono_Out of whichever scene ran its setting
	/// last; GetMono and every payment forwarder read it.
	/// </summary>
	private GameObject mono_;
	// In-game UI, made on every load of InGameScene (InGameSetting)
	private InGameUIManager inGameUI_;
	// Persistent
	private GameDataManager data_;
	/// <summary>
	/// Null until IssueManagerSetup stores the issue manager; ResponesNetWorkButtonResult
	/// dereferences it, so the setup call has to come first.
	/// </summary>
	private BSLoadAssetBundleIssueManagerScript issueManager_;
	/// <summary>
	/// Null until SetPurchaseState runs. It is not cleared after an answer is routed, so a later
	/// answer that comes without a new SetPurchaseState goes to the same screen again.
	/// </summary>
	private string purchaseState_;

	/// <summary>The battle's settings, written by the quest screen; every value is a 1-based string, "N" for none.</summary>
	public Dictionary<string, string> InGamePropertyList = new Dictionary<string, string>();
	/// <summary>True while the board takes touches.</summary>
	public bool GlobalInGameBool = false;
	/// <summary>True while the battle runs; Pause sets it false.</summary>
	public bool GlobalInGamePause = true;
	/// <summary>
	/// No method of this class assigns it; the stage controller forwarders below dereference it, so
	/// the stage code has to store its controller here before any of them is called.
	/// </summary>
	public AbstractStageController InGameMahjongController;
	/// <summary>The stage of the resource-drop test scene; -1 until it runs.</summary>
	public int CurrentStageIndex = -1;
	/// <summary>The zone and stage (1-based) last picked on the zone map; -1 until then.</summary>
	public int LocalEventZoneValue = -1;
	public int LocalEventStageValue = -1;
	/// <summary>
	/// This flag and the four flags after IsWebServiceEvent keep their initial values unless other
	/// code writes them; no method of this class reads them.
	/// </summary>
	public bool IsUseTestServer = false;
	/// <summary>
	/// Read by LocalEventController, WebServiceBuySaleItem and AndriodWebServiceBuySaleItemFail;
	/// while it is false none of them looks up UI_WebServiceController, so they return false or do
	/// nothing.
	/// </summary>
	public bool IsWebServiceEvent = false;
	public bool isAssetBundleLoadWork = false;
	public bool isAssetBundleVersion = false;
	public bool isLocalAssetBundleChache = false;
	public bool isPaidDataOk = false;

	/// <summary>
	/// Runs once per process, from the SharedGameManager getter: data first, then the
	/// battle-setting defaults, then the three plug-in Init calls, so the first read of
	/// SharedGameManager from any script also starts billing, sign-in and analytics.
	/// </summary>
	public GameManager()
	{
		// The only place data_ is made, so the data forwarders work in either scene, even before
		// any setting method has run.
		data_ = new GameDataManager();

		// The start screen reads ZoneIndex before any quest has written it.
		string[] keys = { "ZoneIndex", "ZoneStageIndex", "PlayerName", "PlayerSkill1", "PlayerSkill2", "PlayerSkill3", "PlayerSkill4",
			"Equipment1", "Equipment2", "UseItem1", "UseItem2", "UseItem3", "WeaponIndex" };
		// The indexer adds each of the 13 keys or overwrites it, so a repeated key would still end
		// as "N"; a key read before the quest screen writes it gives "N" rather than a
		// KeyNotFoundException.
		foreach (string key in keys) {
			InGamePropertyList[key] = "N";
		}

		// The plug-ins start once, with the game: billing, Google Play sign-in (its Init toggles the
		// connection, so it runs only here) and analytics. Each keeps its own object, not a scene's.
		InAppBillingManager.Init();
		GoogleGamePlayServiceManager.Init();
		GoogleAnalyticsManager.Init();
	}

	/// <summary>
	/// The first read builds the instance, which also runs the plug-in Init calls in the
	/// constructor; every later read returns that same object, since the field is never reset.
	/// </summary>
	public static GameManager SharedGameManager
	{
		get
		{
			if (sharedGameManager_ == null) {
				sharedGameManager_ = new GameManager();
			}
			return sharedGameManager_;
		}
	}

	#region Scene setting
	/// <summary>
	/// Called by OutGameUI_Starter on every load of OutGameScene. Each firstSetting finds its UI_ root
	/// and then hides it, so every root and Mono_Out must be active when this runs.
	/// </summary>
	public void OutGameSetting()
	{
		// GameObject.Find returns only an active object, so a missing or inactive Mono_Out leaves
		// mono_ null and the payment forwarders throw until a later setting call finds one.
		mono_ = GameObject.Find("Mono_Out");

		// Each screen object is new, so whatever the previous load's screen objects held is
		// dropped here; each constructor is followed at once by its first-setting call, in the
		// order listed, logo first and language picker last.
		logo_ = new Logo();
		logo_.firstSettingLogo();
		mainMenu_ = new MainMenu();
		mainMenu_.firstSettingMainMenu();
		worldMap_ = new WorldMap();
		worldMap_.firstSettingWorldMap();
		zoneMap_ = new ZoneMap();
		zoneMap_.firstSettingZoneMap();
		quest_ = new Quest();
		quest_.firstSettingQuest();
		itemStore_ = new ItemStore();
		itemStore_.firstSettingItemStore();
		weaponStore_ = new WeaponStore();
		weaponStore_.firstSettingWeaponStore();
		characterStore_ = new CharacterStore();
		characterStore_.firstSettingCharacterStore();
		inAppStore_ = new InAppStore();
		inAppStore_.firstSettingInAppStore();
		scenario_ = new Scenario();
		scenario_.firstSettingScenario();
		scenarioReplay_ = new ScenarioReplay();
		scenarioReplay_.firstSettingScenarioReplay();
		statusBar_ = new StatusBar();
		statusBar_.firstSettingStatusBar();
		storeGage_ = new StoreGage();
		storeGage_.firstSettingStoreGage();
		back_ = new Back();
		back_.firstSettingBack();
		language_ = new Language();
		language_.firstSettingLanguage();

		// These four parts are built after every screen has run its first setting, and none of
		// them gets a setting call of its own.
		loadingManager_ = new LoadingManager();
		tutorial_ = new Tutorial();
		tip_ = new Tip();
		networkMessage_ = new NetworkMessage();
	}

	/// <summary>
	/// Called by InGameUI_Starter on every load of InGameScene. The loading, tutorial and tip parts
	/// are made again here because their callbacks go to this scene's Mono_Out.
	/// </summary>
	public void InGameSetting()
	{
		// Points mono_ at the in-game scene's Mono_Out; the out-game screen fields are left
		// untouched and still refer to the objects from the last OutGameScene load.
		mono_ = GameObject.Find("Mono_Out");

		loadingManager_ = new LoadingManager();
		tutorial_ = new Tutorial();
		tip_ = new Tip();

		// The in-game UI front is replaced on each load, and initSettingUI runs before any in-game
		// forwarder can use it; it is not cleared when OutGameScene loads again.
		inGameUI_ = new InGameUIManager();
		inGameUI_.initSettingUI();
	}

	/// <summary>The scene's "Mono_Out" object, which carries the helper components and OutGame_Mono.</summary>
	public GameObject GetMono() { return mono_; }
	#endregion

	#region Language
	// Kept like the sound options (GameOptionData). The code is 0 until a language is picked, then
	// the picker's button index + 1: every reader takes code - 1, with 0 and 1 alike.
	public void SetCurrentLanguage(string value) { EncryptedPlayerPrefs.SetInt("Option_Language", int.Parse(value) + 1); }
	/// <summary>
	/// Returns the stored code as a decimal string, "0" when the key was never written;
	/// GetCurrentLanguageValue parses it back into an int.
	/// </summary>
	public string GetCurrentLanguage() { return EncryptedPlayerPrefs.GetInt("Option_Language", 0).ToString(); }

	/// <summary>
	/// The Text table's column for the current language, also the prefix of its font bundle. The keys
	/// of Text row "1" are those columns after a first one that is not a language; the picker shows
	/// key i + 1 on button i.
	/// </summary>
	public string GetCurrentLanguageValue()
	{
		// The string comes from an int's ToString, so this parse gets back the stored code.
		int code = int.Parse(GetCurrentLanguage());
		// Picking the button at index 2 stores 3 through SetCurrentLanguage, so this takes element
		// 3 of row "1"'s key list, the key the picker showed on that button; a code of 0 takes
		// element 1, the same as button 0. The index holds only while the row's keys come back in
		// column order.
		return new List<string>(GetTextDataTable("1").Keys)[code == 0 ? 1 : code];
	}
	#endregion

	#region User, payment and web service
	// test_PaymentScript.get_UserID keeps the ID in PlayerPrefs, making it on first use; it needs no scene.
	public string get_UserID() { return new test_PaymentScript().get_UserID(); }
	// The ID is the same for the server (false) and for showing in the settings window (true).
	public string StageControllerSystemRequestGameUserID(bool value) { return get_UserID(); }

	// The payment components live on Mono_Out of OutGameScene.
	public void requestJewelPaymentProduct(int ProductIdx) { mono_.GetComponent<BSGameJewelControllerScript>().requestJewelPaymentProduct(ProductIdx); }
	/// <summary>
	/// These payment calls take the component from mono_, so they reach it only while mono_ is a
	/// Mono_Out that carries BSGameJewelControllerScript; Unity's GetComponent returns null on an
	/// object without it.
	/// </summary>
	public void requestJewelPaymentLargeTimePotion(int jewelCount) { mono_.GetComponent<BSGameJewelControllerScript>().requestJewelPaymentLargeTimePotion(jewelCount); }
	public void TutorialCompensationPaid() { mono_.GetComponent<BSGameJewelControllerScript>().tutorialCompensationPaid(); }
	// Records a real-money purchase: 1..4 = jewel packs, 5 = sale pack 3.
	public void StageControllerSystemDBPaymentData(int index) { mono_.GetComponent<BSGamePaymentScripts>().requestPayment(index); }

	/// <summary>Where the pending jewel payment came from: "InAppStore", "ItemStore" or "Quest".</summary>
	public void SetPurchaseState(string value) { purchaseState_ = value; }

	/// <summary>The jewel server's answer (Error code, jewels left), handed to the screen that asked.</summary>
	public void responesJewelPaymentProduct(int error, int num)
	{
		// A null or unknown state matches no case, so the answer is dropped and no screen is told;
		// each case hands on the error code and the jewel count unchanged.
		switch (purchaseState_) {
		case "InAppStore": inAppStore_.completeInAppStoreByJewel(error, num); break;
		case "ItemStore": itemStore_.completeItemStoreByJewel(error, num); break;
		case "Quest": quest_.completeQuestByJewel(error, num); break;
		}
	}

	// The web-service controller sets IsWebServiceEvent in its Start; without it there are no local offers.
	private BSWebServiceEventController WebService() { return GameObject.Find("UI_WebServiceController").GetComponent<BSWebServiceEventController>(); }
	/// <summary>
	/// The &amp;&amp; stops at IsWebServiceEvent, so with the flag false this returns false without
	/// searching the scene; with it true, UI_WebServiceController has to exist and be active, as
	/// GameObject.Find skips inactive objects.
	/// </summary>
	public bool LocalEventController() { return IsWebServiceEvent && WebService().localEventController(); }

	/// <summary>A sale pack (1..3) was bought.</summary>
	public void WebServiceBuySaleItem(int pack)
	{
		// No sale-pack answer is sent while the web-service flag is off, the same gate the failure
		// path below uses.
		if (!IsWebServiceEvent) return;
		// Each pack number 1, 2 or 3 picks its own answer method and passes true; any other number
		// falls through the switch and is ignored.
		switch (pack) {
		case 1: WebService().onClickLocalEvent_Index_1_Respones(true); break;
		case 2: WebService().onClickLocalEvent_Index_2_Respones(true); break;
		case 3: WebService().onClickLocalEvent_Index_3_Respones(true); break;
		}
	}

	/// <summary>A purchase failed; the controller answers its pending sale pack, if any.</summary>
	public void AndriodWebServiceBuySaleItemFail() { if (IsWebServiceEvent) WebService().cancelController(); }
	#endregion

	#region Asset bundle download issues
	/// <summary>
	/// Stores the manager that registers itself here; it is kept across scene loads with the rest
	/// of the instance.
	/// </summary>
	public void IssueManagerSetup(BSLoadAssetBundleIssueManagerScript issueManager) { issueManager_ = issueManager; }
	/// <summary>
	/// The player's button choice goes straight back to the stored issue manager.
	/// </summary>
	public void ResponesNetWorkButtonResult(bool buttonResult) { issueManager_.responesNetWorkButtonResult(buttonResult); }
	#endregion

	#region Spine handlers
	// Ends (StartEndDelegate)
	public void EndLoadingEffectEvent(Spine.AnimationState state, int trackIndex) { loadingManager_.offLoadingEffect(); }
	/// <summary>
	/// Each end handler has the shape of Spine's start/end delegate so it can be attached to an
	/// animation state; the state and track index are ignored and only the one step runs.
	/// </summary>
	public void InitStoreGageButtonEvent(Spine.AnimationState state, int trackIndex) { storeGage_.initStoreGageButton(); }
	/// <summary>
	/// Goes through the public InitMainMenuButton, so it needs mainMenu_ from OutGameSetting like
	/// any other main-menu call.
	/// </summary>
	public void EndOpeningTitleEvent(Spine.AnimationState state, int trackIndex) { InitMainMenuButton(); }
	// Events (EventDelegate)
	public void EndInitTutorialEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { ContinueTutorial(); }
	/// <summary>
	/// The event handlers ignore which Spine event arrived, so every event raised on the track they
	/// are attached to runs their step once more.
	/// </summary>
	public void EndEndingTutorialEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { EndTutorial(); }
	public void EndCharacterStoreUnlockEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { InitCharacterStoreUnlock(); }
	public void EndWeaponStoreUnlockEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { InitWeaponStoreUnlock(); }
	/// <summary>
	/// Like the other handlers here it calls a public forwarder, so the screen field behind it must
	/// already be set for the current scene.
	/// </summary>
	public void EndZoneMapStageClearEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { InitZoneMapStage(); }
	/// <summary>
	/// Reaches inGameUI_ through ClearToShuffle, so it works only after InGameSetting has run.
	/// </summary>
	public void EndQuestClearEffectEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) { ClearToShuffle(); }
	#endregion

	#region Stage controller (InGameMahjongController)
	/// <summary>
	/// Every forwarder in this region calls InGameMahjongController, so each one needs the stage
	/// controller stored in that field first; none of them takes an argument or returns a value.
	/// </summary>
	public void StageControllerResponesReloadComplete() { InGameMahjongController.responesReloadComplete(); }
	public void StageControllerUIResponesCurrentCutInAnimationCompete() { InGameMahjongController.UIResponesCurrentCutInAnimationCompete(); }
	public void StageControllerUIResponesItem1ButtonClick() { InGameMahjongController.UIResponesItem1ButtonClick(); }
	public void StageControllerUIResponesItem2ButtonClick() { InGameMahjongController.UIResponesItem2ButtonClick(); }
	public void StageControllerUIResponesItem3ButtonClick() { InGameMahjongController.UIResponesItem3ButtonClick(); }
	public void StageControllerUIResponesWeaponButtonClick() { InGameMahjongController.UIResponesWeaponButtonClick(); }
	public void StageControllerUIResponesStartDropAnimation() { InGameMahjongController.UIResponesStartDropAnimation(); }
	public void StageControllerUIReponesGameTimeOver() { InGameMahjongController.UIReponesGameTimeOver(); }
	public void StageControllerUIReponesTimeOver() { InGameMahjongController.UIReponesTimeOver(); }
	public void StageControllerUIReponesStageGoSign() { InGameMahjongController.UIReponesStageGoSign(); }
	public void StageControllerUIReponesStageStartSign() { InGameMahjongController.UIReponesStageStartSign(); }
	public void StageControllerResponesTutorialActionStart() { InGameMahjongController.responesTutorialActionStart(); }
	public void StageControllerResponesTutorialActionEnd() { InGameMahjongController.responesTutorialActionEnd(); }
	#endregion

	#region Logo
	/// <summary>
	/// The logo, menu, map, quest, store, scenario, status bar, gauge, back and language forwarders
	/// all reach objects that only OutGameSetting makes; before its first run these fields are
	/// null.
	/// </summary>
	public void InitLogo() { logo_.initLogo(); }
	public void EndLogo() { logo_.endLogo(); }
	public void LogoToMainMenu() { logo_.logoToMainMenu(); }
	#endregion

	#region Main menu
	/// <summary>
	/// Each call hands its argument, if any, unchanged to the same-named main-menu method;
	/// FadeStartButton passes its string on as it is.
	/// </summary>
	public void InitMainMenu() { mainMenu_.initMainMenu(); }
	public void InitMainMenuButton() { mainMenu_.initMainMenuButton(); }
	public void FadeStartButton(string value) { mainMenu_.fadeStartButton(value); }
	public void OnClickGameStartButton() { mainMenu_.onClickGameStartButton(); }
	public void MainMenuToWorldMap() { mainMenu_.mainMenuToWorldMap(); }
	public void MainMenuToScenario() { mainMenu_.mainMenuToScenario(); }
	public void InitAnotherMainMenu() { mainMenu_.initAnotherMainMenu(); }
	public void InitAnotherMainMenuButton() { mainMenu_.initAnotherMainMenuButton(); }
	public void OnClickLanguageButton() { mainMenu_.onClickLanguageButton(); }
	#endregion

	#region World map
	/// <summary>
	/// The world-map forwarders take no data except OnClickZone, which passes the tapped object,
	/// and SetWorldMapPause and SetWorldMapTutorial, which pass a flag and a string.
	/// </summary>
	public void SetWorldMapSprite() { worldMap_.setWorldMapSprite(); }
	public void InitWorldMap() { worldMap_.initWorldMap(); }
	public void InitWorldMapZone() { worldMap_.initWorldMapZone(); }
	public void EndWorldMapZone() { worldMap_.endWorldMapZone(); }
	public void InitWorldMapButton() { worldMap_.initWorldMapButton(); }
	/// <summary>
	/// The object arrives from the button callback and is handed on unchanged; which zone it stands
	/// for is read by the world map, not here.
	/// </summary>
	public void OnClickZone(GameObject obj) { worldMap_.onClickZone(obj); }
	public void WorldMapToScenario() { worldMap_.worldMapToScenario(); }
	public void WorldMapToZoneMap() { worldMap_.worldMapToZoneMap(); }
	public void OnClickWorldMapBack() { worldMap_.onClickWorldMapBack(); }
	public void WorldMapToMainMenu() { worldMap_.worldMapToMainMenu(); }
	public void OnClickWorldMapBulletRecharge() { worldMap_.onClickWorldMapBulletRecharge(); }
	public void WorldMapToBulletStore() { worldMap_.worldMapToBulletStore(); }
	public void OnClickWorldMapJewelRecharge() { worldMap_.onClickWorldMapJewelRecharge(); }
	public void WorldMapToJewelStore() { worldMap_.worldMapToJewelStore(); }
	public void OnClickWorldMapGoldRecharge() { worldMap_.onClickWorldMapGoldRecharge(); }
	public void WorldMapToGoldStore() { worldMap_.worldMapToGoldStore(); }
	public void SetWorldMapPause(bool value) { worldMap_.setWorldMapPause(value); }
	public void OnClickWorldMapWeaponStore() { worldMap_.onClickWorldMapWeaponStore(); }
	public void WorldMapToWeaponStore() { worldMap_.worldMapToWeaponStore(); }
	public void OnClickWorldMapCharacterStore() { worldMap_.onClickWorldMapCharacterStore(); }
	public void WorldMapToCharacterStore() { worldMap_.worldMapToCharacterStore(); }
	public void OnClickWorldMapItemStore() { worldMap_.onClickWorldMapItemStore(); }
	public void WorldMapToItemStore() { worldMap_.worldMapToItemStore(); }
	public void SetWorldMapTutorial(string value) { worldMap_.setWorldMapTutorial(value); }
	public void CompleteWorldMapTutorial() { worldMap_.completeWorldMapTutorial(); }
	#endregion

	#region Zone map
	public void SetZoneMapSprite() { zoneMap_.setZoneMapSprite(); }
	/// <summary>
	/// The index is handed on unchanged; the zone map decides which zone it names.
	/// </summary>
	public void InitZoneMap(int index) { zoneMap_.initZoneMap(index); }
	public void InitZoneMapBluePrint() { zoneMap_.initZoneMapBluePrint(); }
	public void InitZoneMapBluePrintButton() { zoneMap_.initZoneMapBluePrintButton(); }
	public void InitZoneMapStageClear() { zoneMap_.initZoneMapStageClear(); }
	public void InitZoneMapStage() { zoneMap_.initZoneMapStage(); }
	public void InitZoneMapButton() { zoneMap_.initZoneMapButton(); }
	public void InitAnotherZoneMap() { zoneMap_.initAnotherZoneMap(); }
	public void InitAnotherZoneMapButton() { zoneMap_.initAnotherZoneMapButton(); }
	public void OnClickZoneMapScenario() { zoneMap_.onClickZoneMapScenario(); }
	public void ZoneMapToScenarioReplay() { zoneMap_.zoneMapToScenarioReplay(); }
	public void OnClickZoneMapItemStore() { zoneMap_.onClickZoneMapItemStore(); }
	public void ZoneMapToItemStore() { zoneMap_.zoneMapToItemStore(); }
	public void OnClickZoneMapCharacterStore() { zoneMap_.onClickZoneMapCharacterStore(); }
	public void ZoneMapToCharacterStore() { zoneMap_.zoneMapToCharacterStore(); }
	public void OnClickZoneMapWeaponStore() { zoneMap_.onClickZoneMapWeaponStore(); }
	public void ZoneMapToWeaponStore() { zoneMap_.zoneMapToWeaponStore(); }
	public void OnClickZoneMapBack() { zoneMap_.onClickZoneMapBack(); }
	public void ZoneMapToWorldMap() { zoneMap_.zoneMapToWorldMap(); }
	/// <summary>
	/// The tapped stage object goes on unchanged to the zone map.
	/// </summary>
	public void OnClickStage(GameObject obj) { zoneMap_.onClickStage(obj); }
	public void ZoneMapToQuest() { zoneMap_.zoneMapToQuest(); }
	public void OnClickZoneMapRecharge() { zoneMap_.onClickZoneMapRecharge(); }
	public void ZoneMapToInAppStore() { zoneMap_.zoneMapToInAppStore(); }
	public void CompleteZoneMapBossStageTutorial() { zoneMap_.completeZoneMapBossStageTutorial(); }
	public void CompleteZoneMapHiddenStageTutorial() { zoneMap_.completeZoneMapHiddenStageTutorial(); }
	public void CompleteZoneMapEncounterTutorial() { zoneMap_.completeZoneMapEncounterTutorial(); }
	public void OnClickZoneMapGoldRecharge() { zoneMap_.onClickZoneMapGoldRecharge(); }
	public void ZoneMapToGoldStore() { zoneMap_.zoneMapToGoldStore(); }
	public void OnClickZoneMapBulletRecharge() { zoneMap_.onClickZoneMapBulletRecharge(); }
	public void ZoneMapToBulletStore() { zoneMap_.zoneMapToBulletStore(); }
	public void OnClickZoneMapJewelRecharge() { zoneMap_.onClickZoneMapJewelRecharge(); }
	public void ZoneMapToJewelStore() { zoneMap_.zoneMapToJewelStore(); }
	public void SetZoneMapPause(bool value) { zoneMap_.setZoneMapPause(value); }
	public void OnClickZoneMapRank() { zoneMap_.onClickZoneMapRank(); }
	/// <summary>
	/// The two coordinates go on unchanged; SetZonePos, MoveZone and ClearZonePos all act on the
	/// same zone map object.
	/// </summary>
	public void SetZonePos(float posX, float posY) { zoneMap_.setZonePos(posX, posY); }
	public void MoveZone(float posX, float posY) { zoneMap_.moveZone(posX, posY); }
	public void ClearZonePos() { zoneMap_.clearZonePos(); }
	#endregion

	#region Quest
	public void SetQuestSprite() { quest_.setQuestSprite(); }
	public void RemoveQuestSprite() { quest_.removeQuestSprite(); }
	/// <summary>
	/// InitQuest has two overloads, this one with a string and one without further down; each
	/// reaches the matching overload of the quest screen.
	/// </summary>
	public void InitQuest(string index) { quest_.initQuest(index); }
	public void InitQuestButton() { quest_.initQuestButton(); }
	public void OnClickQuestStart() { quest_.onClickQuestStart(); }
	public void QuestToInGame() { quest_.questToInGame(); }
	public void OnClickQuestBack() { quest_.onClickQuestBack(); }
	public void QuestToZoneMap() { quest_.questToZoneMap(); }
	public void OnClickQuestItem(GameObject obj) { quest_.onClickQuestItem(obj); }
	public void OnClickQuestItemStore() { quest_.onClickQuestItemStore(); }
	public void QuestToItemStore() { quest_.questToItemStore(); }
	public void OnClickQuestItemList(GameObject obj) { quest_.onClickQuestItemList(obj); }
	public void OnClickQuestCharacterChange(GameObject obj) { quest_.onClickQuestCharacterChange(obj); }
	public void OnClickQuestWeaponChange(GameObject obj) { quest_.onClickQuestWeaponChange(obj); }
	/// <summary>
	/// OnClickQuestConfirm is overloaded the same way, with the tapped object here and without it
	/// further down.
	/// </summary>
	public void OnClickQuestConfirm(GameObject obj) { quest_.onClickQuestConfirm(obj); }
	public void QuestToInAppStore() { quest_.questToInAppStore(); }
	public void SetQuestTutorial(string value) { quest_.setQuestTutorial(value); }
	public void CompleteQuestTutorial() { quest_.completeQuestTutorial(); }
	public void OnClickQuestEquipment(GameObject obj) { quest_.onClickQuestEquipment(obj); }
	public void OnClickQuestEquipmentList(GameObject obj) { quest_.onClickQuestEquipmentList(obj); }
	public void InitQuest() { quest_.initQuest(); }
	public void OnClickQuestGoldRecharge() { quest_.onClickQuestGoldRecharge(); }
	public void QuestToGoldStore() { quest_.questToGoldStore(); }
	public void OnClickQuestBulletRecharge() { quest_.onClickQuestBulletRecharge(); }
	public void QuestToBulletStore() { quest_.questToBulletStore(); }
	public void OnClickQuestJewelRecharge() { quest_.onClickQuestJewelRecharge(); }
	public void QuestToJewelStore() { quest_.questToJewelStore(); }
	public void SetQuestPause(bool value) { quest_.setQuestPause(value); }
	public void OnClickQuestListBack() { quest_.onClickQuestListBack(); }
	public void OnClickQuestConfirm() { quest_.onClickQuestConfirm(); }
	/// <summary>
	/// The three scroll calls pass their float, where they have one, unchanged to the quest screen.
	/// </summary>
	public void SetQuestItemOriginPos(float value) { quest_.setQuestItemOriginPos(value); }
	public void SetQuestItemPosRelease() { quest_.setQuestItemPosRelease(); }
	public void SetQuestItemScroll(float value) { quest_.setQuestItemScroll(value); }
	#endregion

	#region Item store
	public void SetItemStoreSprite() { itemStore_.setItemStoreSprite(); }
	/// <summary>
	/// The string and no-argument forms of InitItemStore reach the matching forms of the item
	/// store.
	/// </summary>
	public void InitItemStore(string value) { itemStore_.initItemStore(value); }
	public void InitItemStore() { itemStore_.initItemStore(); }
	public void InitItemStoreButton() { itemStore_.initItemStoreButton(); }
	public void OnClickItemStoreBack() { itemStore_.onClickItemStoreBack(); }
	public void ItemStoreToZoneMap() { itemStore_.itemStoreToZoneMap(); }
	public void ItemStoreToAllStore() { itemStore_.itemStoreToAllStore(); }
	public void OnClickItemStoreItem(GameObject obj) { itemStore_.onClickItemStoreItem(obj); }
	public void OnClickIncreaseAmount() { itemStore_.onClickIncreaseAmount(); }
	public void OnClickDecreaseAmount() { itemStore_.onClickDecreaseAmount(); }
	public void OnClickItemPurchase() { itemStore_.onClickItemPurchase(); }
	public void OnClickItemProduce() { itemStore_.onClickItemProduce(); }
	public void OnClickItemStorePopupProduce() { itemStore_.onClickItemStorePopupProduce(); }
	/// <summary>
	/// OnClickItemConfirm with an object and OnClickItemConfirm with none reach the two matching
	/// item-store methods.
	/// </summary>
	public void OnClickItemConfirm(GameObject obj) { itemStore_.onClickItemConfirm(obj); }
	public void CompleteItemStoreConfirm() { itemStore_.completeItemStoreConfirm(); }
	public void OnClickItemConfirm() { itemStore_.onClickItemConfirm(); }
	public void OnClickItemStorePopupBack() { itemStore_.onClickItemStorePopupBack(); }
	public void OnClickItemStoreGoldRecharge() { itemStore_.onClickItemStoreGoldRecharge(); }
	public void ItemStoreToGoldStore() { itemStore_.itemStoreToGoldStore(); }
	public void OnClickItemStoreBulletRecharge() { itemStore_.onClickItemStoreBulletRecharge(); }
	public void ItemStoreToBulletStore() { itemStore_.itemStoreToBulletStore(); }
	public void OnClickItemStoreJewelRecharge() { itemStore_.onClickItemStoreJewelRecharge(); }
	public void ItemStoreToJewelStore() { itemStore_.itemStoreToJewelStore(); }
	public void SetItemStorePause(bool value) { itemStore_.setItemStorePause(value); }
	public void SetItemStoreTutorial(string value) { itemStore_.setItemStoreTutorial(value); }
	public void CompleteItemStoreTutorial() { itemStore_.completeItemStoreTutorial(); }
	public void EndPurchaseEffect() { itemStore_.endPurchaseEffect(); }
	/// <summary>
	/// The item list and the material list each have their own origin and scroll calls, while
	/// SetItemStorePosRelease is the single release call.
	/// </summary>
	public void SetItemStoreOriginPos(float value) { itemStore_.setItemStoreOriginPos(value); }
	public void SetItemStorePosRelease() { itemStore_.setItemStorePosRelease(); }
	public void SetItemStoreScroll(float value) { itemStore_.setItemStoreScroll(value); }
	public void SetItemStoreMaterialOriginPos(float value) { itemStore_.setItemStoreMaterialOriginPos(value); }
	public void SetItemStoreMaterialScroll(float value) { itemStore_.setItemStoreMaterialScroll(value); }
	#endregion

	#region Weapon store
	public void SetWeaponStoreSprite() { weaponStore_.setWeaponStoreSprite(); }
	/// <summary>
	/// The two InitWeaponStore forms reach the matching overloads of the weapon store.
	/// </summary>
	public void InitWeaponStore(string value) { weaponStore_.initWeaponStore(value); }
	public void InitWeaponStore() { weaponStore_.initWeaponStore(); }
	public void InitWeaponStoreUnlock() { weaponStore_.initWeaponStoreUnlock(); }
	public void HideWeaponStoreLock() { weaponStore_.hideWeaponStoreLock(); }
	public void InitWeaponStoreButton() { weaponStore_.initWeaponStoreButton(); }
	public void OnClickWeaponStoreBack() { weaponStore_.onClickWeaponStoreBack(); }
	public void WeaponStoreToZoneMap() { weaponStore_.weaponStoreToZoneMap(); }
	public void WeaponStoreToAllStore() { weaponStore_.weaponStoreToAllStore(); }
	public void OnClickWeapon(GameObject obj) { weaponStore_.onClickWeapon(obj); }
	public void OnClickWeaponPurchase() { weaponStore_.onClickWeaponPurchase(); }
	public void OnClickWeaponUpgrade() { weaponStore_.onClickWeaponUpgrade(); }
	public void OnClickWeaponStoreConfirm(GameObject obj) { weaponStore_.onClickWeaponStoreConfirm(obj); }
	public void CompleteWeaponStore() { weaponStore_.completeWeaponStore(); }
	public void OnClickWeaponStorePopupBack() { weaponStore_.onClickWeaponStorePopupBack(); }
	public void OnClickWeaponStoreButton() { weaponStore_.onClickWeaponStoreButton(); }
	public void OnClickWeaponStorePopupButton() { weaponStore_.onClickWeaponStorePopupButton(); }
	public void OnClickWeaponStoreGoldRecharge() { weaponStore_.onClickWeaponStoreGoldRecharge(); }
	public void WeaponStoreToGoldStore() { weaponStore_.weaponStoreToGoldStore(); }
	public void OnClickWeaponStoreBulletRecharge() { weaponStore_.onClickWeaponStoreBulletRecharge(); }
	public void WeaponStoreToBulletStore() { weaponStore_.weaponStoreToBulletStore(); }
	public void OnClickWeaponStoreJewelRecharge() { weaponStore_.onClickWeaponStoreJewelRecharge(); }
	public void WeaponStoreToJewelStore() { weaponStore_.weaponStoreToJewelStore(); }
	public void SetWeaponStorePause(bool value) { weaponStore_.setWeaponStorePause(value); }
	public void SetWeaponStoreTutorial(string value) { weaponStore_.setWeaponStoreTutorial(value); }
	public void CompleteWeaponStoreTutorial() { weaponStore_.completeWeaponStoreTutorial(); }
	/// <summary>
	/// The weapon list and the material list have separate origin and scroll calls and one release
	/// call, SetWeaponStorePosRelease.
	/// </summary>
	public void SetWeaponStoreWeaponOriginPos(float value) { weaponStore_.setWeaponStoreWeaponOriginPos(value); }
	public void SetWeaponStoreWeaponScroll(float value) { weaponStore_.setWeaponStoreWeaponScroll(value); }
	public void SetWeaponStoreMaterialOriginPos(float value) { weaponStore_.setWeaponStoreMaterialOriginPos(value); }
	public void SetWeaponStoreMaterialScroll(float value) { weaponStore_.setWeaponStoreMaterialScroll(value); }
	public void SetWeaponStorePosRelease() { weaponStore_.setWeaponStorePosRelease(); }
	#endregion

	#region Character store
	public void SetCharacterStoreSprite() { characterStore_.setCharacterStoreSprite(); }
	/// <summary>
	/// The two InitCharacterStore forms reach the matching overloads of the character store.
	/// </summary>
	public void InitCharacterStore(string value) { characterStore_.initCharacterStore(value); }
	public void InitCharacterStore() { characterStore_.initCharacterStore(); }
	public void InitCharacterStoreUnlock() { characterStore_.initCharacterStoreUnlock(); }
	public void InitCharacterStoreButton() { characterStore_.initCharacterStoreButton(); }
	public void OnClickCharacterStoreBack() { characterStore_.onClickCharacterStoreBack(); }
	public void CharacterStoreToZoneMap() { characterStore_.characterStoreToZoneMap(); }
	public void CharacterStoreToAllStore() { characterStore_.characterStoreToAllStore(); }
	public void OnClickCharacter(GameObject obj) { characterStore_.onClickCharacter(obj); }
	public void OnClickCharacterPurchase() { characterStore_.onClickCharacterPurchase(); }
	public void OnClickCharacterConfirm(GameObject obj) { characterStore_.onClickCharacterConfirm(obj); }
	public void OnClickCharacterStoreGoldRecharge() { characterStore_.onClickCharacterStoreGoldRecharge(); }
	public void CharacterStoreToGoldStore() { characterStore_.characterStoreToGoldStore(); }
	public void OnClickCharacterStoreBulletRecharge() { characterStore_.onClickCharacterStoreBulletRecharge(); }
	public void CharacterStoreToBulletStore() { characterStore_.characterStoreToBulletStore(); }
	public void OnClickCharacterStoreJewelRecharge() { characterStore_.onClickCharacterStoreJewelRecharge(); }
	public void CharacterStoreToJewelStore() { characterStore_.characterStoreToJewelStore(); }
	public void SetCharacterStorePause(bool value) { characterStore_.setCharacterStorePause(value); }
	public void SetCharacterStoreTutorial(string value) { characterStore_.setCharacterStoreTutorial(value); }
	public void CompleteCharacterStoreTutorial() { characterStore_.completeCharacterStoreTutorial(); }
	public void SetCharacterStoreOriginPos(float value) { characterStore_.setCharacterStoreOriginPos(value); }
	public void SetCharacterStoreScroll(float value) { characterStore_.setCharacterStoreScroll(value); }
	public void SetCharacterStorePosRelease() { characterStore_.setCharacterStorePosRelease(); }
	#endregion

	#region In-app store
	public void SetInAppStoreSprite() { inAppStore_.setInAppStoreSprite(); }
	/// <summary>
	/// The two strings go on in the same order; the no-argument form below reaches the other
	/// overload.
	/// </summary>
	public void InitInAppStore(string value1, string value2) { inAppStore_.initInAppStore(value1, value2); }
	public void InitInAppStore() { inAppStore_.initInAppStore(); }
	public void InitInAppStoreButton() { inAppStore_.initInAppStoreButton(); }
	public void OnClickInAppStoreBack() { inAppStore_.onClickInAppStoreBack(); }
	public void InAppStoreToBack() { inAppStore_.inAppStoreToBack(); }
	public void OnClickInAppBullet(GameObject obj) { inAppStore_.onClickInAppBullet(obj); }
	public void OnClickInAppGold(GameObject obj) { inAppStore_.onClickInAppGold(obj); }
	public void OnClickInAppJewel(GameObject obj) { inAppStore_.onClickInAppJewel(obj); }
	public void OnClickInAppPurchase() { inAppStore_.onClickInAppPurchase(); }
	public void SetInAppStorePause(bool value) { inAppStore_.setInAppStorePause(value); }
	/// <summary>
	/// The string is handed on unchanged to the in-app store.
	/// </summary>
	public void CompleteInAppStoreJewelPurchase(string value) { inAppStore_.completeInAppStoreJewelPurchase(value); }
	/// <summary>
	/// Two OnClickInAppStoreConfirm forms, with and without the tapped object, reach the matching
	/// in-app store methods.
	/// </summary>
	public void OnClickInAppStoreConfirm(GameObject obj) { inAppStore_.onClickInAppStoreConfirm(obj); }
	public void OnClickInAppStoreConfirm() { inAppStore_.onClickInAppStoreConfirm(); }
	#endregion

	#region Scenario
	public void SetScenarioSprite() { scenario_.setScenarioSprite(); }
	public void InitScenario() { scenario_.initScenario(); }
	/// <summary>
	/// InitScenario with an int and without one reach the two scenario overloads.
	/// </summary>
	public void InitScenario(int value) { scenario_.initScenario(value); }
	public void SkipScenario() { scenario_.skipScenario(); }
	public void ShowScenarioContinue() { scenario_.showScenarioContinue(); }
	public void OnClickScenarioContinue() { scenario_.onClickScenarioContinue(); }
	public void NotFadeInScene(GameObject obj) { scenario_.notFadeInScene(obj); }
	public void ScenarioToWorldMap() { scenario_.scenarioToWorldMap(); }
	public void SetScenarioTutorial() { scenario_.setScenarioTutorial(); }
	public void InitScenarioTutorial() { scenario_.initScenarioTutorial(); }
	public void CompleteScenarioTutorial() { scenario_.completeScenarioTutorial(); }
	public void ScenarioToScenarioReplay() { scenario_.scenarioToScenarioReplay(); }
	#endregion

	#region Scenario replay
	public void SetScenarioReplaySprite() { scenarioReplay_.setScenarioReplaySprite(); }
	public void InitScenarioReplay() { scenarioReplay_.initScenarioReplay(); }
	public void InitScenarioReplayButton() { scenarioReplay_.initScenarioReplayButton(); }
	public void OnClickScenarioReplay(GameObject obj) { scenarioReplay_.onClickScenarioReplay(obj); }
	public void ScenarioReplayToScenario() { scenarioReplay_.scenarioReplayToScenario(); }
	public void OnClickScenarioReplayBack() { scenarioReplay_.onClickScenarioReplayBack(); }
	public void ScenarioReplayToZoneMap() { scenarioReplay_.scenarioReplayToZoneMap(); }
	#endregion

	#region Status bar
	public void SetStatusBarSprite() { statusBar_.setStatusBarSprite(); }
	/// <summary>
	/// The label string and the layer number go on unchanged to the status bar.
	/// </summary>
	public void InitStatusBar(string value, int layer) { statusBar_.initStatusBar(value, layer); }
	/// <summary>
	/// The caller's list object itself is handed on, not a copy, so the caller and the status bar
	/// hold the same list.
	/// </summary>
	public void SetStatusBarButtonMethod(List<string> methodList) { statusBar_.setStatusBarButtonMethod(methodList); }
	public void SetStatusBarButton(bool value) { statusBar_.setStatusBarButton(value); }
	public void InitStatusBarMoneyDrop(int value) { statusBar_.initStatusBarMoneyDrop(value); }
	public void UpdateStatusBarBullet() { statusBar_.updateStatusBarBullet(); }
	public void UpdateStatusBarGold() { statusBar_.updateStatusBarGold(); }
	public void UpdateStatusBarJewel() { statusBar_.updateStatusBarJewel(); }
	public void UpdateStatusBarBulletGage(float value) { statusBar_.updateStatusBarBulletGage(value); }
	public void SetStatusBarSettingStatus(string value) { statusBar_.setStatusBarSettingStatus(value); }
	public void OnClickStatusBarSetting() { statusBar_.onClickStatusBarSetting(); }
	public void OnClickStatusBarMusic() { statusBar_.onClickStatusBarMusic(); }
	public void OnClickStatusBarSound() { statusBar_.onClickStatusBarSound(); }
	public void OnClickStatusBarSettingBack() { statusBar_.onClickStatusBarSettingBack(); }
	public void HideStatusBar() { statusBar_.hideStatusBar(); }
	public void SetStatusBarTutorial(string value) { statusBar_.setStatusBarTutorial(value); }
	#endregion

	#region Store gauge
	public void SetStoreGageSprite() { storeGage_.setStoreGageSprite(); }
	public void RemoveStoreGageSprite() { storeGage_.removeStoreGageSprite(); }
	/// <summary>
	/// Three strings go on in order: result, method name and sprite name.
	/// </summary>
	public void InitStoreGage(string result, string method, string sprite) { storeGage_.initStoreGage(result, method, sprite); }
	public void ResultStoreGage(string result) { storeGage_.resultStoreGage(result); }
	public void EndStoreGageEffect() { storeGage_.endStoreGageEffect(); }
	public void CompleteStoreGage() { storeGage_.completeStoreGage(); }
	#endregion

	#region Back button
	public void InitBack() { back_.initBack(); }
	public void HideBack() { back_.hideBack(); }
	/// <summary>
	/// The method name goes on unchanged to the back button object.
	/// </summary>
	public void SetBack(string method) { back_.setBack(method); }
	public void SwitchBack(bool value) { back_.switchBack(value); }
	public void SetBackLayer(string value) { back_.setBackLayer(value); }
	/// <summary>
	/// The Hashtable object is handed on as it is.
	/// </summary>
	public void ScaleBack(Hashtable hash) { back_.scaleBack(hash); }
	#endregion

	#region Language picker
	/// <summary>
	/// The picker's tapped object and its scroll floats go on unchanged to the language object made
	/// by OutGameSetting.
	/// </summary>
	public void InitLanguage() { language_.initLanguage(); }
	public void OnClickLanguage(GameObject obj) { language_.onClickLanguage(obj); }
	public void EndLanguage() { language_.endLanguage(); }
	public void OnClickLanguageBack() { language_.onClickLanguageBack(); }
	public void SetLanguageOriginPos(float value) { language_.setLanguageOriginPos(value); }
	public void SetLanguageScroll(float value) { language_.setLanguageScroll(value); }
	public void SetLanguagePosRelease() { language_.setLanguagePosRelease(); }
	#endregion

	#region Loading
	/// <summary>
	/// loadingManager_ is made by both setting methods, so these calls work in either scene once
	/// that scene's setting has run, and each reaches the instance made for the current scene.
	/// </summary>
	public void StartLoading(string method) { loadingManager_.startLoading(method); }
	public void EndLoading(string method) { loadingManager_.endLoading(method); }
	public void FadeOutEndLoading() { loadingManager_.fadeOutEndLoading(); }
	public void StartLoadingBlack(string method) { loadingManager_.startLoadingBlack(method); }
	public void StartLoadingBlackAlpha(string method) { loadingManager_.startLoadingBlackAlpha(method); }
	public void EndLoadingBlack(string method) { loadingManager_.endLoadingBlack(method); }
	public void SetLoadingBlack() { loadingManager_.setLoadingBlack(); }
	public void OnLoading() { loadingManager_.onLoading(); }
	public void SetIsLoading(bool value) { loadingManager_.setIsLoading(value); }
	public void PlayLoadingEffect() { loadingManager_.playLoadingEffect(); }
	public void PlayLoadingText(string value) { loadingManager_.playLoadingText(value); }
	public void EndLoadingText() { loadingManager_.endLoadingText(); }
	public void FirstCompleteLoading() { loadingManager_.firstCompleteLoading(); }
	#endregion

	#region Tutorial
	/// <summary>
	/// Like the loading part, tutorial_ is remade in both scenes; InitTutorial passes its index on
	/// unchanged.
	/// </summary>
	public void SetTutorialSprite() { tutorial_.setTutorialSprite(); }
	public void RemoveTutorialSprite() { tutorial_.removeTutorialSprite(); }
	public void InitTutorial(int index) { tutorial_.initTutorial(index); }
	public void EndTutorial() { tutorial_.endTutorial(); }
	public void ContinueTutorial() { tutorial_.continueTutorial(); }
	#endregion

	#region Tip
	/// <summary>
	/// tip_ is remade in both scenes; InitTip has a no-argument form and one that passes an index
	/// and a flag.
	/// </summary>
	public void InitTip() { tip_.initTip(); }
	public void InitTip(int index, bool back) { tip_.initTip(index, back); }
	public void MoveTip(int index) { tip_.moveTip(index); }
	public void SetTipLayer(string value) { tip_.setTipLayer(value); }
	public void EndTip() { tip_.endTip(); }
	#endregion

	#region Network message
	/// <summary>
	/// networkMessage_ is made only by OutGameSetting, so in InGameScene these reach the object
	/// from the last OutGameScene load, and before any OutGameScene load they meet a null field.
	/// </summary>
	public void InitNetworkMessage(int messageIndex, int buttonIndex) { networkMessage_.initNetworkMessage(messageIndex, buttonIndex); }
	public void InitNetworkFileMessage(int fileIndex, int fileMaxIndex) { networkMessage_.initNetworkFileMessage(fileIndex, fileMaxIndex); }
	public void OnClickNetworkMessageTrue() { networkMessage_.onClickNetworkMessageTrue(); }
	public void OnClickNetworkMessageFalse() { networkMessage_.onClickNetworkMessageFalse(); }
	public void CompleteNetworkMessage() { networkMessage_.completeNetworkMessage(); }
	#endregion

	#region In-game UI (InGameUIManager and its parts)
	/// <summary>
	/// Every forwarder in this region reaches inGameUI_, which InGameSetting makes; before the
	/// first InGameScene load it is null, and after a return to OutGameScene it still holds the
	/// last battle's UI object.
	/// </summary>
	public void OffInGameUI() { inGameUI_.offInGameUI(); }
	public void SetTutorial3(string value) { inGameUI_.setTutorial3(value); }
	public void CompleteTutorial3() { inGameUI_.completeTutorial3(); }
	public void CompleteTutorial4() { inGameUI_.completeTutorial4(); }
	public void CompleteTutorial5() { inGameUI_.completeTutorial5(); }
	public void SetTutorial6(string value) { inGameUI_.setTutorial6(value); }
	public void CompleteTutorial6() { inGameUI_.completeTutorial6(); }
	public void RemoveInGameSprite() { inGameUI_.removeInGameSprite(); }
	public void EndLoadingInGame() { inGameUI_.endLoadingInGame(); }
	public void ReadyInGameUI() { inGameUI_.readyInGameUI(); }
	public void StartInGameUI() { inGameUI_.startInGameUI(); }
	public void OnOffPlayInGameButton(bool value) { inGameUI_.onOffPlayInGameButton(value); }
	public void OnWeaponSkillCoolTime() { inGameUI_.onWeaponSkillCoolTime(); }
	public void OnClickWeaponSkill() { inGameUI_.onClickWeaponSkill(); }
	public void OnClickCharacterSkill() { inGameUI_.onClickCharacterSkill(); }
	public void StartWeaponSkillCoolTime() { inGameUI_.startWeaponSkillCoolTime(); }
	public void UpdateWeaponSkillCoolTime() { inGameUI_.updateWeaponSkillCoolTime(); }
	public void EndWeaponSkillCoolTime() { inGameUI_.endWeaponSkillCoolTime(); }
	/// <summary>
	/// Returns the in-game UI's bool unchanged, as GetWeaponSkillStatus below does with its string.
	/// </summary>
	public bool GetWeaponSkillAble() { return inGameUI_.getWeaponSkillAble(); }
	public void SetWeaponSkillCoolTime() { inGameUI_.setWeaponSkillCoolTime(); }
	public void SetWeaponSkillReload() { inGameUI_.setWeaponSkillReload(); }
	public void SetWeaponSkillOnOff(bool value) { inGameUI_.setWeaponSkillOnOff(value); }
	public void SetWeaponSkillItween(bool value) { inGameUI_.setWeaponSkillItween(value); }
	public string GetWeaponSkillStatus() { return inGameUI_.getWeaponSkillStatus(); }
	public void RefreshTimer(float value) { inGameUI_.refreshTimer(value); }
	public void TimeOverEffect(string value) { inGameUI_.timeOverEffect(value); }
	public void EndTimeOverEffect() { inGameUI_.endTimeOverEffect(); }
	public void AfterTimeEffect(float value) { inGameUI_.afterTimeEffect(value); }
	public void SetTimeEffect(bool value) { inGameUI_.setTimeEffect(value); }
	public void EndTimeOver() { inGameUI_.endTimeOver(); }
	public void PlayTimeOverSound(int value) { inGameUI_.playTimeOverSound(value); }
	/// <summary>
	/// AddTimeEffect has a one-float form and a two-float form, value and max, that reach the
	/// matching overloads.
	/// </summary>
	public void AddTimeEffect(float value) { inGameUI_.addTimeEffect(value); }
	public void HideTimeOver() { inGameUI_.hideTimeOver(); }
	public void AddTimeEffect(float value, float max) { inGameUI_.addTimeEffect(value, max); }
	public void EndAddTimeEffect() { inGameUI_.endAddTimeEffect(); }
	/// <summary>
	/// The cut-in's name, skill and callback method name go on in the same order.
	/// </summary>
	public void InitCutIn(string name, string skill, string methodName) { inGameUI_.initCutIn(name, skill, methodName); }
	public void ActionPlayer1(string name) { inGameUI_.actionPlayer1(name); }
	public void ActionPlayer2(string name) { inGameUI_.actionPlayer2(name); }
	public void EndingPlayer(string name) { inGameUI_.endingPlayer(name); }
	public void EndPlayer(string name) { inGameUI_.endPlayer(name); }
	public void ActionVampire1(string name) { inGameUI_.actionVampire1(name); }
	public void ActionVampire2(string name) { inGameUI_.actionVampire2(name); }
	public void EndingVampire(string name) { inGameUI_.endingVampire(name); }
	public void EndVampire(string name) { inGameUI_.endVampire(name); }
	public void InitCutInReadyNormal() { inGameUI_.initCutInReadyNormal(); }
	public void ActionReadyNormal1() { inGameUI_.actionReadyNormal1(); }
	public void ActionReadyNormal2() { inGameUI_.actionReadyNormal2(); }
	public void CompleteCutInReadyNormal() { inGameUI_.completeCutInReadyNormal(); }
	public void EndingCutInReadyNormal() { inGameUI_.endingCutInReadyNormal(); }
	public void EndCutInReadyNormal() { inGameUI_.endCutInReadyNormal(); }
	public void InitCutInReadyBoss(string name) { inGameUI_.initCutInReadyBoss(name); }
	public void ActionReadyBoss1(string name) { inGameUI_.actionReadyBoss1(name); }
	public void CompleteCutInReadyBoss() { inGameUI_.completeCutInReadyBoss(); }
	public void EndingCutInReadyBoss() { inGameUI_.endingCutInReadyBoss(); }
	public void EndCutInReadyBoss() { inGameUI_.endCutInReadyBoss(); }
	public void SetCutInReady() { inGameUI_.setCutInReady(); }
	public void ActionWereWolf1(string skill) { inGameUI_.actionWereWolf1(skill); }
	public void ActionWereWolf2(string skill) { inGameUI_.actionWereWolf2(skill); }
	public void EndingWereWolf(string skill) { inGameUI_.endingWereWolf(skill); }
	public void EndWereWolf(string skill) { inGameUI_.endWereWolf(skill); }
	public void ActionSpirit1(string name) { inGameUI_.actionSpirit1(name); }
	public void ActionSpirit2(string name) { inGameUI_.actionSpirit2(name); }
	public void EndingSpirit(string name) { inGameUI_.endingSpirit(name); }
	public void EndSpirit(string name) { inGameUI_.endSpirit(name); }
	public void ActionRush(string name) { inGameUI_.actionRush(name); }
	public void EndingRush(string name) { inGameUI_.endingRush(name); }
	public void EndRush(string name) { inGameUI_.endRush(name); }
	public void ActionLich1(string skill) { inGameUI_.actionLich1(skill); }
	public void EndingLich(string skill) { inGameUI_.endingLich(skill); }
	public void EndLich(string skill) { inGameUI_.endLich(skill); }
	public void ActionBlackCardinal1(string skill) { inGameUI_.actionBlackCardinal1(skill); }
	public void ActionBlackCardinal2(string skill) { inGameUI_.actionBlackCardinal2(skill); }
	public void ActionBlackCardinal3(string skill) { inGameUI_.actionBlackCardinal3(skill); }
	public void ActionBlackCardinal4(string skill) { inGameUI_.actionBlackCardinal4(skill); }
	public void EndingBlackCardinal(string skill) { inGameUI_.endingBlackCardinal(skill); }
	public void EndBlackCardinal(string skill) { inGameUI_.endBlackCardinal(skill); }
	public void ActionLich2(string skill) { inGameUI_.actionLich2(skill); }
	public void ActionLich3(string skill) { inGameUI_.actionLich3(skill); }
	public void ActionLich4(string skill) { inGameUI_.actionLich4(skill); }
	public void OnClickItem(GameObject obj) { inGameUI_.onClickItem(obj); }
	public void UpdateItemCoolTime(int index) { inGameUI_.updateItemCoolTime(index); }
	public void EndItemCoolTime(int index) { inGameUI_.endItemCoolTime(index); }
	public void StartItemCoolTime() { inGameUI_.startItemCoolTime(); }
	public void SetBulletItem() { inGameUI_.setBulletItem(); }
	public void SetItemItween(bool value) { inGameUI_.setItemItween(value); }
	public void OnClickPause() { inGameUI_.onClickPause(); }
	public void OnClickPauseContinue() { inGameUI_.onClickPauseContinue(); }
	public void OnClickPauseWorldMap() { inGameUI_.onClickPauseWorldMap(); }
	public void OnClickPauseBGM() { inGameUI_.onClickPauseBGM(); }
	public void OnClickPauseSFX() { inGameUI_.onClickPauseSFX(); }
	public void PauseToOutGame() { inGameUI_.pauseToOutGame(); }
	public void OnClickPauseConfirm(GameObject obj) { inGameUI_.onClickPauseConfirm(obj); }
	public void OpenPortrait() { inGameUI_.openPortrait(); }
	/// <summary>
	/// The dictionary object itself is handed on, so the result screen works with the caller's
	/// entries.
	/// </summary>
	public void InitResult(Dictionary<string, int> dic_Clone) { inGameUI_.initResult(dic_Clone); }
	public void InitResultFail() { inGameUI_.initResultFail(); }
	public void OnClickResultContinue() { inGameUI_.onClickResultContinue(); }
	public void ResultToOutGame() { inGameUI_.resultToOutGame(); }
	public void InitResultReward(string reward) { inGameUI_.initResultReward(reward); }
	public void OnClickResultFailRetry() { inGameUI_.onClickResultFailRetry(); }
	public void ResultToInGame() { inGameUI_.resultToInGame(); }
	public void InitResultButton() { inGameUI_.initResultButton(); }
	public void InitQuestClear() { inGameUI_.initQuestClear(); }
	public void ClearToShuffle() { inGameUI_.clearToShuffle(); }
	public void OnClickResultFailConfirm(GameObject obj) { inGameUI_.onClickResultFailConfirm(obj); }
	public void ResultToInAppStore() { inGameUI_.resultToInAppStore(); }
	public void InitSkillSelect(int index) { inGameUI_.initSkillSelect(index); }
	public void CountingSkillSelect() { inGameUI_.countingSkillSelect(); }
	public void OnClickSkillSelectSkill() { inGameUI_.onClickSkillSelectSkill(); }
	public void EndGameOverEffect() { inGameUI_.endGameOverEffect(); }
	public void StartCountingSkillSelect() { inGameUI_.startCountingSkillSelect(); }
	public void EndSkillSelect() { inGameUI_.endSkillSelect(); }
	/// <summary>
	/// The position is a Vector3 struct and is copied into the call; the two strings go on
	/// unchanged.
	/// </summary>
	public void AddResource(Vector3 pos, string source, string mahjong) { inGameUI_.addResource(pos, source, mahjong); }
	public void MoveGatherIcon(GameObject go_GatherList) { inGameUI_.moveGatherIcon(go_GatherList); }
	public void ScaleGatherIcon(int index) { inGameUI_.scaleGatherIcon(index); }
	public void EndingGather(int index) { inGameUI_.endingGather(index); }
	public void EndGather(int index) { inGameUI_.endGather(index); }
	public void InitShuffle() { inGameUI_.initShuffle(); }
	public void TurnShuffleCard() { inGameUI_.turnShuffleCard(); }
	public void ShuffleType1() { inGameUI_.shuffleType1(); }
	public void ShuffleType2() { inGameUI_.shuffleType2(); }
	public void ShuffleType3() { inGameUI_.shuffleType3(); }
	public void SecondShuffleType3() { inGameUI_.secondShuffleType3(); }
	public void ShuffleCard() { inGameUI_.shuffleCard(); }
	public void EndShuffle() { inGameUI_.endShuffle(); }
	public void CountingShuffle() { inGameUI_.countingShuffle(); }
	public void OnClickShuffleCard(GameObject obj) { inGameUI_.onClickShuffleCard(obj); }
	public void ShuffleToResult() { inGameUI_.shuffleToResult(); }
	public void SetShuffleLabel(bool value) { inGameUI_.setShuffleLabel(value); }
	public void SettingCompleteShuffle() { inGameUI_.settingCompleteShuffle(); }
	public void InitShuffleSound() { inGameUI_.initShuffleSound(); }
	public void SetShuffleTutorial(string value) { inGameUI_.setShuffleTutorial(value); }
	public void CompleteShuffleTutorial() { inGameUI_.completeShuffleTutorial(); }
	#endregion

	#region Data (GameDataManager)
	/// <summary>
	/// Every forwarder in this region reaches data_, made once in the constructor, so these work in
	/// either scene and before any setting method; each returns the data manager's result
	/// unchanged.
	/// </summary>
	public List<MahjongStageLayoutClass> GetLayout(int idx) { return data_.getLayout(idx); }
	public void SetBGMData(int value) { data_.setBGMData(value); }
	public int GetBGMData() { return data_.getBGMData(); }
	public void SetSFXData(int value) { data_.setSFXData(value); }
	public int GetSFXData() { return data_.getSFXData(); }
	/// <summary>
	/// Calls that return dictionaries give back whatever object the data manager returns; this
	/// class makes no copy of it.
	/// </summary>
	public Dictionary<string, string> GetInventory(int key) { return data_.getInventory(key); }
	public int GetEquipIndex() { return data_.getEquipIndex(); }
	public Dictionary<string, string> GetInventoryData(int index) { return data_.getInventoryData(index); }
	public void SetEquipInventory(int index) { data_.setEquipInventory(index); }
	public int GetMaterial(string key) { return data_.getMaterial(key); }
	public void SetMaterial(string key, int value) { data_.setMaterial(key, value); }
	public void SetPlayerGold(int value) { data_.setPlayerGold(value); }
	public int GetPlayerGold() { return data_.getPlayerGold(); }
	public void SetProduceInventory(int value) { data_.setProduceInventory(value); }
	public void SetUpgradeInventory(int value) { data_.setUpgradeInventory(value); }
	public void SetGameStatus(string value) { data_.setGameStatus(value); }
	public string GetGameStatus() { return data_.getGameStatus(); }
	public void SetClearStageZone(int value) { data_.setClearStageZone(value); }
	public void SetUnLockStageZone(int value) { data_.setUnLockStageZone(value); }
	public Dictionary<string, string> GetStageZone(int index) { return data_.getStageZone(index); }
	public void SetNewEquipItem(int index, int key) { data_.setNewEquipItem(index, key); }
	public Dictionary<string, string> GetEquipItem(int index) { return data_.getEquipItem(index); }
	public void SetEquipCharacter(int index) { data_.setEquipCharacter(index); }
	public int GetEquipCharacterIndex() { return data_.getEquipCharacterIndex(); }
	public Dictionary<string, string> GetCharacter(int key) { return data_.getCharacter(key); }
	public Dictionary<string, string> GetEquipEquipment(int index) { return data_.getEquipEquipment(index); }
	public Dictionary<string, string> GetEquipment(int key) { return data_.getEquipment(key); }
	public void SetItem(string key, int value) { data_.setItem(key, value); }
	public int GetItem(string key) { return data_.getItem(key); }
	public void SetLastPlayStageZone(int zone, int stage) { data_.setLastPlayStageZone(zone, stage); }
	public void SetPurchaseCharacter(int index) { data_.setPurchaseCharacter(index); }
	public void SetEquipEquipment(int index, int key) { data_.setEquipEquipment(index, key); }
	public void SetScenarioStatus(string value) { data_.setScenarioStatus(value); }
	public string GetScenarioStatus() { return data_.getScenarioStatus(); }
	public void SetReloadInventory(int index, string value) { data_.setReloadInventory(index, value); }
	public string GetReloadInventory(int index) { return data_.getReloadInventory(index); }
	public int GetBluePrintNum() { return data_.getBluePrintNum(); }
	public Dictionary<string, string> GetBluePrint(int key) { return data_.getBluePrint(key); }
	public void SetGetBluePrint(int index) { data_.setGetBluePrint(index); }
	public List<string> GetBluePrintList() { return data_.getBluePrintList(); }
	public void SetCharacterStoreStatus(string value) { data_.setCharacterStoreStatus(value); }
	public string GetCharacterStoreStatus() { return data_.getCharacterStoreStatus(); }
	public void SetUnlockEquipment(int index) { data_.setUnlockEquipment(index); }
	public void SetPurchaseEquipment(int index) { data_.setPurchaseEquipment(index); }
	public void SetUnlockCharacter(int index) { data_.setUnlockCharacter(index); }
	public void SetBluePrintInventory(int value) { data_.setBluePrintInventory(value); }
	public void SetOriginScenarioStatus(string value) { data_.setOriginScenarioStatus(value); }
	public string GetOriginScenarioStatus() { return data_.getOriginScenarioStatus(); }
	public void SetTutorialStatus(int index, string value) { data_.setTutorialStatus(index, value); }
	public string GetTutorialStatus(int index) { return data_.getTutorialStatus(index); }
	public string GetEquipItemSlotStatus(int index) { return data_.getEquipItemSlotStatus(index); }
	public void SetEquipItemSlotStatus(int index, string value) { data_.setEquipItemSlotStatus(index, value); }
	public string GetEquipmentSlotStatus(int index) { return data_.getEquipmentSlotStatus(index); }
	public void SetEquipmentSlotStatus(int index, string value) { data_.setEquipmentSlotStatus(index, value); }
	public int GetJewelAmount() { return data_.getJewelAmount(); }
	public Dictionary<string, int> GetStageHistory(string stage) { return data_.getStageHistory(stage); }
	public void SetStageBestScore(string stage, int score) { data_.setStageBestScore(stage, score); }
	public void SetLastPlayStage(string value) { data_.setLastPlayStage(value); }
	/// <summary>
	/// GetStageDataTable has this one-int form and a zone-and-stage form further down.
	/// </summary>
	public Dictionary<string, string> GetStageDataTable(int value) { return data_.getStageDataTable(value); }
	public Dictionary<string, string> GetExtendDataTable(int value) { return data_.getExtendDataTable(value); }
	public Dictionary<string, string> GetBlockIndexDataTable(int value) { return data_.getBlockIndexDataTable(value); }
	public Dictionary<string, string> GetMaterialIndexDataTable(int value) { return data_.getMaterialIndexDataTable(value); }
	public List<string> GetAllMaterialIndex() { return data_.getAllMaterialIndex(); }
	public Dictionary<string, string> GetMaterialDrop1DataTable(int value) { return data_.getMaterialDrop1DataTable(value); }
	public Dictionary<string, string> GetMaterialDrop2DataTable(int value) { return data_.getMaterialDrop2DataTable(value); }
	public Dictionary<string, string> GetSkillIndexDataTable(int value) { return data_.getSkillIndexDataTable(value); }
	public Dictionary<string, string> GetWeaponMaterialDataTable(int index, int value) { return data_.getWeaponMaterialDataTable(index, value); }
	public Dictionary<string, string> GetItemDataTable(int value) { return data_.getItemDataTable(value); }
	public Dictionary<string, Dictionary<string, string>> GetAllItemDataTable() { return data_.getAllItemDataTable(); }
	public Dictionary<string, string> GetWeaponDataTable(int value) { return data_.getWeaponDataTable(value); }
	public Dictionary<string, Dictionary<string, string>> GetAllWeaponDataTable() { return data_.getAllWeaponDataTable(); }
	public Dictionary<string, string> GetCharacterDataTable(int value) { return data_.getCharacterDataTable(value); }
	public Dictionary<string, Dictionary<string, string>> GetAllCharacterDataTable() { return data_.getAllCharacterDataTable(); }
	public Dictionary<string, string> GetEquipmentDataTable(int value) { return data_.getEquipmentDataTable(value); }
	public Dictionary<string, Dictionary<string, string>> GetAllEquipmentDataTable() { return data_.getAllEquipmentDataTable(); }
	/// <summary>
	/// Returns rows keyed by string, one level deeper than the single-row tables around it.
	/// </summary>
	public Dictionary<string, Dictionary<string, string>> GetZoneDataTable(int index) { return data_.getZoneDataTable(index); }
	public Dictionary<string, string> GetStageDataTable(int zone, int stage) { return data_.getStageDataTable(zone, stage); }
	public Dictionary<string, string> GetShuffleDataTable(int zone, int stage) { return data_.getShuffleDataTable(zone, stage); }
	public Dictionary<string, Dictionary<string, string>> GetAllTutorialDataTable() { return data_.getAllTutorialDataTable(); }
	public Dictionary<string, Dictionary<string, string>> GetAllTipDataTable() { return data_.getAllTipDataTable(); }
	public Dictionary<string, string> GetCashShopDataTable(string index) { return data_.getCashShopDataTable(index); }
	/// <summary>
	/// GetCurrentLanguageValue reads row "1" of this table to find the language columns.
	/// </summary>
	public Dictionary<string, string> GetTextDataTable(string index) { return data_.getTextDataTable(index); }
	public Dictionary<string, string> GetCashShop1DataTable(string index) { return data_.getCashShop1DataTable(index); }
	public void SetChargeTime(string value) { data_.setChargeTime(value); }
	public string GetChargeTime() { return data_.getChargeTime(); }
	public void SetToken(int value) { data_.setToken(value); }
	public int GetToken() { return data_.getToken(); }
	/// <summary>
	/// The achievement counters come in get/set pairs that pass one int each way unchanged through
	/// data_.
	/// </summary>
	public int GetAchievementDeleteSkeleton() { return data_.getAchievementDeleteSkeleton(); }
	public void SetAchievementDeleteSkeleton(int value) { data_.setAchievementDeleteSkeleton(value); }
	public int GetAchievementDeleteSuccubus() { return data_.getAchievementDeleteSuccubus(); }
	public void SetAchievementDeleteSuccubus(int value) { data_.setAchievementDeleteSuccubus(value); }
	public int GetAchievementDeleteWerewolf() { return data_.getAchievementDeleteWerewolf(); }
	public void SetAchievementDeleteWerewolf(int value) { data_.setAchievementDeleteWerewolf(value); }
	public int GetAchievementDeleteDullahan() { return data_.getAchievementDeleteDullahan(); }
	public void SetAchievementDeleteDullahan(int value) { data_.setAchievementDeleteDullahan(value); }
	public int GetAchievementDeleteGargoyle() { return data_.getAchievementDeleteGargoyle(); }
	public void SetAchievementDeleteGargoyle(int value) { data_.setAchievementDeleteGargoyle(value); }
	public int GetAchievementDeleteVampire() { return data_.getAchievementDeleteVampire(); }
	public void SetAchievementDeleteVampire(int value) { data_.setAchievementDeleteVampire(value); }
	public int GetAchievementDeleteElement() { return data_.getAchievementDeleteElement(); }
	public void SetAchievementDeleteElement(int value) { data_.setAchievementDeleteElement(value); }
	public int GetAchievementDeleteKerberos() { return data_.getAchievementDeleteKerberos(); }
	public void SetAchievementDeleteKerberos(int value) { data_.setAchievementDeleteKerberos(value); }
	public int GetAchievementRevolver() { return data_.getAchievementRevolver(); }
	public void SetAchievementRevolver(int value) { data_.setAchievementRevolver(value); }
	public int GetAchievementShotgun() { return data_.getAchievementShotgun(); }
	public void SetAchievementShotgun(int value) { data_.setAchievementShotgun(value); }
	public int GetAchievementRifle() { return data_.getAchievementRifle(); }
	public void SetAchievementRifle(int value) { data_.setAchievementRifle(value); }
	public int GetAchievementMachinegun() { return data_.getAchievementMachinegun(); }
	public void SetAchievementMachinegun(int value) { data_.setAchievementMachinegun(value); }
	public int GetAchievementDeleteWererat() { return data_.getAchievementDeleteWererat(); }
	public void SetAchievementDeleteWererat(int value) { data_.setAchievementDeleteWererat(value); }
	public int GetAchievementDeleteZombie() { return data_.getAchievementDeleteZombie(); }
	public void SetAchievementDeleteZombie(int value) { data_.setAchievementDeleteZombie(value); }
	public int GetAchievementDeleteWitch() { return data_.getAchievementDeleteWitch(); }
	public void SetAchievementDeleteWitch(int value) { data_.setAchievementDeleteWitch(value); }
	public int GetAchievementDeleteBlackTemplar() { return data_.getAchievementDeleteBlackTemplar(); }
	public void SetAchievementDeleteBlackTemplar(int value) { data_.setAchievementDeleteBlackTemplar(value); }
	public int GetAchievementDeleteBlackMagician() { return data_.getAchievementDeleteBlackMagician(); }
	public void SetAchievementDeleteBlackMagician(int value) { data_.setAchievementDeleteBlackMagician(value); }
	public int GetAchievementDeleteBlackCleric() { return data_.getAchievementDeleteBlackCleric(); }
	public void SetAchievementDeleteBlackCleric(int value) { data_.setAchievementDeleteBlackCleric(value); }
	public int GetAchievementDeleteBlackCardinal() { return data_.getAchievementDeleteBlackCardinal(); }
	public void SetAchievementDeleteBlackCardinal(int value) { data_.setAchievementDeleteBlackCardinal(value); }
	public int GetAchievementCharacter() { return data_.getAchievementCharacter(); }
	public void SetAchievementCharacter(int value) { data_.setAchievementCharacter(value); }
	public int GetAchievementHiddenStage() { return data_.getAchievementHiddenStage(); }
	public void SetAchievementHiddenStage(int value) { data_.setAchievementHiddenStage(value); }
	#endregion
}
