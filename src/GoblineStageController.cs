/*
 * Sets up a stage that needs the Gobline data controller and flow types, then handles tile clicks
 * and pairing. initStageController wires the effect, data, draw and flow objects to this
 * controller. It then generates and draws the layouts and hands the data controller's pair list to
 * the flow. OnClickMahjong passes clicks on, and selectMahjongWork reads the First and Second
 * touch entries to remove a matching pair or move the selection.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GoblineStageController : AbstractStageController {

	#region Constructor

	public GoblineStageController() { }	

	#endregion

	#region Public Method

	public override void initStageController (AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle) {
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
		// Layouts are generated before they are drawn and counted, and before the pair list is
		// read below.
		stageDataController_.makeRandomMahjongStage ();
		
		
		
		stageDrawController_.mahjongListDraw (stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount ();


		// Both casts throw InvalidCastException unless sdc is a GoblineStageDataController and
		// flow is a GoblineStageFlow.
		GoblineStageDataController gsdc = (GoblineStageDataController)stageDataController_;
		
		List<List<AdvanceMahjongClass>> goblineList = gsdc.GoblinePairList;
		
		
		GoblineStageFlow gsf = (GoblineStageFlow)stageFlow_;
		gsf.setGobline (goblineList);
		
		// Built only once, so a later init keeps the existing entries. Life holds whatever
		// GameObject.Find returns for that name, which is null when no such object exists.
		if (touchMahjongObjectDic_ == null) {
			touchMahjongObjectDic_ = new Dictionary<string, GameObject> ();
			touchMahjongObjectDic_.Add ("First", null);
			touchMahjongObjectDic_.Add ("Second", null);
			touchMahjongObjectDic_.Add ("Life", GameObject.Find ("Z-DummyLayer"));
		}

		//這是讓BossSkill知道的相關參數
		stageInterruptBossSkill_.initBSInterruptBossSkill (this, stageBossState_, stageFlow_);
	}
	#endregion

	public override void OnClickMahjong (GameObject mahjong) {
		if (!GameManager.SharedGameManager.GlobalInGameBool)
			return;


		Vector3 currentTouchPoint = Input.mousePosition;
		// A click at exactly the same screen position as the last one is ignored, so one touch
		// reported twice does not select twice.
		if (currentTouchPoint.x == beforeTouchPoint_.x && currentTouchPoint.y == beforeTouchPoint_.y) {
			beforeTouchPoint_ = currentTouchPoint;
			return;
		}
		beforeTouchPoint_ = currentTouchPoint;
		


		AdvanceMahjongClass amc = mahjong.GetComponent<AdvanceMahjongClass> ();
		// Tiles whose State is false only shake; the rest go to mahjongPressedToSave.
		if (!amc.MahjongData.State) { 
			stageEffect_.shakeMahjongSprite (mahjong); 
		} else {
			mahjongPressedToSave (mahjong);
		}
	}

	public override IEnumerator selectMahjongWork () {
		GameObject firstGameObject = touchMahjongObjectDic_ ["First"];
		GameObject secondGameObject = touchMahjongObjectDic_ ["Second"];
		
		AdvanceMahjongClass firstMahjongObj = firstGameObject.GetComponent<AdvanceMahjongClass> ();
		AdvanceMahjongClass secondMahjongObj = secondGameObject.GetComponent<AdvanceMahjongClass> ();
		
		int firstIndex = firstMahjongObj.MahjongData.Index;
		int secondIndex = secondMahjongObj.MahjongData.Index;
		
		BSPoint firstPos = firstMahjongObj.MahjongData.Pos;
		BSPoint secondPos = secondMahjongObj.MahjongData.Pos;

		int firstLayer = firstMahjongObj.MahjongData.Layeridx;
		int secondLayer = secondMahjongObj.MahjongData.Layeridx;
		
		// The same index at a different position is a pair, and both tiles are destroyed. The same
		// position means one tile was picked twice, and nothing happens.
		if (firstIndex == secondIndex) {
			
			if (firstPos.x != secondPos.x || firstPos.y != secondPos.y) {


				StartCoroutine (stageEffect_.mahjongDestroyEffect (firstGameObject, secondGameObject));
				stageEffect_.removeAllSeleteSprite ();



				// Index 146 on both tiles sets the stage's IsGetGoblineMap flag.
				if (firstMahjongObj.MahjongData.Index == 146 && secondMahjongObj.MahjongData.Index == 146) {
					BS.log ("Gobline Mahjong Complete!!!!");
					stageDataController_.IsGetGoblineMap = true;
				}
			}
				
		} else {
			// A different index drops the old selection and keeps the second tile, with its
			// highlight, as the new first selection.
			initializesInformationStorageTouch ();
			touchMahjongObjectDic_ ["First"] = secondGameObject;

			stageEffect_.removeAllSeleteSprite ();
			stageEffect_.settingSeleteSpriteToMahjong (touchMahjongObjectDic_ ["First"]);
		}
		yield return null;
	}
}
