/*
 * Boss skill that only shows the cut-in when played; Update waits until the cut-in is over, then
 * sets the game timer rate to 0.5, plays a sound and ends the skill. Unlike the other skills,
 * playSkill does not refuse a second call while it is already playing.
 */
using UnityEngine;

public class DrainLifeSkill : AbstractBossSkill
{
    public DrainLifeSkill() {
    }

    public override bool playSkill(bool option) {
        playSkillChange(true);
        BS.log("DrainLife");

        BS.log("DrainLifeSkill playSkill() ShowLog: \n " + bossSkillIndex_);

        stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);

        return true;
    }

    void Update() {
        if(isPlaySkill && !(stageController_.IsCutIn)) {
            GameTimer.SharedGameTimer.SetGameTimerRate(0.5f);
            BS.log("SetGameTimerRate!!");

            SoundManager.SharedSoundManager.PlaySFX(3, 40, 0.0f, 1.0f);

            playSkillChange(false);
        }
    }
}
