/*
 * Timed skill rotation for a boss stage. setSkillList attaches four skill components to
 * go_GameObject, subscribes them to the flow's request handlers and sets the first deadline 15
 * seconds ahead. Each Update that passes the gate checks and the deadline stops the skill held in
 * th, if any, starts the next one and sets a new deadline 15 seconds later. lostTimeAdd pushes the
 * deadline back.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class ZoneTwoBossStageFlow : AbstractStageFlow 
{
    /// <summary>
    /// Seconds between one skill start and the next.
    /// </summary>
    private float firstCheckTime_ = 15.0f;
    private float secondCheckTime_ = 17.0f;
	private float nextTimeCheck_ = 0.0f;
    private bool isFirstCheckState_ = false;
    private bool isSecondCheckState_ = false;
    private int bossSkillCount_ = 0;
    private int beforeSkillIndex_ = -1;
    private int nextSkillIndex_ = 0;
    private bool isFirstSkillOn = false;
    private bool isKrakenAttack = false;
    private float delayTime_ = 0.0f;

	void Update() 
    { 
        // Nothing happens while time is over, a cut-in or weapon skill is running, the boss skill
        // is not ready, or GlobalInGamePause is false.
        if(stageController_.IsTimeOver || stageController_.IsCutIn || !isBossSkillReady_ 
        || !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying) { 
            return;
        }

		if(UnityEngine.Time.timeSinceLevelLoad > nextTimeCheck_){
            // The first pass plays nextSkillIndex_ as left by setSkillList, 2, which is fireAttack
            // in list order, without stopping anything.
            if(th == null) {
                AbstractBossSkill skill = skillList_[nextSkillIndex_];
                skill.playSkill(true);
                th = skill;
                beforeSkillIndex_ = nextSkillIndex_;
                nextTimeCheck_ = UnityEngine.Time.timeSinceLevelLoad + firstCheckTime_;
            } else {
                // The running skill is stopped before a random one starts; the deadline moves on
                // whether or not playSkill actually starts the new skill.
                th.interfaceStopSkill();
                selectNextSkill();
                AbstractBossSkill skill = skillList_[nextSkillIndex_];
                skill.playSkill(true);
                th = skill;
                beforeSkillIndex_ = nextSkillIndex_;
                nextTimeCheck_ = UnityEngine.Time.timeSinceLevelLoad + firstCheckTime_;
            }
		}
	}

    public void selectNextSkill() {
        // Any index from 0 to Count - 1 can come up, the previous skill included.
        int idx = UnityEngine.Random.Range(0, skillList_.Count);

        nextSkillIndex_ = idx;
    }

    public override void setSkillList() {
        isFirstCheckState_ = false;
        isSecondCheckState_ = false;
        bossSkillCount_ = 2;
        nextSkillIndex_ = 2;

        skillList_ = new List<AbstractBossSkill>();
        th = null;

        GameObject skillCounterObj = GameObject.Find("go_GameObject");

        AbstractBossSkill phantomSummonsSkill = (AbstractBossSkill) skillCounterObj.AddComponent("PhantomSummonsSkill");
        AbstractBossSkill eq = (AbstractBossSkill) skillCounterObj.AddComponent("EarthQuakeSkill");
        AbstractBossSkill fireAttack = (AbstractBossSkill) skillCounterObj.AddComponent("FireAttackSkill");
        AbstractBossSkill kraken = (AbstractBossSkill) skillCounterObj.AddComponent("KrakenAttackSkill");

        phantomSummonsSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        // Only the summons skill also gets the stage effects request.
        phantomSummonsSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler(requestStageEffectsEventHandler);
        eq.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        fireAttack.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
        kraken.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        skillList_.Add(phantomSummonsSkill);
        skillList_.Add(eq);
        skillList_.Add(fireAttack);
        skillList_.Add(kraken);

        nextTimeCheck_ = UnityEngine.Time.timeSinceLevelLoad + firstCheckTime_;
    }

    public override void lostTimeAdd(float time) {
        // With a deadline of 40 and a time of 3, the next skill waits until 43; the boss skill is
        // also marked ready.
        nextTimeCheck_ = nextTimeCheck_ + time;
        isBossSkillReady_ = true;
    }

    void Start()
    {
    }

    //휘발성 데이터 동조가 필요할떄 처리함수.
	public override void syncData() {
		
	}
}
