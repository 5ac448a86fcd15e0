/*
 * Sets up this stage and handles clicks on bat sprites and phantom tiles. Before generating
 * layouts, it gives the flow the stage effect and registers each boss skill as an observer.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFiveInCounterStageController : AbstractStageController {

	#region Constructor

	public ZoneFiveInCounterStageController() { }	
	
	#endregion

	#region Public Method

	public override void initStageController (AbstractStageEffects effect,AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle) {
		//先要取的是目前的Stage的effect
		stageEffect_ = effect;
		stageEffect_.StageController = this;
		
		
		//先要取的是目前的Stage的DataController
		stageDataController_ = sdc;
		

		//先要取的是目前的Stage的Draw
		stageDrawController_ = sdrawc;

		//StageFlow Controll
		stageFlow_ = flow;
		stageFlow_.stageController_ = this;
		// This must come before setSkillList, which subscribes a skill's destroy-effect delegate
		// to this effect.
		stageFlow_.stageEffect_ = stageEffect_;
		//將Skill的List放進來
		stageFlow_.setSkillList ();
		
		//目前的StageFlowName
		currentStageFlowObjName_ = stageFlow_.GetType ().ToString ();
		List<AbstractBossSkill> skillList = stageFlow_.SkillList;
		// Each skill observes both this controller and the stage effect.
		for (int i = 0; i < skillList.Count; i++) {
			AbstractBossSkill skill = skillList[i];
			registerObserver (skill);
			stageEffect_.effectSubjectRegisterObserver (skill);
		}
		
		
		//幫助DataController添增事件
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler (changeLayoutEventHandler);
		stageDataController_.makeRandomMahjongStage ();
		
		
		
		stageDrawController_.mahjongListDraw (stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount ();


		stageInterruptBossSkill_.initBSInterruptBossSkill (this, stageBossState_, stageFlow_);
	}

	/// <summary>
	/// The bat's own BatAttackSpriteClass component handles the click.
	/// </summary>
	public void OnClickBatSprite (GameObject bat) {
		BatAttackSpriteClass myBat = bat.GetComponent<BatAttackSpriteClass> ();
		myBat.flyingBat ();
	}

	/// <summary>
	/// A phantom tile is destroyed on its own with no second tile, and the selection highlights are
	/// removed before touchDataWorks runs.
	/// </summary>
	public void OnClickPhantomMahjong (GameObject mahjong) {
		AdvanceMahjongClass amc = mahjong.GetComponent<AdvanceMahjongClass> ();
		//目前沒有鎖點擊
		
		StartCoroutine (stageEffect_.singleMahjongDestroyEffect (mahjong));
		stageEffect_.removeAllSeleteSprite ();
		//這邊是要完全清除的
		stageDataController_.touchDataWorks ();
		
	}
	#endregion
}
