/*
 * Wires the effects, data, drawing and flow objects of a boss stage to each other, builds and
 * draws the first board, and handles taps on phantom tiles.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneTwoBossStageController : AbstractStageController 
{
	public override void initStageController(	AbstractStageEffects effect,	AbstractStageDataController sdc,
	                                         	AbstractMahjongDraw sdrawc,		AbstractStageFlow flow, 			int layoutChangeStyle	)
	{
		stageEffect_ = effect;
		stageEffect_.StageController = this;

		stageDataController_ = sdc;

		stageDrawController_ = sdrawc;
		
		stageFlow_ = flow;
		stageFlow_.stageController_ = this;
		stageFlow_.stageEffect_ = stageEffect_;
		
		// setSkillList must run before SkillList is read below.
		stageFlow_.setSkillList();
		
		currentStageFlowObjName_ = stageFlow_.GetType().ToString();
		
		List<AbstractBossSkill> pKey = stageFlow_.SkillList;
		
		//Subject 한테 Observer를 등록한다.
		for (int i = 0; i < pKey.Count; i++)
		{
			AbstractBossSkill pOneKey = pKey[i];
			
			//콘트롤러의 Observer로 등록한다.
			registerObserver(pOneKey);
			
			// Every skill observes the controller, but the skill at index 0 is not registered with
			// the effect subject.
			if (i != 0)
			{
				stageEffect_.effectSubjectRegisterObserver(pOneKey);
			}
		}
		
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
		
		stageDataController_.makeRandomMahjongStage();
		stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
		
		currentLCount_ = stageDataController_.getMahjongDataListCount();
		
		stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
	}

	public void OnClickPhantomMahjong(GameObject mahjong)
	{
		if (GameManager.SharedGameManager.GlobalInGameBool == false)
			return;
		
		AdvanceMahjongClass amc = mahjong.GetComponent<AdvanceMahjongClass>();
		
		tk2dButton button = mahjong.GetComponent<tk2dButton>();
		// The button is disabled first, so further taps on the same tile during the destroy effect
		// do nothing.
		button.enabled = false;
		
		StartCoroutine(stageEffect_.singleMahjongDestroyEffect(mahjong));

		// The selection sprites and the list's touch state are cleared after the phantom starts
		// its destroy effect.
		stageEffect_.removeAllSeleteSprite();
		
		AbstractMahjongListController cMD = stageDataController_.CurrentMahjongData;
		
		cMD.resetTouchState();
	}
}
