/*
 * Schedules a single boss skill cast for the counter stage. setSkillList adds the wolf summon and
 * gray tile overlap skills and sets a deadline 15 seconds out. Once the deadline passes and no
 * destroy effect is playing, Update tries random skills until one reports success. After that pass
 * isFirstComplete stays true and Update casts nothing more.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneOneInCounterFlow : AbstractStageFlow
{
    private float checkTime_ = 15.0f;
    private float nextTimeCheck_;


    private int nextSkillIndex_;

    private bool isFirstComplete;

    private bool isEffectAnimation_;
    private bool isHoldSkill_;


    public ZoneOneInCounterFlow()
    {}



    #region Override method

    public override void setSkillList()
    {
        isFirstComplete = false;



        skillList_ = new List<AbstractBossSkill>();
        GameObject skillRoot = GameObject.Find("go_GameObject");

        AbstractBossSkill summonSkill = (AbstractBossSkill)skillRoot.AddComponent("WolfSummonsSkill");
        AbstractBossSkill mahjongSkill = (AbstractBossSkill)skillRoot.AddComponent("GrayMahjongOverRapSkill");

        summonSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        summonSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler(requestStageEffectsEventHandler);

        mahjongSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        // The overlap skill supplies the handler for the effects' destroy event, so stageEffect_
        // must be assigned to this flow before setSkillList.
        var eventDelegate = mahjongSkill.setupDestroyEffectDelegate();

        stageEffect_.DestroyMahjongBossEffectEvent += eventDelegate;

        skillList_.Add(summonSkill);
        skillList_.Add(mahjongSkill);


        nextTimeCheck_ = Time.timeSinceLevelLoad + checkTime_;
    }

    public override void lostTimeAdd(float time)
    {
        // Pushes the deadline later by the given time and marks skills ready.
        nextTimeCheck_ += time;
        isBossSkillReady_ = true;
    }

    public override void destroyMahjongFlag(bool isValue)
    {
        isEffectAnimation_ = isValue;
    }

    #endregion




    #region MonoBehaviour specific method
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





        if (Time.timeSinceLevelLoad > nextTimeCheck_ && !isFirstComplete)
        {
            // The cast waits while a destroy effect plays and runs on a later frame once the flag
            // clears.
            if (isEffectAnimation_)
            {
                isHoldSkill_ = true;
                return;
            }

            isHoldSkill_ = false;

            bool isComplete = false;
            bool isRatStop = false;
            // Up to 100 attempts; playSkill(false) returns whether the skill went off.
            for (int i = 0; i < 100; i++)
            {
                if (!isRatStop)
                {
                    // With the two skills this is 0 or 1.
                    nextSkillIndex_ = Random.Range(0, skillList_.Count);

                    var tempSkill = skillList_[nextSkillIndex_];
                    isComplete = tempSkill.playSkill(false);
                }
                else
                {
                    nextSkillIndex_ = 1;
                    var tempSkill = skillList_[nextSkillIndex_];
                    isComplete = tempSkill.playSkill(false);
                }

                // Example: once index 0 fails, every later attempt uses index 1 only, until it
                // succeeds or the 100 attempts run out.
                if (!isComplete && nextSkillIndex_ == 0)
                {
                    isRatStop = true;
                }
                else if(isComplete)
                {
                    break;
                }
            }
            // Set even when no attempt succeeded, so this is the only cast pass.
            isFirstComplete = true;
        }
    }
    #endregion
}
