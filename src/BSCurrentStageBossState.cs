/*
 * Tracks which boss skills are active on a stage and which have been used, as two parallel sets of
 * boolean flags on a Unity component. setBossSkillState is the main entry point. It raises or
 * clears flags by a Define.BOSSKIND index and then passes the same index and state to the stage
 * controller's WeaponesSkillController, so StageController must be assigned before that call.
 * currentPlayingBossSkill turns the active flags into one index using a fixed priority order, and
 * logCurrentBossState writes each of them out. Start clears most flags through
 * initBossSkillInformation, while the public properties read or write single flags directly and
 * skip the controller hand-off.
 */
using System;
using UnityEngine;

public class BSCurrentStageBossState : MonoBehaviour
{
	/// <summary>
	/// Assigned through StageController and dereferenced in changePlayerSkillUsingState without a
	/// null check. If it is null, setBossSkillState throws a NullReferenceException after it has
	/// already changed its flags.
	/// </summary>
	protected AbstractStageController stageController_;
	
	/// <summary>
	/// Active flags, one per boss skill kind. setBossSkillState sets them true or false by index.
	/// For thirteen of them, the first true one in the order below decides what
	/// currentPlayingBossSkill returns.
	/// </summary>
	protected bool isGrayMahjongOverRapSkill_ = false;
	protected bool isWolfSummonsSkill_ = false;
	protected bool isEarthQuakeSkill_ = false;
	protected bool isFireAttackSkill_ = false;
	protected bool isKrakenAttackSkill_ = false;
	protected bool isPhantomSummonsSkill_ = false;
	protected bool isBatSummonsSkill_ = false;
	protected bool isDrainLifeSkill_ = false;
	protected bool isSmokeSummonsSkill_ = false;
	protected bool isVampireSummonsSkill_ = false;
	protected bool isDarkArmySummonsSkill_ = false;
	protected bool isBlackArmySummonsSkill_ = false;
	protected bool isBossSummonsSkill_ = false;
	protected bool isChangeLayoutSkill_ = false;
	protected bool isGoblineSummonsSkill_ = false;


	// For Player Skill Usage Checking.
	protected bool isUsingGrayMahjongOverRapSkill_ = false;
	/// <summary>
	/// These flags are only raised together with the matching active flag in setBossSkillState and
	/// are never cleared there. They stay true after the skill ends until initBossSkillInformation
	/// or an IsUsing setter resets them.
	/// </summary>
	protected bool isUsingWolfSummonsSkill_ = false;
	protected bool isUsingEarthQuakeSkill_ = false;
	protected bool isUsingFireAttackSkill_ = false;
	protected bool isUsingKrakenAttackSkill_ = false;
    protected bool isUsingPhantomSummonsSkill_ = false;
    protected bool isUsingBatSummonsSkill_ = false;
    protected bool isUsingDrainLifeSkill_ = false;
    protected bool isUsingSmokeSummonsSkill_ = false;
    protected bool isUsingVampireSummonsSkill_ = false;
    protected bool isUsingDarkArmySummonsSkill_ = false;
    protected bool isUsingBlackArmySummonsSkill_ = false;
    protected bool isUsingBossSummonsSkill_ = false;
    protected bool isUsingChangeLayoutSkill_ = false;
	protected bool isUsingGoblineSummonsSkill_ = false;


    /// <summary>
    /// Must be set before any call to setBossSkillState or changePlayerSkillUsingState, because
    /// both reach through this controller.
    /// </summary>
    public AbstractStageController StageController {
        get { return this.stageController_; }
        set { this.stageController_ = value; }
    }

    // Use this for initialization
    void Start () {
        // Unity calls Start once, before the component's first Update. Flags that another script
        // sets before then, for example in its Awake, are wiped here.
        this.initBossSkillInformation();
	}

    /// <summary>
    /// Returns the Define.BOSSKIND value of the first active flag, checked in a fixed order. Only
    /// one kind is reported even when several are active. For example, if the wolf and fire flags
    /// are both true, the wolf check comes first, so WOLF_SUMMONS is returned. The change-layout
    /// and Gobline flags are not consulted, so with only one of those active the result is -1.
    /// </summary>
    public int currentPlayingBossSkill()
    {
        // -1 is returned when none of the thirteen checked flags is true. Callers must treat it as
        // "no skill", not as an enum value.
        int index = -1;

        if (this.isGrayMahjongOverRapSkill_) {
            return (int)Define.BOSSKIND.G_MAHJONG_0ver_RAP;
        } else if (this.isWolfSummonsSkill_) {
			return (int)Define.BOSSKIND.WOLF_SUMMONS;
        } else if (this.isEarthQuakeSkill_) {
            return (int)Define.BOSSKIND.EARTH_QUAKE;
		} else if (this.isFireAttackSkill_) {
			return (int)Define.BOSSKIND.FIRE_ATTACK;
        } else if (this.isKrakenAttackSkill_) {
            return (int)Define.BOSSKIND.KRAKEN_ATTACK;
        } else if (this.isPhantomSummonsSkill_) {
            return (int)Define.BOSSKIND.PHANTOM_SUMMONS;
        } else if (this.isBatSummonsSkill_) {
            return (int)Define.BOSSKIND.BAT_SUMMONS;
        } else if (this.isDrainLifeSkill_) {
            return (int)Define.BOSSKIND.DRAIN_LIFE;
        } else if (this.isSmokeSummonsSkill_) {
            return (int)Define.BOSSKIND.SMOKE_SUMMONS;
        } else if (this.isVampireSummonsSkill_) {
            return (int)Define.BOSSKIND.VAMPIRE_SUMMONS;
        } else if (this.isDarkArmySummonsSkill_) {
            return (int)Define.BOSSKIND.DARK_ARMY_SUMMONS;
        } else if (this.isBlackArmySummonsSkill_) {
            return (int)Define.BOSSKIND.BLACK_ARMY_SUMMONS;
        } else if (this.isBossSummonsSkill_) {
            return (int)Define.BOSSKIND.BOSS_SUMMONS;
        }
        return index;
    }

    /// <summary>
    /// Passes the index and state straight on without checking either. An unknown index that
    /// setBossSkillState only logged still reaches the weapon skill controller.
    /// </summary>
    public void changePlayerSkillUsingState(int bossIndex, bool state)
    {
        this.stageController_.WeaponesSkillController.changePlayerSkillUsingState(bossIndex, state);
    }

	/// <summary>
	/// Clears both the active and the used flag for thirteen kinds. The change-layout and Gobline
	/// pairs are not touched here, so their values carry over across calls.
	/// </summary>
	public void initBossSkillInformation()
	{
		this.isGrayMahjongOverRapSkill_ = false;
		this.isUsingGrayMahjongOverRapSkill_ = false;
		this.isWolfSummonsSkill_ = false;
		this.isUsingWolfSummonsSkill_ = false; 
		this.isEarthQuakeSkill_ = false;
		this.isUsingEarthQuakeSkill_ = false;
		this.isFireAttackSkill_ = false;
		this.isUsingFireAttackSkill_ = false;
		this.isKrakenAttackSkill_ = false;
		this.isUsingKrakenAttackSkill_ = false;
		this.isPhantomSummonsSkill_ = false;
		this.isUsingPhantomSummonsSkill_ = false;
		this.isBatSummonsSkill_ = false;
		this.isUsingBatSummonsSkill_ = false;
		this.isDrainLifeSkill_ = false;
		this.isUsingDrainLifeSkill_ = false;
		this.isSmokeSummonsSkill_ = false;
		this.isUsingSmokeSummonsSkill_ = false;
		this.isVampireSummonsSkill_ = false;
		this.isUsingVampireSummonsSkill_ = false; 
		this.isDarkArmySummonsSkill_ = false;
		this.isUsingDarkArmySummonsSkill_ = false; 
		this.isBlackArmySummonsSkill_ = false;
		this.isUsingBlackArmySummonsSkill_ = false;
		this.isBossSummonsSkill_ = false;
		this.isUsingBossSummonsSkill_ = false;

	}

	/// <summary>
	/// Starts at 1 and increases on every logCurrentBossState call, so successive dumps can be told
	/// apart. It is never reset.
	/// </summary>
	private int logCount = 1;
	public void logCurrentBossState()
	{
		// The text carries Unity rich-text color tags. The post-increment prints the current
		// number before advancing it.
		BS.log ("<color=lightblue>  ============ Current Boss State : "+(logCount++)+" ========= </color>");
		if (this.isGrayMahjongOverRapSkill_) {
			// Concatenating a bool in C# yields "True" or "False", so each line shows the raw flag
			// next to the Active/InActive word. Only the same thirteen kinds that
			// currentPlayingBossSkill checks are written out.
			BS.log ("<color=green> GrayMahjongOverRapSkill " + this.isGrayMahjongOverRapSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> GrayMahjongOverRapSkill " + this.isGrayMahjongOverRapSkill_ +" : InActive </color>");
		}

		if (this.isWolfSummonsSkill_) {
			BS.log ("<color=green> WolfSummonsSkill " + this.isWolfSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> WolfSummonsSkill " + this.isWolfSummonsSkill_ +" : InActive </color>");
		}

		if (this.isEarthQuakeSkill_) {
			BS.log ("<color=green> EarthQuakeSkill " + this.isEarthQuakeSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> EarthQuakeSkill " + this.isEarthQuakeSkill_ +" : InActive </color>");
		}

		if (this.isFireAttackSkill_) {
			BS.log ("<color=green> FireAttackSkill " + this.isFireAttackSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> FireAttackSkill " + this.isFireAttackSkill_ +" : InActive </color>");
		}

		if (this.isKrakenAttackSkill_) {
			BS.log ("<color=green> KrakenAttackSkill " + this.isKrakenAttackSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> KrakenAttackSkill " + this.isKrakenAttackSkill_ +" : InActive </color>");
		}

		if (this.isPhantomSummonsSkill_) {
			BS.log ("<color=green> PhantomSummonsSkill " + this.isPhantomSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> PhantomSummonsSkill " + this.isPhantomSummonsSkill_ +" : InActive </color>");
		}

		if (this.isBatSummonsSkill_) {
			BS.log ("<color=green> BatSummonsSkill " + this.isBatSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> BatSummonsSkill " + this.isBatSummonsSkill_ +" : InActive </color>");
		}


		if (this.isDrainLifeSkill_) {
			BS.log ("<color=green> DrainLifeSkill " + this.isDrainLifeSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> DrainLifeSkill " + this.isDrainLifeSkill_ +" : InActive </color>");
		}

		if (this.isSmokeSummonsSkill_) {
			BS.log ("<color=green> SmokeSummonsSkill " + this.isSmokeSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> SmokeSummonsSkill " + this.isSmokeSummonsSkill_ +" : InActive </color>");
		}


		if (this.isVampireSummonsSkill_) {
			BS.log ("<color=green> VampireSummonsSkill " + this.isVampireSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> VampireSummonsSkill " + this.isVampireSummonsSkill_ +" : InActive </color>");
		}

		if (this.isDarkArmySummonsSkill_) {
			BS.log ("<color=green> DarkArmySummonsSkill " + this.isDarkArmySummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> DarkArmySummonsSkill " + this.isDarkArmySummonsSkill_ +" : InActive </color>");
		}


		if (this.isBlackArmySummonsSkill_) {
			BS.log ("<color=green> BlackArmySummonsSkill " + this.isBlackArmySummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> BlackArmySummonsSkill " + this.isBlackArmySummonsSkill_ +" : InActive </color>");
		}


		if (this.isBossSummonsSkill_) {
			BS.log ("<color=green> BossSummonsSkill " + this.isBossSummonsSkill_ +" : Active </color>");
		} else {
			BS.log ("<color=grey> BossSummonsSkill " + this.isBossSummonsSkill_ +" : InActive </color>");
		}
	}


	/// <summary>
	/// Updates the flags for one Define.BOSSKIND index, then always notifies the weapon skill
	/// controller, even for an unknown index. Raising a skill sets both its active and used flags,
	/// while lowering it clears only the active flag. For example, calling it with FIRE_ATTACK and
	/// true, then FIRE_ATTACK and false, leaves isFireAttackSkill_ false and
	/// isUsingFireAttackSkill_ still true.
	/// </summary>
	public void setBossSkillState(int bossIndex, bool state)
	{
		// The two switches differ only in whether the used flag is written. Assigning state (true
		// here) to both keeps them in step when a skill starts.
		if (state) {
			switch (bossIndex) {
			case (int)Define.BOSSKIND.G_MAHJONG_0ver_RAP : 
				this.isGrayMahjongOverRapSkill_ = state;
				this.isUsingGrayMahjongOverRapSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.WOLF_SUMMONS : 
				this.isWolfSummonsSkill_ = state;
				this.isUsingWolfSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.EARTH_QUAKE : 
				this.isEarthQuakeSkill_ = state;
				this.isUsingEarthQuakeSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.FIRE_ATTACK : 
				this.isFireAttackSkill_ = state;
				this.isUsingFireAttackSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.KRAKEN_ATTACK : 
				this.isKrakenAttackSkill_ = state;
				this.isUsingKrakenAttackSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.PHANTOM_SUMMONS : 
				this.isPhantomSummonsSkill_ = state;
				this.isUsingPhantomSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.BAT_SUMMONS : 
				this.isBatSummonsSkill_ = state;
				this.isUsingBatSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.DRAIN_LIFE : 
				this.isDrainLifeSkill_ = state;
				this.isUsingDrainLifeSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.SMOKE_SUMMONS : 
				this.isSmokeSummonsSkill_ = state;
				this.isUsingSmokeSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.VAMPIRE_SUMMONS : 
				this.isVampireSummonsSkill_ = state;
				this.isUsingVampireSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.DARK_ARMY_SUMMONS : 
				this.isDarkArmySummonsSkill_ = state;
				this.isUsingDarkArmySummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.BLACK_ARMY_SUMMONS : 
				this.isBlackArmySummonsSkill_ = state;
				this.isUsingBlackArmySummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.BOSS_SUMMONS : 
				this.isBossSummonsSkill_ = state;
				this.isUsingBossSummonsSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.CHANGE_LAYOUT : 
				this.isChangeLayoutSkill_ = state;
				this.isUsingChangeLayoutSkill_ = state; 
				break;
			
			case (int)Define.BOSSKIND.GOBLINE_SUMMONS : 
				this.isGoblineSummonsSkill_ = state;
				this.isUsingGoblineSummonsSkill_ = state; 
				break;
			// An index outside the fifteen handled values changes no flag here. Execution still
			// goes on to the controller call below.
			default :
				BS.log ("#Error Unknown Boss Skill Index !!");
				break;
			}		
		} else {
			// Only the active flag is cleared, so the used flag keeps its record that the skill
			// was triggered.
			switch (bossIndex) {
			case (int)Define.BOSSKIND.G_MAHJONG_0ver_RAP : 
				this.isGrayMahjongOverRapSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.WOLF_SUMMONS : 
				this.isWolfSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.EARTH_QUAKE : 
				this.isEarthQuakeSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.FIRE_ATTACK : 
				this.isFireAttackSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.KRAKEN_ATTACK : 
				this.isKrakenAttackSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.PHANTOM_SUMMONS : 
				this.isPhantomSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.BAT_SUMMONS : 
				this.isBatSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.DRAIN_LIFE : 
				this.isDrainLifeSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.SMOKE_SUMMONS : 
				this.isSmokeSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.VAMPIRE_SUMMONS : 
				this.isVampireSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.DARK_ARMY_SUMMONS : 
				this.isDarkArmySummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.BLACK_ARMY_SUMMONS : 
				this.isBlackArmySummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.BOSS_SUMMONS : 
				this.isBossSummonsSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.CHANGE_LAYOUT : 
				this.isChangeLayoutSkill_ = state; 
				break;

			case (int)Define.BOSSKIND.GOBLINE_SUMMONS :  
				this.isGoblineSummonsSkill_ = state; 
				break;
			// As in the raising branch, an unknown index is only logged and then still forwarded.
			default :
				BS.log ("#Error Unknown Boss Skill Index !!");
				break;
			}
		} //if (state) : end

		// Runs after the switch in both branches, so the controller sees the new state only once
		// the local flags are updated. It throws if stageController_ is null.
		this.changePlayerSkillUsingState (bossIndex, state);
	}

	/// <summary>
	/// The active-flag properties below write their single field only. Setting one does not touch
	/// the used flag and does not notify the weapon skill controller the way setBossSkillState
	/// does.
	/// </summary>
	public bool IsGrayMahjongOverRapSkill {
		get {
			return this.isGrayMahjongOverRapSkill_;
		}
		set {
			this.isGrayMahjongOverRapSkill_ = value;
		}
	}

	public bool IsWolfSummonsSkill {
		get {
			return this.isWolfSummonsSkill_;
		}
		set {
			this.isWolfSummonsSkill_ = value;
		}
	}

	public bool IsEarthQuakeSkill {
		get {
			return this.isEarthQuakeSkill_;
		}
		set {
			isEarthQuakeSkill_ = value;
		}
	}

	public bool IsFireAttackSkill {
		get {
			return this.isFireAttackSkill_;
		}
		set {
			isFireAttackSkill_ = value;
		}
	}

	public bool IsKrakenAttackSkill {
		get {
			return this.isKrakenAttackSkill_;
		}
		set {
			this.isKrakenAttackSkill_ = value;
		}
	}

	public bool IsPhantomSummonsSkill {
		get {
			return this.isPhantomSummonsSkill_;
		}
		set {
			this.isPhantomSummonsSkill_ = value;
		}
	}

	public bool IsBatSummonsSkill {
		get {
			return this.isBatSummonsSkill_;
		}
		set {
			this.isBatSummonsSkill_ = value;
		}
	}

	public bool IsDrainLifeSkill {
		get {
			return this.isDrainLifeSkill_;
		}
		set {
			isDrainLifeSkill_ = value;
		}
	}

	public bool IsSmokeSummonsSkill {
		get {
			return this.isSmokeSummonsSkill_;
		}
		set {
			isSmokeSummonsSkill_ = value;
		}
	}

	public bool IsVampireSummonsSkill {
		get {
			return this.isVampireSummonsSkill_;
		}
		set {
			this.isVampireSummonsSkill_ = value;
		}
	}

	public bool IsDarkArmySummonsSkill {
		get {
			return this.isDarkArmySummonsSkill_;
		}
		set {
			isDarkArmySummonsSkill_ = value;
		}
	}

	public bool IsBlackArmySummonsSkill {
		get {
			return this.isBlackArmySummonsSkill_;
		}
		set {
			isBlackArmySummonsSkill_ = value;
		}
	}

	public bool IsBossSummonsSkill {
		get {
			return this.isBossSummonsSkill_;
		}
		set {
			this.isBossSummonsSkill_ = value;
		}
	}

	/// <summary>
	/// Change-layout is left out of currentPlayingBossSkill, logCurrentBossState and
	/// initBossSkillInformation. This property and setBossSkillState are the only shown ways to
	/// read or change it.
	/// </summary>
	public bool IsChangeLayoutSkill {
		get {
			return this.isChangeLayoutSkill_;
		}
		set {
			this.isChangeLayoutSkill_ = value;
		}
	}

	/// <summary>
	/// The Gobline flag has the same limits as change-layout: it is not reported, not logged and
	/// not reset by initBossSkillInformation.
	/// </summary>
	public bool IsGoblineSummonsSkill {
		get {
			return this.isGoblineSummonsSkill_;
		}
		set {
			this.isGoblineSummonsSkill_ = value;
		}
	}

	/// <summary>
	/// The used-flag properties below are the only shown way, apart from initBossSkillInformation,
	/// to set a used flag back to false once setBossSkillState has raised it.
	/// </summary>
	public bool IsUsingGrayMahjongOverRapSkill {
		get {
			return this.isUsingGrayMahjongOverRapSkill_;
		}
		set {
			this.isUsingGrayMahjongOverRapSkill_ = value;
		}
	}

	public bool IsUsingWolfSummonsSkill {
		get {
			return this.isUsingWolfSummonsSkill_;
		}
		set {
			this.isUsingWolfSummonsSkill_ = value;
		}
	}

	public bool IsUsingEarthQuakeSkill {
		get {
			return this.isUsingEarthQuakeSkill_;
		}
		set {
			this.isUsingEarthQuakeSkill_ = value;
		}
	}

	public bool IsUsingFireAttackSkill {
		get {
			return this.isUsingFireAttackSkill_;
		}
		set {
			this.isUsingFireAttackSkill_ = value;
		}
	}

	public bool IsUsingKrakenAttackSkill {
		get {
			return this.isUsingKrakenAttackSkill_;
		}
		set {
			this.isUsingKrakenAttackSkill_ = value;
		}
	}

	public bool IsUsingPhantomSummonsSkill {
		get {
			return this.isUsingPhantomSummonsSkill_;
		}
		set {
			this.isUsingPhantomSummonsSkill_ = value;
		}
	}

	public bool IsUsingBatSummonsSkill {
		get {
			return this.isUsingBatSummonsSkill_;
		}
		set {
			this.isUsingBatSummonsSkill_ = value;
		}
	}

	public bool IsUsingDrainLifeSkill {
		get {
			return this.isUsingDrainLifeSkill_;
		}
		set {
			this.isUsingDrainLifeSkill_ = value;
		}
	}

	public bool IsUsingSmokeSummonsSkill {
		get {
			return this.isUsingSmokeSummonsSkill_;
		}
		set {
			this.isUsingSmokeSummonsSkill_ = value;
		}
	}

	public bool IsUsingVampireSummonsSkill {
		get {
			return this.isUsingVampireSummonsSkill_;
		}
		set {
			this.isUsingVampireSummonsSkill_ = value;
		}
	}

	public bool IsUsingDarkArmySummonsSkill {
		get {
			return this.isUsingDarkArmySummonsSkill_;
		}
		set {
			this.isUsingDarkArmySummonsSkill_ = value;
		}
	}

	public bool IsUsingBlackArmySummonsSkill {
		get {
			return this.isUsingBlackArmySummonsSkill_;
		}
		set {
			this.isUsingBlackArmySummonsSkill_ = value;
		}
	}

	public bool IsUsingBossSummonsSkill {
		get {
			return this.isUsingBossSummonsSkill_;
		}
		set {
			this.isUsingBossSummonsSkill_ = value;
		}
	}

	/// <summary>
	/// initBossSkillInformation does not reset this used flag, so only this setter clears it once
	/// it is true.
	/// </summary>
	public bool IsUsingChangeLayoutSkill {
		get {
			return this.isUsingChangeLayoutSkill_;
		}
		set {
			this.isUsingChangeLayoutSkill_ = value;
		}
	}

	/// <summary>
	/// Like the change-layout used flag, this is only cleared through its own setter.
	/// </summary>
	public bool IsUsingGoblineSummonsSkill {
		get {
			return this.isUsingGoblineSummonsSkill_;
		}
		set {
			this.isUsingGoblineSummonsSkill_ = value;
		}
	}

}
