/*
 * Times the zone one boss's two skills, the wolf summon and the gray tile overlap, by level time.
 * After setSkillList, the first skill fires 15 seconds in, and each later one fires 13 seconds
 * after the previous cast. selectNextSkill chooses the index from how many pairs the player has
 * removed: below 5 it is the overlap skill, while at 5 or more it is the summon on the second cast
 * and a coin toss after that. Update checks the controller's time-over, cut-in and weapon flags,
 * the ready flag and GlobalInGamePause. It holds the first two casts while destroyMahjongFlag
 * reports a destroy effect.
 */
using UnityEngine;
using System.Collections.Generic;

internal class ZoneOneBossStageFlow : AbstractStageFlow
{
    /// <summary>
    /// Delay from the setSkillList call to the first cast.
    /// </summary>
    private float firstCheckTime_ = 15.0f;
    /// <summary>
    /// Gap between later casts, applied by selectNextSkill.
    /// </summary>
    private float secondCheckTime_ = 13.0f;

    /// <summary>
    /// Level time after which the next cast is due; lostTimeAdd pushes it later.
    /// </summary>
    private float nextTimeCheck_;


    private bool isFirstCheckState_;
    private bool isSecondCheckState_;
    private bool isRandomCheckState_;

    private int bossSkillCount_;
    private int nextSkillIndex_;

    private bool isFirstSkillOn;


    private bool isEffectAnimation_;
    private bool isHoldSkill_;

    /// <summary>
    /// Removed-pair threshold at which the summon skill becomes eligible.
    /// </summary>
    private int pairCheckPoint_ = 5;


    public ZoneOneBossStageFlow()
    {}


    #region Override method

    public override void destroyMahjongFlag(bool isValue)
    {
        isEffectAnimation_ = isValue;
    }

    void Update()
    {
        if(stageController_.IsTimeOver)
            return;

        if(stageController_.IsCutIn)
            return;

        if(!isBossSkillReady_)
            return;

        // Update proceeds only while GlobalInGamePause is true.
        if(!GameManager.SharedGameManager.GlobalInGamePause)
            return;

        if(stageController_.IsWeaponSkillPlaying)
            return;


        //  撃破ブロック数による挙動




        int removePairCount = stageController_.removePairCountEventHandler();

        // This value is computed again in selectNextSkill, which is where the skill index is
        // actually chosen.
        if (removePairCount >= pairCheckPoint_)
        {
            isFirstSkillOn = true;
        }
        else
        {
            isFirstSkillOn = false;
        }



        if (!isFirstCheckState_)
        {
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                // While a destroy effect plays the cast waits; the state flag stays unset, so the
                // cast fires on a later frame once the flag clears.
                if (isEffectAnimation_)
                {
                    isHoldSkill_ = true;
                    return;
                }

                isHoldSkill_ = false;
                
                // Set before selectNextSkill, which picks its branch from these flags.
                isFirstCheckState_ = true;
                var skill = skillList_[nextSkillIndex_];
                skill.playSkill(true);
                selectNextSkill();
            }
        }
        else if (!isSecondCheckState_)
        {
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                if (isEffectAnimation_)
                {
                    isHoldSkill_ = true;
                    return;
                }

                isHoldSkill_ = false;

                isSecondCheckState_ = true;
                var skill = skillList_[nextSkillIndex_];
                skill.playSkill(true);
                selectNextSkill();
            }
        }
        else
        {
            // Steady state: the skill is chosen at fire time and then played, and selectNextSkill
            // moves the deadline 13 seconds on; this branch does not wait for destroy effects.
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                selectNextSkill();
                var skill = skillList_[nextSkillIndex_];
                skill.playSkill(true);
            }
        }
    }

    public override void lostTimeAdd(float time)
    {
        // Adds the time to the deadline, so a deadline at 40 s plus 5 becomes 45 s, and marks
        // skills ready.
        nextTimeCheck_ += time;
        isBossSkillReady_ = true;
    }

    public override void syncData()
    {
        foreach (var skill in skillList_)
        {
            skill.syncData();
        }
    }

    #endregion



    #region Specific method

    public override void setSkillList()
    {
        // スキルを追加及び初期化
        isFirstCheckState_ = false;
        isSecondCheckState_ = false;
        isRandomCheckState_ = false;

        // Index 1 is the overlap skill added second below, so the first cast is always that skill.
        bossSkillCount_ = 2;
        nextSkillIndex_ = 1;

        skillList_ = new List<AbstractBossSkill>();
        GameObject skillRoot = GameObject.Find("go_GameObject");

        AbstractBossSkill summonSkill = (AbstractBossSkill)skillRoot.AddComponent("WolfSummonsSkill");
        AbstractBossSkill mahjongSkill = (AbstractBossSkill)skillRoot.AddComponent("GrayMahjongOverRapSkill");

        summonSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        summonSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler(requestStageEffectsEventHandler);

        mahjongSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        // The overlap skill supplies the handler for the effects' boss destroy event, so
        // stageEffect_ must already be set on this flow.
        var eventDelegate = mahjongSkill.setupDestroyEffectDelegate();

        stageEffect_.DestroyMahjongBossEffectEvent += eventDelegate;

        skillList_.Add(summonSkill);
        skillList_.Add(mahjongSkill);


        // Measured from level load, so the first cast comes 15 seconds after this call.
        nextTimeCheck_ = Time.timeSinceLevelLoad + firstCheckTime_;
    }

    public void selectNextSkill()
    {
        if (isFirstCheckState_ && !isSecondCheckState_ && !isRandomCheckState_)
        {
            nextTimeCheck_ = Time.timeSinceLevelLoad + secondCheckTime_;


            int removePairCount = stageController_.removePairCountEventHandler();

            if(removePairCount >= pairCheckPoint_)
            {
                isFirstSkillOn = true;
            }
            else
            {
                isFirstSkillOn = false;
            }

            if (isFirstSkillOn)
            {
                nextSkillIndex_ = 0;
            }
            else
            {
                nextSkillIndex_ = 1;
            }
        }
        else if (isFirstCheckState_ && isSecondCheckState_ && !isRandomCheckState_)
        {
            nextTimeCheck_ = Time.timeSinceLevelLoad + secondCheckTime_;

            int removePairCount = stageController_.removePairCountEventHandler();
            if(removePairCount >= pairCheckPoint_)
            {
                isFirstSkillOn = true;
            }
            else
            {
                isFirstSkillOn = false;
            }


            if (isFirstSkillOn)
            {
                // Random.Range with int arguments excludes the upper bound, giving 0 or 1 with
                // equal chance.
                int nextRandom = Random.Range(0, 2);

                if (nextRandom == 0)
                {
                    nextSkillIndex_ = 0;
                }
                else
                {
                    nextSkillIndex_ = 1;
                }
            }
            else
            {
                // Under 5 removed pairs only the overlap skill is chosen.
                nextSkillIndex_ = 1;
            }
        }
        else
        {
            BS.log("# ERROR Flag ERROR!!!");
        }


    }


    #endregion
}
