/*
 * Runs the in-game UI by owning one instance of each UI part and passing most calls straight on to
 * the matching part. The lifecycle goes in this order. The constructor creates the parts.
 * initSettingUI sets them up, hides the tutorial overlay and queues the asset bundles. The second
 * call to endLoadingInGame applies the sprites. readyInGameUI then either opens a pending tutorial
 * or starts the stage's opening cut-in. removeInGameSprite tears everything down and clears the
 * in-game bundles. Tutorial progress is read and written through GameManager under the keys 6, 9,
 * 11 and 13, each compared with the string "false". Those same tests decide which bundles load,
 * which tutorial sprites are built and which tutorial opens.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class InGameUIManager
{
    #region Variable
    /// <summary>
    /// One instance per UI part, created in the constructor and shared by every forwarding method
    /// below. Nothing in this class reassigns these fields afterwards, so each part keeps its state
    /// across stages until torn down.
    /// </summary>
    Timer timer_;
    Skill skill_;
    Pause pause_;
    Portrait portrait_;
    Result result_;
    Gather gather_;
    CutIn cutIn_;
    SkillSelect skillSelect_;
    Item item_;
    Shuffle shuffle_;

    /// <summary>
    /// Root of the tutorial overlay, found in initSettingUI. Its children Tutorial3_BG,
    /// Tutorial3_ItemSlot, Tutorial3_SkillSlot, Tutorial3_PauseButton and Tutorial3_TimeBar are
    /// looked up by name on every use rather than cached.
    /// </summary>
    GameObject go_Tutorial3;
    static Dictionary<string, int> su, sv;

    /// <summary>
    /// Gate for endLoadingInGame: false after initSettingUI, true after the first endLoadingInGame
    /// call.
    /// </summary>
    bool isInGameLoad;
    #endregion

    #region Constructor & Destructor
    public InGameUIManager()
    {
        // Every part is built with no arguments. None is set up until initSettingUI calls its
        // initSetting method, so other calls must wait for that.
        timer_ = new Timer();
        skill_ = new Skill();
        pause_ = new Pause();
        portrait_ = new Portrait();
        result_ = new Result();
        gather_ = new Gather();
        cutIn_ = new CutIn();
        skillSelect_ = new SkillSelect();
        item_ = new Item();
        shuffle_ = new Shuffle();
    }

    ~InGameUIManager()
    { }
    #endregion

    #region Base
    // 초기 세팅
    public void initSettingUI()
    {
        // Reset here so endLoadingInGame again needs two calls before the sprites are applied.
        isInGameLoad = false;

        // The parts are set up before the overlay is looked up and before any bundle is queued, so
        // loadInGameSprite runs with every part already initialised.
        timer_.initSettingTimer();
        skill_.initSettingSkill();
        pause_.initSettingPause();
        portrait_.initSettingPortrait();
        result_.initSettingResult();
        gather_.initSettingGather();
        cutIn_.initSettingCutIn();
        skillSelect_.initSettingSkillSelect();
        shuffle_.initSettingShuffle();
        item_.initSettingItem();

        // GameObject.Find only returns active objects, so UI_Tutorial3 must be active in the scene
        // at this point. The next line then hides it.
        go_Tutorial3 = GameObject.Find("UI_Tutorial3");
        go_Tutorial3.SetActive(false);

        // Only queues bundle names. The sprites built from them are applied later by
        // settingInGameSprite, reached through the second endLoadingInGame call.
        loadInGameSprite();         // Load SpriteAsset
    }

    // UI OFF
    public void offInGameUI()
    {
        // Eight parts are switched off. Gather and cut-in get no off call here, so they keep
        // whatever state they were in.
        timer_.offTimer();
        skill_.offSkill();
        pause_.offPause();
        portrait_.offPortrait();
        result_.offResult();
        skillSelect_.offSkillSelect();
        shuffle_.offShuffle();
        item_.offItem();
    }

    // Tutorial3 - Animation
    public void setTutorial3(string value)
    {
        GameObject go_obj = null;
        SkeletonAnimation skeleton = null;

        // 초기화
        go_Tutorial3.SetActive(true);

        // Only the exact string "InGameUI" starts the four looping animations. Any other value,
        // null included, falls to default, which hides the overlay again and clears each skeleton.
        // The SkeletonAnimation components are the ones added by setTutorial3Sprite, so this must
        // not run before it, or GetComponent returns null and the state access fails.
        switch (value)
        {
            case "InGameUI":
                // Slot Image Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_ItemSlot").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                // Track 0 with loop set to true, so each animation repeats until the default
                // branch or completeTutorial3 resets it.
                skeleton.state.SetAnimation(0, "animation", true);

                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_SkillSlot").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.state.SetAnimation(0, "animation", true);

                // Pause image Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_PauseButton").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.state.SetAnimation(0, "animation", true);

                // Time Bar Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_TimeBar").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.state.SetAnimation(0, "animation", true);
                break;

            default:
                // Activated at the top of the method and deactivated again here, so the overlay
                // ends hidden for every value except "InGameUI".
                go_Tutorial3.SetActive(false);

                // Slot Image Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_ItemSlot").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                // The animation name is cleared before Reset, so the rebuilt skeleton has no start
                // animation to apply again.
                skeleton.AnimationName = null;
                skeleton.Reset();

                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_SkillSlot").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.AnimationName = null;
                skeleton.Reset();

                // Pause image Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_PauseButton").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.AnimationName = null;
                skeleton.Reset();

                // Time Bar Animation
                go_obj = go_Tutorial3.transform.FindChild("Tutorial3_TimeBar").gameObject;
                skeleton = go_obj.GetComponent<SkeletonAnimation>();
                skeleton.AnimationName = null;
                skeleton.Reset();
                break;
        }
    }

    /// <summary>
    /// Does the same teardown as the default branch of setTutorial3, then marks key 6 done and
    /// calls readyInGameUI, which moves on to the next unfinished key. Example: in stage "1" with
    /// key 9 still "false", readyInGameUI skips key 6 and finds key 9. Because "1" is not "2", it
    /// starts the cut-in.
    /// </summary>
    public void completeTutorial3()
    {
        GameObject go_obj = null;
        SkeletonAnimation skeleton = null;

        // 초기화
        go_Tutorial3.SetActive(false);

        // Slot Image Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_ItemSlot").gameObject;
        skeleton = go_obj.GetComponent<SkeletonAnimation>();
        skeleton.AnimationName = null;
        skeleton.Reset();

        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_SkillSlot").gameObject;
        skeleton = go_obj.GetComponent<SkeletonAnimation>();
        skeleton.AnimationName = null;
        skeleton.Reset();

        // Pause image Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_PauseButton").gameObject;
        skeleton = go_obj.GetComponent<SkeletonAnimation>();
        skeleton.AnimationName = null;
        skeleton.Reset();

        // Time Bar Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_TimeBar").gameObject;
        skeleton = go_obj.GetComponent<SkeletonAnimation>();
        skeleton.AnimationName = null;
        skeleton.Reset();

        // The status is written before readyInGameUI runs. Otherwise key 6 would still read
        // "false" and, in stage "1", the same tutorial would open again.
        GameManager.SharedGameManager.SetTutorialStatus(6, "true");
        readyInGameUI();
    }
    /// <summary>
    /// Marks key 9 done, then re-enters readyInGameUI. The order matters: if readyInGameUI ran
    /// first, key 9 would still read "false" and stage "2" would reopen this tutorial.
    /// </summary>
    public void completeTutorial4()
    {
        GameManager.SharedGameManager.SetTutorialStatus(9, "true");
        readyInGameUI();
    }

    /// <summary>
    /// Same pattern for key 11: the status is written first, then readyInGameUI picks the next
    /// unfinished key or starts the cut-in.
    /// </summary>
    public void completeTutorial5()
    {
        GameManager.SharedGameManager.SetTutorialStatus(11, "true");
        readyInGameUI();
    }

    /// <summary>
    /// Moves the step-six tutorial through its stages. "SkillLight" goes to Skill, "OpenItem" and
    /// "OriginItem" go to Item, and any other value resets the Item tutorial with "default".
    /// </summary>
    public void setTutorial6(string value)
    {
        switch (value)
        {
            case "SkillLight":
                skill_.setSkillTutorial(value);
                break;

            case "OpenItem":
                // Moving to the item step first resets the skill highlight with "default". The
                // other branches leave the skill tutorial as it is.
                skill_.setSkillTutorial("default");
                item_.setItemTutorial(value);
                break;

            case "OriginItem":
                item_.setItemTutorial(value);
                break;

            default:
                // The default branch resets only the Item tutorial. A skill highlight set by
                // "SkillLight" stays until "OpenItem" arrives.
                item_.setItemTutorial("default");
                break;
        }
    }
    /// <summary>
    /// Marks key 13, the last of the four, done. readyInGameUI then finds no unfinished key and
    /// always starts the cut-in.
    /// </summary>
    public void completeTutorial6() 
    {
        GameManager.SharedGameManager.SetTutorialStatus(13, "true");
        readyInGameUI();
    }


    // InGame, Pause Button UI Control
    public void initInGameStartCutIn()
    {
        int stageType = 0;
        // The zone and stage indices are parsed from InGamePropertyList, the stage row is fetched
        // with them, and its "Type" column is parsed. int.Parse throws FormatException on any
        // non-numeric string along the way.
        stageType = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"]);

        // Type 1 picks a boss cut-in and sends a "Boss Try" hit. Type 0 sends a plain "Try" hit.
        // Any other type still gets the normal cut-in but sends no analytics hit.
        if (stageType == 1) // Boss Stage
        {
            int zoneIndex = int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]);
            // Example: ZoneIndex "3" gives the screen name "Zone 3 Boss Try" and, through the
            // switch below, the boss name "Vampire".
            GoogleAnalyticsManager.SendScreenHit("Zone " + GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + " Boss Try");

            switch (zoneIndex)
            {
                case 1:
                    GameManager.SharedGameManager.InitCutInReadyBoss("Werewolf");
                    break;

                case 2:
                    GameManager.SharedGameManager.InitCutInReadyBoss("FourElements");
                    break;

                case 3:
                    GameManager.SharedGameManager.InitCutInReadyBoss("Vampire");
                    break;

                case 4:
                    GameManager.SharedGameManager.InitCutInReadyBoss("Lich");
                    break;

                case 5:
                    GameManager.SharedGameManager.InitCutInReadyBoss("BlackCardinal");
                    break;

                // Zones outside 1 to 5 fall back to the same boss name as zone 3.
                default:
                    GameManager.SharedGameManager.InitCutInReadyBoss("Vampire");
                    break;
            }
        }
        else
        {
            if (stageType == 0)
            {
                // The raw property string is used, not the parsed number. A ZoneIndex of "03"
                // would parse as 3 but appear as "Zone 03 Try".
                GoogleAnalyticsManager.SendScreenHit("Zone " + GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + " Try");
            }

            // Types 0 and any value other than 1 share this normal cut-in; only the analytics hit
            // above differs.
            GameManager.SharedGameManager.InitCutInReadyNormal();
        }
    }

    // AssetBundle Game Data
    private void loadInGameSprite()
    {
        // Every bundle name for the stage goes into one list, which is registered under the group
        // key "InGame" at the end.
        List<string> assetBundleList = new List<string>();

        // CutIn Sprite
        assetBundleList.Add("CutInCollection");
        assetBundleList.Add("CutInCollection_Boss");
        assetBundleList.Add("CutInCollection_Player");
        assetBundleList.Add("CutInCollection_Monster");

        // CutIn Label Sprite
        assetBundleList.Add("CutInLabelCollection");
        assetBundleList.Add("CutInLabelCollection_Boss");
        assetBundleList.Add("CutInLabelCollection_Monster");

        // Shuffle
        assetBundleList.Add("ShuffleCollection");

        // In Game UI Collection
        assetBundleList.Add("PortraitCollection");
        assetBundleList.Add("EffectCollection");
        assetBundleList.Add("HP_SkeletonData");

        // Item Slot & Skill Slot
        assetBundleList.Add("ItemCollection");
        assetBundleList.Add("ItemSlotCollection");
        assetBundleList.Add("ItemSlot_SkeletonData");
        assetBundleList.Add("GatherCollection");
        assetBundleList.Add("ResultCollection");
        assetBundleList.Add("Retry_SkeletonData");
        assetBundleList.Add("Continue_SkeletonData");
        assetBundleList.Add("ExitQuest_SkeletonData");
        assetBundleList.Add("QuestClear_SkeletonData");

        // Pause
        assetBundleList.Add("PauseCollection");
        assetBundleList.Add("WorldMap_SkeletonData");

        // Time & Skill Slot
        assetBundleList.Add("SkillSlotCollection");
        assetBundleList.Add("SkillSlot_SkeletonData");

        // Skill Select
        assetBundleList.Add("SkillSelectCollection");

        // Skill & Item Icon
        assetBundleList.Add("ItemCollection");
        assetBundleList.Add("SkillCollection");

        // Window Collection
        assetBundleList.Add("WindowCollection");
        assetBundleList.Add("Yes_SkeletonData");
        assetBundleList.Add("No_SkeletonData");

        // BGM
        assetBundleList.Add("BS_LunaticNight_BGM_3");
        assetBundleList.Add("BS_LunaticNight_BGM_4");
        assetBundleList.Add("BS_LunaticNight_BGM_5");
        assetBundleList.Add("BS_LunaticNight_BGM_6");
        assetBundleList.Add("BS_LunaticNight_BGM_7");
        assetBundleList.Add("BS_LunaticNight_BGM_8");
        assetBundleList.Add("BS_LunaticNight_BGM_9");
        assetBundleList.Add("BS_LunaticNight_BGM_10");

        // Font
        assetBundleList.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

        // Tutorial UI를 보지 않은 유저의 경우
        if (GameManager.SharedGameManager.GetTutorialStatus(6) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(9) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(11) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
        {
            // Character & MessageWindow Image
            assetBundleList.Add("Ashley_SkeletonData");
            // The character and message-window data load when any of the four tutorial keys is
            // unfinished. The two tutorial collections below load only for their own key.
            assetBundleList.Add("MessageWindow_SkeletonData");

            // Tutorial UI (Tuturial3)
            if (GameManager.SharedGameManager.GetTutorialStatus(6) == "false")
            {
                // setTutorial3Sprite reads this bundle. settingInGameSprite calls it under the
                // same key-6 test, so the bundle is queued whenever those sprites are built.
                assetBundleList.Add("TutorialCollection_3");
            }

            // Tutorial UI  (Tutorial6)
            if (GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
            {
                // Only key 13 adds this collection. Keys 9 and 11 add no collection of their own,
                // only the shared character and window data.
                assetBundleList.Add("TutorialCollection_6");
            }
        }

        // The out-game BGM bundles are cleared right after the in-game list is registered, and
        // cleared again at the end of settingInGameSprite.
        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("InGame", assetBundleList);
        AssetBundleManager.SharedAssetBundleManager.ClearOutGameBGMAssetBundle();
    }

    // InGame Resource Setting
    private void settingInGameSprite()
    {
        // Reached only from endLoadingInGame, on its second call after initSettingUI.
        BS.log("setting UI");

        // 인게임UI generator
        cutIn_.setCutInSprite();
        shuffle_.setShuffleSprite();
        portrait_.setPortraitSprite();
        timer_.setTimerSprite();
        item_.setItemSprite();
        gather_.setGatherSprite();
        skill_.setSkillSprite();
        result_.setResultSprite();
        pause_.setPauseSprite();
        skillSelect_.setSkillSelectSprite();

        // 튜토리얼 메세지
        if (GameManager.SharedGameManager.GetTutorialStatus(6) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(9) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(11) == "false"
            || GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
        {
            // Uses the same four-key test as loadInGameSprite, so the tutorial sprites are built
            // only when the character and window data were queued.
            GameManager.SharedGameManager.SetTutorialSprite();

            // Tutorial3
            if (GameManager.SharedGameManager.GetTutorialStatus(6) == "false")
            {
                // Tutorial3 sprites come from the TutorialCollection_3 bundle, queued by
                // loadInGameSprite under this same key-6 test.
                setTutorial3Sprite();
            }
        }

        skill_.initSkill();
        shuffle_.firstSettingShuffle();
        portrait_.initPortrait();
        item_.initItem();

        // Pause, item and skill buttons start disabled. They stay off until
        // onOffPlayInGameButton(true) is called.
        onOffPlayInGameButton(false);

        GameManager.SharedGameManager.EndLoading("ReadyInGameUI");
        AssetBundleManager.SharedAssetBundleManager.ClearOutGameBGMAssetBundle();
    }

    public void removeInGameSprite()
    {
        // The game timer is stopped before any timer sprites are removed.
        GameTimer.SharedGameTimer.SetGameTimerOver();

        cutIn_.removeCutInSprite();
        shuffle_.removeShuffleSprite();
        portrait_.removePortraitSprite();
        timer_.removeTimerSprite();
        item_.removeItemSprite();
        gather_.removeGatherSprite();
        skill_.removeSkillSprite();
        result_.removeResultSprite();
        pause_.removePauseSprite();
        skillSelect_.removeSkillSelectSprite();

        // Runs on every teardown and is followed by GameManager's own tutorial sprite removal.
        removeTutorial3Sprite();
        GameManager.SharedGameManager.RemoveTutorialSprite();

        // Bundles are cleared last, after every part has removed the sprites it built from them.
        AssetBundleManager.SharedAssetBundleManager.ClearInGameAssetBundle();
    }

    // Tutorial 3 Sprite Setting 3
    private void setTutorial3Sprite()
    {
        GameObject go_obj = null;
        tk2dSprite sprite = null;
        AssetBundle ab_Download = null;

        // The root is active while components are added and is made inactive again at the end. It
        // therefore stays hidden until setTutorial3 is called with "InGameUI".
        go_Tutorial3.SetActive(true);

        // Bundle 초기화
        ab_Download = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("TutorialCollection_3");

        // Tutorial UI Background Image Control
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_BG").gameObject;
        go_obj.AddComponent<tk2dSprite>();
        sprite = go_obj.GetComponent<tk2dSprite>();

        // The tk2d collection comes from a GameObject named "TutorialCollection_3" inside the
        // bundle of the same name. The cast throws InvalidCastException if that asset is not a
        // GameObject.
        sprite.Collection = ((GameObject)ab_Download.Load("TutorialCollection_3")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Background");
        // The background uses sort order 5000, and the skeleton sub-renderers below are spawned
        // with 5010.
        sprite.SortingOrder = 5000;
        sprite.Build();

        // Slot Image Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_ItemSlot").gameObject;
        // SkeletonAnimation derives from SkeletonRenderer in Spine, so adding it supplies the
        // SkeletonRenderer fetched on the next lines. The data asset is assigned before Reset, so
        // Reset builds from the new data before SpawnSubRenderers runs.
        go_obj.AddComponent<SkeletonAnimation>();
        go_obj.AddComponent<SkeletonUtility>();
        go_obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Download.Load("item_SkeletonData");
        go_obj.GetComponent<SkeletonRenderer>().Reset();
        go_obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(5010);

        // Pause image Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_PauseButton").gameObject;
        go_obj.AddComponent<SkeletonAnimation>();
        go_obj.AddComponent<SkeletonUtility>();
        // Each child gets its own skeleton data from the tutorial bundle. These components are the
        // ones setTutorial3 and completeTutorial3 later fetch and animate.
        go_obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Download.Load("Pause_SkeletonData");
        go_obj.GetComponent<SkeletonRenderer>().Reset();
        go_obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(5010);

        // Time Bar Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_TimeBar").gameObject;
        go_obj.AddComponent<SkeletonAnimation>();
        go_obj.AddComponent<SkeletonUtility>();
        go_obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Download.Load("Time_SkeletonData");
        go_obj.GetComponent<SkeletonRenderer>().Reset();
        go_obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(5010);

        // Skill Slot Animation
        go_obj = go_Tutorial3.transform.FindChild("Tutorial3_SkillSlot").gameObject;
        go_obj.AddComponent<SkeletonAnimation>();
        go_obj.AddComponent<SkeletonUtility>();
        go_obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Download.Load("Skill_SkeletonData");
        go_obj.GetComponent<SkeletonRenderer>().Reset();
        go_obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(5010);

        // Back to hidden, the state initSettingUI left it in.
        go_Tutorial3.SetActive(false);
    }

    // Tutorial 3 Sprite Remove 3
    private void removeTutorial3Sprite()
    {
        // Each child loses the components setTutorial3Sprite added, plus its MeshRenderer and
        // MeshFilter. All of them go through DeleteComponent on GameManager's MonoBehaviour
        // object.
        GameObject go_Target = null;


        go_Target = go_Tutorial3.transform.FindChild("Tutorial3_BG").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<tk2dSprite>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());

        go_Target = go_Tutorial3.transform.FindChild("Tutorial3_ItemSlot").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
        // When the child has any children, only the one named "Submesh 0" is handled. It is hidden
        // and detached from the overlay before DeleteBasket receives it, so it no longer renders
        // or follows the overlay.
        if (go_Target.transform.childCount != 0)
        {
            go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
            go_Target.SetActive(false);
            go_Target.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Target);
        }

        go_Target = go_Tutorial3.transform.FindChild("Tutorial3_PauseButton").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
        if (go_Target.transform.childCount != 0)
        {
            go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
            go_Target.SetActive(false);
            go_Target.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Target);
        }

        go_Target = go_Tutorial3.transform.FindChild("Tutorial3_TimeBar").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
        if (go_Target.transform.childCount != 0)
        {
            go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
            go_Target.SetActive(false);
            go_Target.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Target);
        }

        go_Target = go_Tutorial3.transform.FindChild("Tutorial3_SkillSlot").gameObject;
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
        GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
        if (go_Target.transform.childCount != 0)
        {
            go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
            go_Target.SetActive(false);
            go_Target.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Target);
        }
    }
    public void startLoadingInGame()
    {
        GameManager.SharedGameManager.EndLoading(string.Empty);
    }

    /// <summary>
    /// Works as a two-signal gate: the first call after initSettingUI only sets isInGameLoad, and
    /// the second applies the sprites. Example: initSettingUI sets the flag false, call one sets it
    /// true, and call two runs settingInGameSprite. The flag is never cleared here, so a third call
    /// would apply the sprites again.
    /// </summary>
    public void endLoadingInGame()
    {
        if (!isInGameLoad)
        {
            isInGameLoad = true;
        }
        else
        {
            settingInGameSprite();
        }
    }


    // InGame In! Start!

    public void readyInGameUI()
    {
        // Tutorial UI Active
        if (GameManager.SharedGameManager.GetTutorialStatus(6) == "false")
        {
            // Only the first unfinished key, in the order 6, 9, 11, 13, is considered, and each
            // opens only in its own stage, compared as the strings "1" to "4". Example: keys 6 and
            // 11 unfinished in stage "3": key 6 is tested first, "3" is not "1", so the cut-in
            // starts and tutorial 11 is not opened.
            if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "1")
            {
                // Tutorial Check
                GameManager.SharedGameManager.InitTutorial(6);
            }
            else
            {
                initInGameStartCutIn();
            }
        }
        else if (GameManager.SharedGameManager.GetTutorialStatus(9) == "false")
        {
            if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "2")
            {
                // Tutorial Check
                GameManager.SharedGameManager.InitTutorial(9);
            }
            else
            {
                initInGameStartCutIn();
            }
        }
        else if (GameManager.SharedGameManager.GetTutorialStatus(11) == "false")
        {
            if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3")
            {
                // Tutorial Check
                GameManager.SharedGameManager.InitTutorial(11);
            }
            else
            {
                initInGameStartCutIn();
            }
        }
        else if (GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
        {
            if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "4")
            {
                // Tutorial Check
                GameManager.SharedGameManager.InitTutorial(13);
            }
            else
            {
                initInGameStartCutIn();
            }
        }
        else
        {
            // All four keys are finished, so every stage goes straight to the cut-in.
            initInGameStartCutIn();
        }
    }

    public void startInGameUI()
    {
        int stageType = 0;

        // Same zone and stage lookup as initInGameStartCutIn. While both properties are unchanged
        // between the two calls, the boss or normal completion here matches the cut-in started
        // there.
        stageType = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"]);

        if (stageType == 1) // Boss Stage
        {
            GameManager.SharedGameManager.CompleteCutInReadyBoss();
        }
        else
        {
            GameManager.SharedGameManager.CompleteCutInReadyNormal();
        }
    }


    #endregion

    #region In Game UI Control
    /// <summary>
    /// SkillSlotZone & ItemSlotZone Button Collider 제어
    /// </summary>
    /// <param name="value">On / OFF</param>
    public void onOffPlayInGameButton(bool value)
    {
        // Only pause, item and skill take this switch; the timer, portrait and other parts are not
        // affected.
        pause_.onOffPauseButton(value);
        item_.onOffItemButton(value);
        skill_.onOffSkillButton(value);
    }
    #endregion

    #region 스킬
    /// <summary>
    /// Every method in this region forwards unchanged to Skill. initSkill is also called by
    /// settingInGameSprite, so calling it here runs the skill init again.
    /// </summary>
    public void initSkill()
    {
        skill_.initSkill();
    }
    public void onWeaponSkillCoolTime()
    {
        skill_.onWeaponSkillCoolTime();
    }
    public void onClickWeaponSkill()
    {
        skill_.onClickWeaponSkill();
    }
    public void onClickCharacterSkill()
    {
        skill_.onClickCharacterSkill();
    }
    public void startWeaponSkillCoolTime()
    {
        skill_.startWeaponSkillCoolTime();
    }
    public void updateWeaponSkillCoolTime()
    {
        skill_.updateWeaponSkillCoolTime();
    }
    public void endWeaponSkillCoolTime()
    {
        skill_.endWeaponSkillCoolTime();
    }
    #endregion

    #region 스킬

    /// <summary>
    /// Returns Skill's current answer on each call; nothing is cached here.
    /// </summary>
    public bool getWeaponSkillAble()
    {
        return skill_.getWeaponSkillAble();
    }

    /// <summary>
    /// Setters and the status getter pass their values straight through. The bool arguments carry
    /// no extra meaning in this class.
    /// </summary>
    public void setWeaponSkillCoolTime()
    {
        skill_.setWeaponSkillCoolTime();
    }
    public void setWeaponSkillReload()
    {
        skill_.setWeaponSkillReload();
    }
    public void setWeaponSkillOnOff(bool value)
    {
        skill_.setWeaponSkillOnOff(value);
    }
    public void setWeaponSkillItween(bool value)
    {
        skill_.setWeaponSkillItween(value);
    }
    public string getWeaponSkillStatus()
    {
        return skill_.getWeaponSkillStatus();
    }
    #endregion

    #region 게임 타이머 딜레이
    /// <summary>
    /// 타이머를 갱신한다.
    /// </summary>
    /// <param name="value">GameTimer.Time.TotalSecond</param>
    public void refreshTimer(float value)
    {
        // The timer methods pass their values untouched, keeping the float, string, int and bool
        // types that Timer expects.
        timer_.refreshTimer(value);
    }

    /// <summary>
    /// 시간 종료 1초 남았을때 시간 악센트 효과
    /// </summary>
    /// <param name="value">GameTimer.Time.TotalSecond</param>
    public void timeOverEffect(string value)
    {
        timer_.timeOverEffect(value);
    }
    public void endTimeOverEffect()
    {
        timer_.endTimeOverEffect();
    }

    /// <summary>
    /// 시간 효과 (흔들림)
    /// </summary>
    /// <param name="value">GameTimer.Time.TotalSecond</param>
    public void afterTimeEffect(float value)
    {
        timer_.afterTimeEffect(value);
    }

    /// <summary>
    /// 시간 효과(흔들림) on off
    /// </summary>
    /// <param name="value">TF</param>
    public void setTimeEffect(bool value)
    {
        timer_.setTimeEffect(value);
    }

    /// <summary>
    /// 시간 감소 효과(깜빡)
    /// </summary>
    public void endTimeOver()
    {
        timer_.endTimeOver();
    }

    /// <summary>
    /// 시간종료 사운드 재생으로 변경
    /// </summary>
    /// <param name="value">second</param>
    public void playTimeOverSound(int value)
    {
        timer_.playTimeOverSound(value);
    }

    /// <summary>
    /// 타이머 시간 증가(아이템)
    /// </summary>
    /// <param name="value">증가시간</param>
    public void addTimeEffect(float value)
    {
        // The one-argument form goes to Timer's one-argument overload. The two-argument form below
        // also passes a maximum.
        timer_.addTimeEffect(value);
    }

    /// <summary>
    /// 시간 종료 후 0.4f의 딜레이 후 숨김
    /// </summary>
    public void hideTimeOver()
    {
        // Forwards only. Any delay applied before hiding happens inside Timer.
        timer_.hideTimeOver();
    }
    public void addTimeEffect(float value, float max)
    {
        timer_.addTimeEffect(value, max);
    }
    public void endAddTimeEffect()
    {
        timer_.endAddTimeEffect();
    }
    #endregion

    #region CutIn
    /// <summary>
    /// Every cut-in method forwards to CutIn with the same string. This class adds no ordering
    /// checks between the action, ending and end steps of a sequence.
    /// </summary>
    public void initCutIn(string name, string skill, string methodName)
    {
        cutIn_.initCutIn(name, skill, methodName);
    }
    public void actionPlayer1(string name)
    {
        cutIn_.actionPlayer1(name);
    }
    public void actionPlayer2(string name)
    {
        cutIn_.actionPlayer2(name);
    }
    public void endingPlayer(string name)
    {
        cutIn_.endingPlayer(name);
    }
    public void endPlayer(string name)
    {
        cutIn_.endPlayer(name);
    }

    public void actionVampire1(string name)
    {
        cutIn_.actionVampire1(name);
    }
    public void actionVampire2(string name)
    {
        cutIn_.actionVampire2(name);
    }
    public void endingVampire(string name)
    {
        cutIn_.endingVampire(name);
    }
    public void endVampire(string name)
    {
        cutIn_.endVampire(name);
    }

    /// <summary>
    /// The ready cut-ins come in a normal set and a boss set. startInGameUI picks between them by
    /// stage type through GameManager rather than calling these methods directly.
    /// </summary>
    public void initCutInReadyNormal()
    {
        cutIn_.initCutInReadyNormal();
    }
    public void actionReadyNormal1()
    {
        cutIn_.actionReadyNormal1();
    }
    public void actionReadyNormal2()
    {
        cutIn_.actionReadyNormal2();
    }
    public void completeCutInReadyNormal()
    {
        cutIn_.completeCutInReadyNormal();
    }
    public void endingCutInReadyNormal()
    {
        cutIn_.endingCutInReadyNormal();
    }
    public void endCutInReadyNormal()
    {
        cutIn_.endCutInReadyNormal();
    }
    public void initCutInReadyBoss(string name)
    {
        cutIn_.initCutInReadyBoss(name);
    }
    public void actionReadyBoss1(string name)
    {
        cutIn_.actionReadyBoss1(name);
    }
    public void completeCutInReadyBoss()
    {
        cutIn_.completeCutInReadyBoss();
    }
    public void endingCutInReadyBoss()
    {
        cutIn_.endingCutInReadyBoss();
    }
    public void endCutInReadyBoss()
    {
        cutIn_.endCutInReadyBoss();
    }
    public void setCutInReady()
    {
        cutIn_.setCutInReady();
    }

    /// <summary>
    /// Per-character sequences follow the same action, ending, end pattern, each taking the skill
    /// or name string as given.
    /// </summary>
    public void actionWereWolf1(string skill)
    {
        cutIn_.actionWereWolf1(skill);
    }
    public void actionWereWolf2(string skill)
    {
        cutIn_.actionWereWolf2(skill);
    }
    public void endingWereWolf(string skill)
    {
        cutIn_.endingWereWolf(skill);
    }
    public void endWereWolf(string skill)
    {
        cutIn_.endWereWolf(skill);
    }

    public void actionSpirit1(string name)
    {
        cutIn_.actionSpirit1(name);
    }
    public void actionSpirit2(string name)
    {
        cutIn_.actionSpirit2(name);
    }
    public void endingSpirit(string name)
    {
        cutIn_.endingSpirit(name);
    }
    public void endSpirit(string name)
    {
        cutIn_.endSpirit(name);
    }

    public void actionRush(string name)
    {
        cutIn_.actionRush(name);
    }
    public void endingRush(string name)
    {
        cutIn_.endingRush(name);
    }
    public void endRush(string name)
    {
        cutIn_.endRush(name);
    }

    public void actionLich1(string skill)
    {
        cutIn_.actionLich1(skill);
    }
    public void endingLich(string skill)
    {
        cutIn_.endingLich(skill);
    }
    public void endLich(string skill)
    {
        cutIn_.endLich(skill);
    }

    public void actionBlackCardinal1(string skill)
    {
        cutIn_.actionBlackCardinal1(skill);
    }
    public void actionBlackCardinal2(string skill)
    {
        cutIn_.actionBlackCardinal2(skill);
    }
    public void actionBlackCardinal3(string skill)
    {
        cutIn_.actionBlackCardinal3(skill);
    }
    public void actionBlackCardinal4(string skill)
    {
        cutIn_.actionBlackCardinal4(skill);
    }
    public void endingBlackCardinal(string skill)
    {
        cutIn_.endingBlackCardinal(skill);
    }
    public void endBlackCardinal(string skill)
    {
        cutIn_.endBlackCardinal(skill);
    }

    /// <summary>
    /// The later Lich steps are kept apart from actionLich1, but forward in the same way.
    /// </summary>
    public void actionLich2(string skill)
    {
        cutIn_.actionLich2(skill);
    }
    public void actionLich3(string skill)
    {
        cutIn_.actionLich3(skill);
    }
    public void actionLich4(string skill)
    {
        cutIn_.actionLich4(skill);
    }
    #endregion

    #region 아이템
    /// <summary>
    /// initSettingItem and initItem are also called from initSettingUI and settingInGameSprite, so
    /// a call here runs that Item setup again.
    /// </summary>
    public void initSettingItem()
    {
        item_.initSettingItem();
    }
    public void initItem()
    {
        item_.initItem();
    }
    public void onClickItem(GameObject obj)
    {
        item_.onClickItem(obj);
    }
    /// <summary>
    /// The slot index is passed through with no range check in this class.
    /// </summary>
    public void updateItemCoolTime(int index)
    {
        item_.updateItemCoolTime(index);
    }
    public void endItemCoolTime(int index)
    {
        item_.endItemCoolTime(index);
    }
    public void startItemCoolTime()
    {
        item_.startItemCoolTime();
    }
    public void setBulletItem()
    {
        item_.setBulletItem();
    }
    public void setItemOnOff(int index, bool value)
    {
        item_.setItemOnOff(index, value);
    }
    public void setItemItween(bool value)
    {
        item_.setItemItween(value);
    }
    #endregion

    #region 포즈
    // Top

    public void onClickPause()
    {
        // Every pause method forwards to Pause. The confirm handler passes on the clicked
        // GameObject as received.
        pause_.onClickPause();
    }

    public void onClickPauseContinue()
    {
        pause_.onClickPauseContinue();
    }
    public void onClickPauseWorldMap()
    {
        pause_.onClickPauseWorldMap();
    }
    public void onClickPauseBGM()
    {
        pause_.onClickPauseBGM();
    }
    public void onClickPauseSFX()
    {
        pause_.onClickPauseSFX();
    }
    public void pauseToOutGame()
    {
        pause_.pauseToOutGame();
    }

    public void initPauseAnimation()
    {
        pause_.initPauseAnimation();
    }

    public void initPauseButton()
    {
        pause_.initPauseButton();
    }
    public void onClickPauseConfirm(GameObject obj)
    {
        pause_.onClickPauseConfirm(obj);
    }
    #endregion

    #region 초상화
    /// <summary>
    /// initPortrait is also run by settingInGameSprite. openPortrait only forwards.
    /// </summary>
    public void initPortrait()
    {
        portrait_.initPortrait();
    }

    public void openPortrait()
    {
        portrait_.openPortrait();
    }
    #endregion

    #region 결과
    public void initResult(Dictionary<string, int> dic_Clone)
    {
        // The same dictionary reference is passed on; this class keeps no copy of it.
        result_.initResult(dic_Clone);
    }
    public void initResultFail()
    {
        result_.initResultFail();
    }
    public void onClickResultContinue()
    {
        result_.onClickResultContinue();
    }
    public void resultToOutGame()
    {
        result_.resultToOutGame();
    }

    /// <summary>
    /// The reward string is forwarded unchanged, and the button and transition methods below
    /// forward with no checks here.
    /// </summary>
    public void initResultReward(string reward)
    {
        result_.initResultReward(reward);
    }
    public void onClickResultFailRetry()
    {
        result_.onClickResultFailRetry();
    }
    public void resultToInGame()
    {
        result_.resultToInGame();
    }
    public void initResultButton()
    {
        result_.initResultButton();
    }

    public void initQuestClear()
    {
        result_.initQuestClear();
    }
    public void clearToShuffle()
    {
        result_.clearToShuffle();
    }

    public void onClickResultFailConfirm(GameObject obj)
    {
        result_.onClickResultFailConfirm(obj);
    }

    public void resultToInAppStore()
    {
        result_.resultToInAppStore();
    }
    #endregion

    #region 스킬 선택
    /// <summary>
    /// The index is forwarded with no range check.
    /// </summary>
    public void initSkillSelect(int index)
    {
        skillSelect_.initSkillSelect(index);
    }

    public void countingSkillSelect()
    {
        skillSelect_.countingSkillSelect();
    }

    public void onClickSkillSelectSkill()
    {
        skillSelect_.onClickSkillSelectSkill();
    }

    public void endGameOverEffect()
    {
        skillSelect_.endGameOverEffect();
    }

    public void startCountingSkillSelect()
    {
        skillSelect_.startCountingSkillSelect();
    }

    public void endSkillSelect()
    {
        skillSelect_.endSkillSelect();
    }
    #endregion

    #region 획득
    /// <summary>
    /// The screen position and both strings are forwarded unchanged to Gather.
    /// </summary>
    public void addResource(Vector3 pos, string source, string mahjong)
    {
        gather_.addResource(pos, source, mahjong);
    }

    public void moveGatherIcon(GameObject go_GatherList)
    {
        gather_.moveGatherIcon(go_GatherList);
    }

    /// <summary>
    /// The index-based steps forward the same index each time. Any tie between scale, ending and
    /// end for one icon is kept inside Gather.
    /// </summary>
    public void scaleGatherIcon(int index)
    {
        gather_.scaleGatherIcon(index);
    }

    public void endingGather(int index)
    {
        gather_.endingGather(index);
    }

    public void endGather(int index)
    {
        gather_.endGather(index);
    }
    #endregion

    #region 셔플
    /// <summary>
    /// Every shuffle method forwards to Shuffle. firstSettingShuffle is run separately by
    /// settingInGameSprite, not from here.
    /// </summary>
    public void initShuffle()
    {
        shuffle_.initShuffle();
    }
    public void turnShuffleCard()
    {
        shuffle_.turnShuffleCard();
    }
    public void shuffleType1()
    {
        shuffle_.shuffleType1();
    }
    public void shuffleType2()
    {
        shuffle_.shuffleType2();
    }
    public void shuffleType3()
    {
        shuffle_.shuffleType3();
    }
    public void secondShuffleType3()
    {
        shuffle_.secondShuffleType3();
    }
    public void shuffleCard()
    {
        shuffle_.shuffleCard();
    }
    public void endShuffle()
    {
        shuffle_.endShuffle();
    }
    public void countingShuffle()
    {
        shuffle_.countingShuffle();
    }
    // 셔플 카드 선택
    public void onClickShuffleCard(GameObject obj)
    {
        // The clicked card object is passed on as received.
        shuffle_.onClickShuffleCard(obj);
    }
    public void shuffleToResult()
    {
        shuffle_.shuffleToResult();
    }
    public void setShuffleLabel(bool value)
    {
        shuffle_.setShuffleLabel(value);
    }
    public void settingCompleteShuffle()
    {
        shuffle_.settingCompleteShuffle();
    }
    public void initShuffleSound()
    {
        shuffle_.initShuffleSound();
    }
    public void setShuffleTutorial(string value)
    {
        // The tutorial step string is forwarded unchanged. completeShuffleTutorial below writes no
        // tutorial status in this class.
        shuffle_.setShuffleTutorial(value);
    }
    public void completeShuffleTutorial()
    {
        shuffle_.completeShuffleTutorial();
    }
    #endregion

    public void setGatherAlpha(float value)
    {
    }

    public void upGatherUI()
    {
    }

    public void downGatherUI()
    {
    }

    public void endGatherUI()
    {
    }

    public void addResource(string value)
    {
    }
    public void clearGatherList()
    {
    }
}
