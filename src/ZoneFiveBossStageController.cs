/*
 * Links the effects, data, draw and flow objects of a boss stage, builds every layout and lets the
 * player move between unfinished layouts. initStageController must run first: it has the flow
 * create the skills, builds and draws the layouts, marks layout 0 in layoutPool_ and registers
 * each skill with every layout list and the stage effects. The OnClick handlers route taps to tile
 * data, restore and layout switching.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class ZoneFiveBossStageController : AbstractStageController
{
	public ZoneFiveBossStageController()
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
		// Skills are created here, so getSkillList below returns them.
		stageFlow_.setSkillList();


		currentStageFlowObjName_ = stageFlow_.GetType().ToString();

		// Subscribing before makeRandomMahjongStage puts the handler in place for anything the
		// build raises.
		stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
		stageDataController_.makeRandomMahjongStage();
		stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
		currentLCount_ = stageDataController_.getMahjongDataListCount(); //현재 Mahjong 레이아웃이 몇개 인지 담는다.  예:16개

		layoutChangeStyle_ = 0;
		layoutPool_ = new Dictionary<int, bool>();
		
		// One pool entry per built layout, all false except layout 0, the one drawn at start; 16
		// layouts give keys 0 to 15.
		for (int i = 0; i < currentLCount_; i++)
		{
			layoutPool_.Add(i, false);
		}

		layoutPool_[0] = true;

		Dictionary<int, AbstractMahjongListController> newList = stageDataController_.MahjongDataList;
		List<int> keyList = new List<int>(newList.Keys);
		List<AbstractBossSkill> skillCollection = stageFlow_.getSkillList();

		foreach (int key in keyList)
		{
			AbstractMahjongListController list = newList[key];
			// Each skill is registered once per layout with both the list and the stage effects,
			// so L layouts and S skills make L times S registrations on the effects.
			foreach (AbstractBossSkill skill in skillCollection)
			{
				list.registerObserver(skill);
				stageEffect_.effectSubjectRegisterObserver(skill);
			}
		}

		stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
	}

	public void OnClickBatSprite(GameObject bat)
	{
		BS.log("touch Bat!!!");

		BatAttackSpriteClass bs = bat.GetComponent<BatAttackSpriteClass>();
		bs.flyingBat();
	}

	public void OnClickPhantomMahjong(GameObject mahjong)
	{
		AdvanceMahjongClass mah = mahjong.GetComponent<AdvanceMahjongClass>();
		StartCoroutine(stageEffect_.singleMahjongDestroyEffect(mahjong));
		stageEffect_.removeAllSeleteSprite();
		stageDataController_.touchDataWorks();

	}

	public void OnClickRestore(GameObject go)
	{
		BS.log("Pair Count " + stageDataController_.removePairCount());
		// removePairCount is read twice, once for the log and once as the number of pairs to
		// restore.
		stageDataController_.restoreCurrentMahjonDataWorks(stageDataController_.removePairCount());
	}

	public void OnClickSwitchLayout(GameObject go)
	{
		changeRandom();
	}

	public override void changeRandom()
	{
		int index = currentLIndex_;

		// From layout 0 the switch goes to layout 1 without checking completion.
		if (index == 0)
		{
			index++;
		}
		else
		{
			List<int> mahJongKeyList = new List<int>(stageDataController_.MahjongLayoutComplete.Keys);
			List<int> choiceLayPoll = new List<int>();

			for (int i = 0; i < mahJongKeyList.Count; i++)
			{
				bool isAlreadyFlag = stageDataController_.MahjongLayoutComplete[mahJongKeyList[i]];
				if (isAlreadyFlag == false)
				{
					choiceLayPoll.Add(mahJongKeyList[i]);
				}
			}

			// If the only incomplete layout is the current one, or none are left, the current
			// layout is kept.
			while (currentLIndex_ == index && choiceLayPoll.Exists(k => k != currentLIndex_))
			{
				// Draws random incomplete layouts until one differs from the current; current 3
				// with incomplete {3, 5} ends on 5.
				int random = UnityEngine.Random.Range(0, choiceLayPoll.Count);
				index = choiceLayPoll[random];
			}
		}

		currentLIndex_ = index;
		// The data controller switches first, so mahjongListDraw gets the new layout's tiles.
		stageDataController_.changeCurrentLayoutIndex(index);

		stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
		stageDrawController_.forceViewMahjongImage();

		GameManager.SharedGameManager.GlobalInGameBool = true;
	}
}
