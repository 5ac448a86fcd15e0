/*
 * Wires the effects, data, draw and flow objects of a zone-four stage together.
 * initStageController has the flow create its skills and registers each skill once with this
 * controller and with the stage effects. It then builds and draws the layouts and starts the
 * interrupt boss skill.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;


public class ZoneFourInCounterStageController : AbstractStageController
{
	public ZoneFourInCounterStageController()
	{ }

	public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle)
	{
		stageEffect_ = effect;
		stageEffect_.StageController = this;
		stageDataController_ = sdc;
		stageDrawController_ = sdrawc;
		stageFlow_ = flow;
		stageFlow_.stageController_ = this;
		stageFlow_.stageEffect_ = stageEffect_;
		stageFlow_.setSkillList();

		currentStageFlowObjName_ = stageFlow_.GetType().ToString(); 

		List<AbstractBossSkill> skillCollection = stageFlow_.SkillList;
		for (int i = 0; i < skillCollection.Count; i++)
		{
			AbstractBossSkill skill = skillCollection[i];
			// Skills observe this controller rather than each layout list, so each is registered
			// once, before any layout exists.
			registerObserver(skill);
			stageEffect_.effectSubjectRegisterObserver(skill);
		}

		//StageController의 changeLayoutEventHandler에 해당 DataController에서 ChangeLayoutEvent Fire시 changeLayoutEventHandler가 Fire 되도록 Observer(delegate)를 걸어주는 역할
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
		stageDataController_.makeRandomMahjongStage();
		stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount(); //현재 Mahjong 레이아웃이 몇개 인지 담는다.  예:16개
		stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);

	}

	public void OnClickBatSprite(GameObject bat)
	{
		BS.log("touch Bat!!!");

		BatAttackSpriteClass bs = bat.GetComponent<BatAttackSpriteClass>();
		bs.flyingBat();
	}
}
