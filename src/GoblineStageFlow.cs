/*
 * Stage flow for the goblin stage. setSkillList puts a single GoblineSummonsSkill, added to the
 * go_GameObject object, into the skill list and sets a deadline. Update fires that skill once the
 * deadline passes, but skips while time is over, a cut-in or weapon skill plays, the boss skill is
 * not ready, or GlobalInGamePause is false. lostTimeAdd pushes the deadline later and marks the
 * skill ready. setGobline reads skillList_[0], so it needs setSkillList to have run first.
 */
using UnityEngine;
using System.Collections.Generic;

public class GoblineStageFlow : AbstractStageFlow
{
    /// <summary>
    /// Kept here through the property; setGobline hands its own argument to the skill rather than
    /// this field.
    /// </summary>
    private List<List<AdvanceMahjongClass>> goblinePairList_;
    private float checkTime_ = 10.0f;
    private float nextTimeCheck_;
    private bool isFirstComplete;
    public GoblineStageFlow()
    {

    }

    public List<List<AdvanceMahjongClass>> GoblinePairList
    {
        set
        {
            goblinePairList_ = value;
        }
        get
        {
            return goblinePairList_;
        }
    }

    public void setGobline(List<List<AdvanceMahjongClass>> data)
    {
        // The cast holds because setSkillList puts only a GoblineSummonsSkill at index 0.
        GoblineSummonsSkill GoblinSkill = (GoblineSummonsSkill)skillList_[0];
        GoblinSkill.GoblinePairList = data;
    }


    public override void setSkillList()
    {
        skillList_ = new List<AbstractBossSkill>();
        GameObject go_FindObj = GameObject.Find("go_GameObject");

        AbstractBossSkill dSkillGoblin1 = (AbstractBossSkill)go_FindObj.AddComponent("GoblineSummonsSkill");
        dSkillGoblin1.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);

        skillList_.Add(dSkillGoblin1);
        // Deadline is level time plus checkTime_: set at 3.0 s it passes at 13.0 s.
        nextTimeCheck_ = Time.timeSinceLevelLoad + checkTime_;
    }

    /// <summary>
    /// 制限時間を見ている
    /// </summary>
    private void Update()
    {
        if (stageController_.IsTimeOver || stageController_.IsCutIn || !isBossSkillReady_ || !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying)
        {
            return;
        }
        //タイムのチェック
        if (Time.timeSinceLevelLoad > nextTimeCheck_ && !isFirstComplete)
        {
            // Set before playing, so the skill fires at most once for this flow instance.
            isFirstComplete = true;
            skillList_[0].playSkill(true);           
        }
    }

    public override void lostTimeAdd(float time)
    {
        BS.log("B this.nextTimeCheck_" + nextTimeCheck_);
        // Pushes the deadline back: 13.0 plus 2.5 lost seconds gives 15.5.
        nextTimeCheck_ += time;
        isBossSkillReady_ = true;
        BS.log("A this.nextTimeCheck_" + nextTimeCheck_);
    }
}
