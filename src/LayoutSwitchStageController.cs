/*
 * Stage controller that links the effect, data, draw and flow objects and gives them
 * back-references to itself. It builds the skill list, subscribes to layout changes and builds all
 * layouts. It then draws the current one and fills a pool of layouts with only the first marked.
 * Button handlers restore removed pairs or switch the layout.
 */
using UnityEngine;


/// <summary>
/// 他のステージシーンからくっつけで使えるように邪魔、敵キャラを検出するためのクラス
/// </summary>
public class LayoutSwitchStageController : AbstractStageController
{
    public LayoutSwitchStageController()
    {
    }

    /// <summary>
    /// ステージで使用するスクリプトの初期化
    /// </summary>
    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc,AbstractMahjongDraw sdrawc,AbstractStageFlow flow, int layoutChangeStyle)
    {
        stageEffect_ = effect;
        stageEffect_.StageController = this;

        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;


        //マージャンの情報はここで確定
        //ステージの情報はここが常に持つ
        stageFlow_ = flow;
        // The flow gets its controller and effect before setSkillList runs.
        stageFlow_.stageController_ = this;
        stageFlow_.stageEffect_ = stageEffect_;
        //skillList作る
        stageFlow_.setSkillList();

        // The layout-change handler is attached before the layouts are built.
        stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
        //新しい盤面情報に合った盤面を作ろう
        stageDataController_.makeRandomMahjongStage();
        //盤面情報を描いていく
        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
        //レイアウトの数を取る
        currentLCount_ = stageDataController_.getMahjongDataListCount();
        layoutChangeStyle_ = layoutChangeStyle;
        // The stored argument is replaced by 0, so layoutChangeStyle_ starts at 0 whatever is
        // passed.
        layoutChangeStyle_ = 0;
        layoutPool_ = new System.Collections.Generic.Dictionary<int, bool>();

        for (int i = 0; i < currentLCount_; i++) 
        {
            // Keys 0 to count-1 start as false; key 0 is then set to true for the layout shown
            // first.
            layoutPool_.Add(i, false);
        }

        layoutPool_[0] = true;
        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
      
    }

    /// <summary>
    /// 取り除いたペアを元に戻す
    /// </summary>
    public void OnClickRestore(GameObject go)
    {
        BS.log("Pair Count " + stageDataController_.removePairCount());
        stageDataController_.restoreCurrentMahjonDataWorks(stageDataController_.removePairCount());
    }

    /// <summary>
    /// 盤面切り替えボタン
    /// </summary>
    public void OnClickSwitchLayout(GameObject go)
    {
        // Style 0 switches at random, style 1 uses the pool, and any other value does nothing.
        if (layoutChangeStyle_ == 0)
        {
            BS.log("Call me!!");
            changeRandom();
        }
        else if (layoutChangeStyle_ == 1)
        { 
            changeLayoutPool();
        }

    }

    public override void updateWeaponSkillProc()
    {
        
    }
  
}
