/*
 * Acts as a boss skill that, on its first playSkill, adds bat, smoke and drain-life skill
 * components to the "go_GameObject" object. Update then starts one of them at random every 15
 * seconds, once all three report a skill index. If playSkill was called with false, Update stops
 * for good after the first launch, and stopping and removal pass through to the child skills.
 */
using UnityEngine;
using System.Collections.Generic;

public class VampireSummonsSkill : AbstractBossSkill
{
    List<AbstractBossSkill> skillList_;

    float timeCheckValue_ = 15f;

    float nextTimeCheck_;

    bool isSkillLoadComplete_;
    bool isCheck_;

    bool isFirst = true;

    bool isEncounter = false;
    bool isEncounterChecker;

    public VampireSummonsSkill() : base()
    {
        ;
    }

    public override event RequestDataControllerEventHandler RequestDataControllerEvent;

    public override bool playSkill(bool option)
    {
        BS.log("VampireSummonsSkill Call");
        // Stored for Update: false limits the child skills to a single launch.
        isEncounterChecker = option;
        setupSkill();

        return true;
    }

    public void setupSkill()
    {
        // Later calls keep the children built by the first call.
        if (!isFirst)
        {
            return;
        }
        isFirst = false;

        skillList_ = new List<AbstractBossSkill>();

        GameObject gameObj = GameObject.Find("go_GameObject");

        AbstractBossSkill batSumSkill
            = (AbstractBossSkill)gameObj.AddComponent("BatSummonsSkill");
        AbstractBossSkill smokeSumSkill
            = (AbstractBossSkill)gameObj.AddComponent("SmokeSummonsSkill");
        AbstractBossSkill drainLifeSkill
            = (AbstractBossSkill)gameObj.AddComponent("DrainLifeSkill");

        // Adds the delegate this event holds at this moment, so handlers subscribed here
        // afterwards do not reach the children.
        batSumSkill.RequestDataControllerEvent += RequestDataControllerEvent;
        smokeSumSkill.RequestDataControllerEvent += RequestDataControllerEvent;
        drainLifeSkill.RequestDataControllerEvent += RequestDataControllerEvent;

        skillList_.Add(batSumSkill);
        skillList_.Add(smokeSumSkill);
        skillList_.Add(drainLifeSkill);

        isCheck_ = true;
    }

    public void checkSkillLoadComplete()
    {
        bool check = true;
        for (int i = 0; i < skillList_.Count; i++)
        {
            AbstractBossSkill skill = skillList_[i];
            // A child still at -1 has not finished loading, so no launch happens yet.
            if (skill.BossSkillIndex == -1)
            {
                check = false;
            }
        }
        if (check)
        {
            isSkillLoadComplete_ = true;
        }
    }

    void Update()
    {
        if(stageController_.IsTimeOver || stageController_.IsCutIn
            || stageController_.IsWeaponSkillPlaying)
        {
            return;
        }

        if(isEncounter)
        {
            return;
        }

        // nextTimeCheck_ starts at 0, so the first launch comes on the first frame after all three
        // children are loaded; each later launch waits 15 s.
        if (isCheck_ && Time.timeSinceLevelLoad > nextTimeCheck_)
        {
            checkSkillLoadComplete();
            if (isSkillLoadComplete_)
            {
                int i = UnityEngine.Random.Range(0, skillList_.Count);
                skillList_[i].playSkill(true);
                nextTimeCheck_ = Time.timeSinceLevelLoad + timeCheckValue_;
                if (!isEncounterChecker)
                {
                    isEncounter = true;
                }
            }
        }
    }

    public void clearVamprireSummonsSkill()
    {
        if (skillList_ == null) return;
        if (skillList_.Count <= 0) return;

        foreach (AbstractBossSkill skill in skillList_)
        {
            // Only children that are currently playing get a stop call.
            if (skill.IsPlaySkill)
            {
                skill.interfaceStopSkill();
            }
        }
    }


    public override void interfaceStopSkill()
    {

        if (isPlaySkill)
        {
            clearVamprireSummonsSkill();
            isPlaySkill = false;
            this.playSkillChange(false);
        }
    }

    public override void removeAllSkill()
    {
        clearVamprireSummonsSkill();
        if (skillList_ == null) return;

        if (skillList_.Count == 0) return;

        foreach (AbstractBossSkill skill in skillList_)
        {
            // Destroys the skill components, not the object they sit on.
            Destroy(skill);
        }
    }
}
