/*
 * Fires one boss skill for this stage. setSkillList adds VampireSummonsSkill and
 * DarkArmySummonsSkill to go_GameObject and sets the check 15 s ahead. Once that time passes,
 * Update picks skills at random until one's playSkill(false) returns true, giving up after 100
 * tries, and then sets isFirstComplete. After that, Update fires nothing unless setSkillList runs
 * again.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFourInCounterFlow : AbstractStageFlow {

    private float checkTime_  = 15f;
    private float nextTimeCheck_  = 0f;
    private int nextSkillIndex_;
    //初回スキル発動済みのチェック
    private bool isFirstComplete;

    public override void setSkillList() {
        isFirstComplete = false;
        skillList_ = new List<AbstractBossSkill>();
        GameObject frontCameraObj = GameObject.Find("go_GameObject");

        AbstractBossSkill firstBossSkill = (AbstractBossSkill)frontCameraObj.AddComponent("VampireSummonsSkill");
        AbstractBossSkill secondBossSkill = (AbstractBossSkill)frontCameraObj.AddComponent("DarkArmySummonsSkill");
        firstBossSkill.RequestDataControllerEvent += requestDataControllerEventHandler;
        secondBossSkill.RequestDataControllerEvent += requestDataControllerEventHandler;
        secondBossSkill.RequestStageEffectsEvent += requestStageEffectsEventHandler;

        skillList_.Add(firstBossSkill);
        skillList_.Add(secondBossSkill);

        nextTimeCheck_ = Time.timeSinceLevelLoad + checkTime_;
    }

    /// <summary>
    /// Delays the check by the given seconds and sets isBossSkillReady_, which Update requires.
    /// </summary>
    public override void lostTimeAdd(float time) {
        nextTimeCheck_ = nextTimeCheck_ + time;
        isBossSkillReady_ = true;
    }

    private void Update() {
        //ゲームオーバーまたは、時間制限が終わったなんらかのスキルが
        //使用されているならば、ボススキルの処理を止める
        if (stageController_.IsTimeOver || stageController_.IsCutIn || 
            !isBossSkillReady_ || !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying) {
            return;
        }
        //経過時間が次の判定時間よりもオーバーしていたら、ボススキルの内の一つのスキルを判定を行い
        //使用できるならばスキルを発動する
        if ((Time.timeSinceLevelLoad > nextTimeCheck_) && !isFirstComplete) {

            bool isBossSkillOn = false;
            int j = 0;
            while (!isBossSkillOn) {

                // Caps the retries, so skills that all refuse cannot loop forever.
                if (j >= 100) {
                    break;
                }
                // The int overload of Random.Range excludes the maximum, so with two skills the
                // index is 0 or 1.
                nextSkillIndex_ = Random.Range (0, skillList_.Count);
                AbstractBossSkill setBossSkill = skillList_ [nextSkillIndex_];
                isBossSkillOn = setBossSkill.playSkill(false);
                j++;
            }
            isFirstComplete = true;
        }
    }


}
