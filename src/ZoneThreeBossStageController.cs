/*
 * Stage controller that wires a boss stage together and handles clicks on bats.
 * initStageController links the effects, data, draw and flow objects, lets the flow build its
 * skills and registers each skill as an observer, then builds the tile layouts, draws the current
 * one and prepares the touch slots.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneThreeBossStageController : AbstractStageController 
{    
    public ZoneThreeBossStageController() {
    }

    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle) {
        stageEffect_ = effect;
        stageEffect_.StageController = this;
        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;
        stageFlow_ = flow;
        stageFlow_.stageController_ = this;
        // setSkillList must run after the flow knows this controller and before the skill list is
        // read below.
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

        // Created only once, because Dictionary.Add would throw on the existing keys if init ran
        // again.
        if(touchMahjongObjectDic_ == null) {
            touchMahjongObjectDic_ = new Dictionary<string, GameObject>();
            touchMahjongObjectDic_.Add("First", null);
            touchMahjongObjectDic_.Add("Second", null);
            touchMahjongObjectDic_.Add("Life", GameObject.Find("Z-DummyLayer"));
        }

        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

    public void OnClickBatSprite(GameObject bat) {
        // Clicks are ignored while GlobalInGameBool is false.
        if(!(GameManager.SharedGameManager.GlobalInGameBool)) {
            return;
        }
        BatAttackSpriteClass batCls = bat.GetComponent<BatAttackSpriteClass>();
        batCls.flyingBat();
    }
}
