/*
 * Times the boss's skills. The current phase decides which skill components sit on a shared scene
 * object, and Update fires one of them every CHECK_TIME seconds of level time. setSkillList must
 * run first: it finds that object and attaches the phase-one skills but leaves updates paused
 * until lostTimeAdd resumes them. setPhaseValue stops the running skills and swaps in the new
 * phase's set. nextTimeCheck_ holds the level time of the next firing.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewZoneFiveBossStageFlow : AbstractStageFlow
{
    /// <summary>
    /// Seconds between skill firings, measured on Time.timeSinceLevelLoad.
    /// </summary>
    private const float CHECK_TIME = 16.0f;

// -----value -----
    private float nextTimeCheck_;
    private bool isStopUpdate;
    private GameObject newGO_;

    /// <summary>
    /// The last skill played, stopped when the next one fires unless its index is 2 or 13.
    /// </summary>
    private AbstractBossSkill beforBossSkill_;

    private int currentPhase_;

    public NewZoneFiveBossStageFlow()
    {
        // Phase 1 matches the two skills setSkillList attaches.
        currentPhase_ = 1;
    }

    public override void setPhaseValue( int value )
    {
        currentPhase_ = value;
        // Pauses Update during the swap; phaseSkillSetting clears the pause when it finishes.
        isStopUpdate = true;
        phaseSkillSetting(currentPhase_);
    }

    public override int getPhaseValue()
    {
        return currentPhase_;
    }

    public override void setSkillList()
    {
        isStopUpdate = true;
        beforBossSkill_ = null;

        // If no object has this name, Find returns null and the AddComponent calls below throw.
        newGO_ = GameObject.Find( "go_GameObject" );

        skillList_ = null;
        skillList_ = new List<AbstractBossSkill>();

        setBossSkill("GrayMahjongOverRapSkill");
        setBossSkill("SmokeSummonsSkill");
    }

    public override void lostTimeAdd( float time )
    {
        // For example, with time 4 at level time 100, the next skill fires after 120.
        nextTimeCheck_ = Time.timeSinceLevelLoad + CHECK_TIME + time;
        isBossSkillReady_ = true;
        isStopUpdate = false;
    }

    public void phaseSkillSetting( int value )
    {
        BS.log("Change Phase!! \n New Phase " + value + "Entering! ");

        if( beforBossSkill_ != null )	beforBossSkill_.interfaceStopSkill();

        for( int i=0; i<skillList_.Count; i++ )
        {
            AbstractBossSkill bs = skillList_[i];
            if( bs != null )	bs.interfaceStopSkill();
        }

        skillList_ = null;
        skillList_ = new List<AbstractBossSkill>();

        // Phases 1 to 5 are handled; any other value is logged and leaves the list empty.
        switch( value )
        {
            case 1:
                setBossSkill("GrayMahjongOverRapSkill");
                setBossSkill("SmokeSummonsSkill");
                break;

            case 2:
                setBossSkill("WolfSummonsSkill");
                setBossSkill("BatSummonsSkill");
                break;

            case 3:
                setBossSkill("FireAttackSkill");
                break;

            case 4:
                setBossSkill("KrakenAttackSkill");
                setBossSkill("PhantomSummonsSkill");
                break;

            case 5:
                setBossSkill("BlackArmySummonsSkill");
                setBossSkill("DrainLifeSkill");
                break;

            default:
                BS.log("ERROR phaseSkillSetting !!! : "+value);
                break;
        }

        // After a phase change, the next skill comes a full CHECK_TIME later.
        nextTimeCheck_ = Time.timeSinceLevelLoad + CHECK_TIME;
        isStopUpdate = false;
    }

    public void setBossSkill(string name)
    {
        AbstractBossSkill newBossSkill = (AbstractBossSkill)newGO_.AddComponent(name);
        newBossSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler( requestDataControllerEventHandler );

        // Only these three summon skills may request stage effects.
        if (string.Compare("WolfSummonsSkill", name) == 0 ||
            string.Compare("PhantomSummonsSkill", name) == 0 ||
            string.Compare("BlackArmySummonsSkill", name) == 0)
        {
            newBossSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler( requestStageEffectsEventHandler );
        }


        if( string.Compare(name, "GrayMahjongOverRapSkill") == 0 )
        {
            DelegateDestroyMahjongBossEffect del = newBossSkill.setupDestroyEffectDelegate();
            stageEffect_.DestroyMahjongBossEffectEvent += del;
        }

        string bossName = "BlackCardinal";
        newBossSkill.BossName = bossName;

        skillList_.Add(newBossSkill);

        BS.log("Setting Boss Skill : "+name);
    }

    void Update()
    {
        if( isStopUpdate )	return;

        // The timer is not moved while these hold, so if it expired meanwhile, a skill fires on
        // the first frame after they clear.
        if( stageController_.IsTimeOver || stageController_.IsCutIn || stageController_.IsWeaponSkillPlaying )	return;

        if( Time.timeSinceLevelLoad > nextTimeCheck_ )
        {
            if( beforBossSkill_ != null )
            {
                if( beforBossSkill_.BossSkillIndex != 2 && beforBossSkill_.BossSkillIndex != 13 )	beforBossSkill_.interfaceStopSkill();
            }

            if( skillList_.Count != 1 )
            {
                // The upper bound is exclusive, giving an index from 0 to Count − 1; the same
                // skill can be picked twice in a row.
                int randomIndex = Random.Range( 0, skillList_.Count );
                AbstractBossSkill bossSkill = skillList_[randomIndex];
                bossSkill.playSkill(true);
                beforBossSkill_ = bossSkill;
                nextTimeCheck_ = Time.timeSinceLevelLoad + CHECK_TIME;
            }
            else if( skillList_.Count == 1 )
            {
                // A single-skill phase, such as phase 3, replays the same skill every time.
                AbstractBossSkill bossSkill = skillList_[0];
                bossSkill.playSkill(true);
                beforBossSkill_ = bossSkill;
                nextTimeCheck_ = Time.timeSinceLevelLoad + CHECK_TIME;
            }
        }
    }
}
