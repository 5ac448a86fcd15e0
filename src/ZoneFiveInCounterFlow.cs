/*
 * Drives this stage's boss skills. setSkillList attaches eight skill components to the
 * go_GameObject object, routes their requests to the flow and starts a 15-second timer. Update
 * waits for that timer and then fires one randomly chosen skill. After that it fires no more until
 * setSkillList runs again. lostTimeAdd pushes the timer back and marks the boss skill as ready.
 */
using UnityEngine;
using System.Collections.Generic;
using System;


public class ZoneFiveInCounterFlow : AbstractStageFlow {

	#region Constructor

	public ZoneFiveInCounterFlow () {}

	#endregion
	
	#region Public Method

	public override void setSkillList () {
		isFirstComplete = false;
		skillList_ = new List<AbstractBossSkill> ();

		// GameObject.Find returns null when no object has that name, and the AddComponent calls
		// below would then throw.
		GameObject go = GameObject.Find("go_GameObject");
		//替換成要的Skill
		AbstractBossSkill skill01 = (AbstractBossSkill) go.AddComponent ("DarkArmySummonsSkill");
		AbstractBossSkill skill02 = (AbstractBossSkill) go.AddComponent ("DrainLifeSkill");
		AbstractBossSkill skill03 = (AbstractBossSkill) go.AddComponent ("GrayMahjongOverRapSkill");
		AbstractBossSkill skill04 = (AbstractBossSkill) go.AddComponent ("KrakenAttackSkill");
		AbstractBossSkill skill05 = (AbstractBossSkill) go.AddComponent ("EarthQuakeSkill");
		AbstractBossSkill skill06 = (AbstractBossSkill) go.AddComponent ("SmokeSummonsSkill");
		AbstractBossSkill skill07 = (AbstractBossSkill) go.AddComponent ("PhantomSummonsSkill");
		AbstractBossSkill skill08 = (AbstractBossSkill) go.AddComponent ("FireAttackSkill");


		skill01.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill01.RequestStageEffectsEvent += new RequestStageEffectsEventHandler (requestStageEffectsEventHandler);
		skill02.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill03.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill04.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill05.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill06.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill07.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);
		skill07.RequestStageEffectsEvent += new RequestStageEffectsEventHandler (requestStageEffectsEventHandler);
		skill08.RequestDataControllerEvent += new RequestDataControllerEventHandler (requestDataControllerEventHandler);


		// stageEffect_ must already be set here, and ZoneFiveInCounterStageController assigns it
		// before calling setSkillList.
		DelegateDestroyMahjongBossEffect dmfdEvent = skill03.setupDestroyEffectDelegate ();
		stageEffect_.DestroyMahjongBossEffectEvent += dmfdEvent;



		skillList_.Add (skill01);
		skillList_.Add (skill02);
		skillList_.Add (skill03);
		skillList_.Add (skill04);
		skillList_.Add (skill05);
		skillList_.Add (skill06);
		skillList_.Add (skill07);
		skillList_.Add (skill08);
		
		
		
		// If this is called 3 seconds after level load, the first skill is due at 18 seconds.
		nextTimeCheck_ = Time.timeSinceLevelLoad + checkTime_;
	}
	#endregion

	float nextTimeCheck_;
	private float checkTime_=15f;
	private int nextSkillIndex_;
	private bool isFirstComplete;
	
	private void Update () {
		// Skills wait while time is over, while a cut-in or weapon skill is playing, while the
		// boss skill is not ready, or while GlobalInGamePause is false.
		if (stageController_.IsTimeOver ||
		    stageController_.IsCutIn ||
		    !isBossSkillReady_ ||
		    !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying)
			return;


		if (Time.timeSinceLevelLoad > nextTimeCheck_ && !isFirstComplete) {
			
			bool isExcute = false;
			int count = 0;
			
			
			
			// Random picks repeat until playSkill reports true, capped at 100 tries. Random.Range
			// excludes its upper bound, so the indexes run from 0 to 7.
			while (!isExcute) {
				if (count >= 100) {
					break;
				}
				
				nextSkillIndex_ = UnityEngine.Random.Range (0, skillList_.Count);
				
				AbstractBossSkill bs = skillList_ [nextSkillIndex_];
				
				isExcute = bs.playSkill (true);
				
				count++;
				
			}
			
			// This is set even when all 100 tries fail, so no retry follows.
			isFirstComplete = true;
		}
	}

	/// <summary>
	/// With time 4, a check due at 18 seconds moves to 22.
	/// </summary>
	public override void lostTimeAdd( float time) {
		nextTimeCheck_ = nextTimeCheck_ + time;
		isBossSkillReady_ = true;
	}

}
