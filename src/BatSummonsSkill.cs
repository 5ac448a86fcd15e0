/*
 * Boss skill that sends bats onto the playable tiles. playSkill shows the cut-in, collects every
 * uncovered and active tile of the current layout, spawns between 6 and 10 bats (fewer when fewer
 * tiles qualify), places one above each tile and then starts them all. batSpriteList_ is the state
 * the methods share: Update polls it each frame and, once every bat is inactive, ends the skill,
 * destroys the bats and resets both the list and isChange. newMakeMahjongPosition retargets the
 * live bats once per run, and interfaceStopSkill tells each bat to fly off.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class BatSummonsSkill : AbstractBossSkill
{
    /// <summary>
    /// Bats spawned by the current run, in the same order as their target tiles; null before the
    /// first run and after Update has torn a run down.
    /// </summary>
    private List<GameObject> batSpriteList_;
    /// <summary>
    /// Set by the first newMakeMahjongPosition call of a run, so later calls do nothing until
    /// Update resets it.
    /// </summary>
    private bool isChange = false;

    public BatSummonsSkill() {
    }

    public override event RequestDataControllerEventHandler RequestDataControllerEvent;

    /// <summary>
    /// RequestDataControllerEvent is invoked directly, so a handler must be attached first. The
    /// result keeps the order of MahjongGameObjects, so bats take the first qualifying tiles in
    /// list order rather than a random pick.
    /// </summary>
    public List<GameObject> makeMahjongPosition() {
        AbstractStageDataController dc = RequestDataControllerEvent();
        AbstractMahjongListController mahjongData = dc.CurrentMahjongData;
        List<GameObject> currentMahjongList = mahjongData.MahjongGameObjects;
        List<GameObject> validMahjongList = new List<GameObject>();

        foreach(GameObject mahjong in currentMahjongList) {
            AdvanceMahjongClass amc = mahjong.GetComponent<AdvanceMahjongClass>();

            if(!amc.IsCovered && mahjong.activeSelf) {
                validMahjongList.Add(mahjong);
            }
        }

        return validMahjongList;
    }

    /// <summary>
    /// Random.Range with ints excludes its upper bound, so the roll is 6 to 10, then capped by the
    /// tile count: with 4 valid tiles and a roll of 8 the result is 4, and with no tiles it is 0.
    /// </summary>
    public int makeBatCount(List<GameObject> batTagetMahjongList_) {
        int batCount = UnityEngine.Random.Range(6, 11);

        if(batTagetMahjongList_.Count < batCount) {
            batCount = batTagetMahjongList_.Count;
        }

        return batCount;
    }
    public void newMakeMahjongPosition() {
        if(isChange) {
            return;
        }

        isChange = true;
        List<GameObject> newMahjongList = makeMahjongPosition();
        int nSize = newMahjongList.Count;

        // Bat i takes new tile i; with 8 bats and 5 tiles, bats 0 to 4 move and bats 5 to 7 are
        // deactivated, which also counts them as finished for checkBatState.
        for(int i=0; i<batSpriteList_.Count; ++i) {
            GameObject batSprite = batSpriteList_[i];
            BatAttackSpriteClass batCls = batSprite.GetComponent<BatAttackSpriteClass>();

            if(i < nSize) {
                GameObject targetMahjong = newMahjongList[i];
                BoxCollider bc = targetMahjong.GetComponent<BoxCollider>();
                // The aim point is the tile's local position shifted by its box collider's centre
                // in x and y, keeping the tile's own z.
                Vector3 targetCenterPos = new Vector3(targetMahjong.transform.localPosition.x + bc.center.x, targetMahjong.transform.localPosition.y + bc.center.y, targetMahjong.transform.localPosition.z);
                batCls.TargetMahjongGameObject = targetMahjong;
                batCls.batNewPos(targetCenterPos);
            } else {
                batSprite.SetActive(false);
            }
        }
    }

    public override bool playSkill(bool option) {
        if(isPlaySkill) {
            return false;
        }

        playSkillChange(true);
        stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);
        batSpriteList_ = new List<GameObject>();

        BS.log("Summons Bat !!");

        List<GameObject> targetMahjongList = makeMahjongPosition();
        int batCount = makeBatCount(targetMahjongList);

        for (int i = 0; i < batCount; ++i)
        {
            string layerName = "B-MahjongLayer_0";
            UIPanel currentLayerPanel = GameObject.Find(layerName).GetComponent<UIPanel>();
            GameObject stageControl = GameObject.Find("go_GameObject");
            // Index i stays inside the list because batCount was capped by its size.
            GameObject targetMahjong = targetMahjongList[i];
            AdvanceMahjongClass targetMahjongClass = targetMahjong.GetComponent<AdvanceMahjongClass>();
            tk2dBaseSprite bs = targetMahjong.GetComponent<tk2dBaseSprite>();
            AssetBundle mainAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BatAniRightLeftPrefabs_A");
            GameObject batGo = (GameObject)UnityEngine.Object.Instantiate(mainAssetBundle.mainAsset);
            BatAttackSpriteClass batCls = batGo.GetComponent<BatAttackSpriteClass>();
            batCls.MotherGameObject = batGo;
            batCls.TargetMahjongGameObject = targetMahjong;
            BoxCollider bc = targetMahjong.GetComponent<BoxCollider>();
            Vector3 targetCenterPos = new Vector3(targetMahjong.transform.localPosition.x + bc.center.x, targetMahjong.transform.localPosition.y + bc.center.y, targetMahjong.transform.localPosition.z);
            batCls.setupBatSprite(targetCenterPos, this, targetMahjongClass.MahjongData.UniqueIndex);
            Vector3 flyingPoint = batCls.FlyingPoint;
            tk2dBaseSprite batBs = batGo.GetComponent<tk2dBaseSprite>();
            batBs.SortingOrder = bs.SortingOrder + 1;
            tk2dButton bsBtn = batGo.GetComponent<tk2dButton>();
            bsBtn.targetObject = stageControl;
            batGo.transform.parent = currentLayerPanel.transform;
            // The bat starts at its FlyingPoint rather than on the tile, with z fixed at -10.
            batGo.transform.localPosition = new Vector3(flyingPoint.x, flyingPoint.y, -10.0f);
            batGo.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
            batSpriteList_.Add(batGo);
        }

        // Bats are started in a separate pass, only after all of them are created, parented and
        // listed.
        foreach(GameObject batObj in batSpriteList_) {
            BatAttackSpriteClass batCls = batObj.GetComponent<BatAttackSpriteClass>();
            batCls.commingBat();
        }

        SoundManager.SharedSoundManager.PlaySFX(3, 39, 0.0f, 1.0f);

        return true;
    }

    public bool checkBatState() {
        bool isEndComplete = true;

        // An empty list also counts as finished, so a run that spawned no bats ends on the next
        // Update.
        foreach(GameObject batGoObj in batSpriteList_) {
            if(batGoObj.activeSelf) {
                return false;
            }
        }

        return isEndComplete;
    }

    void Update() {
        if(batSpriteList_ != null) {
            if(isPlaySkill && checkBatState()) {
                playSkillChange(false);
                foreach(GameObject batObj in batSpriteList_) {
                    GameObject.Destroy(batObj);
                }
                batSpriteList_ = null;
                isChange = false;
            }
        }
    }

    /// <summary>
    /// Expects batSpriteList_ to be set; interfaceStopSkill calls this only while a run is playing.
    /// </summary>
    public void clearBatData() {
        foreach(GameObject batObj in batSpriteList_) {
            BatAttackSpriteClass batCls = batObj.GetComponent<BatAttackSpriteClass>();
            batCls.flyingBatDestroy();
        }
    }

    public override bool interfaceUsingStopSkill() {
        if(!isPlaySkill) {
            return false;
        } 

        return true;
    }

    public override void interfaceStopSkill() {
        if(isPlaySkill) {
            clearBatData();
            playSkillChange(false);
        }
    }
}
