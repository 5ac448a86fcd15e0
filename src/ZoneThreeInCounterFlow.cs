/*
 * Runs the encounter stage's boss skills. setSkillList creates bat, smoke and drain-life skills
 * and sets a check 15 seconds ahead, and Update starts one of them once that time passes. Only one
 * launch attempt is ever made, because isFirstComplete blocks any later check.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneThreeInCounterFlow : AbstractStageFlow
{
    private float nextTimeCheck_;
    private float checkTime_ = 15f;

    private int nextSkillIndex_;

    public ZoneThreeInCounterFlow()
        : base()
    {
        ;
    }


    public override void setSkillList()
    {
        isFirstComplete = false;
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
        drainLifeSkill.RequestDataControllerEvent
            += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        skillList_.Add(batSumSkill);
        skillList_.Add(smokeSumSkill);
        skillList_.Add(drainLifeSkill);

        // Example: set at 5 s, the launch attempt happens after 20 s, or later if lostTimeAdd adds
        // time.
        nextTimeCheck_ = Time.timeSinceLevelLoad + checkTime_;
    }

    public override void lostTimeAdd(float time)
    {
        this.nextTimeCheck_ += time;

        this.isBossSkillReady_ = true;
    }
    bool isFirstComplete;
    void Update()
    {
        // Continues only after lostTimeAdd has marked the boss ready and while GlobalInGamePause
        // is true, and never during time-over, cut-ins or weapon skills.
        if (stageController_.IsTimeOver || stageController_.IsCutIn || !isBossSkillReady_ || !GameManager.SharedGameManager.GlobalInGamePause
            || stageController_.IsWeaponSkillPlaying)
        {
            return;
        }

        if (Time.timeSinceLevelLoad > nextTimeCheck_ && !isFirstComplete)
        {
            bool flag = false;
            int count = 0;
            while (!flag)
            {
                // Caps the retries at 100 random draws; if every playSkill returns false, the
                // attempt still counts as done.
                if (count >= 100)
                {
                    break;
                }
                nextSkillIndex_ = Random.Range(0, skillList_.Count);

                AbstractBossSkill skill = skillList_[nextSkillIndex_] as AbstractBossSkill;
                // A skill that refuses to start returns false, so another one is drawn.
                flag = skill.playSkill(true);

                count++;
            }
            isFirstComplete = true;
        }
    }
}
