/*
 * Drives a world-map screen by adding tk2d sprites, skeleton animations and buttons to existing
 * scene objects from loaded asset bundles, running the zoom and unlock animations, and stripping
 * those components again before another screen starts. The expected order is firstSettingWorldMap
 * once, then initWorldMap to queue the bundle names, then setWorldMapSprite, which builds
 * everything and finishes in callBackInitWorldMap. Buttons and iTween completions send messages by
 * name to the Mono_Out object. Each onClick handler disables input, plays the click sound and
 * starts a GameManager load whose key matches the name of a worldMapTo method, and those methods
 * do the teardown and hand over. zoneIndex_ carries the chosen zone between these steps, with -1
 * meaning none.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WorldMap {
	// 고정 변수
	private const int STANDARD_LAYER_ROW = -9000;
	/// <summary>
	/// Base sorting order for lock parts; each part adds 10 times its part number, so parts 0, 1
	/// and 2 get 5000, 5010 and 5020.
	/// </summary>
	private const int STANDARD_LAYER_HIGH = 5000;
	/// <summary>
	/// Sorting order of cloud sprites; lightning sprites use -4990, so they draw just above the
	/// clouds.
	/// </summary>
	private const int STANDARD_LAYER_CLOUD = -5000;
	/// <summary>
	/// Factor the map scales to when a zone is clicked; the move target is multiplied by the same
	/// factor.
	/// </summary>
	private const float ZONE_ZOOM = 3f;
	/// <summary>
	/// Seconds taken by the zoom move and scale after a zone click.
	/// </summary>
	private const float ANIMATION_TIME = 2f;
	/// <summary>
	/// Seconds taken by each step of the unlock animation: the lock lift, then the fades.
	/// </summary>
	private const float OPENING_TIME = 0.25f;
	
	// private 변수
	private GameObject go_WorldMap;
	/// <summary>
	/// Child UI_WorldMap_Tutorial, kept inactive except while tutorial skeletons are built or a
	/// tutorial step is shown.
	/// </summary>
	private GameObject go_WorldMapTutorial;
	/// <summary>
	/// Receives every tk2dButton message and iTween oncomplete set in this class, and holds the
	/// DeleteComponent and DeleteBasket components used during teardown.
	/// </summary>
	private GameObject go_Mono;
	
	private CollectionData collectionData;
	
	/// <summary>
	/// -1 means no zone. callBackInitWorldMap sets it to the highest unlocked zone among 1 to 4,
	/// onClickZone sets it to the clicked zone, and worldMapToZoneMap resets it after use.
	/// </summary>
	private int zoneIndex_;

	public WorldMap()
	{

	}

	~WorldMap()
	{

	}

	#region WorldMap_Code
	/// <summary>
	/// Must run before any other method, because all of them reach their objects through these
	/// fields. GameObject.Find only finds active objects, so UI_WorldMap and Mono_Out must be
	/// active when this runs; the map is hidden right after it is found.
	/// </summary>
	public void firstSettingWorldMap()
	{
		// 변수 초기화
		this.zoneIndex_ = -1;
		
		// WorldMap 초기화
		this.go_WorldMap = GameObject.Find("UI_WorldMap");
		this.go_WorldMap.SetActive(false);

		// WorldMap Tutorial 초기화
		this.go_WorldMapTutorial = this.go_WorldMap.transform.FindChild("UI_WorldMap_Tutorial").gameObject;
		this.go_WorldMapTutorial.SetActive(false);

		// Mono_Out 초기화
		this.go_Mono = GameObject.Find("Mono_Out");
	}
	
	/// <summary>
	/// Builds every sprite, skeleton and button from the bundles named in loadWorldMapSprite, then
	/// shows the finished map through callBackInitWorldMap.
	/// </summary>
	public void setWorldMapSprite()
	{
		settingWorldMapSprite();
	}

	/// <summary>
	/// Only queues bundle names under the WorldMap key; nothing on screen changes here.
	/// </summary>
	public void initWorldMap(){
		loadWorldMapSprite();
	}
	
	/// <summary>
	/// First step of the unlock animation for zoneIndex_, which callBackInitWorldMap selects with
	/// the InitWorldMapZone key after a boss clear. When the tween ends, iTween sends
	/// EndWorldMapZone to go_Mono.
	/// </summary>
	public void initWorldMapZone()
	{
		GameObject go = null;
		Hashtable tween = null;
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
	
		tween = new Hashtable();
		tween.Add("islocal", true);
		// Lifts lock part 1 by 8 local units over OPENING_TIME; for example, a part at local y 40
		// ends at 48.
		tween.Add("y", go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_1").localPosition.y + 8f);
		tween.Add("time", OPENING_TIME);
		tween.Add("easetype", iTween.EaseType.linear);
		tween.Add("oncomplete", "EndWorldMapZone");
		tween.Add("oncompletetarget", this.go_Mono);
		
		iTween.MoveTo(go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_1").gameObject, tween);
	}
	
	/// <summary>
	/// Second unlock step. It swaps lock part 2 to the lock_light sprite, waits 0.1 s, then fades
	/// all three lock parts and the zone's cloud to alpha 0 over OPENING_TIME. Only the cloud fade
	/// carries an oncomplete, so InitWorldMapButton is sent to go_Mono once rather than once per
	/// lock part.
	/// </summary>
	public void endWorldMapZone()
	{
		GameObject go = null;
		tk2dSprite sprite = null;
		Hashtable tween = null;
		Hashtable tween2 = null;
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		
		sprite = go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_2").gameObject.GetComponent<tk2dSprite>();
		sprite.SetSprite("lock_light");
		
		tween = new Hashtable();
		tween.Add("delay", 0.1f);
		tween.Add("islocal", true);
		tween.Add("tk2dalpha", 0); 
		tween.Add("time", OPENING_TIME);
		tween.Add("easetype", iTween.EaseType.linear);
		
		iTween.tk2dColorTo(go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_0").gameObject, tween);
		iTween.tk2dColorTo(go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_1").gameObject, tween);
		iTween.tk2dColorTo(go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_.ToString() + "_2").gameObject, tween);
		
		tween2 = new Hashtable();
		tween2.Add("delay", 0.1f);
		tween2.Add("islocal", true);
		tween2.Add("tk2dalpha", 0); 
		tween2.Add("time", OPENING_TIME);
		tween2.Add("easetype", iTween.EaseType.linear);
		tween2.Add("oncomplete", "InitWorldMapButton");
		tween2.Add("oncompletetarget", this.go_Mono);
		
		// settingWorldMapSprite put the cloud sprites on the CloudZone's children, so
		// GetComponentInChildren fades the first active child sprite it finds; if there is none,
		// this line throws.
		iTween.tk2dColorTo(go.transform.FindChild("WorldMap_CloudZone_" + this.zoneIndex_.ToString()).GetComponentInChildren<tk2dSprite>().gameObject, tween2);
	}
	
	/// <summary>
	/// Named by the InitWorldMapButton key and oncomplete message above, and called directly by
	/// completeWorldMapTutorial. While tutorial 2 is pending, it hands control to InitTutorial(2)
	/// and leaves every button disabled. Otherwise it shows the finger hint if tutorial 3 is
	/// pending, then enables input. Statuses are compared as the strings "false" and "true".
	/// </summary>
	public void initWorldMapButton()
	{
		#region 튜토리얼 세팅
		if (GameManager.SharedGameManager.GetTutorialStatus(2) == "false") {
			GameManager.SharedGameManager.InitTutorial(2);
		} else {
			
			if (GameManager.SharedGameManager.GetTutorialStatus(3) == "false") {
				setWorldMapTutorial("Finger");
			}
			
			setWorldMapButton(true);	
		}
		#endregion
	}

	/// <summary>
	/// Takes the zone number from the third underscore-separated part of the clicked object's name,
	/// so WorldMap_Zone_3 gives 3. A name with fewer parts, or a non-number in that place, throws.
	/// </summary>
	public void onClickZone(GameObject obj)
	{	
		#region 클릭한 Zone을 가운데로 이동 및 확대 
		Hashtable tween = null;
		
		this.zoneIndex_ = int.Parse(obj.name.Split('_')[2]);
		
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);
		#endregion
		
		#region 튜토리얼 세팅
		if (GameManager.SharedGameManager.GetTutorialStatus(3) == "false") {
			// Moves the finger hint under the map so it follows the zoom; worldMapToZoneMap moves
			// it back under the tutorial root.
			this.go_WorldMapTutorial.transform.FindChild("Tutorial_Finger").parent = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map");
		}
		#endregion
		
		#region 분리된 Zone을 가운데로 이동 및 확대
		tween = new Hashtable();
		// The target is the zone's world position, negated and multiplied by ZONE_ZOOM. A zone at
		// (100, 50, 0) sends the map toward (-300, -150, 0) while ScaleTo grows it to 3 on every
		// axis, both over ANIMATION_TIME.
		tween.Add("position", -obj.transform.position * ZONE_ZOOM);
		tween.Add("time", ANIMATION_TIME);
		
		// The zone's parent is UI_WorldMap_Map, so the whole map moves and scales, not just the
		// clicked zone.
		iTween.MoveTo(obj.transform.parent.gameObject, tween);
		iTween.ScaleTo(obj.transform.parent.gameObject, new Vector3(ZONE_ZOOM, ZONE_ZOOM, ZONE_ZOOM), ANIMATION_TIME);
		#endregion
		
		#region 버튼 세팅
		// Input is switched off so nothing else can be clicked during the zoom and the load that
		// follows.
		setWorldMapButton(false);
		#endregion
		
		#region 로딩 스콥
		// 처음 게임 경우 -> 시나리오로 씬 전환
		if (GameManager.SharedGameManager.GetStageZone(this.zoneIndex_)["Clear"] == "0" && 
			GameManager.SharedGameManager.GetOriginScenarioStatus() == "Complete_" + this.zoneIndex_.ToString()) {
			// Taken only when the zone is uncleared and the stored scenario status is exactly
			// "Complete_" plus this zone number. For example, zone 2 with Complete_2 stores
			// Start_3 and ZoneIndex "3", so the scenario for the next number is loaded.
			GameManager.SharedGameManager.SetOriginScenarioStatus("Start_" + (this.zoneIndex_ + 1).ToString());
			GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] = (this.zoneIndex_ + 1).ToString();
			GameManager.SharedGameManager.StartLoadingBlack("WorldMapToScenario");
		}
		// 처음 게임이 아닐 경우 -> 바로 게임으로 씬 전환
		else
		{
			// Every other case, including any cleared zone, loads the zone map directly.
			GameManager.SharedGameManager.StartLoading("WorldMapToZoneMap");
		}
		#endregion
	}
	
	/// <summary>
	/// Teardown for the WorldMapToScenario key. It strips the built components, deletes the zoom
	/// tweens still on the map, hides the map and starts scenario zoneIndex_ + 1, the same number
	/// onClickZone stored as Start_. zoneIndex_ is not reset on this path.
	/// </summary>
	public void worldMapToScenario()
	{
		iTween[] comps = null;
		
		this.removeWorldMapSprite();
		
		// GetComponents reads only the map object itself, which is where onClickZone's MoveTo and
		// ScaleTo tweens are attached.
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").GetComponents<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		
		this.go_WorldMap.SetActive(false);
		
		GameManager.SharedGameManager.InitScenario(this.zoneIndex_ + 1);
	}
	
	/// <summary>
	/// Teardown for the WorldMapToZoneMap key. If tutorial 3 was pending, the finger goes back
	/// under the tutorial root before the tutorial is marked done, so it is not left under the map
	/// that is about to be stripped.
	/// </summary>
	public void worldMapToZoneMap()
	{
		#region 튜토리얼 관련
		if (GameManager.SharedGameManager.GetTutorialStatus(3) == "false") {
			this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("Tutorial_Finger").parent = this.go_WorldMapTutorial.transform;
			GameManager.SharedGameManager.SetTutorialStatus(3, "true");
		}
		#endregion
		
		#region 신 전환
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		// The zone map is started only with a real index. The lightning tweens are removed first,
		// and the index is set back to -1 afterwards.
		if (this.zoneIndex_ != -1) {
			this.endWorldMapLightning();
			
			GameManager.SharedGameManager.InitZoneMap(this.zoneIndex_);
			this.zoneIndex_ = -1;
		} else {
			Debug.Log("Zone Index Error");	
		}	
		#endregion
	}
	
	/// <summary>
	/// Enables each of zones 0 to 4 only when its stage data has UnLock equal to "true". A zone
	/// whose data lacks the UnLock key makes the indexer throw.
	/// </summary>
	public void setZoneButton()
	{
		GameObject go = null;
		tk2dButton button = null;
		Dictionary<string, string> stageZone = new Dictionary<string, string>();
	
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		
		for (int i = 0; i < 5; i++) {
			button = go.transform.FindChild("WorldMap_Zone_" + i.ToString()).gameObject.GetComponent<tk2dButton>();
			
			stageZone = GameManager.SharedGameManager.GetStageZone(i);
			
			if(stageZone["UnLock"] == "true"){
				button.enabled = true;
			}else{
				button.enabled = false;
			}
		}
	}
	
	/// <summary>
	/// Follows the same pattern as the other onClick handlers: disable input, play the click, then
	/// start the load keyed WorldMapToMainMenu.
	/// </summary>
	public void onClickWorldMapBack()
	{
		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);
		
		this.setWorldMapButton(false);
		
		GameManager.SharedGameManager.StartLoading("WorldMapToMainMenu");
	}
	
	/// <summary>
	/// Removes the lightning tweens before hiding the map and stripping its components, then hands
	/// over to the main menu.
	/// </summary>
	public void worldMapToMainMenu()
	{	
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitAnotherMainMenu();
	}
	
	/// <summary>
	/// Opens the bullet shop through the WorldMapToBulletStore load, with input off first so the
	/// load can't be started twice from here.
	/// </summary>
	public void onClickWorldMapBulletRecharge()
	{
		this.setWorldMapButton(false);
		
		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("WorldMapToBulletStore");
	}
	
	/// <summary>
	/// Same teardown as the other store paths; the shop is told it was opened from WorldMap.
	/// </summary>
	public void worldMapToBulletStore()
	{
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitInAppStore("BulletShop", "WorldMap");
	}
	
	/// <summary>
	/// Opens the jewel shop through the WorldMapToJewelStore load.
	/// </summary>
	public void onClickWorldMapJewelRecharge()
	{
		this.setWorldMapButton(false);
		
		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("WorldMapToJewelStore");
	}
	
	/// <summary>
	/// Teardown before the jewel shop opens, with WorldMap passed as the origin.
	/// </summary>
	public void worldMapToJewelStore()
	{
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitInAppStore("JewelShop", "WorldMap");
	}
	
	/// <summary>
	/// Opens the gold shop through the WorldMapToGoldStore load.
	/// </summary>
	public void onClickWorldMapGoldRecharge()
	{
		this.setWorldMapButton(false);
		
		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("WorldMapToGoldStore");
	}
	
	/// <summary>
	/// Teardown before the gold shop opens, with WorldMap passed as the origin.
	/// </summary>
	public void worldMapToGoldStore()
	{
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitInAppStore("GoldShop", "WorldMap");
	}
	
	/// <summary>
	/// When value is true, the back handler is registered again before input is re-enabled. When it
	/// is false, input is only disabled and the back handler is left as it is.
	/// </summary>
	public void setWorldMapPause(bool value)
	{
		if (value) {
			GameManager.SharedGameManager.SetBack("OnClickWorldMapBack");		
		}
		
		this.setWorldMapButton(value);
	}

	/// <summary>
	/// Click handler wired onto the weapon store skeleton in settingWorldMapSprite.
	/// </summary>
	public void onClickWorldMapWeaponStore()
	{
		this.setWorldMapButton(false);

		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);

		GameManager.SharedGameManager.StartLoading("WorldMapToWeaponStore");
	}

	/// <summary>
	/// Teardown before the weapon store opens, with WorldMap passed as the origin.
	/// </summary>
	public void worldMapToWeaponStore(){
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitWeaponStore("WorldMap");
	}

	/// <summary>
	/// Click handler wired onto the character store skeleton in settingWorldMapSprite.
	/// </summary>
	public void onClickWorldMapCharacterStore()
	{
		this.setWorldMapButton(false);

		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);

		GameManager.SharedGameManager.StartLoading("WorldMapToCharacterStore");
	}

	/// <summary>
	/// Teardown before the character store opens.
	/// </summary>
	public void worldMapToCharacterStore(){
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitCharacterStore("WorldMap");
	}

	/// <summary>
	/// Click handler wired onto the item store skeleton in settingWorldMapSprite.
	/// </summary>
	public void onClickWorldMapItemStore()
	{
		this.setWorldMapButton(false);

		// button_click.mp3
		SoundManager.SharedSoundManager.PlaySFX(SFXCollection.CommonCollection, SFXName.ButtonClick, 0f, 1f);

		GameManager.SharedGameManager.StartLoading("WorldMapToItemStore");
	}

	/// <summary>
	/// Teardown before the item store opens.
	/// </summary>
	public void worldMapToItemStore(){
		this.endWorldMapLightning();
		
		this.go_WorldMap.SetActive(false);
		
		this.removeWorldMapSprite();
		
		GameManager.SharedGameManager.InitItemStore("WorldMap");
	}

	/// <summary>
	/// Shows one tutorial step chosen by key, and switches the tutorial root on for every key. Each
	/// store step hides the skeleton of the step before it (WeaponStore hides ItemStore,
	/// CharacterStore hides WeaponStore) and loops its Tutorial animation on track 0. An unknown
	/// key falls to default, which only hides the character store skeleton.
	/// </summary>
	public void setWorldMapTutorial(string value)
	{
		GameObject go = null;
		SkeletonAnimation skeletonAnimation = null;
		
		go_WorldMapTutorial.SetActive(true);

		switch (value) {
		case "GoldBar":
			// The gold and bullet steps live on the status bar, so the key is passed through
			// unchanged.
			GameManager.SharedGameManager.SetStatusBarTutorial(value);
			break;
		case "BulletBar":
			GameManager.SharedGameManager.SetStatusBarTutorial(value);
			break;
		case "ItemStore":
			// The status bar is put back to its Default state before the first store skeleton
			// starts.
			GameManager.SharedGameManager.SetStatusBarTutorial("Default");

			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
			skeletonAnimation = go.GetComponent<SkeletonAnimation>();
			skeletonAnimation.state.SetAnimation(0, "Tutorial", true);
			break;
		case "WeaponStore":
			
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
			go.SetActive(false);
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
			skeletonAnimation = go.GetComponent<SkeletonAnimation>();
			skeletonAnimation.state.SetAnimation(0, "Tutorial", true);
			break;
		case "CharacterStore":
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
			go.SetActive(false);
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
			skeletonAnimation = go.GetComponent<SkeletonAnimation>();
			skeletonAnimation.state.SetAnimation(0, "Tutorial", true);
			break;
		// Hides all three store skeletons and loops the Click animation. Tutorial_Finger was built
		// inactive, so it is switched on here.
		case "Finger":
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
			go.SetActive(false);
			
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
			go.SetActive(false);
			
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
			go.SetActive(false);
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			go.SetActive(true);
			skeletonAnimation = go.GetComponent<SkeletonAnimation>();
			skeletonAnimation.state.SetAnimation(0, "Click", true);
			break;
		default:
			go = go_WorldMapTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
			go.SetActive(false);
			break;
		}
	}
	
	/// <summary>
	/// Tutorial 2 is marked done before the call, so initWorldMapButton enables input instead of
	/// starting tutorial 2 again.
	/// </summary>
	public void completeWorldMapTutorial()
	{
		GameManager.SharedGameManager.SetTutorialStatus(2, "true");
		
		initWorldMapButton();
	}
	#endregion WorldMap_Code
	
	#region WorldMap_Logic
	/// <summary>
	/// Sets the three store buttons, and every tk2dButton directly under the map, to the same
	/// state. When enabling, setZoneButton then runs, so locked zones end up disabled again. The
	/// back button and the status bar buttons follow the same flag.
	/// </summary>
	private void setWorldMapButton(bool value)
	{
		tk2dButton button = null;
		
		button = this.go_WorldMap.transform.FindChild("UI_WorldMap_WeaponStore").GetComponent<tk2dButton>();
		button.enabled = value;
		
		button = this.go_WorldMap.transform.FindChild("UI_WorldMap_CharacterStore").GetComponent<tk2dButton>();
		button.enabled = value;
		
		button = this.go_WorldMap.transform.FindChild("UI_WorldMap_ItemStore").GetComponent<tk2dButton>();
		button.enabled = value;
		
		foreach(Transform trans in this.go_WorldMap.transform.FindChild("UI_WorldMap_Map")){
			button = trans.gameObject.GetComponent<tk2dButton>();
			if(button != null){
				button.enabled = value;
				button = null;
			}
		}
		
		if (value) {
			setZoneButton();
		}
		
		GameManager.SharedGameManager.SwitchBack(value);
		
		GameManager.SharedGameManager.SetStatusBarButton(value);
	}

	/// <summary>
	/// Starts the lightning effect on every WorldMap_Cloud under lightning zones 1 to 4 and Etc.
	/// GetComponentsInChildren skips inactive objects by default, so zones that
	/// callBackInitWorldMap hid as unlocked get no lightning.
	/// </summary>
	private void startWorldMapLightning()
	{
		WorldMap_Cloud[] comp = null;
		
		// Each named lightning zone must exist under the map, or the chained FindChild returns
		// null and the call throws.
		comp = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_1").GetComponentsInChildren<WorldMap_Cloud>();
		for (int i = 0; i < comp.Length; i++) {
			comp[i].StartWorldMapLightning();
		}
		comp = null;
		
		comp = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_2").GetComponentsInChildren<WorldMap_Cloud>();
		for (int i = 0; i < comp.Length; i++) {
			comp[i].StartWorldMapLightning();
		}
		comp = null;
		
		comp = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_3").GetComponentsInChildren<WorldMap_Cloud>();
		for (int i = 0; i < comp.Length; i++) {
			comp[i].StartWorldMapLightning();
		}
		comp = null;
		
		comp = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_4").GetComponentsInChildren<WorldMap_Cloud>();
		for (int i = 0; i < comp.Length; i++) {
			comp[i].StartWorldMapLightning();
		}
		comp = null;
		
		comp = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_Etc").GetComponentsInChildren<WorldMap_Cloud>();
		for (int i = 0; i < comp.Length; i++) {
			comp[i].StartWorldMapLightning();
		}
		comp = null;
	}
	
	/// <summary>
	/// Passes every iTween under the same five lightning zones to DeleteComponent; as in
	/// startWorldMapLightning, inactive objects are skipped.
	/// </summary>
	private void endWorldMapLightning()
	{
		iTween[] comps = null;
		
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_1").GetComponentsInChildren<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		comps = null;
		
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_2").GetComponentsInChildren<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		comps = null;
		
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_3").GetComponentsInChildren<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		comps = null;
		
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_4").GetComponentsInChildren<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		comps = null;
		
		comps = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_LightningZone_Etc").GetComponentsInChildren<iTween>();
		for (int i = 0; i < comps.Length; i++) {
			this.go_Mono.GetComponent<DeleteComponent>().DeleteItween(comps[i]);
		}
		comps = null;
	}
	#endregion WorldMap_Logic
	
	#region WorldMap_Sprite
	/// <summary>
	/// Final build step, called at the end of settingWorldMapSprite. It shows the map, resets its
	/// zoom, wires the zone buttons, applies lock state, registers the back handler, ends the load
	/// with a key chosen by the game status, and sets up the status bar.
	/// </summary>
	private void callBackInitWorldMap()
	{
		GameObject go = null;
		tk2dButton button = null;
		string numberText = string.Empty;
		Dictionary<string, string> stageZone = new Dictionary<string, string>();
		
		SoundManager.SharedSoundManager.PlayBGM(BGMName.WorldMap, 2);
		this.go_WorldMap.SetActive(true);
		
		#region 맵에 존재하는 Zone들의 버튼 세팅
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		
		// Clears any zoom left by onClickZone: the map returns to local (568, 320, 1) at scale 1.
		go.transform.localPosition = new Vector3(568f, 320f, 1);
		go.transform.localScale = new Vector3(1f, 1f, 1f);
		
		for (int i = 0; i < 5; i++) {
			go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").FindChild("WorldMap_Zone_" + i).gameObject;
			button = go.GetComponent<tk2dButton>();
			
			// numberText is the third part of the name, so WorldMap_Zone_2 uses the sprites
			// WorldMap_ZoneClick_2 and WorldMap_Zone_2.
			numberText = go.name.Split('_')[2];
			
			// Zone clicks send OnClickZone to go_Mono with the clicked object, which onClickZone
			// reads the zone number from.
			button.targetObject = this.go_Mono;
			button.messageName = "OnClickZone";
			button.targetScale = 1f;
			button.scaleTime = 0;
			
			button.buttonDownSprite = "WorldMap_ZoneClick_" + numberText;
			button.buttonUpSprite = "WorldMap_Zone_" + numberText;
			button.buttonPressedSprite = "WorldMap_ZoneClick_" + numberText;
		}
		#endregion 맵에 존재하는 Zone들의 버튼 세팅
		
		#region zone 구름 및 번개 실행
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		// 1, 2, 3, 4 zone 의 UnLock 여부로 적용
		for (int i = 1; i < 5; i++) {
			stageZone = GameManager.SharedGameManager.GetStageZone(i);
			if (stageZone["UnLock"] == "true") {
				// The loop runs upward, so zoneIndex_ ends as the highest unlocked zone; with
				// zones 1 and 2 unlocked it is 2. If none of 1 to 4 is unlocked, zoneIndex_ keeps
				// its previous value, and zone 0 is never checked here.
				this.zoneIndex_ = i;
				// An unlocked zone hides its cloud, its lightning and all three lock parts; a
				// locked zone shows them.
				go.transform.FindChild("WorldMap_CloudZone_" + i).gameObject.SetActive(false);
				go.transform.FindChild("WorldMap_LightningZone_" + i).gameObject.SetActive(false);
				go.transform.FindChild("WorldMap_Lock_" + i + "_0").gameObject.SetActive(false);
				go.transform.FindChild("WorldMap_Lock_" + i + "_1").gameObject.SetActive(false);
				go.transform.FindChild("WorldMap_Lock_" + i + "_2").gameObject.SetActive(false);
			}
			else {
				go.transform.FindChild("WorldMap_CloudZone_" + i).gameObject.SetActive(true);
				go.transform.FindChild("WorldMap_LightningZone_" + i).gameObject.SetActive(true);
				go.transform.FindChild("WorldMap_Lock_" + i + "_0").gameObject.SetActive(true);
				go.transform.FindChild("WorldMap_Lock_" + i + "_1").gameObject.SetActive(true);
				go.transform.FindChild("WorldMap_Lock_" + i + "_2").gameObject.SetActive(true);
			}
		}
		// Input stays off until initWorldMapButton runs. Lightning starts after the hide pass, so
		// only locked zones animate.
		this.setWorldMapButton(false);
		this.startWorldMapLightning();
		#endregion zone 구름 및 번개 실행
		
		#region 메뉴 Back 버튼
		// Resets the back handling and points it at OnClickWorldMapBack on the DOWN layer.
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickWorldMapBack");
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		#endregion 메뉴 Back 버튼
		
		#region 보스 클리어했을 경우, Zone Effect, 아닐경우 InitWorldMapButton 호출
		// zone01 ~ zone04까지 UnLock을 통해서 게임 클리어 처리
		if (GameManager.SharedGameManager.GetGameStatus() == "Clear-Boss") {	
			// After a boss clear, the newest unlocked zone (zoneIndex_) has its cloud and lock
			// parts shown again so the unlock animation can fade them away; its lightning stays
			// hidden. The status is then set to None, so the next build takes the plain path.
			go.transform.FindChild("WorldMap_CloudZone_" + this.zoneIndex_).gameObject.SetActive(true);
			go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_ + "_0").gameObject.SetActive(true);
			go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_ + "_1").gameObject.SetActive(true);
			go.transform.FindChild("WorldMap_Lock_" + this.zoneIndex_ + "_2").gameObject.SetActive(true);
			
			GameManager.SharedGameManager.SetGameStatus("None");
			
			// InitWorldMapZone starts the lift-and-fade sequence, which ends by sending
			// InitWorldMapButton; the plain path below goes straight to InitWorldMapButton.
			GameManager.SharedGameManager.EndLoading("InitWorldMapZone");	
		}
		// 평소 상태
		else {
			GameManager.SharedGameManager.EndLoading("InitWorldMapButton");
		}
		#endregion 보스 클리어했을 경우, Zone Effect, 아닐경우 InitWorldMapButton 호출
		
		#region 상태 바 설정
		// Handler names the status bar's three recharge buttons use; they match the onClick
		// recharge methods in this class.
		List<string> WorldMapStatusBarMethodList = new List<string>();
		WorldMapStatusBarMethodList.Add("OnClickWorldMapGoldRecharge");
		WorldMapStatusBarMethodList.Add("OnClickWorldMapBulletRecharge");
		WorldMapStatusBarMethodList.Add("OnClickWorldMapJewelRecharge");
		GameManager.SharedGameManager.InitStatusBar("WorldMap", 6000);
		GameManager.SharedGameManager.SetStatusBarButtonMethod(WorldMapStatusBarMethodList);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("WorldMap");
		#endregion
	}
	
	/// <summary>
	/// Lists the bundles needed for the map. The font entry is the current language value followed
	/// by _MainFont, and the tutorial skeleton bundles are added only while tutorial 2 is pending.
	/// </summary>
	private void loadWorldMapSprite()
	{
		List<string> stringList = new List<string>();
		stringList.Add("WorldMapCloudCollection");
		stringList.Add("WorldMapBGCollection");
		stringList.Add("WorldMapCollection");
		stringList.Add("WeaponShop_SkeletonData");
		stringList.Add("CharacterShop_SkeletonData");
		stringList.Add("ItemShop_SkeletonData");
		stringList.Add("BS_LunaticNight_BGM_2");
		stringList.Add("StatusBarCollection");
		stringList.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		stringList.Add("StoreCollection");
		stringList.Add("LifeRecharge_SkeletonData");
		stringList.Add("StatusBarCollection");
		// 설정창 스프라이트 정보
		stringList.Add("Setting_SkeletonData"); 
		stringList.Add("Setting_Effect_SkeletonData"); 
		
		if (GameManager.SharedGameManager.GetTutorialStatus(2) == "false") {
			stringList.Add("Ashley_SkeletonData");
			stringList.Add("MessageWindow_SkeletonData");
			stringList.Add("Tutorial_Finger_SkeletonData");
			stringList.Add("Tutorial_GoldBar_SkeletonData");
			stringList.Add("Tutorial_Bullet_SkeletonData");
		}
		
		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("WorldMap", stringList);
		AssetBundleManager.SharedAssetBundleManager.ClearInGameAssetBundle();
	}
	
	/// <summary>
	/// Adds and configures components on objects that already exist in the hierarchy. It adds
	/// components rather than reusing them, so each build has to be followed by
	/// removeWorldMapSprite before the next one.
	/// </summary>
	private void settingWorldMapSprite()
	{
		GameObject go = null;
		tk2dSprite spriteCom = null;
		tk2dClippedSprite clippedSpriteCom = null;
		tk2dButton buttonCom = null;
		
		tk2dTextMesh textCom = null;	
		
		AssetBundle assetBundle = null;
		
		string[] elements = null;
		
		// 월드맵을 보이도록 설정
		this.go_WorldMap.SetActive(true);
		
		// BGCollection -> BGSprite
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapBGCollection");
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		go.AddComponent<tk2dSprite>();
		
		spriteCom = go.GetComponent<tk2dSprite>();
		// Each sprite collection is loaded from its bundle as a GameObject under the same name as
		// the bundle.
		spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapBGCollection")).GetComponent<tk2dSpriteCollectionData>();
		
		spriteCom.SetSprite("WorldMapBG");
		// The background sits on the map object itself, at the lowest sorting order.
		spriteCom.SortingOrder = STANDARD_LAYER_ROW;
		spriteCom.Build();
		
		foreach(Transform trans in this.go_WorldMap.transform.FindChild("UI_WorldMap_Map")){
			go = trans.gameObject;
			// The second underscore part of each child's name selects the case, so
			// WorldMap_Lock_2_1 gives Lock. Every direct child of the map needs at least one
			// underscore, or elements[1] throws.
			elements = trans.name.Split('_');
			switch (elements[1]) {
				#region 월드맵 Zone 세팅
				case "Zone": 
					// WorldMapZone -> WorldMapZoneSprite
					assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCollection");
					
					go.AddComponent<tk2dSprite>();
					go.AddComponent<tk2dButton>();
					
					spriteCom = go.GetComponent<tk2dSprite>();
					spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapCollection")).GetComponent<tk2dSpriteCollectionData>();
					
					// Zone children get both a sprite, named after the zone number, and a button,
					// which callBackInitWorldMap configures.
					spriteCom.SetSprite("WorldMap_Zone_" + elements[2]);
					spriteCom.SortingOrder = -8900;
					spriteCom.Build();
					break;
				#endregion 월드맵 Zone 세팅
				#region 월드맵 Zone Label 세팅
				case "Label":
					// WorldMapZoneLabel -> WorldMapZoneLabelSprite
					assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCollection");
					
					go.AddComponent<tk2dSprite>();
					
					spriteCom = go.GetComponent<tk2dSprite>();
					spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapCollection")).GetComponent<tk2dSpriteCollectionData>();
					
					// Labels use the zone number in their sprite name, at an order between the
					// zones and the clouds.
					spriteCom.SetSprite("WorldMap_UnLock_Label_" + elements[2]);
					spriteCom.SortingOrder = -8800;
					spriteCom.Build();
					break;
				#endregion 월드맵 Zone Label 세팅
				#region 월드맵 Zone Lock 세팅
				case "Lock":
					// WorldMapZoneLock -> WorldMapZoneLockSprite
					assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCollection");
					
					go.AddComponent<tk2dSprite>();
					
					spriteCom = go.GetComponent<tk2dSprite>();
					spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapCollection")).GetComponent<tk2dSpriteCollectionData>();	
					
					spriteCom.SetSprite("lock_" + elements[3]);
					// The sprite and order come from the fourth name part: WorldMap_Lock_2_1 uses
					// lock_1 at 5000 + 10 = 5010, so part 2 draws above parts 1 and 0.
					spriteCom.SortingOrder = STANDARD_LAYER_HIGH + (10 * int.Parse(elements[3]));
					spriteCom.Build();
					break;
				#endregion 월드맵 Zone Lock 세팅
				#region 월드맵 Lightning Zone 세팅
				case "LightningZone":
					// WorldMapCloudCollection -> WorldMapLightningSprite
					assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCloudCollection");
					
					// Each child of a lightning zone gets a sprite named after itself at order
					// -4990, plus the WorldMap_Cloud component that startWorldMapLightning drives.
					foreach(Transform trans1 in trans){
						trans1.gameObject.AddComponent<tk2dSprite>();
						
						spriteCom = trans1.gameObject.GetComponent<tk2dSprite>();
						spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapCloudCollection")).GetComponent<tk2dSpriteCollectionData>();	
						
						spriteCom.SetSprite(trans1.gameObject.name);
						spriteCom.SortingOrder = -4990;
						spriteCom.Build();
						
						trans1.gameObject.AddComponent<WorldMap_Cloud>();
					}
					break;
				#endregion 월드맵 Lightning Zone 세팅
				#region 월드맵 Cloud Zone 세팅
				case "CloudZone":
					// CloudZone -> WorldMapCloudSprite
					assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WorldMapCloudCollection");
					
					// Cloud children get a sprite named after themselves at STANDARD_LAYER_CLOUD
					// and no WorldMap_Cloud.
					foreach(Transform trans1 in trans){
						trans1.gameObject.AddComponent<tk2dSprite>();
						
						spriteCom = trans1.gameObject.GetComponent<tk2dSprite>();
						spriteCom.Collection = ((GameObject)assetBundle.Load("WorldMapCloudCollection")).GetComponent<tk2dSpriteCollectionData>();	
						
						spriteCom.SetSprite(trans1.gameObject.name);
						spriteCom.SortingOrder = STANDARD_LAYER_CLOUD;
						spriteCom.Build();
					}
					break;
				#endregion 월드맵 Cloud Zone 세팅
				default:
					break;
			}
		}

		#region 무기상점 궁사
		// WeaponShop_SkeletonData -> WeaponShop_SkeletonDataSprite
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponShop_SkeletonData");
		
		// The store characters are skeleton animations. The data asset is assigned and Reset
		// applies it, and SpawnSubRenderers gets 5100 here and 5110 for the tutorial copies.
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_WeaponStore").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility>();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("weaponshop_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5100);

		// The skeleton object also acts as a button that sends OnClickWorldMapWeaponStore to
		// go_Mono.
		go.AddComponent<tk2dButton>();

		buttonCom = go.GetComponent<tk2dButton>();
		
		buttonCom.targetObject = this.go_Mono;
		buttonCom.messageName = "OnClickWorldMapWeaponStore";
		buttonCom.targetScale = 1f;
		buttonCom.scaleTime = 0;
		#endregion 무기상점 궁사

		#region 캐릭터상점 기사
		// CharacterShop_SkeletonData -> CharacterShop_SkeletonDataSprite
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterShop_SkeletonData");
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_CharacterStore").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility>();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("charactershop_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5100);
		
		go.AddComponent<tk2dButton>();
		
		buttonCom = go.GetComponent<tk2dButton>();
		buttonCom.targetObject = this.go_Mono;
		buttonCom.messageName = "OnClickWorldMapCharacterStore";
		buttonCom.targetScale = 1f;
		buttonCom.scaleTime = 0;
		#endregion 캐릭터상점 기사

		#region 아이템상점 고양이
		// ItemShop_SkeletonData -> ItemShop_SkeletonDataSprite
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemShop_SkeletonData");
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_ItemStore").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility>();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("itemshop_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5100);
		
		go.AddComponent<tk2dButton>();
		
		buttonCom = go.GetComponent<tk2dButton>();
		buttonCom.targetObject = this.go_Mono;
		buttonCom.messageName = "OnClickWorldMapItemStore";
		buttonCom.targetScale = 1f;
		buttonCom.scaleTime = 0;
		#endregion 아이템상점 고양이

		#region 튜토리얼 세팅
		// Tutorial skeletons are built only while tutorial 2 is pending. The root is switched on
		// for the build and off again afterwards, and setWorldMapTutorial shows them later.
		if (GameManager.SharedGameManager.GetTutorialStatus(2) == "false") {
			GameManager.SharedGameManager.SetTutorialSprite();
			
			// 무기 상점 튜토리얼
			go_WorldMapTutorial.SetActive(true);
			
			// WeaponShop_SkeletonData -> WeaponShop_SkeletonDataSprite
			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponShop_SkeletonData");
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility>();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("weaponshop_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5110);
			
			// CharacterShop_SkeletonData -> CharacterShop_SkeletonDataSprite
			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterShop_SkeletonData");
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility>();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("charactershop_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5110);
			
			// ItemShop_SkeletonData -> ItemShop_SkeletonDataSprite
			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemShop_SkeletonData");
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility>();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("itemshop_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5110);
			
			go_WorldMapTutorial.SetActive(false);
		}
		
		// 무한맵 진입 튜토리얼(spot 표시) 세팅
		if (GameManager.SharedGameManager.GetTutorialStatus(3) == "false") {
			// The finger is built only while tutorial 3 is pending, and stays inactive until
			// setWorldMapTutorial("Finger").
			go_WorldMapTutorial.SetActive(true);
			
			// Tutorial_Finger -> Tutorial_FingerSprite
			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Finger_SkeletonData");
			
			go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility>();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("finger_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(5110);
			go.SetActive(false);
			
			go_WorldMapTutorial.SetActive(false);
		}
		#endregion 튜토리얼 세팅
		
		#region 상점 & 컬렉션 텍스트
		// Storecollection - > Store Sprite
		GameManager.SharedGameManager.SetStatusBarSprite();
		#endregion 상점 & 컬렉션 텍스트
		
		// The map is hidden and input is disabled, and then callBackInitWorldMap turns the map
		// back on with its final layout.
		this.go_WorldMap.SetActive(false);
		
		// 버튼 설정
		setWorldMapButton(false);
		
		this.callBackInitWorldMap();
	}
	
	/// <summary>
	/// Undoes settingWorldMapSprite. Each added component is passed to DeleteComponent, each
	/// detached Submesh 0 child goes to DeleteBasket, and three map bundles are released. Every
	/// worldMapTo teardown calls it.
	/// </summary>
	private void removeWorldMapSprite()
	{
		GameObject go = null;
		tk2dSprite spriteCom = null;
		tk2dButton buttonCom = null;
		
		string[] elements = null;
		
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_Map").gameObject;
		spriteCom = go.GetComponent<tk2dSprite>();
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());

		foreach(Transform trans in this.go_WorldMap.transform.FindChild("UI_WorldMap_Map")){
			go = trans.gameObject;
			elements = trans.name.Split('_');
			// Uses the same name rule as settingWorldMapSprite, so the two switches must agree on
			// the child names and cases.
			switch (elements[1]) {
				case "Zone": 
					spriteCom = go.GetComponent<tk2dSprite>();
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
					buttonCom = go.GetComponent<tk2dButton>();
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(buttonCom);
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
					break;
				case "Label":
					spriteCom = go.GetComponent<tk2dSprite>();
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
					break;
				case "Lock":
					spriteCom = go.GetComponent<tk2dSprite>();
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
					this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
					break;
				case "LightningZone":
					foreach(Transform trans1 in trans){
						spriteCom = trans1.gameObject.GetComponent<tk2dSprite>();
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<MeshRenderer>());
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<MeshFilter>());	
						// Lightning children also lose their iTween and WorldMap_Cloud components,
						// which cloud children never had.
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<iTween>());
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<WorldMap_Cloud>());
					}
					break;
				case "CloudZone":
					foreach(Transform trans1 in trans){
						spriteCom = trans1.gameObject.GetComponent<tk2dSprite>();
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(spriteCom);
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<MeshRenderer>());
						this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(trans1.gameObject.GetComponent<MeshFilter>());
					}
					break;
				default:
					break;
			}
		}
		
		// SkeletonSprite
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_WeaponStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		
		// Submesh 0 Remove
		go = go.transform.FindChild("Submesh 0").gameObject;
		// The Submesh 0 child is deactivated and unparented before it goes to DeleteBasket, so it
		// neither shows nor stays attached to the store object.
		go.SetActive(false);
		go.transform.parent = null;
		this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		// SkeletonSprite
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_CharacterStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());		
		
		// Submesh 0 Remove
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.SetActive(false);
		go.transform.parent = null;
		this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		// SkeletonSprite
		go = this.go_WorldMap.transform.FindChild("UI_WorldMap_ItemStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());		
		
		// Submesh 0 Remove
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.SetActive(false);
		go.transform.parent = null;
		this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		// 무기상점 튜토리얼
		go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		// The tutorial skeletons exist only if a tutorial was pending at build time, so the child
		// is looked up only when one exists.
		if (go.transform.childCount != 0) {
			// Submesh 0 Remove
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.SetActive(false);
			go.transform.parent = null;
			this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		// 캐릭터상점 튜토리얼
		go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		if (go.transform.childCount != 0) {
			// Submesh 0 Remove
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.SetActive(false);
			go.transform.parent = null;
			this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		// 아이템상점 튜토리얼
		go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		if (go.transform.childCount != 0) {
			// Submesh 0 Remove
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.SetActive(false);
			go.transform.parent = null;
			this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}

		// 무한맵 진입 튜토리얼(spot 표시) 세팅
		go = this.go_WorldMapTutorial.transform.FindChild("Tutorial_Finger").gameObject;
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		this.go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		if (go.transform.childCount != 0) {
			// Submesh 0 Remove
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.SetActive(false);
			go.transform.parent = null;
			this.go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		// Releases the tutorial sprites through GameManager.
		GameManager.SharedGameManager.RemoveTutorialSprite();
		
		// 에셋 번들 제거
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WorldMapCloudCollection");
		// Only the three map sprite bundles are released here; the other names queued in
		// loadWorldMapSprite are not.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WorldMapBGCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WorldMapCollection");
	}
	#endregion WorldMap_Sprite
}
