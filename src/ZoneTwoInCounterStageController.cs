/*
 * Stage controller for a zone two stage. It connects effects, data, drawing and flow, registers
 * each skill the flow creates as an observer, builds and draws the layouts, and handles clicks on
 * summoned tiles.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneTwoInCounterStageController : AbstractStageController 
{    
    public ZoneTwoInCounterStageController() {
    }

    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle) {
        stageEffect_ = effect;
        stageEffect_.StageController = this;
        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;
        stageFlow_ = flow;
        stageFlow_.stageController_ = this;
        // The flow also gets the stage effects, assigned before setSkillList runs.
        stageFlow_.stageEffect_ = stageEffect_;
        stageFlow_.setSkillList();
        currentStageFlowObjName_ = stageFlow_.GetType().ToString();
        
        // Counter Observer Connecter..
        List<AbstractBossSkill> connecterData = stageFlow_.SkillList;

        foreach(AbstractBossSkill skill in connecterData) {
        	registerObserver(skill);
        }

        stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
        stageDataController_.makeRandomMahjongStage();
        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
        currentLCount_ = stageDataController_.getMahjongDataListCount();
        
        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

    public void OnClickPhantomMahjong(GameObject mahjong) {
        // Clicks count only while GlobalInGameBool is true.
        if(!(GameManager.SharedGameManager.GlobalInGameBool)) {
            return;
        }

        // touchedMahjong is fetched but not used in the steps that follow.
        AdvanceMahjongClass touchedMahjong = mahjong.GetComponent<AdvanceMahjongClass>();
        // The destroy effect runs as a coroutine on this controller; the selection sprites are
        // cleared and touchDataWorks runs without waiting for the effect to finish.
        StartCoroutine(stageEffect_.singleMahjongDestroyEffect(mahjong));
        stageEffect_.removeAllSeleteSprite();
        stageDataController_.touchDataWorks();
    }
}
