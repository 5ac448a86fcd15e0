/// <summary>
/// Boss skill that shows the cut-in, plays a sound and spawns a non-looping smoke particle preset
/// under the B-MahjongLayer_1 object at a fixed local position. The skill then counts as playing
/// for smokeTimeValue_ seconds (5 by default), measured from Time.time, and Update ends it once
/// that deadline passes. Stopping it early from outside destroys the particle object before
/// clearing the playing flag. A second playSkill while playing returns false and spawns nothing.
/// </summary>
public class SmokeSummonsSkill : AbstractBossSkill
{
    private ParticlePlayground.PlaygroundParticlesC smokeParticle_;
    private float smokeTimeCheck_ = 0.0f;
    private float smokeTimeValue_ = 5.0f;

    public SmokeSummonsSkill() {
    }

    public override bool playSkill(bool option) {
        if(isPlaySkill) {
            return false;
        }
        playSkillChange(true);

        stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);

        SoundManager.SharedSoundManager.PlaySFX(3, 46, 0.0f, 1.0f);

        smokeParticle_ = ParticlePlayground.PlaygroundC.InstantiatePreset("SmokeSkillEffect_A");
        UnityEngine.GameObject goSmoke = UnityEngine.GameObject.Find("B-MahjongLayer_1");
        smokeParticle_.loop = false;
        smokeParticle_.disableOnDone = true;
        smokeParticle_.particleSystemTransform.parent = goSmoke.transform;
        smokeParticle_.particleSystemTransform.localPosition = new UnityEngine.Vector3(563.0f, 320.0f, 0.0f);
        smokeTimeCheck_ = UnityEngine.Time.time + smokeTimeValue_;

        return true;
    }

    void Update() {
        if(isPlaySkill && UnityEngine.Time.time > smokeTimeCheck_) {
            playSkillChange(false);
        }
    }

    public void clearSmoke() {
        ParticlePlayground.PlaygroundParticlesC.Destroy(smokeParticle_);
    }

    public override bool interfaceUsingStopSkill() {
        if(!isPlaySkill) {
            return false;
        } 

        return true;
    }

    public override void interfaceStopSkill() {
        BS.log("smoke call!!");
        if(isPlaySkill) {
            clearSmoke();
            playSkillChange(false);
        }
    }
}
