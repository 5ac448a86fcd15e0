/*
 * Runs the player's one equipped weapon skill during a stage. It reads the chosen skill index and
 * player name from the stage controller and keeps an availability flag for each skill. Every frame
 * it shows or hides the skill button through GameManager according to the current skill's flag. A
 * button press runs the skill, plays its sound, requests a cut-in and starts the cooldown; if the
 * boss-skill interrupt request is refused, the press is kept pending and retried from Update. Boss
 * skills narrow which skills are available through changePlayerSkillUsingState, and
 * reloadCompleteWeaponSkill turns the current skill back on once no boss skill is playing.
 * StageController must be set before intitWeaponSkill or any frame runs, because nearly every
 * method dereferences it.
 */
using UnityEngine;

/// <summary>
/// Unity calls Update once per frame while this component is enabled; every other method here runs
/// only when called from outside or from Update.
/// </summary>
public class BSWeaponsSkillController : MonoBehaviour {

	/* 접근자 */
	public AbstractStageController StageController {
		get{ return stageController_; }
		set{ stageController_ = value; }
	}
	/// <summary>
	/// Changing the index after intitWeaponSkill does not create the twin or piercing component at
	/// once; updateWeaponSkillProc creates it on its next call.
	/// </summary>
	public int CurrentWeaponIndex {
		get{ return currentWeaponIndex_; }
		set{ currentWeaponIndex_ = value; }
	}
	public string CurrentPlayerName {
		get{ return currentPlayerName_; }
		set{ currentPlayerName_ = value; }
	}
	/// <summary>
	/// Filled in by usingSkillNightVision, so it stays null until night vision has been used once;
	/// the earthquake branches in Update and updateWeaponSkillProc only dereference it after
	/// liveNightVisionOn_ has been set, which happens in the same method.
	/// </summary>
	public PayerActiveSkillNightVisionClass PlayerSkillNightVisionGameObject {
		get{ return playerSkillNightVisionGameObject_; }
		set{ playerSkillNightVisionGameObject_ = value; }
	}
	/// <summary>
	/// Of the Using* flags, only usingHurricaneShot_ is written inside this class, in
	/// usingSkillHurricaneShot; the others change only through their setters.
	/// </summary>
	public bool UsingDoubleShot {
		get{ return usingDoubleShot_; }
		set{ usingDoubleShot_ = value; }
	}
	public bool UsingTwinShot {
		get{ return usingTwinShot_; }
		set{ usingTwinShot_ = value; }
	}
	public bool UsingPiercingShot {
		get{ return usingPiercingShot_; }
		set{ usingPiercingShot_ = value; }
	}
	public bool UsingHurricaneShot {
		get{ return usingHurricaneShot_; }
		set{ usingHurricaneShot_ = value; }
	}
	public bool UsingPinPointShot {
		get{ return usingPinPointShot_; }
		set{ usingPinPointShot_ = value; }
	}
	public bool UsingTiemBlessingShot {
		get{ return usingTiemBlessingShot_; }
		set{ usingTiemBlessingShot_ = value; }
	}
	public bool UsingRapidShot {
		get{ return usingRapidShot_; }
		set{ usingRapidShot_ = value; }
	}
	public bool UsingNightVision {
		get{ return usingNightVision_; }
		set{ usingNightVision_ = value; }
	}
	public bool UsingReverseShot {
		get{ return usingReverseShot_; }
		set{ usingReverseShot_ = value; }
	}
	/// <summary>
	/// True from the moment night vision starts until a boss earthquake is seen; while true, the
	/// night vision images are rebuilt each frame.
	/// </summary>
	public bool liveNightVisionOn {
		get{ return liveNightVisionOn_; }
		set{ liveNightVisionOn_ = value; }
	}
	public bool IsDebugBSWeaponesSkillController {
		get{ return isDebugBSWeaponesSkillController_; }
		set{ isDebugBSWeaponesSkillController_ = value; }
	}
	/* 접근자 */


	protected AbstractStageController stageController_ = null ;
	
	/// <summary>
	/// Zero is treated as "no weapon skill": weaponButtonClick, updateWeaponSkillProc and Update
	/// all return immediately when this is 0.
	/// </summary>
	protected int currentWeaponIndex_ = 0 ;
	protected string currentPlayerName_ = null;
	
	protected PayerActiveSkillNightVisionClass playerSkillNightVisionGameObject_ = null ;
	
	protected bool usingDoubleShot_ = false;
	protected bool usingTwinShot_ = false;
	protected bool usingPiercingShot_ = false;
	protected bool usingHurricaneShot_ = false;
	protected bool usingPinPointShot_ = false;
	protected bool usingTiemBlessingShot_ = false;
	protected bool usingRapidShot_ = false;
	protected bool usingNightVision_ = false;
	protected bool usingReverseShot_ = false;
	
	protected bool liveNightVisionOn_ = false;
	
	protected bool isDebugBSWeaponesSkillController_ = false;
	/// <summary>
	/// The twin and piercing components are kept so their verifySkill result can be polled again
	/// later; every other skill builds a fresh GameObject each time it is used and keeps no
	/// reference to it.
	/// </summary>
	private PlayerActiveSkillTwinShotClass playerSkillTwinShotGameObject_ = null;
	
	private PlayerActiveSkillPiercingShotClass playerSkillPiercingShotGameObject_ = null;
	
	/// <summary>
	/// Set when a press is refused by the boss interrupt check. While it is set, Update calls
	/// weaponButtonClick(true) every frame until the request succeeds and the skill fires.
	/// </summary>
	private bool isIgnore = false;
	/// <summary>
	/// Records whether the button was last shown. eventCutIn reads this to restore the button after
	/// a cut-in without changing this flag.
	/// </summary>
	private bool isButtonOpen = false;


	/// <summary>
	/// Set on the first night vision use and not cleared anywhere in this class. From then on,
	/// Update keeps the night vision button hidden and usingSkillNightVision returns early.
	/// </summary>
	private bool isNightVisonUsing_ = false;



	/// <summary>
	/// Availability flag for each skill, starting as available. Update reads only the flag that
	/// matches currentWeaponIndex_, so setting the other flags has no visible effect.
	/// </summary>
	private bool activeDoubleShot_ = true;
	private bool activeTwinShot_ = true;
	private bool activePiercingShot_ = true;
	private bool activeHurricaneShot_ = true;
	private bool activePinPointShot_ = true;
	private bool activeTiemBlessingShot_ = true;
	private bool activeRapidShot_ = true;
	private bool activeNightVision_ = true;
	private bool activeReverseShot_ = true;
	


	/// <summary>
	/// Cleared the first frame the current skill is unavailable while the button is already closed;
	/// shared by all skill cases.
	/// </summary>
	private bool isFirst = true;

	/// <summary>
	/// Copies the skill index and player name from the stage controller. Twin and piercing shot
	/// need a component that lives for the whole stage, so it is created here and its first
	/// verifySkill result sets the availability flag.
	/// </summary>
	public void intitWeaponSkill(){
		currentWeaponIndex_ = this.stageController_.CurrentWeaponSkillIndex;
		currentPlayerName_ = this.stageController_.CurrentPlayerName;
		
		if( currentWeaponIndex_ == (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT ){
			GameObject go_PlayerSkillTwinShot = new GameObject ("go_PlayerActiveSkillTwinShotClass");
			// The string overload of AddComponent finds the component type by name, so the string
			// must match the class name exactly; the cast will fail if the lookup returns a
			// different type.
			playerSkillTwinShotGameObject_ = (PlayerActiveSkillTwinShotClass)go_PlayerSkillTwinShot.AddComponent ("PlayerActiveSkillTwinShotClass");
			playerSkillTwinShotGameObject_.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
			activeTwinShot( playerSkillTwinShotGameObject_.verifySkill() );
		}else if( currentWeaponIndex_ == (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT ){
			GameObject go_payerSkillPiercingShot = new GameObject("go_PlayerActiveSkillPiercingShotClass");
			playerSkillPiercingShotGameObject_ = (PlayerActiveSkillPiercingShotClass)go_payerSkillPiercingShot.AddComponent("PlayerActiveSkillPiercingShotClass");
			playerSkillPiercingShotGameObject_.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
			activePiercingShot( playerSkillPiercingShotGameObject_.verifySkill() );
		}
		
	}
	
	/// <summary>
	/// isNotPlay is true only for the automatic retry from Update. A direct press with false still
	/// fires the skill when the interrupt request fails, because the early return needs both a
	/// refused request and isNotPlay.
	/// </summary>
	public void weaponButtonClick(bool isNotPlay){
		if( currentWeaponIndex_ == 0 ) return;
		
		// requestInterruptBossSkill is called on every press, even when isNotPlay is false,
		// because the && evaluates it first.
		if( !this.stageController_.StageInterruptBossSkill.requestInterruptBossSkill() && isNotPlay ){
			isIgnore = true;
			return;
		}
		switch( currentWeaponIndex_ ){
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_DOUBLESHOT :
			usingSkillDoubleShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 3, 0.0f,1.0f);
			// The name, skill label and category strings are passed to the stage UI to pick the
			// cut-in shown for this press.
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Double_Shot", "Character");
			// Every branch that fires a skill starts the shared weapon skill cooldown after the
			// skill has been triggered.
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT :
			usingSkillTwinShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 7, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Twin_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT :
			usingSkillPiercingShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 8, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Piercing_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_HURRICANESHOT :
			usingSkillHurricaneShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 22, 0.0f, 1.0f);
			SoundManager.SharedSoundManager.PlaySFX(1, 15, 0.0f, 1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Hurricane_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			// If the game-over music flag is set, it is cleared and the stage is asked to replay
			// its background music. This is the only case that touches the music flag.
			if( this.stageController_.IsGameOverBGM ){
				this.stageController_.IsGameOverBGM = false;
				this.stageController_.UIReponesBGMRePlay();
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PINPOINTSHOT :
			usingSkillPinpointShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 10, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Pinpoint_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TIMEBLESSINGSHOT :
			usingSkillTimeBlessingShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 7, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Time_Blessing_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_NIGHTVISION :
			usingSkillNightVision();
			SoundManager.SharedSoundManager.PlaySFX(3, 21, 0.0f, 1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Night_Vision", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_REVERSESHOT :
			// The reverse shot is carried out by reloading the first turn's data from the stage
			// controller; no skill object is created.
			this.stageController_.firstTurnLoadData();
			SoundManager.SharedSoundManager.PlaySFX(2, 15, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Reverse_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_RAPIDSHOT :
			usingSkillRapidShot();
			SoundManager.SharedSoundManager.PlaySFX(3, 6, 0.0f,1.0f);
			this.stageController_.UIRequestInitCutIn(currentPlayerName_, "Rapid_Shot", "Character");
			GameManager.SharedGameManager.SetWeaponSkillCoolTime();
			break;
		// Unknown indexes play nothing and start no cooldown, but isIgnore is still cleared below.
		default :
			break;
		}
		// Reaching this line means the press was handled, so any retry that Update has pending
		// stops.
		isIgnore = false;
	}

	/// <summary>
	/// Re-checks per-frame conditions for the three skills that have them. Twin and piercing
	/// re-poll verifySkill and create their component if it is missing, and night vision either
	/// clears or rebuilds its images.
	/// </summary>
	public virtual void updateWeaponSkillProc(){
		if( currentWeaponIndex_ == 0 ) return;
		
		switch( currentWeaponIndex_ ){
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT :
			// The component can be missing if the index was changed after intitWeaponSkill, so it
			// is created here with the same steps intitWeaponSkill uses.
			if( playerSkillTwinShotGameObject_ != null )
			{
				activeTwinShot( playerSkillTwinShotGameObject_.verifySkill() );
			}
			else
			{
				GameObject go_PlayerSkillTwinShot = new GameObject ("go_PlayerActiveSkillTwinShotClass");
				playerSkillTwinShotGameObject_ = (PlayerActiveSkillTwinShotClass)go_PlayerSkillTwinShot.AddComponent ("PlayerActiveSkillTwinShotClass");
				playerSkillTwinShotGameObject_.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
				activeTwinShot( playerSkillTwinShotGameObject_.verifySkill() );
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT :
			if( playerSkillPiercingShotGameObject_ != null ){
				bool isValue = playerSkillPiercingShotGameObject_.verifySkill();
				activePiercingShot( isValue );
				// eventPiercingShot calls verifySkill again, so the flag ends up true only if both
				// calls return true. For example, a first result of true and a second of false
				// leaves the flag false.
				eventPiercingShot(isValue);
			}
			else
			{
				GameObject go_payerSkillPiercingShot = new GameObject("go_PlayerActiveSkillPiercingShotClass");
				playerSkillPiercingShotGameObject_ = (PlayerActiveSkillPiercingShotClass)go_payerSkillPiercingShot.AddComponent("PlayerActiveSkillPiercingShotClass");
				playerSkillPiercingShotGameObject_.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
				bool isValue =	playerSkillPiercingShotGameObject_.verifySkill();
				activePiercingShot( isValue );
				eventPiercingShot(isValue);
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_NIGHTVISION :
			// Unlike the matching branch in Update, this one leaves the boss's
			// IsUsingEarthQuakeSkill flag set, so Update will also see it on its next frame.
			if ( this.stageController_.StageBossState.IsUsingEarthQuakeSkill && liveNightVisionOn_ )
			{
				playerSkillNightVisionGameObject_.allClearImage();
				liveNightVisionOn_ = false;
				return;
			}
			remakeNightVisionImage();
			break;
		default :
			break;
		}

	}
	
	
	/// <summary>
	/// While a cut-in plays the button is hidden, and afterwards it is shown again, but only if it
	/// was open. isButtonOpen is left untouched so the next Update resumes from the same state.
	/// </summary>
	public void eventCutIn(bool isCutIn){
		if(isCutIn){
			if (isButtonOpen)
			{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
			}
		}else{
			if (isButtonOpen)
			{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
			}
		}
	}
	
	void Update(){
		// Debug-only trace: when enabled, prints every boss skill flag that is currently true,
		// once per frame.
		if( isDebugBSWeaponesSkillController_ ){
			if( this.stageController_.StageBossState.IsGrayMahjongOverRapSkill ){
				BS.log("<color=lime> GrayMahjongOverRapSkill: " + this.stageController_.StageBossState.IsGrayMahjongOverRapSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsWolfSummonsSkill ){
				BS.log("<color=lime> WolfSummonsSkill: " + this.stageController_.StageBossState.IsWolfSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsEarthQuakeSkill ){
				BS.log("<color=lime> EarthQuakeSkill: " + this.stageController_.StageBossState.IsEarthQuakeSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsBossSummonsSkill ){
				BS.log("<color=lime> BossSummonsSkill: " + this.stageController_.StageBossState.IsBossSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsFireAttackSkill ){
				BS.log("<color=lime> FireAttackSkill: " + this.stageController_.StageBossState.IsFireAttackSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsKrakenAttackSkill ){
				BS.log("<color=lime> KrakenAttackSkill: " + this.stageController_.StageBossState.IsKrakenAttackSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsPhantomSummonsSkill ){
				BS.log("<color=lime> PhantomSummonsSkill: " + this.stageController_.StageBossState.IsPhantomSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsBatSummonsSkill ){
				BS.log("<color=lime> BatSummonsSkill: " + this.stageController_.StageBossState.IsBatSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsDrainLifeSkill ){
				BS.log("<color=lime> DrainLifeSkill: " + this.stageController_.StageBossState.IsDrainLifeSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsSmokeSummonsSkill ){
				BS.log("<color=lime> SmokeSummonsSkill: " + this.stageController_.StageBossState.IsSmokeSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsVampireSummonsSkill ){
				BS.log("<color=lime> VampireSummonsSkill: " + this.stageController_.StageBossState.IsVampireSummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsDarkArmySummonsSkill ){
				BS.log("<color=lime> DarkArmySummonsSkill: " + this.stageController_.StageBossState.IsDarkArmySummonsSkill + "</color>");
			}
			if( this.stageController_.StageBossState.IsBlackArmySummonsSkill ){
				BS.log("<color=lime> BlackArmySummonsSkill: " + this.stageController_.StageBossState.IsBlackArmySummonsSkill + "</color>");
			}
		}
		
		// Nothing below runs before the stage starts or during a cut-in, so a pending retry also
		// waits until both conditions have passed.
		if( currentWeaponIndex_ == 0 || !this.stageController_.IsInGameStart || this.stageController_.IsCutIn ) return;
		
		// Retries a press that the boss interrupt check refused earlier; the retry clears isIgnore
		// once it succeeds.
		if(isIgnore){
			weaponButtonClick(true);
		}

		// Each case applies the same rule: if the skill's flag is true, the button is turned on
		// and marked open; otherwise it is turned off and marked closed. SetWeaponSkillOnOff is
		// called on every frame in both states, not only when the state changes.
		switch( currentWeaponIndex_ ){
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_DOUBLESHOT :
			// Example: when a fire-attack boss skill clears activeDoubleShot_ while the button is
			// open, the second branch hides it and clears isButtonOpen. On the next frame the
			// isFirst branch runs once, and after that the final else keeps the button off.
			if(activeDoubleShot_){
			  	if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT :
			// activeTwinShot_ is rewritten from verifySkill by updateWeaponSkillProc and
			// eventTwinShot, so this button follows that result as well as the boss table.
			if(activeTwinShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT :
			// activePiercingShot_ follows both verifySkill calls made in updateWeaponSkillProc, so
			// it can switch off even when no boss skill is active.
			if(activePiercingShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					isButtonOpen = true;
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_HURRICANESHOT :
			if(activeHurricaneShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PINPOINTSHOT :
			if(activePinPointShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TIMEBLESSINGSHOT :
			if(activeTiemBlessingShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_REVERSESHOT :
			// The reverse shot flag is turned back on only by reloadCompleteWeaponSkill or by a
			// boss skill ending; every boss case with entries turns it off when the boss skill
			// starts.
			if(activeReverseShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_RAPIDSHOT :
			if(activeRapidShot_){
				if(!isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					isButtonOpen = true;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
				}
			}else
			if(isButtonOpen){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}else
			if(!isButtonOpen && isFirst){
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
				isFirst = false;
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_NIGHTVISION :

			// Once night vision has been used, the button stays hidden for the rest of this
			// component's life, whatever activeNightVision_ says.
			if(!isNightVisonUsing_){
				if(activeNightVision_){
					if(!isButtonOpen){
						GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
						isButtonOpen = true;
					}else{
						GameManager.SharedGameManager.SetWeaponSkillOnOff(true);
					}
				}else
				if(isButtonOpen){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
					isButtonOpen = false;
				}else
				if(!isButtonOpen && isFirst){
					GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
					isButtonOpen = false;
					isFirst = false;
				}else{
					GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
					isButtonOpen = false;
				}
			}else{
				GameManager.SharedGameManager.SetWeaponSkillOnOff(false);
				isButtonOpen = false;
			}

			// A boss earthquake removes the night vision images and stops the per-frame rebuild.
			// Resetting IsUsingEarthQuakeSkill here ensures this happens only once per earthquake.
			if ( this.stageController_.StageBossState.IsUsingEarthQuakeSkill && liveNightVisionOn_ )
			{
				playerSkillNightVisionGameObject_.allClearImage();
				liveNightVisionOn_ = false;
				this.stageController_.StageBossState.IsUsingEarthQuakeSkill = false;
				return;
			}
			// Runs every frame while night vision is live, so one rebuild coroutine is started per
			// frame.
			remakeNightVisionImage();

			break;
		default :
			break;
		}
	}
	
	/// <summary>
	/// Does nothing until night vision is live. The rebuild runs as a coroutine on this component,
	/// so it stops if this component's GameObject is deactivated or destroyed.
	/// </summary>
	public void remakeNightVisionImage(){
		if(!liveNightVisionOn_) return;
		
		if(playerSkillNightVisionGameObject_!=null){
			StartCoroutine ( playerSkillNightVisionGameObject_.remakeNightVisionImage() );
		}else{
			BS.log("<color=red> AbstractStageController playerSkillNightVisionGameObject Null</color>");
		}		
	}
	


	/// <summary>
	/// Each use builds, sets up and plays a new component on a new GameObject; this class keeps no
	/// reference to it.
	/// </summary>
	public virtual void usingSkillDoubleShot (){
		GameObject go_playerSkillDoubleShot = new GameObject ("go_PlayerActiveSkillDoubleShotClass");
		PlayerActiveSkillDoubleShotClass playerSkillDoubleShotGameObject = (PlayerActiveSkillDoubleShotClass)go_playerSkillDoubleShot.AddComponent ("PlayerActiveSkillDoubleShotClass");
		playerSkillDoubleShotGameObject.initPlayerSkill( this.stageController_.StageDataController, this.stageController_ );
		playerSkillDoubleShotGameObject.playPlayerSkill();
	}

	/// <summary>
	/// Depends on playerSkillTwinShotGameObject_ already existing, which intitWeaponSkill or
	/// updateWeaponSkillProc guarantees once the index is twin shot.
	/// </summary>
	public virtual void usingSkillTwinShot(){
		BS.log("usingSkillTwinShot!");
		playerSkillTwinShotGameObject_.playPlayerSkill();
	}
	
	/// <summary>
	/// Depends on the piercing component created by intitWeaponSkill or updateWeaponSkillProc.
	/// </summary>
	public virtual void usingSkillPiercingShot(){
		BS.log("usingSkillPiercingShot!");
		playerSkillPiercingShotGameObject_.playPlayerSkill();
	}
	
	/// <summary>
	/// Stops the UI timer before the skill object is created and played.
	/// </summary>
	public virtual void usingSkillHurricaneShot(){
		BS.log("usingSkillHurricaneShot!");
		usingHurricaneShot_ = true;
		this.stageController_.UIRequestStopTimer();
		GameObject go_payerSkillHurricaneShot = new GameObject("go_PlayerActiveSkillHurricaneShotClass");
		PlayerActiveSkillHurricaneShotClass playerSkillHurricaneShotGameObject =  (PlayerActiveSkillHurricaneShotClass)go_payerSkillHurricaneShot.AddComponent ("PlayerActiveSkillHurricaneShotClass");
		playerSkillHurricaneShotGameObject.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
		playerSkillHurricaneShotGameObject.playPlayerSkill();
	}
	
	public virtual void usingSkillPinpointShot(){
		BS.log("usingSkillPinpointShot!");
		GameObject go_payerSkillPinpointShot = new GameObject("go_PayerActiveSkillPinpointShotClass");
		PayerActiveSkillPinpointShotClass payerSkillPinpointShotGameObject = (PayerActiveSkillPinpointShotClass)go_payerSkillPinpointShot.AddComponent ("PayerActiveSkillPinpointShotClass");
		payerSkillPinpointShotGameObject.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
		payerSkillPinpointShotGameObject.playPlayerSkill();
	}
	
	/// <summary>
	/// Creates no skill object. It stops the UI timer, then sets the game timer value to 100 and
	/// resets the timer, in that order.
	/// </summary>
	public virtual void usingSkillTimeBlessingShot(){
		BS.log("usingSkillTimeBlessingShot!");
		this.stageController_.UIRequestStopTimer();
		GameTimer.SharedGameTimer.SetGameTimerValue(100f);
		GameTimer.SharedGameTimer.ResetGameTimer();
	}
	
	/// <summary>
	/// Same build-and-play pattern as double shot: a fresh object on each use, with no reference
	/// kept.
	/// </summary>
	public virtual void usingSkillRapidShot(){
		BS.log("usingSkillRapidShot!");
		GameObject go_payerSkillRapidShot = new GameObject("go_PlayerActiveSKillRapidShotClass");
		PlayerActiveSKillRapidShotClass playerSkillRapidShotGameObject = (PlayerActiveSKillRapidShotClass)go_payerSkillRapidShot.AddComponent ("PlayerActiveSKillRapidShotClass");
		playerSkillRapidShotGameObject.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
		playerSkillRapidShotGameObject.playPlayerSkill ();
	}
	
	/// <summary>
	/// Allowed only once: the early return together with the isNightVisonUsing_ check in Update
	/// blocks any second use.
	/// </summary>
	public virtual void usingSkillNightVision(){
		if(isNightVisonUsing_){
			return;
		}
		BS.log("usingSkillNightVision!");
		GameObject go_payerSkillNightVision = new GameObject("go_PayerActiveSkillNightVisionClass");
		PayerActiveSkillNightVisionClass playerSkillNightVisionGameObject = (PayerActiveSkillNightVisionClass)go_payerSkillNightVision.AddComponent ("PayerActiveSkillNightVisionClass");
		playerSkillNightVisionGameObject.initPlayerSkill (this.stageController_.StageDataController, this.stageController_);
		playerSkillNightVisionGameObject.playPlayerSkill ();
		// The reference is stored so that later frames can rebuild or clear this skill's images.
		playerSkillNightVisionGameObject_ = playerSkillNightVisionGameObject;
		liveNightVisionOn_ = true;
		isNightVisonUsing_ = true;
	}

	


	/// <summary>
	/// Called when a reload finishes. If a boss skill is playing, that boss's restrictions are
	/// applied again instead of turning the current skill on, so a reload cannot bypass them.
	/// </summary>
	public void reloadCompleteWeaponSkill() {
		int bossIndex = this.stageController_.StageBossState.currentPlayingBossSkill();
		// A value of -1 from currentPlayingBossSkill means no boss skill is playing; any other
		// value is passed on as a boss skill index.
		if ( bossIndex != -1 )
		{
			changePlayerSkillUsingState( bossIndex , true );
			return;
		}

		switch ( currentWeaponIndex_ )
		{
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_DOUBLESHOT :
			activeDoubleShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_HURRICANESHOT :
			activeHurricaneShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PINPOINTSHOT :
			activePinPointShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TIMEBLESSINGSHOT :
			activeTiemBlessingShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_REVERSESHOT :
			activeReverseShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_RAPIDSHOT :
			activeRapidShot( true );
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_NIGHTVISION :
			activeNightVision( true );
			break;
		// Twin and piercing go through their event methods, so a reload turns them on only if
		// verifySkill also agrees.
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT :
			eventTwinShot(true);
			break;
		case (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT :
			eventPiercingShot(true);
			break;
		} 
	}

	/// <summary>
	/// Returns early unless piercing shot is equipped, so the boss table can call it without
	/// checks. When it runs it requires the piercing component to exist. The flag becomes isBossOk
	/// AND verifySkill(); for example, isBossOk true with verifySkill false gives false.
	/// </summary>
	public void eventPiercingShot( bool isBossOk ) {
		if( currentWeaponIndex_ != (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_PIERCINGSHOT ) return ;
		bool value = playerSkillPiercingShotGameObject_.verifySkill();
		if(value){
			activePiercingShot( isBossOk );
		}else{
			activePiercingShot( false );
		}
	}

	/// <summary>
	/// Same rule as eventPiercingShot: the flag becomes isBossOk AND verifySkill(), and it needs
	/// the twin component once twin shot is equipped.
	/// </summary>
	public void eventTwinShot( bool isBossOk ) {
		if( currentWeaponIndex_ != (int)BSInfo.ENUM_PLAYER_SKILL_NUMBER.PLAYER_WEAPON_TWINSHOT ) return ;
		bool value = playerSkillTwinShotGameObject_.verifySkill();
		if(value){
			activeTwinShot( isBossOk );
		}else{
			activeTwinShot( false );
		}
	}

	/// <summary>
	/// Sets every skill's availability for the given boss skill: state true applies that boss
	/// skill's restrictions, and false makes every skill available again. Twin and piercing always
	/// go through their event methods, which only act for the equipped weapon and still require
	/// verifySkill to pass.
	/// </summary>
	public void changePlayerSkillUsingState (int bossIndex, bool state) {
		switch( bossIndex ){
		// While the wolf summons skill is active, hurricane, reverse and night vision are blocked.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_WOLFSUMMONSSKILL :
			if( state ) { // 발동
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( false );
				activeRapidShot( true );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// While the earthquake skill is active, only reverse and night vision are blocked.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_EARTHQUAKESKILL:
			if( state ) { // 발동
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( true );
				activeRapidShot( true );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// While the boss summons skill is active, every skill, including time blessing, is
		// blocked.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_BOSSSUMMONSSKILL:
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( false );
				eventPiercingShot( false );
				activePinPointShot( false );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( false );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// While the fire attack skill is active, everything except time blessing is blocked;
		// kraken, phantom and bat below use the same table.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_FIREATTACKSKILL:
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( false );
				eventPiercingShot( false );
				activePinPointShot( false );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_KRAKENATTACKSKILL:
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( false );
				eventPiercingShot( false );
				activePinPointShot( false );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_PHANTOMSUMMONSSKILL:
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( false );
				eventPiercingShot( false );
				activePinPointShot( false );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_BATSUMMONSSKILL:
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( false );
				eventPiercingShot( false );
				activePinPointShot( false );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// While the drain life skill is active, only reverse shot is blocked; gray mahjong below
		// uses the same table.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_DRAINLIFESKILL:
			if( state ) { // 발동
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( true );
				activeRapidShot( true );
				activeReverseShot( false );
				activeNightVision( true );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_GRAYMAHJONGOVERRAPSKILL:
			if( state ) { // 발동
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( true );
				activeRapidShot( true );
				activeReverseShot( false );
				activeNightVision( true );
				activeTiemBlessingShot( true );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// Smoke summons leaves every flag as it is, whether it is starting or ending.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_SMOKESUMMONSSKILL:
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_VAMPIRESUMMONSSKILL:
			// While the vampire summons skill is active, only twin, piercing and pinpoint stay
			// available.
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( false );
				activeTiemBlessingShot( false );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_DARKARMYSUMMONSSKILL:
			// Dark army uses the same table as vampire summons but keeps night vision available.
			if( state ) { // 발동
				activeDoubleShot( false );
				eventTwinShot( true );
				eventPiercingShot( true );
				activePinPointShot( true );
				activeHurricaneShot( false );
				activeRapidShot( false );
				activeReverseShot( false );
				activeNightVision( true );
				activeTiemBlessingShot( false );
			} else {	// 원상복귀
				activeDoubleShot( true );
				eventTwinShot( true );
				eventPiercingShot( true );
				activeHurricaneShot( true ); // one time
				activePinPointShot( true );
				activeTiemBlessingShot( true ); // one time
				activeRapidShot( true );
				activeNightVision( true );
				activeReverseShot( true ); // one time
			}
			break;
		// Black army summons leaves every flag as it is, whether it is starting or ending.
		case (int)BSInfo.ENUM_BOSS_SKILL_ENFORCEMENT.BOSS_BLACKARMYSUMMONSSKILL:
			break;
		} 
	}

	/// <summary>
	/// These setters only store the flag; the button changes on the next Update frame, and only for
	/// the skill that is equipped.
	/// </summary>
	public void activeDoubleShot( bool value ){
		activeDoubleShot_ = value;
	}
	public void activeTwinShot( bool value ){
		activeTwinShot_ = value;
	}
	public void activePiercingShot( bool value ){
		activePiercingShot_ = value;
	}
	public void activeHurricaneShot( bool value ){
		activeHurricaneShot_ = value;
	}
	public void activePinPointShot( bool value ){
		activePinPointShot_ = value;
	}
	public void activeTiemBlessingShot( bool value ){
		activeTiemBlessingShot_ = value;
	}
	public void activeRapidShot( bool value ){
		activeRapidShot_ = value;
	}
	public void activeNightVision( bool value ){
		activeNightVision_ = value;
	}
	public void activeReverseShot( bool value ){
		activeReverseShot_ = value;
	}
	

	public virtual void usingSkillReverseShot(){}
}
