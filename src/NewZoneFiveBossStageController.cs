/*
 * Runs a boss stage that cycles through five phases, moving one phase per layout change.
 * initStageController wires the effects, data, drawing and flow objects to this controller. It
 * then has the data controller build the layouts and the draw controller show the current one, and
 * registers the flow's boss skills as observers of every layout list and of the effects. The data
 * controller's layout-change event reaches changeLayoutEventHandler, which plays an extra
 * ChangeLayoutSkill and advances the phase, and the new phase number is pushed to the flow. The
 * OnClick methods handle taps on bats, phantom tiles, and the restore and switch-layout buttons.
 */
using UnityEngine;
using System.Collections.Generic;

public class NewZoneFiveBossStageController : AbstractStageController
{
    /// <summary>
    /// Highest phase; phaseWork wraps back to 1 after it.
    /// </summary>
    private const int ZONEFIVE_MAX_PHASE = 5;
    AbstractBossSkill changeLayoutSkill_;
    private int currentPhase_ = 1;
    private int beforePhase_ = 1;

    public NewZoneFiveBossStageController()
    {}



    public void phaseWork()
    {
        // 레이아웃 체인지 할 때 실행된다.
        // 5 페이즈가 끝나면 1 페이즈로 다시 돌아간다.
        ++currentPhase_;
        // Example: at phase 5 the increment gives 6, which exceeds the maximum, so the phase
        // resets to 1; phases 1 to 4 just step up by one.
        if(currentPhase_ > ZONEFIVE_MAX_PHASE)
        {
            currentPhase_ = 1;
        }

        // The flow receives the new phase on every call, including right after the wrap.
        stageFlow_.setPhaseValue(currentPhase_);
    }


    #region Override method

    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, AbstractMahjongDraw sdrawc, AbstractStageFlow flow, int layoutChangeStyle)
    {
        stageEffect_ = effect;
        stageEffect_.StageController = this;

        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;

        stageFlow_ = flow;
        stageFlow_.stageController_ = this;
        stageFlow_.stageEffect_ = stageEffect_;

        // The skill list is built here, after the flow has its controller and effects, and is read
        // back further down for observer registration.
        stageFlow_.setSkillList();
        currentStageFlowObjName_ = stageFlow_.GetType().ToString();

        // Subscribed before makeRandomMahjongStage runs, so the handler is in place from the first
        // layout onward.
        stageDataController_.ChangeLayoutEvent += new ChangeLayoutEventHandler(changeLayoutEventHandler);
        stageDataController_.makeRandomMahjongStage();


        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
        currentLCount_ = stageDataController_.getMahjongDataListCount();


        layoutChangeStyle_ = layoutChangeStyle;
        // The argument is stored and then overwritten, so this stage runs with layout change style
        // 0 whatever the caller passes.
        layoutChangeStyle_ = 0;


        // 시작할 때 레이아웃풀을 만들고 코드로 설정한다.
        layoutPool_ = new Dictionary<int, bool>();

        // Keys run from 0 to currentLCount_ minus 1, so a stage with 3 layouts gets pool keys 0, 1
        // and 2.
        for (int i = 0; i < currentLCount_; i++)
        {
            layoutPool_.Add(i, false);
        }

        // 시작할 때는 0번째 레이아웃으로 시작한다.
        layoutPool_[0] = true;


        Dictionary<int, AbstractMahjongListController> mahjongDataList = stageDataController_.MahjongDataList;
        List<int> keyList = new List<int>(mahjongDataList.Keys);

        List<AbstractBossSkill> skillList = stageFlow_.getSkillList();
        // Each skill observes each layout list, so 3 layouts and 2 skills give 6 list
        // registrations; the effects call sits in the same loop and also runs once per layout and
        // skill.
        foreach (var key in keyList)
        {
            AbstractMahjongListController onMahjongList = mahjongDataList[key];

            if (skillList != null && skillList.Count > 0)
            {
                foreach (AbstractBossSkill skill in skillList)
                {
                    onMahjongList.registerObserver(skill);
                    stageEffect_.effectSubjectRegisterObserver(skill);
                }
            }
        }

        GameObject skillRoot = GameObject.Find("go_GameObject");
        // Added as a component on go_GameObject and kept outside the flow's skill list, so it is
        // not registered as an observer above and is played only from changeLayoutEventHandler.
        changeLayoutSkill_ = (AbstractBossSkill)skillRoot.AddComponent("ChangeLayoutSkill");


        // Built only when the dictionary is still null: the First and Second selection slots start
        // empty and the Life entry points at the object named Z-DummyLayer.
        if (touchMahjongObjectDic_ == null)
        {
            touchMahjongObjectDic_ = new Dictionary<string, GameObject>();
            touchMahjongObjectDic_.Add("First", null);
            touchMahjongObjectDic_.Add("Second", null);

            touchMahjongObjectDic_.Add("Life", GameObject.Find("Z-DummyLayer"));
        }

        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

    public override void changeLayoutEventHandler()
    {
        BS.log("changeLayoutEventHandler : LayoutChange!!");
        changeLayoutSkill_.playSkill(true);

        phaseWork();
    }

    #endregion

    public void OnClickBatSprite(GameObject bat)
    {
        // Taps are ignored while GlobalInGameBool is false.
        if (GameManager.SharedGameManager.GlobalInGameBool == false)
            return;


        BatAttackSpriteClass bs = bat.GetComponent<BatAttackSpriteClass>();
        bs.flyingBat();
    }
    
    public void OnClickPhantomMahjong(GameObject mahjong)
    {
        if( GameManager.SharedGameManager.GlobalInGameBool == false)
            return;

        AdvanceMahjongClass mahjongObj = mahjong.GetComponent<AdvanceMahjongClass>();

        tk2dButton button = mahjong.GetComponent<tk2dButton>();
        // The button is disabled first so the tile cannot be tapped again while the destroy effect
        // coroutine runs.
        button.enabled = false;


        StartCoroutine(stageEffect_.singleMahjongDestroyEffect(mahjong));

        // Clears selection highlights and the current layout's touch state so a half-made pair
        // selection does not carry over.
        stageEffect_.removeAllSeleteSprite();

        AbstractMahjongListController mahjongList = stageDataController_.CurrentMahjongData;

        mahjongList.resetTouchState();
    }

    public void OnClickRestore(GameObject go)
    {
        // removePairCount is called twice, once for the log and once for the restore argument.
        BS.log("Pair Count " + stageDataController_.removePairCount());
        stageDataController_.restoreCurrentMahjonDataWorks(stageDataController_.removePairCount());
    }

    public void OnClickSwitchLayout(GameObject go)
    {
        BS.log("OnClickSwitchLayout : LayoutChange!!");
        changeRandom();
    }
}
