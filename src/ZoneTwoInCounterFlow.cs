/*
 * Plays one randomly chosen boss skill per stage, 15 seconds after setSkillList, using the same
 * four skill components and handlers as the boss flow. Update waits out the gate checks and the
 * deadline, then draws skills until one of them starts. lostTimeAdd can push the deadline back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZoneTwoInCounterFlow : AbstractStageFlow 
{
    private float checkTime_ = 15.0f;
	private float nextTimeCheck_ = 0.0f;
    private int nextSkillIndex_ = 0;
    /// <summary>
    /// Once set, Update never tries another skill until setSkillList clears it.
    /// </summary>
    private bool isFirstComplete = false;

    public override void setSkillList() {
        isFirstComplete = false;

        skillList_ = new List<AbstractBossSkill>();

        GameObject skillCounterObj = GameObject.Find("go_GameObject");

        AbstractBossSkill phantomSummonsSkill = (AbstractBossSkill) skillCounterObj.AddComponent("PhantomSummonsSkill");
        AbstractBossSkill eq = (AbstractBossSkill) skillCounterObj.AddComponent("EarthQuakeSkill");
        AbstractBossSkill fireAttack = (AbstractBossSkill) skillCounterObj.AddComponent("FireAttackSkill");
        AbstractBossSkill kraken = (AbstractBossSkill) skillCounterObj.AddComponent("KrakenAttackSkill");

        phantomSummonsSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        phantomSummonsSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler(requestStageEffectsEventHandler);
        eq.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        fireAttack.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        kraken.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        skillList_.Add(phantomSummonsSkill);
        skillList_.Add(eq);
        skillList_.Add(fireAttack);
        skillList_.Add(kraken);

        nextTimeCheck_ = UnityEngine.Time.timeSinceLevelLoad + checkTime_;
    }

    public override void lostTimeAdd(float time) {
        // Moves the deadline later by time, so a deadline of 20 plus 5 gives 25, and marks the
        // boss skill ready.
        nextTimeCheck_ = nextTimeCheck_ + time;
        isBossSkillReady_ = true;
    }

    void Update()
    {
        if(stageController_.IsTimeOver || stageController_.IsCutIn || !isBossSkillReady_ 
        || !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying) { 
            return;
        }

		if(UnityEngine.Time.timeSinceLevelLoad > nextTimeCheck_ && !isFirstComplete) {
			bool success = false;
			bool except = false;	//2번  3번은 몬스터소환을 처리못한다.

			// Up to 100 draws are made. If index 0 refuses, it is left out of every later draw,
			// while a refusal by another index just draws again. For example, 0 refuses, then 2
			// refuses, then 3 starts and the loop stops.
			for (int i=0; i<100; ++i)
			{
				if (!except)
				{
					nextSkillIndex_ = UnityEngine.Random.Range(0, skillList_.Count);
					AbstractBossSkill skill = skillList_[nextSkillIndex_];
					success = skill.playSkill(false);
				}

				else
				{
					// With four skills this draws 1, 2 or 3.
					nextSkillIndex_ = UnityEngine.Random.Range(1, skillList_.Count);
					AbstractBossSkill skill = skillList_[nextSkillIndex_];
					success = skill.playSkill(false);
				}

				if (!success && nextSkillIndex_ == 0)
				{
					except = true;		//몬스터 소환 제외.
					continue;
				}

				else if (success)
				{
					break;
				}
			}

			// Set even when all 100 draws fail, so in that case no skill runs at all.
			isFirstComplete = true;
		}
    }
}
