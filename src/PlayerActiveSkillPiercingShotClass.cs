/*
 * Implements an active skill that finds tiles stacked directly on an identical tile and lets the
 * player clear one such pair with a tap. initPlayerSkill must run first to store the data and
 * stage controllers. verifySkill reports whether any pair exists, and playPlayerSkill marks the
 * weapon skill as playing and runs piercingShot, which re-scans, attaches a looping effect to each
 * paired tile and redirects their taps here. piercingShotRespones then finds the tapped tile's
 * partner, restores normal tap handling, starts the destroy effect and ends the skill through
 * responesPlayerSkill. Pairs are recorded in each tile's MahjongData.PairIndex, which the scan
 * writes and the tap handler reads.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
public class PlayerActiveSkillPiercingShotClass : AbstractPlayerActiveSkillClass
{
    public PlayerActiveSkillPiercingShotClass()
    {


    }
    /// <summary>
    /// Set in initPlayerSkill; every scan and the tap handler reach the current tile list through
    /// it.
    /// </summary>
    AbstractStageDataController dataController;

    /// <summary>
    /// Final step of the skill, reached from endSkill, from a successful tap, or when no partner is
    /// found; it resets the flag set in playPlayerSkill, tells the boss-skill interrupt handler the
    /// player skill ended, then destroys the skill object.
    /// </summary>
    public override void responesPlayerSkill()
    {
        base.stageController_.IsWeaponSkillPlaying = false;
        base.stageController_.StageInterruptBossSkill.requestPlayerSkillEnd();

        UnityEngine.GameObject.Destroy(base.thisGO_);
    }

    public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
    {
        // The skill object is located by name in the scene; paired tile buttons send their tap
        // messages to it while the skill runs.
        thisGO_ = UnityEngine.GameObject.Find("go_PlayerActiveSkillPiercingShotClass");
        dataController = data;
        stageController_ = stage;
    }
    public override void playPlayerSkill()
    {
        base.stageController_.IsWeaponSkillPlaying = true;
        StartCoroutine(playSkill());
    }
    public IEnumerator playSkill()
    {


        yield return StartCoroutine(piercingShot());
        yield return null;
    }
    public override bool verifySkill()
    {
        // runSkillPiercingShot rewrites every tile's PairIndex, so verifying also leaves the pair
        // marks set.
        List<List<GameObject>> matched = runSkillPiercingShot();
        if (matched.Count == 0)
            return false;
        return true;
    }

    public override void endSkill()
    {
        base.thisGO_.SendMessage("responesPlayerSkill");
    }

    #region 攻擊動作
    public IEnumerator piercingShot()
    {


        AbstractMahjongListController Mah_Data = this.dataController.CurrentMahjongData;
        // Scans again, resetting and reassigning PairIndex, so the marks the tap handler later
        // reads come from this call.
        List<List<GameObject>> result = this.runSkillPiercingShot();
        // With no pairs this yield only pauses a frame; the loops then run zero times and tiles
        // are still enabled for touch.
        if (result.Count == 0)
            yield return null;


        for (int i = 0; i < result.Count; i++)
        {
            List<GameObject> gList = result[i];

            for (int j = 0; j < gList.Count; j++)
            {
                GameObject go_ = gList[j];
                AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
                goMah.MahjongData.State = true;

                tk2dBaseSprite spr = go_.GetComponent<tk2dBaseSprite>();

                string indexStr = "B-MahjongLayer_2";
                UIPanel inLayer = UnityEngine.GameObject.Find(indexStr).GetComponent<UIPanel>();

                // Each paired tile gets its own effect instance from the shared asset bundle,
                // parented to the tile sprite at a fixed offset so it moves with the tile.
                AssetBundle assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_WeaponSkillEffect_1");
                GameObject prefab = (GameObject)GameObject.Instantiate(assetbundle.mainAsset);

                SkeletonAnimation skelEffect = prefab.GetComponent<SkeletonAnimation>();
                SkeletonUtilitySubmeshRenderer renderer = skelEffect.GetComponentInChildren<SkeletonUtilitySubmeshRenderer>();
                prefab.transform.parent = spr.transform;
                prefab.transform.localPosition = new Vector3(42, 70, 0);
                prefab.transform.localScale = new Vector3(1, 1, 1);

                // Two above the tile sprite's order so the effect draws over it.
                renderer.sortingOrder = spr.SortingOrder + 2;

                // Loops on track 0 until the effect object is destroyed.
                skelEffect.state.SetAnimation(0, "Twin", true);

                // Redirecting the button makes a tap on a paired tile call piercingShotRespones
                // here instead of the normal tile handler.
                tk2dButton messageClass = go_.GetComponent<tk2dButton>();
                messageClass.targetObject = base.thisGO_;
                messageClass.messageName = "piercingShotRespones";
            }
        }


        Mah_Data.mahjongEnableToTouch();


        yield return null;
    }

    public void piercingShotRespones(GameObject go)
    {
        //重點檢查
        if (!GameManager.SharedGameManager.GlobalInGameBool)
            return;
        AbstractMahjongListController _mahjongManager = dataController.CurrentMahjongData;

        GameObject First_gameObject = go;
        //檢查有無下一個需要消除的麻將牌
        GameObject Second_gameObject = null;

        //玩家點選的麻將 pairIndex
        AdvanceMahjongClass First_PairIndex = First_gameObject.GetComponent<AdvanceMahjongClass>();
        AdvanceMahjongClass Second_PairIndex = null;

        // Partners differ by exactly one in PairIndex (for example 3214 and 3215) and pairs are
        // spaced ten apart, so the plus-or-minus-one test only matches the tapped tile's own
        // partner; the first match ends the search.
        foreach (GameObject mjManager in _mahjongManager.MahjongGameObjects)
        {
            AdvanceMahjongClass _goPairIndex = mjManager.GetComponent<AdvanceMahjongClass>();
            if (First_PairIndex.MahjongData.PairIndex + 1 == _goPairIndex.MahjongData.PairIndex
                || First_PairIndex.MahjongData.PairIndex - 1 == _goPairIndex.MahjongData.PairIndex)
            {
                Second_gameObject = mjManager;
                break;
            }
        }

        // Without a partner the skill ends at once and no tile is cleared.
        if (Second_gameObject == null)
        {
            thisGO_.SendMessage("responesPlayerSkill");
            BS.log("Error second is null!!");
            return;
        }

        Second_PairIndex = Second_gameObject.GetComponent<AdvanceMahjongClass>();
        GameObject[] pfsArray;
        // Every object tagged PlayerSkillPrefs is destroyed before the pair is removed.
        pfsArray = GameObject.FindGameObjectsWithTag("PlayerSkillPrefs");
        foreach (GameObject pf in pfsArray)
        {
            GameObject.Destroy(pf);
        }

        for (int i = 0; i < _mahjongManager.MahjongGameObjects.Count; i++)
        {
            GameObject mahjong = _mahjongManager.MahjongGameObjects[i];
            AdvanceMahjongClass spr = mahjong.GetComponent<AdvanceMahjongClass>();
            // Only tiles that got a pair mark had their buttons redirected, so only those are
            // pointed back at the main object's OnClickMahjong handler.
            if (spr.MahjongData.PairIndex != 0)
            {
                GameObject thisMain = UnityEngine.GameObject.Find("go_GameObject");
                tk2dButton btn = mahjong.GetComponent<tk2dButton>();
                btn.targetObject = thisMain;
                btn.messageName = "OnClickMahjong";
            }

        }
        // The pair is cleared by the stage effect's coroutine, and the skill ends right after
        // starting it without waiting for it to finish.
        StartCoroutine(stageController_.StageEffect.mahjongDestroyEffect(First_gameObject, Second_gameObject));
        thisGO_.SendMessage("responesPlayerSkill");
    }
    #endregion

    /// <summary>
    /// True only when both tiles share grid x, y and Index; layer is not compared, so tiles at the
    /// same spot on any layers match.
    /// </summary>
    public bool comparePiercingShotMahjong(AdvanceMahjongClass origin, AdvanceMahjongClass target)
    {
        bool result = false;
        int originPosX = origin.MahjongData.Pos.x;
        int originPosY = origin.MahjongData.Pos.y;
        int originIndex = origin.MahjongData.Index;

        int targrtPosX = target.MahjongData.Pos.x;
        int targrtPosY = target.MahjongData.Pos.y;
        int targrtIndex = target.MahjongData.Index;
        if (originPosX == targrtPosX && originPosY == targrtPosY && originIndex == targrtIndex)
        {
            result = true;
        }
        else
        {
            result = false;
        }
        return result;
    }
    //檢查是否有相同配對的牌
    public List<List<GameObject>> runSkillPiercingShot()
    {

        AbstractMahjongListController mahjongManager = dataController.CurrentMahjongData;
        List<List<GameObject>> result = new List<List<GameObject>>();

        for (int i = 0; i < mahjongManager.MahjongGameObjects.Count; i++)
        {
            GameObject mahjongManagerGameObject = mahjongManager.MahjongGameObjects[i];
            AdvanceMahjongClass mahjongManagerGameObjectMahjong = mahjongManagerGameObject.GetComponent<AdvanceMahjongClass>();
            // Clearing every mark first means a scan never sees pairs left by an earlier call.
            mahjongManagerGameObjectMahjong.MahjongData.PairIndex = 0;
        }

        // Each found pair takes n and n+1 and the next pair starts at n+10, so the first two pairs
        // get 3214/3215 and 3224/3225.
        int pairIndex = 3214;

        for (int i = 0; i < mahjongManager.MahjongGameObjects.Count; i++)
        {
            GameObject go = mahjongManager.MahjongGameObjects[i];
            AdvanceMahjongClass goMahjong = go.GetComponent<AdvanceMahjongClass>();
            if (goMahjong.MahjongData.PairIndex == 0)
            {
                //用來紀錄相同圖案牌的陣列
                List<GameObject> pairList = new List<GameObject>();
                // Only tiles passing checkMahjongState on the layout grid can start a pair; the
                // partner is not checked this way.
                if (goMahjong.checkMahjongState(mahjongManager.LayoutGrid))
                {
                    for (int k = 0; k < mahjongManager.MahjongGameObjects.Count; k++)
                    {
                        GameObject goMahjongManager = mahjongManager.MahjongGameObjects[k];
                        AdvanceMahjongClass goMahjongManagerMahjong = goMahjongManager.GetComponent<AdvanceMahjongClass>();
                        // The partner must fail BSObject.compareMahjongData, be unmarked, share
                        // spot and Index, and sit exactly one layer lower; the layer test also
                        // stops a tile matching itself.
                        if (!BSObject.compareMahjongData(goMahjong, goMahjongManagerMahjong) && goMahjongManagerMahjong.MahjongData.PairIndex == 0
                        && comparePiercingShotMahjong(goMahjong, goMahjongManagerMahjong)
                        && goMahjong.MahjongData.Layeridx - 1 == goMahjongManagerMahjong.MahjongData.Layeridx
                        )
                        {
                            // The upper tile gets n and the lower one n+1; once marked, the lower
                            // tile is skipped as a starting tile later in the outer loop.
                            goMahjong.MahjongData.PairIndex = pairIndex;
                            goMahjongManagerMahjong.MahjongData.PairIndex = pairIndex + 1;
                            pairIndex = pairIndex + 10;
                            pairList.Add(go);
                            pairList.Add(goMahjongManager);
                            break;
                        }
                    }
                }

                // The list holds either nothing or exactly the two tiles just added, so only found
                // pairs are returned.
                if (pairList.Count > 0 && pairList.Count < 3)
                {
                    result.Add(pairList);
                }
                else if (pairList.Count == 1 || pairList.Count > 3)
                {
                    BS.log("### Error Not Pair !!! ");
                }
            }

        }

        // Empty when no pair exists; otherwise each inner list is the upper tile followed by the
        // tile beneath it.
        return result;
    }
}
