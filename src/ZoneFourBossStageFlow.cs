/*
 * Schedules the boss stage's two skills. setSkillList adds VampireSummonsSkill (slot 0) and
 * DarkArmySummonsSkill (slot 1) to go_GameObject and puts the first check 10 s ahead. Update fires
 * one skill each time the check time passes, and selectNextSkill sets the next check 18 s later.
 * Dark army fires first and summon second; after both, slot 0 fires at every later check. Update
 * does nothing until isBossSkillReady_ is true, which lostTimeAdd sets.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFourBossStageFlow : AbstractStageFlow {

    private float firstCheckTime_  = 10f;
    private float secondCheckTime_ = 18f;
    private float nextTimeCheck_  = 0f;
    private bool isFirstSkillOn;
    private int nextSkillIndex_;
    private bool isDarkArmy;
    private bool isSummon;
    private int testCount = 0;

    public override void setSkillList() {
        nextSkillIndex_ = 0;
        skillList_ = new List<AbstractBossSkill>();
        GameObject frontCameraObj = GameObject.Find("go_GameObject");

        AbstractBossSkill firstBossSkill = (AbstractBossSkill)frontCameraObj.AddComponent("VampireSummonsSkill");
        AbstractBossSkill secondBossSkill = (AbstractBossSkill)frontCameraObj.AddComponent("DarkArmySummonsSkill");
        firstBossSkill.RequestDataControllerEvent += requestDataControllerEventHandler;
        secondBossSkill.RequestDataControllerEvent += requestDataControllerEventHandler;
        secondBossSkill.RequestStageEffectsEvent += requestStageEffectsEventHandler;

        skillList_.Add(firstBossSkill);
        skillList_.Add(secondBossSkill);

        nextTimeCheck_ = Time.timeSinceLevelLoad + firstCheckTime_;
    }


    private void Update() {
        //ゲームオーバーまたは、時間制限が終わったなんらかのスキルが
        //使用されているならば、ボススキルの処理を止める
        if (stageController_.IsUsingHolyBullet && !isDarkArmy) {
            isDarkArmy = true;
        }

        if (stageController_.IsTimeOver || stageController_.IsCutIn || !isBossSkillReady_ || stageController_.IsWeaponSkillPlaying) {
            return;
        }
        //経過時間が次の判定時間よりもオーバーしていたら、ボススキルの内の一つのスキルを判定を行い
        //使用できるならばスキルを発動する
        if (Time.timeSinceLevelLoad > nextTimeCheck_) {

            if (!isDarkArmy) {
                isDarkArmy = true;
                nextSkillIndex_ = 1;
            }
            else if (!isSummon) {
                isSummon = true;
                nextSkillIndex_ = 0;
            }

            AbstractBossSkill setBossSkill = skillList_ [nextSkillIndex_];
            setBossSkill.playSkill(true);
            selectNextSkill();
        }
    }

    /// <summary>
    /// 次のボススキルの判定時間を設定するメソッド
    /// スキル順番を先頭に戻す。
    /// </summary>
    public void selectNextSkill() {
        // Resetting to 0 means that, once both flags are set, every later check fires slot 0.
        nextSkillIndex_ = 0;
        nextTimeCheck_ = Time.timeSinceLevelLoad + secondCheckTime_;
    }

    /// <summary>
    /// 外部の時間制限関係を取得して
    /// この時間制限を+するメソッド
    /// それぞれのcheckタイムを格納する
    /// </summary>
    /// <param name="time">Time.</param>
    public override void lostTimeAdd(float time) {
        nextTimeCheck_ = nextTimeCheck_ + time;
        isBossSkillReady_ = true;
    }


}
