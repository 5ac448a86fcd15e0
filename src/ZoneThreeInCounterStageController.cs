/*
 * Wires a stage's effects, data, draw and flow controllers to each other, builds and draws the
 * stage, and sends taps on bat sprites to their BatAttackSpriteClass.
 */
using UnityEngine;

/*
 * 마작 책상을 그려주는 클래스
 */
public class ZoneThreeInCounterStageController : AbstractStageController
{

    #region PROTOTYPE_METHOD
    public ZoneThreeInCounterStageController() : base()
    {
        ;
    }
    #endregion

    #region JARVIS_METHOD
    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc,
         AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle)
    {
        this.stageEffect_ = effect;
        this.stageEffect_.StageController = this;
        this.stageDataController_ = sdc;
        this.stageDrawController_ = sdrawc;
        this.stageFlow_ = flow;
        // The flow gets its controller before setSkillList runs, so that method can reach it.
        this.stageFlow_.stageController_ = this;
        this.stageFlow_.setSkillList();

        // The layout change handler is subscribed before the stage is generated.
        this.stageDataController_.ChangeLayoutEvent
            += new ChangeLayoutEventHandler(changeLayoutEventHandler);

        this.stageDataController_.makeRandomMahjongStage();
        // Drawing must follow generation, because the data controller sets its current layout
        // there.
        this.stageDrawController_.mahjongListDraw(this.stageDataController_.CurrentMahjongData);
        currentLCount_ = this.stageDataController_.getMahjongDataListCount();

        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }
    #endregion

    #region CUSTOM_METHOD

    public void OnClickBatSprite(GameObject bat)
    {
        BS.log("touch Bat!!!");
        // Unity's GetComponent returns null when the component is missing, and the next call then
        // throws.
        BatAttackSpriteClass b = bat.GetComponent<BatAttackSpriteClass>();
        b.flyingBat();
    }

    #endregion
}
