using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class AbstractStageController : MonoBehaviour, BSIFBossSkillEventSubject, BSIFObserver
{
	/// <summary>
	/// 유저고유값.
	/// </summary>
	protected string userUniqueID_;
	/// <summary>
	/// 모노비해이비어 GameObject.
	/// </summary>
	protected GameObject motherGameObject_;
	/// <summary>
	/// 무기 스킬 제어.
	/// </summary>
	protected BSWeaponsSkillController weaponesSkillController_;
	/// <summary>
	/// 현재 스테이지보스상태.
	/// </summary>
	protected BSCurrentStageBossState stageBossState_;
	/// <summary>
	/// 스테이지 데이터 제어.
	/// </summary>
	protected AbstractStageDataController stageDataController_;
	/// <summary>
	/// 보스일때 인터럽 스킬 제어.
	/// </summary>
	protected BSInterruptBossSkill stageInterruptBossSkill_;
	/// <summary>
	/// 멘트리 그림 제어.
	/// </summary>
	protected AbstractMahjongDraw stageDrawController_;
	/// <summary>
	/// 스테이지 이펙트 제어.
	/// </summary>
	protected AbstractStageEffects stageEffect_;
	/// <summary>
	/// 스테이지 흐름 제어.
	/// </summary>
	protected AbstractStageFlow stageFlow_;
	/// <summary>
	/// 스테이지 콤보 제어.
	/// </summary>
	protected MahjongDestroyComboController stageCombo_;
	/// <summary>
	/// 현재스테이지 흐름 설명 물약병 이름.
	/// </summary>
	protected string currentStageFlowObjName_;
	/// <summary>
	/// The observer list.
	/// </summary>
	protected List<BSIFBossSkillEventObserver> observerList_;
	/// <summary>
	/// The before touch point.
	/// </summary>
	protected Vector3 beforeTouchPoint_;
	/// <summary>
	/// The touch mahjong object dic.
	/// </summary>
	protected Dictionary<string, GameObject> touchMahjongObjectDic_;
	/// <summary>
	/// 현재레이아웃인덱스
	/// </summary>
	protected int currentStageLayoutIndex_;
	/// <summary>
	/// The index of the current zone.
	/// </summary>
	protected int currentZoneIndex_;
	/// <summary>
	/// 현재스테이지종류플래그 0=일반, 1=이벤트.
	/// </summary>
	protected int currentStageType_;
	/// <summary>
	/// 이벤트 스테이지에서 사용되는 서버로부터 받는 스테이지 설명 LayoutIndex 아님.
	/// </summary>
	protected int eventStageValue_;
	/// <summary>
	/// The current lost time.
	/// </summary>
	protected float currentLostTime_;
	/// <summary>
	/// 플레이어컷인일때 스테이지 잃어버린시간 계산.
	/// </summary>
	protected float stagePlayerCutInLostTime_;
	/// <summary>
	/// 플래그-플레이어사용하는 컷인발생.
	/// </summary>
	protected bool isPlayerCutIn_;
	/// <summary>
	/// 공격장고 애니메이션이 켜지면서 상태 플래그 없을때까지 활성 값.
	/// </summary>
	protected bool isCutIn_;
	/// <summary>
	/// 현재 무기 인덱스 .
	/// </summary>
	protected int currentWeaponIndex_;
	/// <summary>
	/// 현재 무기 스킬 인덱스 .
	/// </summary>
	protected int currentWeaponSkillIndex_;
	/// <summary>
	/// 현재 무기 이름.
	/// </summary>
	protected string currentWeaponName_;
	/// <summary>
	/// 현재 무기 총알 인덱스.
	/// </summary>
	protected int currentWeaponBulletIndex_;
	/// <summary>
	/// 아이템 인덱스 1 .
	/// </summary>
	protected int playerItem_1_Index_;
	/// <summary>
	/// 아이템 인덱스 2.
	/// </summary>
	protected int playerItem_2_Index_;
	/// <summary>
	/// 아이템 인덱스 3.
	/// </summary>
	protected int playerItem_3_Index_;
	/// <summary>
	/// 플레이어 이름.
	/// </summary>
	protected string currentPlayerName_;
	public abstract void initStageController (AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle );
	protected AbstractStageController ()
	{
	}
	public string UserUniqueID {
		get {
			return userUniqueID_;
		}
		set {
			userUniqueID_ = value;
		}
	}
	public GameObject MotherGameObject {
		get {
			return motherGameObject_;
		}
		set {
			motherGameObject_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the weapones skill controller.
	/// </summary>
	/// <value>The weapones skill controller.</value>
	public BSWeaponsSkillController WeaponesSkillController {
		get {
			return weaponesSkillController_;
		}
		set {
			weaponesSkillController_ = value;
		}
	}
	/// <summary>
	/// 현재 스테이지 보스 상태.
	/// </summary>
	/// <value>The state of the stage boss.</value>
	public BSCurrentStageBossState StageBossState {
		get {
			return stageBossState_;
		}
		set {
			stageBossState_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage data controller.
	/// </summary>
	/// <value>The stage data controller.</value>
	public AbstractStageDataController StageDataController {
		get {
			return stageDataController_;
		}
		set {
			stageDataController_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage interrupt boss skill.
	/// </summary>
	/// <value>The stage interrupt boss skill.</value>
	public BSInterruptBossSkill StageInterruptBossSkill {
		get {
			return stageInterruptBossSkill_;
		}
		set {
			stageInterruptBossSkill_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage draw controller.
	/// </summary>
	/// <value>The stage draw controller.</value>
	public AbstractMahjongDraw StageDrawController {
		get {
			return stageDrawController_;
		}
		set {
			stageDrawController_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage effect.
	/// </summary>
	/// <value>The stage effect.</value>
	public AbstractStageEffects StageEffect {
		get {
			return stageEffect_;
		}
		set {
			stageEffect_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage flow.
	/// </summary>
	/// <value>The stage flow.</value>
	public AbstractStageFlow StageFlow {
		get {
			return stageFlow_;
		}
		set {
			stageFlow_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage combo.
	/// </summary>
	/// <value>The stage combo.</value>
	public MahjongDestroyComboController StageCombo {
		get {
			return stageCombo_;
		}
		set {
			stageCombo_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the current stage flow object name.
	/// </summary>
	/// <value>The current stage flow object name.</value>
	public string CurrentStageFlowObjName {
		get {
			return currentStageFlowObjName_;
		}
		set {
			currentStageFlowObjName_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the index of the current stage layout.
	/// </summary>
	/// <value>The index of the current stage layout.</value>
	public int CurrentStageLayoutIndex {
		get {
			return currentStageLayoutIndex_;
		}
		set {
			currentStageLayoutIndex_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the index of the current zone.
	/// </summary>
	/// <value>The index of the current zone.</value>
	public int CurrentZoneIndex {
		get {
			return currentZoneIndex_;
		}
		set {
			currentZoneIndex_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the type of the current stage.
	/// </summary>
	/// <value>The type of the current stage.</value>
	public int CurrentStageType {
		get {
			return currentStageType_;
		}
		set {
			currentStageType_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the event stage value.
	/// </summary>
	/// <value>The event stage value.</value>
	public int EventStageValue {
		get {
			return eventStageValue_;
		}
		set {
			eventStageValue_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the current lost time.
	/// </summary>
	/// <value>The current lost time.</value>
	public float CurrentLostTime {
		get {
			return currentLostTime_;
		}
		set {
			currentLostTime_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the stage player cut in lost time.
	/// </summary>
	/// <value>The stage player cut in lost time.</value>
	public float StagePlayerCutInLostTime {
		get {
			return stagePlayerCutInLostTime_;
		}
		set {
			stagePlayerCutInLostTime_ = value;
		}
	}
	/// <summary>
	/// Gets a value indicating whether this instance is player cut in.
	/// </summary>
	/// <value><c>true</c> if this instance is player cut in; otherwise, <c>false</c>.</value>
	public bool IsPlayerCutIn {
		get {
			return isPlayerCutIn_;
		}
	}
	/// <summary>
	/// Gets or sets a value indicating whether this instance is cut in.
	/// </summary>
	/// <value><c>true</c> if this instance is cut in; otherwise, <c>false</c>.</value>
	public bool IsCutIn {
		get {
			return isCutIn_;
		}
		set {
			isCutIn_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the index of the current weapon.
	/// </summary>
	/// <value>The index of the current weapon.</value>
	public int CurrentWeaponIndex {
		get {
			return currentWeaponIndex_;
		}
		set {
			currentWeaponIndex_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the index of the current weapon skill.
	/// </summary>
	/// <value>The index of the current weapon skill.</value>
	public int CurrentWeaponSkillIndex {
		get {
			return currentWeaponSkillIndex_;
		}
		set {
			currentWeaponSkillIndex_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the name of the current weapon.
	/// </summary>
	/// <value>The name of the current weapon.</value>
	public string CurrentWeaponName {
		get {
			return currentWeaponName_;
		}
		set {
			currentWeaponName_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the index of the current weapon bullet.
	/// </summary>
	/// <value>The index of the current weapon bullet.</value>
	public int CurrentWeaponBulletIndex {
		get {
			return currentWeaponBulletIndex_;
		}
		set {
			currentWeaponBulletIndex_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player item_1_ index.
	/// </summary>
	/// <value>The player item_1_ index.</value>
	public int PlayerItem_1_Index {
		get {
			return playerItem_1_Index_;
		}
		set {
			playerItem_1_Index_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player item_2_ index.
	/// </summary>
	/// <value>The player item_2_ index.</value>
	public int PlayerItem_2_Index {
		get {
			return playerItem_2_Index_;
		}
		set {
			playerItem_2_Index_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player item_3_ index.
	/// </summary>
	/// <value>The player item_3_ index.</value>
	public int PlayerItem_3_Index {
		get {
			return playerItem_3_Index_;
		}
		set {
			playerItem_3_Index_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the name of the current player.
	/// </summary>
	/// <value>The name of the current player.</value>
	public string CurrentPlayerName {
		get {
			return currentPlayerName_;
		}
		set {
			currentPlayerName_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player equipment1.
	/// </summary>
	/// <value>The player equipment1.</value>
	public int PlayerEquipment1 {
		get {
			return playerEquipment1_;
		}
		set {
			playerEquipment1_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player equipment2.
	/// </summary>
	/// <value>The player equipment2.</value>
	public int PlayerEquipment2 {
		get {
			return playerEquipment2_;
		}
		set {
			playerEquipment2_ = value;
		}
	}
	/// <summary>
	/// 시간초과.
	/// </summary>
	protected bool isTimeOver_;
	/// <summary>
	/// Gets or sets a value indicating whether this instance is time over.
	/// </summary>
	/// <value><c>true</c> if this instance is time over; otherwise, <c>false</c>.</value>
	public bool IsTimeOver {
		get {
			return isTimeOver_;
		}
		set {
			isTimeOver_ = value;
		}
	}
	/// <summary>
	/// 플레이어의 장비 1.
	/// </summary>
	protected int playerEquipment1_;
	/// <summary>
	/// 플레이어의 장비 2.
	/// </summary>
	protected int playerEquipment2_;
	/// <summary>
	/// 스테이지메인.
	/// </summary>
	protected StageMainController stageMain_;
	/// <summary>
	/// Gets or sets the stage main.
	/// </summary>
	/// <value>The stage main.</value>
	public StageMainController StageMain {
		get {
			return stageMain_;
		}
		set {
			stageMain_ = value;
		}
	}
	/// <summary>
	/// The is game over BGM.
	/// </summary>
	protected bool isGameOverBGM_;
	/// <summary>
	/// Gets or sets a value indicating whether this instance is game over BGM.
	/// </summary>
	/// <value><c>true</c> if this instance is game over BGM; otherwise, <c>false</c>.</value>
	public bool IsGameOverBGM {
		get {
			return isGameOverBGM_;
		}
		set {
			isGameOverBGM_ = value;
		}
	}
	/// <summary>
	/// The current stage time.
	/// </summary>
	protected float currentStageTime_;
	/// <summary>
	/// Gets or sets the current stage time.
	/// </summary>
	/// <value>The current stage time.</value>
	public float CurrentStageTime {
		get {
			return currentStageTime_;
		}
		set {
			currentStageTime_ = value;
		}
	}
	/// <summary>
	/// The slot count_ .
	/// </summary>
	protected int playerSlotCount_;
	/// <summary>
	/// The item slot count_ .
	/// </summary>
	protected int playerItemSlotCount_;
	/// <summary>
	/// The time bonus_ .
	/// </summary>
	protected int playerTimeBonus_;
	/// <summary>
	/// The material bonus_ .
	/// </summary>
	protected int playerMaterialBonus_;
	/// <summary>
	/// The reverse skill_ .
	/// </summary>
	protected int playerReverseSkill_;
	/// <summary>
	/// The composition bonus_ .
	/// </summary>
	protected int playerCompositionBonus_;
	/// <summary>
	/// Gets or sets the player slot count.
	/// </summary>
	/// <value>The player slot count.</value>
	public int PlayerSlotCount {
		get {
			return playerSlotCount_;
		}
		set {
			playerSlotCount_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player item slot count.
	/// </summary>
	/// <value>The player item slot count.</value>
	public int PlayerItemSlotCount {
		get {
			return playerItemSlotCount_;
		}
		set {
			playerItemSlotCount_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player time bonus.
	/// </summary>
	/// <value>The player time bonus.</value>
	public int PlayerTimeBonus {
		get {
			return playerTimeBonus_;
		}
		set {
			playerTimeBonus_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player material bonus.
	/// </summary>
	/// <value>The player material bonus.</value>
	public int PlayerMaterialBonus {
		get {
			return playerMaterialBonus_;
		}
		set {
			playerMaterialBonus_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player reverse skill.
	/// </summary>
	/// <value>The player reverse skill.</value>
	public int PlayerReverseSkill {
		get {
			return playerReverseSkill_;
		}
		set {
			playerReverseSkill_ = value;
		}
	}
	/// <summary>
	/// Gets or sets the player composition bonus.
	/// </summary>
	/// <value>The player composition bonus.</value>
	public int PlayerCompositionBonus {
		get {
			return playerCompositionBonus_;
		}
		set {
			playerCompositionBonus_ = value;
		}
	}
	/// <summary>
	/// The is weapon skill playing.
	/// </summary>
	protected bool isWeaponSkillPlaying_;
	/// <summary>
	/// Gets or sets a value indicating whether this instance is weapon skill playing.
	/// </summary>
	/// <value><c>true</c> if this instance is weapon skill playing; otherwise, <c>false</c>.</value>
	public bool IsWeaponSkillPlaying {
		get {
			return isWeaponSkillPlaying_;
		}
		set {
			isWeaponSkillPlaying_ = value;
		}
	}
	/// <summary>
	/// The current layout index_.
	/// </summary>
	protected int currentLIndex_;
	/// <summary>
	/// The current l count.
	/// </summary>
	protected int currentLCount_;
	protected Dictionary<int, bool> layoutPool_;
	protected int layoutChangeStyle_; // 0 == RandomPoolChange, 1 == NoRepeatChange
	/// <summary>
	/// Gets or sets the current l count.
	/// </summary>
	/// <value>The current l count.</value>
	public int CurrentLCount {
		get {
			return currentLCount_;
		}
		set {
			currentLCount_ = value;
		}
	}
	/// <summary>
	/// Setups the player skill value.
	/// </summary>
	/// <param name="playerSlotCount">Player slot count.</param>
	/// <param name="playerItemSlotCount">Player item slot count.</param>
	/// <param name="playerTimeBonus">Player time bonus.</param>
	/// <param name="playerMaterialBonus">Player material bonus.</param>
	/// <param name="playerReverseSkill">Player reverse skill.</param>
	/// <param name="playerCompositionBonus">Player composition bonus.</param>
	public virtual void setupPlayerSkillValue (int playerSlotCount, int playerItemSlotCount, int playerTimeBonus, int playerMaterialBonus, int playerReverseSkill, int playerCompositionBonus)
	{
		playerSlotCount_ = playerSlotCount;
		playerItemSlotCount_ = playerItemSlotCount;
		playerTimeBonus_ = playerTimeBonus;
		playerMaterialBonus_ = playerMaterialBonus;
		playerReverseSkill_ = playerReverseSkill;
		playerCompositionBonus_ = playerCompositionBonus;
	}
	/// <summary>
	/// The current first turn data.
	/// </summary>
	protected List<byte[]> currentFirstTurnData_;
	/// <summary>
	/// Gets or sets the current first turn data.
	/// </summary>
	/// <value>The current first turn data.</value>
	public List<byte[]> currentFirstTurnData {
		get {
			return currentFirstTurnData_;
		}
		set {
			currentFirstTurnData_ = value;
		}
	}
	/// <summary>
	/// The current turn data.
	/// </summary>
	protected List<List<byte[]>> currentTurnData_;
	/// <summary>
	/// Gets or sets the current turn data.
	/// </summary>
	/// <value>The current turn data.</value>
	public List<List<byte[]>> CurrentTurnData {
		get {
			return currentTurnData_;
		}
		set {
			currentTurnData_ = value;
		}
	}
	/// <summary>
	/// The hierarchy mahjong layer_.
	/// </summary>
	protected List<GameObject> hierarchyMahjongLayer_;
	/// <summary>
	/// Gets or sets the hierarchy mahjong layer.
	/// </summary>
	/// <value>The hierarchy mahjong layer.</value>
	public List<GameObject> hierarchyMahjongLayer {
		get {
			return hierarchyMahjongLayer_;
		}
		set {
			hierarchyMahjongLayer_ = value;
		}
	}
	/// <summary>
	/// The stage data save.
	/// </summary>
	protected StageDataSaveObject stageDataSave_;
	/// <summary>
	/// Gets or sets the stage data save.
	/// </summary>
	/// <value>The stage data save.</value>
	public StageDataSaveObject StageDataSave {
		get {
			return stageDataSave_;
		}
		set {
			stageDataSave_ = value;
		}
	}
	/// <summary>
	/// The is lich box_.
	/// </summary>
	protected bool isLichBox_;
	/// <summary>
	/// Gets or sets a value indicating whether this instance is lich box.
	/// </summary>
	/// <value><c>true</c> if this instance is lich box; otherwise, <c>false</c>.</value>
	public bool IsLichBox {
		get {
			return isLichBox_;
		}
		set {
			isLichBox_ = value;
		}
	}
	/// <summary>
	/// Sets the hierarchy mahjong layer object.
	/// </summary>
	public void setHierarchyMahjongLayerObject ()
	{
		// The scene must hold "go_GameObject" and eleven layer objects named from
		// "A0-MahjongLayer_0" to "A10-MahjongLayer_10". Each layer also needs a UniqueIdentifier,
		// which is read for the snapshot.
		motherGameObject_ = GameObject.Find ("go_GameObject");
		hierarchyMahjongLayer_ = new List<GameObject> ();
		for (int i = 0; i < 11; i++) {
			GameObject layer = GameObject.Find ("A" + i + "-MahjongLayer_" + i);
			hierarchyMahjongLayer_.Add (layer);
		}
		currentFirstTurnData_ = new List<byte[]> ();
		currentTurnData_ = new List<List<byte[]>> ();
		
		// Each layer is serialized once, as it is at this moment, to form the snapshot that
		// firstTurnLoadData restores.
		for (int i = 0; i < hierarchyMahjongLayer_.Count; i++) {
			GameObject layer = hierarchyMahjongLayer_ [i];
			byte[] data = LevelSerializer.SerializeLevel (false, layer.GetComponent<UniqueIdentifier> ().Id);
			currentFirstTurnData_.Add (data);
		}
		// The first entry of the turn list is the same list object as the first-turn data, not a
		// copy.
		currentTurnData_.Add (currentFirstTurnData_);
	}
	/// <summary>
	/// Adds the turn save data.
	/// </summary>
	public void addTurnSaveData ()
	{
	}
	/// <summary>
	/// Removes the all turn save data.
	/// </summary>
	public void removeAllTurnSaveData ()
	{
	}
	/// <summary>
	/// Uess the item turn load data.
	/// </summary>
	/// <param name="value">Value.</param>
	public void uesItemTurnLoadData (int value)
	{
	}
	/// <summary>
	/// Firsts the turn load data.
	/// </summary>
	public void firstTurnLoadData ()
	{
		// Layers are loaded back in the order they were saved. Only after all are loaded is the
		// data controller re-initialised against the restored objects.
		for (int i = 0; i < currentFirstTurnData_.Count; i++) {
			byte[] data = currentFirstTurnData_ [i];
			LevelSerializer.LoadNow (data, true, false);
		}
		stageDataController_.firstTurnLoadDataInit ();
	}
	/// <summary>
	/// Sets the state of the boss skill.
	/// </summary>
	/// <param name="bossIndex">Boss index.</param>
	/// <param name="state">If set to <c>true</c> state.</param>
	public void setBossSkillState (int bossIndex, bool state)
	{
		stageBossState_.setBossSkillState (bossIndex, state);
	}
	/// <summary>
	/// Dataupdate the specified dataController.
	/// </summary>
	/// <param name="dataController">Data controller.</param>
	public void dataUpdate (AbstractStageDataController dataController)
	{
	}
	/// <summary>
	/// Ons the click player use item.
	/// </summary>
	/// <param name="index">Index.</param>
	public virtual void onClickPlayerUseItem (int index)
	{
	}
	/// <summary>
	/// Ons the click player use skill.
	/// </summary>
	/// <param name="skillIndex">Skill index.</param>
	public virtual void onClickPlayerUseSkill (int skillIndex)
	{
	}

	#region Unity3D

	private void Start ()
	{
		touchMahjongObjectDic_ = new Dictionary<string, GameObject> ();
		touchMahjongObjectDic_.Add ("First", null);
		touchMahjongObjectDic_.Add ("Second", null);
		touchMahjongObjectDic_.Add ("Life", GameObject.Find ("Z-DummyLayer"));
	}

	private void Update ()
	{
		// Once a frame this checks that the highlight sprite for the first selected tile still
		// exists, matched by its position-based name. If another effect removed it, all highlights
		// are cleared and the one for the first tile is put back.
		if (touchMahjongObjectDic_ ["First"] != null) {
			string objname = BSObject.makeMahjongPosBaseName (touchMahjongObjectDic_ ["First"]);
			GameObject[] seletesprites = GameObject.FindGameObjectsWithTag ("SelectAnimationSprTag");
			bool check = false;
			for (int i = 0; i < seletesprites.Length; i++) {
				GameObject anispr = seletesprites [i];
				string name = anispr.name;
				if (string.Compare (objname, name) == 0) {
					check = true;
					break;
				}
			}
			if (!check) {
				stageEffect_.removeAllSeleteSprite ();
				stageEffect_.settingSeleteSpriteToMahjong (touchMahjongObjectDic_ ["First"]);
			}
		}
	}

	#endregion

	#region Mahjong

	/// <summary>
	/// Raises the click mahjong event.
	/// </summary>
	/// <param name="mahjong">Mahjong.</param>
	public virtual void OnClickMahjong (GameObject mahjong)
	{
		if (GameManager.SharedGameManager.GlobalInGameBool == false) {
			return;
		}
		Vector3 tochPoint = Input.mousePosition;
		// A second click event at exactly the same screen position as the previous one is dropped.
		// This keeps one press from selecting a tile twice, but a real tap on the same pixel is
		// ignored too.
		if (tochPoint.x == beforeTouchPoint_.x && tochPoint.y == beforeTouchPoint_.y) {
			beforeTouchPoint_ = tochPoint;
			return;
		} else {
			beforeTouchPoint_ = tochPoint;
		}
		AdvanceMahjongClass mhoj = mahjong.GetComponent<AdvanceMahjongClass> ();
		// Tiles whose State is false cannot be picked. They only shake, and the current selection
		// stays as it is.
		if (mhoj.MahjongData.State == false) {
			stageEffect_.shakeMahjongSprite (mahjong);
		} else {
			mahjongPressedToSave (mahjong);
		}
	}
	/// <summary>
	/// Mahjongs the pressed to save.
	/// </summary>
	/// <param name="mahjongGameObject">Mahjong game object.</param>
	public virtual void mahjongPressedToSave (GameObject mahjongGameObject)
	{
		AdvanceMahjongClass mhoj = mahjongGameObject.GetComponent<AdvanceMahjongClass> ();
		bool check = false;
		// This builds the touch dictionary lazily because a press can arrive before Start has run.
		// The three keys must match the ones Start creates.
		if (touchMahjongObjectDic_ == null) {
			touchMahjongObjectDic_ = new Dictionary<string, GameObject> ();
			touchMahjongObjectDic_.Add ("First", null);
			touchMahjongObjectDic_.Add ("Second", null);
			touchMahjongObjectDic_.Add ("Life", GameObject.Find ("Z-DummyLayer"));
		}
		// The slots fill in order. The first tap fills First, and a later tap fills Second and
		// starts the pair check. While both slots are full, further taps are ignored until the
		// selection is reset.
		if (mhoj.MahjongData.State == true) {
			if (touchMahjongObjectDic_ ["First"] == null) {
				touchMahjongObjectDic_ ["First"] = mahjongGameObject;
				stageEffect_.removeAllSeleteSprite ();
				stageEffect_.settingSeleteSpriteToMahjong (mahjongGameObject);
				touchMahjongObjectDic_ ["Second"] = null;
			} else if (touchMahjongObjectDic_ ["First"] != null && touchMahjongObjectDic_ ["Second"] == null) {
				GameObject fisrt = touchMahjongObjectDic_ ["First"];
				AdvanceMahjongClass fhjo = fisrt.GetComponent<AdvanceMahjongClass> ();
				AdvanceMahjongClass ehjo = mahjongGameObject.GetComponent<AdvanceMahjongClass> ();
				// Tapping the tile already held in First, with the same index, layer and position,
				// returns without filling Second. The selection stays on that tile instead of
				// pairing it with itself.
				if (fhjo.MahjongData.Index == ehjo.MahjongData.Index && fhjo.MahjongData.Layeridx == ehjo.MahjongData.Layeridx) {
					if (fhjo.MahjongData.Pos.x == ehjo.MahjongData.Pos.x) {
						if (fhjo.MahjongData.Pos.y == ehjo.MahjongData.Pos.y) {
							return;
						}
					}
				}
				touchMahjongObjectDic_ ["Second"] = mahjongGameObject;
				check = true;
			}
		} else {
			initializesInformationStorageTouch ();
			return;
		}
		
		if (check) {
			StartCoroutine (selectMahjongWork ());
		}
	}
	/// <summary>
	/// Layoutwork the specified first and second.
	/// </summary>
	/// <param name="first">First.</param>
	/// <param name="second">Second.</param>
	public virtual void layoutWork (AdvanceMahjongClass first, AdvanceMahjongClass second)
	{
		// Order matters here. The grid is updated for the removed pair first, then the touch data,
		// then the selection is cleared, and only then is the flow synced with the new state.
		stageDataController_.layoutGridWorks (first, second);
		stageDataController_.touchDataWorks ();
		initializesInformationStorageTouch ();
		stageFlow_.syncData ();
	}
	/// <summary>
	/// Selects the mahjong work.
	/// </summary>
	/// <returns>The mahjong work.</returns>
	public virtual IEnumerator selectMahjongWork ()
	{
		GameObject firstGameObject = touchMahjongObjectDic_ ["First"];
		GameObject secondGameObject = touchMahjongObjectDic_ ["Second"];
		AdvanceMahjongClass firstMahjongObj = firstGameObject.GetComponent<AdvanceMahjongClass> ();
		AdvanceMahjongClass secondMahjongObj = secondGameObject.GetComponent<AdvanceMahjongClass> ();
		int firstIndex = firstMahjongObj.MahjongData.Index;
		int secondIndex = secondMahjongObj.MahjongData.Index;
		BSPoint firstPos = firstMahjongObj.MahjongData.Pos;
		BSPoint secondPos = secondMahjongObj.MahjongData.Pos;
		int firstLayer = firstMahjongObj.MahjongData.Layeridx;
		int secondLayer = secondMahjongObj.MahjongData.Layeridx;
		// A pair needs equal Index and different positions. Equal index at the same position does
		// nothing, and the slots stay filled.
		if (firstIndex == secondIndex) {
			
			if (firstPos.x != secondPos.x || firstPos.y != secondPos.y) {
				StartCoroutine (stageEffect_.mahjongDestroyEffect (firstGameObject, secondGameObject ));
				stageEffect_.removeAllSeleteSprite ();
			}
		} else {
			// On a mismatch the selection is reset and the second tile becomes the new First, so
			// the player continues from the last tap. For example, A then B selects B.
			initializesInformationStorageTouch ();
			touchMahjongObjectDic_ ["First"] = secondGameObject;
			stageEffect_.removeAllSeleteSprite ();
			stageEffect_.settingSeleteSpriteToMahjong (touchMahjongObjectDic_ ["First"]);
		}
		yield return null;
	}

	#endregion

	#region Stage

	/// <summary>
	/// Raises the click background event.
	/// </summary>
	/// <param name="bckgroundBt">Bckground bt.</param>
	public virtual void OnClickBackground (GameObject bckgroundBt)
	{
		if (GameManager.SharedGameManager.GlobalInGameBool == false) {
			return;
		}
		initializesInformationStorageTouch ();
	}
	/// <summary>
	/// Initializeses the information storage touch.
	/// </summary>
	public virtual void initializesInformationStorageTouch ()
	{
		// Both branches end with no tile selected and no highlight sprite.
		if (touchMahjongObjectDic_ == null) {
			touchMahjongObjectDic_ = new Dictionary<string, GameObject> ();
			touchMahjongObjectDic_.Add ("First", null);
			touchMahjongObjectDic_.Add ("Second", null);
			touchMahjongObjectDic_.Add ("Life", GameObject.Find ("Z-DummyLayer"));
			stageEffect_.removeAllSeleteSprite ();
		} else {
			touchMahjongObjectDic_ ["First"] = null;
			touchMahjongObjectDic_ ["Second"] = null;
			stageEffect_.removeAllSeleteSprite ();
		}
	}
	/// <summary>
	/// Changesthe layout pool.
	/// </summary>
	public virtual void changeLayoutPool ()
	{
		// This is the no-repeat layout change. An unused layout is picked at random, marked used,
		// and made current.
		List<int> clean = checkPool ();
		int count = clean.Count;
		int index = -1;
		// When every layout has been used, the pool is reset but the current one stays marked. For
		// example, with keys 0 to 3 and current 2, the next pick comes from 0, 1 and 3, so the
		// same layout never appears twice in a row.
		if (count == 0) {
			clean = clearPool ();
			int randomLIndex = Random.Range (0, clean.Count);
			index = clean [randomLIndex];
		} else if (count == 1) {
			index = clean [0];
		} else {
			int randomLIndex = Random.Range (0, clean.Count);
			index = clean [randomLIndex];
		}
		// The pool must already hold index as a key. The indexer adds missing keys, but every key
		// comes from the pool itself.
		layoutPool_ [index] = true;
		currentLIndex_ = index;
		stageDataController_.changeCurrentLayoutIndex (index);	

	}
	/// <summary>
	/// Checks the pool.
	/// </summary>
	/// <returns>The pool.</returns>
	public virtual List<int> checkPool ()
	{
		List<int> list = new List<int> ();
		List<int> keys = new List<int> (layoutPool_.Keys);
		foreach (int key in keys) {
			
			bool is_use = layoutPool_ [key];
			if (!is_use) {
				list.Add (key);
			}
		}
		
		return list;
	}
	/// <summary>
	/// Clears the pool.
	/// </summary>
	/// <returns>The pool.</returns>
	public virtual List<int> clearPool ()
	{
		// Every layout except the current one is marked unused and returned as the candidates. The
		// current one is forced to used, even if it was missing from the pool.
		List<int> list = new List<int> ();
		List<int> keys = new List<int> (layoutPool_.Keys);
		foreach (int key in keys) {
			if (key != currentLIndex_) {
				layoutPool_ [key] = false;
				list.Add (key);
			}
		}
		layoutPool_ [currentLIndex_] = true;
		
		return list;
		
	}
	/// <summary>
	/// Changes the random.
	/// </summary>
	public virtual void changeRandom ()
	{
		// At least one layout in MahjongLayoutComplete must still be false. With none, countinue
		// is empty, and indexing it with the result of Random.Range(0, 0) throws.
		List<int> layoutIndex = new List<int> (stageDataController_.MahjongLayoutComplete.Keys);
		List<int> countinue = new List<int> ();
		for (int i = 0; i < layoutIndex.Count; i++) {
			bool isUse = stageDataController_.MahjongLayoutComplete [layoutIndex [i]];
			if (isUse == false) {
				countinue.Add (layoutIndex [i]);
			}
		}
		// The integer Random.Range excludes its upper bound, so this yields a valid list position
		// from 0 to Count minus 1.
		int randomLIndex = Random.Range (0, countinue.Count);
		int index = countinue [randomLIndex];
		
		currentLIndex_ = index;
		stageDataController_.changeCurrentLayoutIndex (index);
		stageDrawController_.mahjongListDraw (stageDataController_.CurrentMahjongData);
		// Layout 0 needs its tile images shown at once after the redraw.
		if (index == 0) {
			stageDrawController_.forceViewMahjongImage ();
		}
		// Input is re-enabled only after the new layout has been drawn.
		GameManager.SharedGameManager.GlobalInGameBool = true;
		
	}
	/// <summary>
	/// Changes the layout event handler.
	/// </summary>
	public virtual void changeLayoutEventHandler ()
	{
		// Style 0 picks randomly among layouts not yet complete. Style 1 uses the no-repeat pool.
		// Any other value leaves the layout unchanged.
		if (layoutChangeStyle_ == 0) {
			changeRandom ();
		} else if (layoutChangeStyle_ == 1) {
			changeLayoutPool ();
		}
	}
	
	/// <summary>
	/// Removes the pair count event handler.
	/// </summary>
	/// <returns>The pair count event handler.</returns>
	public int removePairCountEventHandler ()
	{
		return stageDataController_.removePairCount ();
	}
	/// <summary>
	/// Gets the data controller.
	/// </summary>
	/// <returns>The data controller.</returns>
	public AbstractStageDataController getDataController ()
	{
		return stageDataController_;
	}

	/// <summary>
	/// Messages the touch disable.
	/// </summary>
	public void messageTouchDisable ()
	{
		GameManager.SharedGameManager.GlobalInGameBool = false;
	}
	/// <summary>
	/// Messages the touch enable.
	/// </summary>
	public void messageTouchEnable ()
	{
		GameManager.SharedGameManager.GlobalInGameBool = true;
	}

	#endregion

	#region Notify

	public virtual void registerObserver (BSIFBossSkillEventObserver o)
	{
		// The list is created on first registration. The same observer added twice is kept twice
		// and is notified twice.
		if (observerList_ == null)
			observerList_ = new List<BSIFBossSkillEventObserver> ();
		observerList_.Add (o);
	}

	public virtual void removeObserver (BSIFBossSkillEventObserver o)
	{
		// Only the first matching entry is removed, and an observer that is not registered is
		// ignored.
		int idx = observerList_.IndexOf (o);
		if (idx >= 0) {
			observerList_.RemoveAt (idx);
		}
	}

	public virtual void notifyObservers ()
	{
	}

	public virtual void notifyCurrentLayoutChange ()
	{
	}

	public virtual void notifyStopSkill ()
	{
		// Only observers that report they use stop-skill are told to stop. The list must exist,
		// which means at least one observer has been registered.
		foreach (BSIFBossSkillEventObserver obj in observerList_) {
			if (obj.interfaceUsingStopSkill () == true) {
				obj.interfaceStopSkill ();
			}
		}
	}

	public virtual void notifyPauseSkill ()
	{
	}

	public virtual void notifyResumeSkill ()
	{
	}

	public virtual void notifyDestroySkill ()
	{
	}

	public virtual void notifyReBuildSkill ()
	{
	}
	#endregion

	#region stage mahjong event

	public virtual void responesReloadComplete ()
	{
		weaponesSkillController_.reloadCompleteWeaponSkill ();
	}
	public virtual void UIResponesCurrentCutInAnimationCompete ()
	{
		// Clearing the flag first marks the cut-in as over before the weapon controller and the
		// timer react.
		isCutIn_ = false;
		
		if (isInGameStart_) {
			weaponesSkillController_.eventCutIn (false);
		}
		
		// While Hurricane Shot or the earthquake skill is active, the timer is not resumed here.
		// Instead the stored start time is turned into elapsed cut-in time. For example, a cut-in
		// started at 40.0 and finishing at 43.5 stores 3.5.
		if (weaponesSkillController_.UsingHurricaneShot == true) {
			stagePlayerCutInLostTime_ = (Time.timeSinceLevelLoad - stagePlayerCutInLostTime_);
			
		} else if (stageBossState_.IsEarthQuakeSkill == true) {
			stagePlayerCutInLostTime_ = (Time.timeSinceLevelLoad - stagePlayerCutInLostTime_);
		} else {
			UIRequestResumeTimer ();
		}
	}
	public virtual void UIResponesCurrentCutInAnimation ()
	{
	}
	public virtual void UIResponesPlayerSkillButtonClick ()
	{
		
	}
	public virtual void UIResponesItem1ButtonClick ()
	{
		// An item slot whose index is 0 is empty, and a click on it does nothing.
		if (playerItem_1_Index_ == 0) {
			return;
		}
		itemEffectController (playerItem_1_Index_);
	}
	public virtual void UIResponesItem2ButtonClick ()
	{
		if (playerItem_2_Index_ == 0) {
			return;
		}
		itemEffectController (playerItem_2_Index_);
	}
	public virtual void UIResponesItem3ButtonClick ()
	{
		if (playerItem_3_Index_ == 0) {
			return;
		}
		itemEffectController (playerItem_3_Index_);
	}
	public virtual void UIResponesWeaponButtonClick ()
	{
		// With the skill-select window open, the time-over state is cleared and the weapon
		// controller gets false. Otherwise it gets true.
		if (isSkillSelectWindow) {
			if (isTimeOver_ == true) {
				isTimeOver_ = false;
			}
			weaponesSkillController_.weaponButtonClick (false);
		} else {
			weaponesSkillController_.weaponButtonClick (true);
		}
	}
	public virtual void updateWeaponSkillProc ()
	{
		weaponesSkillController_.updateWeaponSkillProc ();
	}
	/// <summary>
	/// 성스러운 총알을 사용함.
	/// </summary>
	protected bool isUsingHolyBullet_ = false;
	public bool IsUsingHolyBullet{
		get{
			return isUsingHolyBullet_;
		}
		set{
			isUsingHolyBullet_=value;
		}
	}
	/// <summary>
	/// Applies the effect of the specified item.
	/// </summary>
	/// <param name="itemIndex">Item index.</param>
	public void itemEffectController (int itemIndex)
	{
		switch (itemIndex) {
		case 4014:
			// Each counter item works only while a matching boss skill is active and the zone is
			// not 5. Otherwise the in-game buttons are turned back on and nothing is used.
			if (stageBossState_.IsGrayMahjongOverRapSkill == true || stageBossState_.IsWolfSummonsSkill == true) {
				if (currentZoneIndex_ != 5) {
					usingBossWeakPointItem (4014);
				} else {
					GameManager.SharedGameManager.OnOffPlayInGameButton (true);
				}
			} else {
				GameManager.SharedGameManager.OnOffPlayInGameButton (true);
			}
			break;
		case 4001:
		
			if (stageBossState_.IsPhantomSummonsSkill == true) {
				if (currentZoneIndex_ != 5) {
					usingBossWeakPointItem (4001);
				} else {
					GameManager.SharedGameManager.OnOffPlayInGameButton (true);
				}
			} else {
				GameManager.SharedGameManager.OnOffPlayInGameButton (true);
			}
			break;
		
		// Items 4002 and 4003 share one effect and are both applied as 4003.
		case 4002:
		case 4003:
		
			if (stageBossState_.IsFireAttackSkill == true) {
				if (currentZoneIndex_ != 5) {
					usingBossWeakPointItem (4003);
				} else {
					GameManager.SharedGameManager.OnOffPlayInGameButton (true);
				}
			} else {
				GameManager.SharedGameManager.OnOffPlayInGameButton (true);
			}
			break;
		
		case 407:
			break;
		
		case 408:
			break;
		
		case 409:
			break;
		
		case 4013:
			if (stageBossState_.IsBatSummonsSkill == true || stageBossState_.IsSmokeSummonsSkill == true) {
				if (currentZoneIndex_ != 5) {
					usingBossWeakPointItem (4013);
				} else {
					GameManager.SharedGameManager.OnOffPlayInGameButton (true);
				}
			} else {
				GameManager.SharedGameManager.OnOffPlayInGameButton (true);
			}
			break;
		
		case 4015:
			if (stageBossState_.IsKrakenAttackSkill == true) {
				if (currentZoneIndex_ != 5) {
					usingBossWeakPointItem (4015);
				} else {
					GameManager.SharedGameManager.OnOffPlayInGameButton (true);
				}
			} else {
				GameManager.SharedGameManager.OnOffPlayInGameButton (true);
			}
			break;
		
		// Item 4016 needs no active boss skill. In zone 5 it does nothing, and the buttons are not
		// re-enabled.
		case 4016:
			if (currentZoneIndex_ != 5) {
				usingBossWeakPointItem (4016);
			}
			break;

		case 4004:
			itemEffectTimeAdd (itemIndex);
			break;
		case 4005:
			itemEffectTimeAdd (itemIndex);
			break;
		case 4006:
			itemEffectTimeAdd (itemIndex);
			break;
		
		case 4017:
			// Bullet items apply only when they match the bullet of the equipped weapon. The
			// number passed on is the sound effect to play.
			if (itemIndex != currentWeaponBulletIndex_) {
				return;
			}
			bulletItem (29);
			break;
		case 4018:
			if (itemIndex != currentWeaponBulletIndex_) {
				return;
			}
			bulletItem (30);
			break;
		case 4019:
			if (itemIndex != currentWeaponBulletIndex_) {
				return;
			}
			bulletItem (28);
			break;
		case 4020:
			if (itemIndex != currentWeaponBulletIndex_) {
				return;
			}
			bulletItem (31);
			break;
		default:
			break;
		
		}
		

	}

	public void bulletItem (int sound)
	{
		// A bullet item restarts the weapon-skill cool time. It shows no cut-in and does not stop
		// the timer.
		GameManager.SharedGameManager.StartWeaponSkillCoolTime ();
		SoundManager.SharedSoundManager.PlaySFX (3,
		                                        sound, 0f, 1f);
		switch (sound) {
		case 29:
			GoogleAnalyticsManager.SendScreenHit ("Revolver_Bullet");
			break;
		case 30:
			GoogleAnalyticsManager.SendScreenHit ("Shotgun_Bullet");
			break;
		case 28:
			GoogleAnalyticsManager.SendScreenHit ("Rifle_Bullet");
			break;
		case 31:
			GoogleAnalyticsManager.SendScreenHit ("Machine_gun_Magazine");
			break;
		default:
			break;
		}
	}

	public void usingBossWeakPointItem (int index)
	{
		// The item table must contain the index and a "Name" entry. For 4013 and 4016 a fixed
		// label replaces that name in the cut-in.
		Dictionary<string,string> item = GameManager.SharedGameManager.GetItemDataTable (index);
		string skillname = item ["Name"];
		if (index == 4013) {
			skillname = "Label_Silver_Cross";
		}
		if (index == 4016) {
			skillname = "Silver_Bullet";
		}
		SoundManager.SharedSoundManager.PlaySFX (3,
		                                        27, 0f, 1f);
		// The cut-in stops the game timer, and the boss skills are then told to stop.
		UIRequestInitCutIn (currentPlayerName_,
		                   skillname,
		                   "Item");
		notifyStopSkill ();
		switch (index) {
		case 4014:
			GoogleAnalyticsManager.SendScreenHit ("Silver_Bullet");
			break;
		case 4001:
			GoogleAnalyticsManager.SendScreenHit ("Holy_Water");
			break;
		case 4003:
			GoogleAnalyticsManager.SendScreenHit ("Fire_Extinguisher");
			break;
		case 4015:
			GoogleAnalyticsManager.SendScreenHit ("Rock_Salt_Bullet");
			break;
		case 4013:
			GoogleAnalyticsManager.SendScreenHit ("Holy_Cross");
			break;
		case 4016:
			GoogleAnalyticsManager.SendScreenHit ("Holy_Bullet");
			break;
		default:
			break;
		}
		
	}

	public void itemEffectTimeAdd (int itemIndex)
	{
		Dictionary<string,string> item = GameManager.SharedGameManager.GetItemDataTable (itemIndex);
		string skillname = item ["Name"];
		// "Time" must parse as a float, or Convert throws before any effect is shown. The timer is
		// set to this value only after the cut-in has started.
		float time = System.Convert.ToSingle (item ["Time"]);
		SoundManager.SharedSoundManager.PlaySFX (3,
		                                        27, 0f, 1f);
		UIRequestInitCutIn (currentPlayerName_,
		                   skillname,
		                   "Item");
		GameTimer.SharedGameTimer.SetGameTimerValue (time);
		switch (itemIndex) {
		case 4004:
			GoogleAnalyticsManager.SendScreenHit ("Small_Time_Potion");
			break;
		case 4005:
			GoogleAnalyticsManager.SendScreenHit ("Medium_Time_Potion");
			break;
		case 4006:
			GoogleAnalyticsManager.SendScreenHit ("Large_Time_Potion");
			break;
		default:
			break;
		}

	}

	/// <summary>
	/// 스테이지 보상요청이 완료 된 이후 플래그.
	/// </summary>
	protected bool isInGameStart_;
	public bool IsInGameStart{
		get{
			return isInGameStart_;
		}
	}
	public void UIResponesStartDropAnimation ()
	{
		StartCoroutine (stageDrawController_.questStartEffectMahjongScreeningRemoveController ());
		// This records when the start drop animation began. UIResponesCalculatingLostTime turns it
		// into a duration.
		currentLostTime_ = Time.timeSinceLevelLoad;
	}
	public void UIResponesCalculatingLostTime ()
	{
		// The lost time is the animation's duration plus a fixed 1.3 seconds. For example, a drop
		// started at 2.0 and measured at 5.2 gives 3.2 plus 1.3, which is 4.5 seconds handed to
		// the flow.
		currentLostTime_ = Time.timeSinceLevelLoad - currentLostTime_;
		currentLostTime_ += 1.3f;
		stageFlow_.lostTimeAdd (currentLostTime_);
	}
	public  virtual void UIReponesGameTimeOver ()
	{
		
		// Only weapon skill 2006, when the skill is still available, opens skill selection with
		// its own index. Every other case hides the tiles and opens selection with -1.
		if (currentWeaponSkillIndex_ == 2006) {
			if(GameManager.SharedGameManager.GetWeaponSkillAble()){
			UIReponesStageSkillSelect (currentWeaponSkillIndex_);
			}else{
			gameOverHideMahjong ();
			UIReponesStageSkillSelect (-1);
			}
		} else {
			gameOverHideMahjong ();
			UIReponesStageSkillSelect (-1);
		}
	}
	public virtual void UIReponesTimeOver ()
	{
		// The timer is stopped, and running skills are told to stop, before the time-over flag is
		// set and the game-over path runs.
		UIRequestStopTimer ();
		gameObject.SendMessage ("interfaceStopSkill", SendMessageOptions.DontRequireReceiver);
		isTimeOver_ = true;
		if (GameManager.SharedGameManager.GetWeaponSkillAble () == false) {
			gameOverHideMahjong ();
		}
		UIReponesGameTimeOver ();
	}
	public virtual void UIReponesBGMRePlay ()
	{
		// A background track is picked uniformly from these five ids on type 0. For example, a
		// roll of 2 plays track 5.
		List <int> bgmList = new List<int> (){
			3,
			4,
			5,
			6,
			8
		};
		int type = 0;
		int count = UnityEngine.Random.Range (0, bgmList.Count);
		int value = bgmList [count];
		SoundManager.SharedSoundManager.PlayBGM (type, value);
	}
	public virtual void UIReponesStageGoSign ()
	{
		stageDrawController_.viewMahjongImage ();
		// This is set once the start sign has shown the tiles. From then on, cut-ins also notify
		// the weapon skill controller.
		isInGameStart_ = true;
	}
	public virtual void UIReponesStageStartSign ()
	{
		// The lost time must be measured before input is re-enabled, because it closes the
		// interval opened in UIResponesStartDropAnimation.
		UIResponesCalculatingLostTime ();
		GameManager.SharedGameManager.GlobalInGameBool = true;
		stageDrawController_.viewMahjongImage ();
	}
	public virtual void UIReponesStageClear (Dictionary<string,int> resultDictionary)
	{
		// The result screen waits for the blast particle lifetime, so the last tile effect
		// finishes first.
		float time = stageEffect_.ParticleBlastingLifeTime;
		UIRequestStopTimer ();
		StartCoroutine (StageClearController (resultDictionary, time));
	}

	public virtual IEnumerator StageClearController (Dictionary<string,int> resultDictionary, float time)
	{
		yield return new WaitForSeconds (time);
		GameManager.SharedGameManager.InitResult (resultDictionary);
		yield return null;
	}

	private bool isSkillSelectWindow;

	public virtual void UIReponesStageSkillSelect (int index)
	{
		float time = stageEffect_.ParticleBlastingLifeTime;
		UIRequestStopTimer ();
		StartCoroutine (SkillSelectController (time, index));
		// This flag changes how the next weapon button click behaves.
		isSkillSelectWindow = true;
	}

	public virtual IEnumerator SkillSelectController (float time, int index)
	{
		UIRequestStopTimer ();
		yield return new WaitForSeconds (time);
		GameManager.SharedGameManager.InitSkillSelect (index);
		yield return null;
	}

	public virtual void gameOverHideMahjong ()
	{
		// Select effects are flagged for removal before the sprites are cleared. The tiles are
		// then cleared 1.2 seconds later, leaving time for the game-over presentation.
		stageEffect_.IsSelectEffectRemove = true;
		stageEffect_.removeAllSeleteSprite ();
		StartCoroutine (gameOverHideMahjongProc ());
	}

	public virtual IEnumerator gameOverHideMahjongProc ()
	{
		
		yield return new WaitForSeconds (1.2f);
		stageDataController_.gameoverMahjongClear ();
		
		yield return null;
	}

	#endregion

	#region Request Message

	/// <summary>
	/// 스테이지 컷인 만들기.
	/// </summary>
	/// <param name="name">Name.</param>
	/// <param name="skill">Skill.</param>
	/// <param name="identifiler">Identifiler.</param>
	public virtual void UIRequestInitCutIn (string name, string skill, string identifiler)
	{
		// Every cut-in pauses the timer and input. The current level time is kept as the start of
		// the cut-in, for the elapsed-time calculation when it completes.
		UIRequestStopTimer ();
		stagePlayerCutInLostTime_ = Time.timeSinceLevelLoad;
		GameManager.SharedGameManager.InitCutIn (name, skill, identifiler);
		if (isInGameStart_) {
			weaponesSkillController_.eventCutIn (true);
		}
		isCutIn_ = true;

	}
	/// <summary>
	/// Uis the Request init result.
	/// </summary>
	/// <param name="dicClone">Dic clone.</param>
	public virtual void UIRequestInitResult (Dictionary<string,int> dicClone)
	{
		UIRequestStopTimer ();
	}
	/// <summary>
	/// Uis the Request set game time.
	/// </summary>
	/// <param name="value">Value.</param>
	public virtual void UIRequestSetGameTime (float value)
	{

	}
	/// <summary>
	/// Uis the Request stop timer.
	/// </summary>
	public virtual void UIRequestStopTimer ()
	{
		// Stopping also disables input and marks a player cut-in. StopGameTimer takes 1 to stop
		// and 0 to resume.
		GameManager.SharedGameManager.GlobalInGameBool = false;
		isPlayerCutIn_ = true;
		GameTimer.SharedGameTimer.StopGameTimer (1);		
	}
	/// <summary>
	/// Uis the Request resume timer.
	/// </summary>
	public virtual void UIRequestResumeTimer ()
	{
		// Resuming re-enables input, clears the cut-in flag, restarts the timer and shows the tile
		// images again.
		GameManager.SharedGameManager.GlobalInGameBool = true;
		stagePlayerCutInLostTime_ = Time.timeSinceLevelLoad - stagePlayerCutInLostTime_;
		isPlayerCutIn_ = false;
		GameTimer.SharedGameTimer.StopGameTimer (0);
		stageDrawController_.viewMahjongImage ();
	}
	
	/// <summary>
	/// Uis the Request resource data.
	/// </summary>
	/// <param name="pos">Position.</param>
	/// <param name="source">Source.</param>
	/// <param name="mahjongName">Mahjong name.</param>
	public virtual void UIRequestResourceData (Vector3 pos, string source, string mahjongName)
	{
		GameManager.SharedGameManager.AddResource (pos, source, mahjongName);
	}
	/// <summary>
	/// Shakes the mahjong layer.
	/// </summary>
	public virtual void shakeMahjongLayer ()
	{
		stageEffect_.shakeMahjongLayerController ();
	}
	/// <summary>
	/// Stages the combo event.
	/// </summary>
	public virtual void stageComboEvent ()
	{
		stageCombo_.comboEvent ();
	}
	/// <summary>
	/// Combos the data input.
	/// </summary>
	/// <param name="value">Value.</param>
	/// <param name="time">Time.</param>
	public virtual void comboDataInput (int value, float time)
	{
		stageDataController_.addComboPointBonus (value);
		stageDataController_.addComboTimeBonus (time);
	}
	/// <summary>
	/// Gets the last bonus point.
	/// </summary>
	/// <returns>The last bonus point.</returns>
	public virtual int getLastBonusPoint ()
	{
		return stageDataController_.LastPointBonus;
	}
	/// <summary>
	/// Gets the last bonus time.
	/// </summary>
	/// <returns>The last bonus time.</returns>
	public virtual float getLastBonusTime ()
	{
		return stageDataController_.LastTimeBonus;
	}
	#endregion
	#region Tutorial
	/// <summary>
	/// The tutorial_.
	/// </summary>
	protected TutorialStageClass tutorial_;
	public TutorialStageClass Tutorial{
		get{
			return tutorial_;
		}
		set{
			tutorial_=value;
		}
	}
	public virtual void responesTutorialActionStart(){
		// Only stages 1 to 3 have tutorials. The component is added by the name "TutorialStage"
		// plus the stage number plus "Class", so a class with that exact name must exist.
		if(currentStageLayoutIndex_==1||currentStageLayoutIndex_==2||currentStageLayoutIndex_==3){
			string className="TutorialStage"+currentStageLayoutIndex_+"Class";
			tutorial_=(TutorialStageClass)motherGameObject_.AddComponent(className);
			tutorial_.showTutorial();
		}else{
			return;
		}
		
	}
	public virtual void responesTutorialActionEnd(){
		// This relies on responesTutorialActionStart having already run for the same stage,
		// because tutorial_ is set only there.
		if(currentStageLayoutIndex_==1||currentStageLayoutIndex_==2||currentStageLayoutIndex_==3){
			
			tutorial_.hideTutorial();
		}else{
			return;
		}
	}
	#endregion
}
