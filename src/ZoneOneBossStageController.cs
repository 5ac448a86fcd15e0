/*
 * Sets up a boss stage. It links the effect, data, draw and flow controllers to each other,
 * registers every boss skill of the flow as an observer, then builds and draws the stage.
 */
using UnityEngine;
using System.Collections.Generic;


public class ZoneOneBossStageController : AbstractStageController
{
    public ZoneOneBossStageController()
    {

    }

    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle)
    {

        this.stageEffect_                           = effect;
        this.stageEffect_.StageController           = this;
        this.stageDataController_                   = sdc;
        this.stageDrawController_                   = sdrawc;
        this.stageFlow_                             = flow;
        this.stageFlow_.stageController_            = this;
        this.stageFlow_.stageEffect_                = this.stageEffect_;
        // Must run before SkillList is read below.
        this.stageFlow_.setSkillList();
        this.currentStageFlowObjName_               = this.stageFlow_.GetType().ToString();

        List<AbstractBossSkill> stageFlowSkillList  = this.stageFlow_.SkillList;
        
        for(int i = 0 ; i < stageFlowSkillList.Count ; i++)
        {
            AbstractBossSkill stageFlowSkill        = stageFlowSkillList[i];
                        
            // Each skill observes both this controller and the stage effect.
            registerObserver(stageFlowSkill);
            this.stageEffect_.effectSubjectRegisterObserver(stageFlowSkill);
        }

        this.stageDataController_.ChangeLayoutEvent += changeLayoutEventHandler;
        
        this.stageDataController_.makeRandomMahjongStage();
        
        // Draws the current mahjong data, which makeRandomMahjongStage sets to the first layout.
        this.stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);

        this.currentLCount_                 = stageDataController_.getMahjongDataListCount();

        this.stageEffect_.effectSubjectRegisterObserver(this.stageFlow_);
        this.stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

}
