using UnityEngine;
using System.Collections.Generic;

public class NormalStageController : AbstractStageController {
	

	/// <summary>
	/// Initializes a new instance of the <see cref="NormalStageController"/> class.
	/// </summary>
	public NormalStageController() { }	

	/// <summary>
	/// Initializes the stage controller.
	/// </summary>
	/// <param name="effect">Stage Effect.</param>
	/// <param name="sdc">Sdc.</param>
	/// <param name="sdrawc">Sdrawc.</param>
	/// <param name="flow">Flow.</param>
	/// <param name="layoutChangeStyle">Layout change style.</param>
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
		// Has to be set before setSkillList runs.
		stageFlow_.stageController_ = this;
		//將Skill的List放進來
		stageFlow_.setSkillList ();
	
		
		//幫助DataController添增事件
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler (changeLayoutEventHandler);
		// The data has to exist before the current layout is drawn.
		stageDataController_.makeRandomMahjongStage ();

		stageDrawController_.mahjongListDraw (stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount ();


		// Built only once: First and Second hold the two selected tiles, and Life holds
		// Z-DummyLayer.
		if (touchMahjongObjectDic_ == null) {
			touchMahjongObjectDic_ = new Dictionary<string, GameObject> ();
			touchMahjongObjectDic_.Add ("First", null);
			touchMahjongObjectDic_.Add ("Second", null);
			touchMahjongObjectDic_.Add ("Life", GameObject.Find ("Z-DummyLayer"));
		}

		//這是讓BossSkill知道的相關參數
		stageInterruptBossSkill_.initBSInterruptBossSkill (this, stageBossState_, stageFlow_);
	}
	

	/// <summary>
	/// Using an item does nothing in this stage.
	/// </summary>
	public override void onClickPlayerUseItem (int index) {}
}
