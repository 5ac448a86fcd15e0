/*
 * Runs a timed boss skill that, every 12 seconds while active, takes the last two tiles of the
 * current layout's backup list and turns both into one randomly chosen undead tile, changing
 * index, name and sprite. playSkill arms the timer and caches the data controller and the stage
 * effects. Update calls summonArmy when a summon is due, and makeMahjong gives each uncovered
 * target a magic circle and an alpha fade. The targets stay untouchable until magicCicleComplete
 * has counted enough completions, and checkMahjongTouchDisable forces them off every frame until
 * then. Each rewritten pair is kept in darkArmyMahjongList_ so the clear methods can later hide
 * them and re-lay their grid cells.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DarkArmySummonsSkill : AbstractBossSkill
{
    /// <summary>
    /// Seconds between summons; playSkill and Update both schedule the next summon this far past
    /// Time.timeSinceLevelLoad.
    /// </summary>
    float skillTimeValue_ = 12f;
    float nextTimeCheck_ = 0f;

    public override event RequestDataControllerEventHandler RequestDataControllerEvent;
    public override event RequestStageEffectsEventHandler RequestStageEffectsEvent;

    /// <summary>
    /// Start fills this with prefixed names; each name is also the key in mahjongNameDic_ that
    /// holds its tile index value.
    /// </summary>
    List<System.String> mahjongNameList_ = new List<string>();
    Dictionary<System.String, int> mahjongNameDic_;

    AbstractStageDataController dataController;
    AbstractMahjongListController currentMahjongData;

    /// <summary>
    /// One inner list per summon, holding the two tiles it rewrote; the clear methods walk every
    /// one of them.
    /// </summary>
    List<List<GameObject>> darkArmyMahjongList_;

    /// <summary>
    /// Set on the first summon, so the boss cut-in plays only once for this component.
    /// </summary>
    bool isFirstCutIn_;
    bool isItem_;

    AbstractStageEffects effect;

    #region NEW_METHOD
    /// <summary>
    /// Number of uncovered targets that got a circle in the latest summon; magicCicleComplete
    /// compares currentMahjongCount_ against it.
    /// </summary>
    int mahjongCount_;
    int currentMahjongCount_;
    /// <summary>
    /// Targets whose buttons stay disabled until the circles finish; set to null once they are
    /// enabled again.
    /// </summary>
    List<GameObject> lastObject_;
    /// <summary>
    /// While true, Update forces the targets' buttons off every frame.
    /// </summary>
    bool isAnimationFlag_;
    #endregion

    #region OVERRIDE_METHOD
    public DarkArmySummonsSkill()
        : base()
    {
        ;
    }

    void Start()
    {
        virtualSettingStageController();
        virtualSettingBossIndex();

        // Names and index values are paired by position, so both lists must keep the same length
        // and order; Dictionary.Add throws if a name repeats.
        List<string> msName = new List<string>
        {
            "Skeleton_A1" ,"Skeleton_A2" ,"Skeleton_B1" ,"Skeleton_B2" ,"Dullahan_A" ,"Dullahan_B" ,"Zombie_A" ,"Zombie_B"
        };

        List<int> mahjongIndexValue = new List<int>
        {
            101,102,103,104,110,111,135,136
        };

        mahjongNameDic_ = new Dictionary<string, int>();

        // Each key gets the "BS_ZALVANO_" prefix and is used both as the sprite name and as the tile
        // name.
        for(int i = 0; i < msName.Count; i++)
        {
            string name = msName[i];
            int value = mahjongIndexValue[i];
            string str = "BS_ZALVANO_" + name;
            mahjongNameList_.Add(str);
            mahjongNameDic_.Add(str, value);
        }

        darkArmyMahjongList_ = new List<List<GameObject>>();
    }
    public override bool playSkill(bool option)
    {
        // Returns false without arming while the holy bullet is in use or the skill is already
        // live, so a second call cannot restart the timer.
        if (stageController_.IsUsingHolyBullet) return false;

        if (isLiveSkill) return false;

        BS.log("DarkArmySummonsSkill !!");

        playSkillChange(false);
        isUsingSkill = false;
        isStopSkill = false;
        isLiveSkill = true;

        // summonArmy uses the controller and layout cached here; invoking an event with no
        // subscriber throws, so both events need a handler first.
        dataController = RequestDataControllerEvent();
        currentMahjongData = dataController.CurrentMahjongData;

        // The first summon comes one interval after arming; for example, armed at 30 s, Update
        // summons after 42 s.
        this.nextTimeCheck_ = Time.timeSinceLevelLoad + this.skillTimeValue_;

        effect = RequestStageEffectsEvent();

        return true;
    }

    public void summonArmy()
    {
        List<GameObject> backupMahjongData = 
            currentMahjongData.BackupMahjongData;

        // If removePairCount reports fewer than one pair, the method logs and returns before any
        // tile is changed.
        int pairCount = currentMahjongData.removePairCount();
        List<GameObject> targetList = new List<GameObject>();

        if(pairCount < 1)
        {
            BS.log("# Error DarkArmySummonsSkill Pair Count Small !!");
            return;
        }

        // Takes the last two entries of the backup list: with 10 entries, indices 9 and then 8.
        for(int count = 2, i = 1; i < count+1; i++)
        {
            targetList.Add(backupMahjongData[backupMahjongData.Count - i]);
        }

        if(targetList.Count > 2 || targetList.Count < 0)
        {
            BS.log("<color=red>DarkArmySummons Target List Error </color>");
            return;
        }

        // Random.Range with int arguments excludes the upper bound, so one of the eight names, 0
        // to 7, is drawn; both targets get the same name and index value.
        int randomValue = Random.Range(0, mahjongNameList_.Count);

        string name = mahjongNameList_[randomValue];
        int j = mahjongNameDic_[name];

        List<AdvanceMahjongClass> modifyMList = new List<AdvanceMahjongClass>();

        for(int i = 0; i < targetList.Count; i++)
        {
            GameObject go1 = targetList[i];
            AdvanceMahjongClass mj = go1.GetComponent<AdvanceMahjongClass>();
            
            mj.MahjongData.Index = j;

            modifyMList.Add(mj);
            tk2dBaseSprite spr = go1.GetComponent<tk2dBaseSprite>();
            spr.SetSprite(name);

            mj.MahjongData.Name = name;
            currentMahjongData.debug_log_messageInputer(" \r\n 암흑 군대 마작 대상: \r\n Layer Index : "
                +mj.MahjongData.Layeridx+" x: "+mj.MahjongData.Pos.x+" y: "+mj.MahjongData.Pos.y +
                " MahjongIndex: "+mj.MahjongData.Index+" MahjongUniqeIndex: "+mj.MahjongData.UniqueIndex);
        }

        darkArmyMahjongList_.Add(targetList);

        // Rewritten tiles lose the night-vision block flag.
        for(int i = 0; i < modifyMList.Count; i++)
        {
            AdvanceMahjongClass nightMj = modifyMList[i];

            if(nightMj.IsNightVisionBlock)
            {
                nightMj.IsNightVisionBlock = false;
            }
        }

        currentMahjongData.restoreUniqueIndexMahjonDataWorks(modifyMList);
        currentMahjongData.resetTouchState();

        if (!isFirstCutIn_)
        {
            stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);
            isFirstCutIn_ = true;
        }

        // lastObject_ is reset only by magicCicleComplete, so a summon made before the previous
        // circles finish adds its targets to the same list.
        for(int i = 0; i < targetList.Count; i++)
        {
            GameObject go = targetList[i];

            if(lastObject_ == null)
            {
                lastObject_ = new List<GameObject>();
            }

            lastObject_.Add(go);

            AdvanceMahjongClass mahjongClass = go.GetComponent<AdvanceMahjongClass>();
            // Uncovered targets start fully transparent so the fade in makeMahjong raises them
            // from alpha 0; covered targets keep their colour.
            if (!mahjongClass.IsCovered)
            {
                tk2dSprite sprite = go.GetComponent<tk2dSprite>();

                Color c = sprite.color;
                Color fadeIn = new Color(c.r, c.g, c.b, 0f);
                sprite.color = fadeIn;
            }
        }

        mahjongCount_ = 0;
        currentMahjongCount_ = 0;
        // StartCoroutine runs makeMahjong up to its first yield before it returns, so by the next
        // lines mahjongCount_ already holds the number of uncovered targets.
        StartCoroutine(makeMahjong(targetList));

        isUsingSkill = false;
        isAnimationFlag_ = true;
        // When both targets are covered no circle starts, so completion is called at once:
        // currentMahjongCount_ becomes 1, which is at least 0, and touch comes back.
        if (mahjongCount_ == 0)
        {
            magicCicleComplete(null);
        }
    }

    public IEnumerator makeMahjong(List<GameObject> list)
    {
        for (int i = 0; i < list.Count; i++)
        {
            GameObject go = list[i];
            AdvanceMahjongClass mah = go.GetComponent<AdvanceMahjongClass>();

            if (!mah.IsCovered)
            {
                // Each uncovered target gets a circle and a fade and counts toward the completions
                // that magicCicleComplete waits for.
                effect.newMagicCircleEffect(go, this);
                mahjongFadeInStart(go);
                mahjongCount_++;
            }
                
            
        }
        yield return null;
    }

    public void mahjongFadeInStart(GameObject go)
    {
        // iTween fades the sprite alpha to 1 over 1.3 s, then calls the empty
        // mahjongFadeInStartOnComplete on this object with the tile as the argument.
        Hashtable param = new Hashtable();
        param.Add("tk2dalpha", 1f);
        param.Add("time", 1.3f);
        param.Add("oncomplete", "mahjongFadeInStartOnComplete");
        param.Add("oncompletetarget", this.gameObject);
        param.Add("oncompleteparams", go);
        iTween.tk2dColorTo(go, param);
    }

    public void mahjongFadeInStartOnComplete(GameObject go)
    {

    }

    /// <summary>
    /// Re-enables touch once as many circle completions have come in as tiles started. If both
    /// targets are covered, mahjongCount_ is 0 and summonArmy calls this at once to re-enable them.
    /// </summary>
    public override void magicCicleComplete(GameObject go)
    {
        currentMahjongCount_++;

        if(currentMahjongCount_ >= mahjongCount_)
        {
            for (int i = 0; i < lastObject_.Count; i++)
            {
                GameObject go1 = lastObject_[i];
                tk2dButton b = go1.GetComponent<tk2dButton>();
                b.enabled = true;
            }
            lastObject_ = null;
            isAnimationFlag_ = false;
        }
    }

    void Update()
    {
        // While the holy bullet is in use, both summoning and the touch lock below are skipped.
        if (stageController_.IsUsingHolyBullet) return;

        // The skill only ticks while GlobalInGamePause is true and none of the stage's blocking
        // states is set.
        if (stageController_.IsTimeOver || stageController_.IsCutIn
            || !GameManager.SharedGameManager.GlobalInGamePause || stageController_.IsWeaponSkillPlaying
            || stageController_.IsLichBox)
        {
            return;
        }

        if (!isLiveSkill || this.isPauseSkill)
            return;

        // A summon is due when the skill is not in use, stopped, paused or waiting on mahjong
        // destruction and the interval has passed; the next time is set before summonArmy runs.
        if (!this.isUsingSkill
            && !this.isDestroyMahjongVerify
            && !this.isPauseSkill
            && !this.isStopSkill
            && Time.timeSinceLevelLoad > this.nextTimeCheck_
            )
        {
            this.nextTimeCheck_ = Time.timeSinceLevelLoad + this.skillTimeValue_;
            summonArmy();
        }

        // Runs every frame during the circle animation, so the targets' buttons stay off even if
        // they were enabled somewhere in between.
        if (isAnimationFlag_)
        {
            checkMahjongTouchDisable();
        }
    }

    public void checkMahjongTouchDisable()
    {
        if (lastObject_ == null) return;
        for(int i = 0; i < lastObject_.Count; i++)
        {
            GameObject go = lastObject_[i];
            tk2dButton b = go.GetComponent<tk2dButton>();
            if(b.enabled)
            {
                b.enabled = false;
            }
        }
    }

    public void clearDarkArmyMahjong()
    {
        // Requests the data controller again, so hiding and re-layout act on the layout that is
        // current now rather than the one cached by playSkill.
        dataController = RequestDataControllerEvent();
        currentMahjongData = dataController.CurrentMahjongData;

        foreach (List<GameObject> temp in darkArmyMahjongList_)
        {
            foreach(GameObject go in temp)
            {
                AdvanceMahjongClass adv = go.GetComponent<AdvanceMahjongClass>();
                go.SetActive(false);
                // Each hidden tile is passed to layoutSingleGridWorks of the current list
                // controller.
                this.currentMahjongData.layoutSingleGridWorks(adv);
            }
        }

        darkArmyMahjongList_ = null;
        darkArmyMahjongList_ = new List<List<GameObject>>();
    }

    /// <summary>
    /// Removes at most one entry per call: the last summon list that holds a non-null inactive
    /// tile.
    /// </summary>
    public void releaseList()
    {
        int remove_index = -1;

        for(int i = 0; i < darkArmyMahjongList_.Count; i++)
        {
            List<GameObject> list = darkArmyMahjongList_[i];

            foreach(GameObject go in list)
            {
                if(go != null && !go.activeSelf)
                {
                    remove_index = i;
                    continue;
                }
            }
        }

        if(remove_index != -1)
        {
            darkArmyMahjongList_.RemoveAt(remove_index);
            BS.log("delete");
            
        }
    }

    /// <summary>
    /// Calls releaseList once for each summon list counted at the start, which is enough to drop
    /// every list that holds an inactive tile.
    /// </summary>
    public void clearUnActiveMahjong()
    {
        int count = darkArmyMahjongList_.Count;
        for(int i = 0; i < count; i++)
        {
            this.releaseList();
        }
    }

    public void clearAnyDarkArmyMahjong()
    {
        dataController = RequestDataControllerEvent();
        currentMahjongData = dataController.CurrentMahjongData;
        // Lists with inactive tiles are dropped first, so only the remaining ones are hidden and
        // re-laid out below.
        clearUnActiveMahjong();
        foreach (List<GameObject> temp in darkArmyMahjongList_)
        {
            foreach (GameObject go in temp)
            {
                AdvanceMahjongClass adv = go.GetComponent<AdvanceMahjongClass>();
                go.SetActive(false);
                this.currentMahjongData.layoutSingleGridWorks(adv);
            }
        }

        darkArmyMahjongList_ = null;
        darkArmyMahjongList_ = new List<List<GameObject>>();
    }

    public override void removeAllSkill()
    {
        interfaceStopSkill();
    }

    /// <summary>
    /// Stops timed summons without clearing any tiles, unlike interfaceStopSkill.
    /// </summary>
    public void stageStopSkill(GameObject go)
    {
        BS.log("stopSkill!!");

        isStopSkill = true;
        isLiveSkill = false;
    }
    #region INTERFACE

    public override bool interfaceUsingStopSkill()
    {
        if (!this.isLiveSkill) return false;

        // Setting this flag makes playSkill and Update return early until it is cleared again.
        stageController_.IsUsingHolyBullet = true;

        return true;
    }

    public override void interfaceStopSkill()
    {
        // A skill that is not live has nothing to clear, so it returns before touching the lists.
        if(!isLiveSkill)
            return;

        this.clearAnyDarkArmyMahjong();

        this.isStopSkill = true;
        this.isLiveSkill = false;
    }

    public override void interfacePauseSkill(bool flag)
    {
        isPauseSkill = flag;
    }

    #endregion

    #endregion

}
