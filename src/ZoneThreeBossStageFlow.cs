/*
 * Schedules the Zone Three boss's bat, smoke and drain-life skills on a timer. setSkillList
 * creates them and sets the first check 15 seconds plus the stage's lost time ahead. Update plays
 * the chosen skill whenever Time.timeSinceLevelLoad passes nextTimeCheck_. The first two launches
 * go through separate states and play the skill already chosen before picking the next one; later
 * launches pick first and then play. selectNextSkill only picks skills that are not currently
 * playing and sets the next check 15 seconds out.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneThreeBossStageFlow : AbstractStageFlow
{
    float nextTimeCheck_ = 0f;
    float firstCheckTime_ = 15f;
    float secondCheckTime_ = 15f;

    bool isFirstCheckState_;
    bool isSecondCheckState_;
    bool isFirstSkillOn;
    int bossSkillCount_;
    int nextSkillIndex_;

    void Start()
    {
    }

    void Update()
    {
        #region POLYMOR
        // Nothing starts until lostTimeAdd marks the boss ready, and no skill starts during
        // time-over, cut-ins or weapon skills.
        if (!isBossSkillReady_ || stageController_.IsTimeOver
            || stageController_.IsCutIn || stageController_.IsWeaponSkillPlaying)
        {
            return;
        }

        if (!isFirstCheckState_)
        {
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                isFirstCheckState_ = true;
                if (nextSkillIndex_ == 0)
                {
                    nextTimeCheck_ = Time.timeSinceLevelLoad + firstCheckTime_ + 10f;
                }
                else
                {
                    nextTimeCheck_ = Time.timeSinceLevelLoad + firstCheckTime_;
                }
                // nextSkillIndex_ starts at 1 from setSkillList, so the first launch is always the
                // smoke skill.
                AbstractBossSkill skill = skillList_[nextSkillIndex_] as AbstractBossSkill;
                skill.playSkill(true);
                selectNextSkill();
            }
        }
        else if (!isSecondCheckState_ && isFirstCheckState_)
        {
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                isSecondCheckState_ = true;

                AbstractBossSkill skill = skillList_[nextSkillIndex_] as AbstractBossSkill;
                skill.playSkill(true);
                selectNextSkill();
            }
        }
        else
        {
            if (Time.timeSinceLevelLoad > nextTimeCheck_)
            {
                // From the third launch on, the next skill is picked first and then played at
                // once.
                selectNextSkill();

                AbstractBossSkill skill = skillList_[nextSkillIndex_] as AbstractBossSkill;
                skill.playSkill(true);
            }
        }
        #endregion
    }

    public override void lostTimeAdd(float time)
    {
        // Shifts the schedule by the given time; for example, a check due at 50 s with 5 added
        // waits until 55 s.
        this.nextTimeCheck_ += time;

        this.isBossSkillReady_ = true;
    }

    public override void setSkillList()
    {
        isFirstCheckState_ = false;
        isSecondCheckState_ = false;
        bossSkillCount_ = 3;
        // The list order is bat 0, smoke 1, drain life 2, and this index picks the first skill
        // played.
        nextSkillIndex_ = 1;

        skillList_ = new List<AbstractBossSkill>();

        GameObject gameObj = GameObject.Find("go_GameObject");

        AbstractBossSkill batSumSkill
            = (AbstractBossSkill)gameObj.AddComponent("BatSummonsSkill");
        AbstractBossSkill smokeSumSkill
            = (AbstractBossSkill)gameObj.AddComponent("SmokeSummonsSkill");

        AbstractBossSkill drainLifeSkill
            = (AbstractBossSkill)gameObj.AddComponent("DrainLifeSkill");

        batSumSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        smokeSumSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        drainLifeSkill.RequestDataControllerEvent +=
            new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        skillList_.Add(batSumSkill);
        skillList_.Add(smokeSumSkill);
        skillList_.Add(drainLifeSkill);

        // Example: set at 10 s with 3 s of lost time, the first skill plays after 28 s.
        nextTimeCheck_ = Time.timeSinceLevelLoad + firstCheckTime_
            + ((AbstractStageController)stageController_).CurrentLostTime;
    }

    public void selectNextSkill()
    {
        int value = -1;

        bool isSkip = true;
        while (isSkip)
        {
            // Random.Range excludes the upper bound, so any of the three skills can be drawn;
            // drawing repeats until one is not playing.
            value = Random.Range(0, skillList_.Count);

            AbstractBossSkill skill = skillList_[value] as AbstractBossSkill;
            if (skill.IsPlaySkill)
            {
                isSkip = true;
            }
            else
            {
                isSkip = false;
            }

            nextTimeCheck_ = Time.timeSinceLevelLoad * 10f;
        }

        if (value != -1)
        {
            nextSkillIndex_ = value;
            // Example: picked at 40 s, the next check is at 55 s.
            nextTimeCheck_ = Time.timeSinceLevelLoad + secondCheckTime_;
        }
        else
        {
            BS.log("Error selectNextSkill Error");
            nextTimeCheck_ = Time.timeSinceLevelLoad * 1000f;
        }
    }
}
