/*
 * Base behaviour for the player's active skills. It holds the skill's own object (thisGO_) and a
 * stage controller reference that subclasses fill in from initPlayerSkill. Subclasses must
 * implement initPlayerSkill and playPlayerSkill, and may override stop, verify, end and response.
 * Start and virtualGetBossSkillState look up the stage controller on the object named
 * "go_GameObject" when it is needed. virtualGetBossSkillState turns a boss skill number into one
 * flag of the stage's boss state.
 */
using UnityEngine;

// PlayerActiveSkill 추상 클래스.
// PlayerActiveSkill을 구현할 때 참조.
public abstract class AbstractPlayerActiveSkillClass : MonoBehaviour {

	/// <summary>
	/// Assigned by each subclass in initPlayerSkill; the base responesPlayerSkill destroys it.
	/// </summary>
	protected GameObject 	thisGO_;			// 이 오브젝트.
	protected AbstractStageController stageController_;

	public abstract void 	initPlayerSkill(AbstractStageDataController data, AbstractStageController stage);
	public abstract void 	playPlayerSkill ();

	public virtual void 	stopPlayerSkill () {}

	/// <summary>
	/// The base answer is false; each subclass shown here overrides it to return true.
	/// </summary>
	public virtual bool 	verifySkill () { return false; }

	public virtual void 	endSkill () {}

	public virtual void		responesPlayerSkill () 
	{ 
		BS.log("Respones " + this);

		GameObject.Destroy( thisGO_ );
	}

	public virtual void virtualSettingStageController()
	{
		// GameObject.Find returns null when no object has that name, and GetComponent then throws
		// a NullReferenceException.
		GameObject go_ = GameObject.Find( "go_GameObject" );
		stageController_ = go_.GetComponent <AbstractStageController>();

	}

	public virtual bool virtualGetBossSkillState ( int bossSkillIndex )
	{
		bool state = false;
		// The controller is looked up here only if Start or initPlayerSkill has not set it yet.
		if( stageController_ == null ) this.virtualSettingStageController ();

		// The numbers 1 to 10, 12 and 13 each select one boss state flag. Any other value,
		// including 11, takes the default branch, which logs an error and returns false.
		switch ( bossSkillIndex )
		{
			case 1: state = stageController_.StageBossState.IsGrayMahjongOverRapSkill;	break;
			case 2: state = stageController_.StageBossState.IsWolfSummonsSkill;			break;
			case 3: state = stageController_.StageBossState.IsEarthQuakeSkill;			break;
			case 4: state = stageController_.StageBossState.IsFireAttackSkill;			break;
			case 5: state = stageController_.StageBossState.IsKrakenAttackSkill;		break;
			case 6: state = stageController_.StageBossState.IsPhantomSummonsSkill;		break;
			case 7: state = stageController_.StageBossState.IsBatSummonsSkill;			break;
			case 8: state = stageController_.StageBossState.IsDrainLifeSkill;			break;
			case 9: state = stageController_.StageBossState.IsSmokeSummonsSkill;		break;
			case 10: state = stageController_.StageBossState.IsVampireSummonsSkill;		break;
			case 13: state = stageController_.StageBossState.IsBlackArmySummonsSkill;	break;
			case 12: state = stageController_.StageBossState.IsBossSummonsSkill;		break;
			default :
				BS.log ( "#Error Unknown Boss Skill Index !!");
				break;
		}
		return state;
	}

	// Use this for initialization
	void Start () {
		virtualSettingStageController ();
	}
}
