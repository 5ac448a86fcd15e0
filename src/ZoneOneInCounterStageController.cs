/*
 * Sets up a counter stage by handing the effects, data, drawing and flow objects to each other. It
 * registers each flow skill as an observer of this controller and of the effects, then has the
 * data controller build its layouts and the draw controller show the current one. Finally it
 * registers the flow itself with the effects.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneOneInCounterStageController : AbstractStageController
{
    public ZoneOneInCounterStageController()
    {}

    #region Override method

    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle)
    {
        stageEffect_ = effect;
        stageEffect_.StageController = this;

        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;

        stageFlow_ = flow;
        stageFlow_.stageController_ = this;
        // The flow gets the effects before setSkillList because the zone one flows' setSkillList
        // subscribes to an event on them.
        stageFlow_.stageEffect_ = stageEffect_;

        stageFlow_.setSkillList();
        currentStageFlowObjName_ = stageFlow_.GetType().ToString();

        // Read only after setSkillList has built the list.
        List<AbstractBossSkill> skillList = stageFlow_.SkillList;

        for (int i = 0; i < skillList.Count; i++)
        {
            AbstractBossSkill skill = skillList[i];
            this.registerObserver(skill);
            stageEffect_.effectSubjectRegisterObserver(skill);
        }

        stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
        stageDataController_.makeRandomMahjongStage();

        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);

        currentLCount_ = stageDataController_.getMahjongDataListCount();

        stageEffect_.effectSubjectRegisterObserver(stageFlow_);

        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

    #endregion

}
