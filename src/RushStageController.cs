/*
 * Runs a rush stage. Initialisation copies the rush tile's index and name from the rush data
 * controller, and the stage-start signal turns them into a cut-in name.
 */
using UnityEngine;

public class RushStageController : AbstractStageController {

	public int RushMahjongIndex;
	public string RushMahjongName;

	#region Constructor

	public RushStageController() { }	
	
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
		//將Skill的List放進來
		stageFlow_.setSkillList ();
		
		
		//幫助DataController添增事件
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler (changeLayoutEventHandler);
		stageDataController_.makeRandomMahjongStage ();
		
		
		stageDrawController_.mahjongListDraw (stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount ();


		// Requires sdc to be a RushStageDataController, and the values are read after
		// makeRandomMahjongStage has set them.
		RushStageDataController rsdc = (RushStageDataController)stageDataController_;
		RushMahjongIndex = rsdc.RushMahjongIndex;
		RushMahjongName = rsdc.RushMahjongName;

		//這是讓BossSkill知道的相關參數
		stageInterruptBossSkill_.initBSInterruptBossSkill (this, stageBossState_, stageFlow_);
	}
	#endregion

	public override void UIReponesStageStartSign () {
		
		UIResponesCalculatingLostTime ();
		//很重要，通知UI的開始
		
		GameManager.SharedGameManager.GlobalInGameBool = true;

		string cutInName = "Rush_";

		// Index 1 to 22 gives Rush_Items, 112 or 113 gives Rush_Gargoyle, and 117 gives Rush_Bat.
		if (RushMahjongIndex > 0 && RushMahjongIndex <= 22) {	//道具包區間
			cutInName += "Items";
		} else if (RushMahjongIndex == 112 || RushMahjongIndex == 113) {

			cutInName += "Gargoyle";
			
		} else if (RushMahjongIndex == 117) {

			cutInName += "Bat";
			
		} else {
			// Otherwise every underscore-separated part except the last is appended. A name A_B_C
			// gives Rush_AB, and a name without underscores gives Rush_.
			string[] nameArray = RushMahjongName.Split('_');
			for (int i = 0; i < nameArray.Length -1; i++) {
				cutInName += nameArray[i];
			}
		}


		BS.log ("Rush CutInName " + cutInName);

		// The cut-in is requested only after GlobalInGameBool has been set true.
		UIRequestInitCutIn (cutInName, "RushEvent", "Boss");
		
	}

	
	



}
