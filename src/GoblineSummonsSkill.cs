/*
 * Boss skill that turns one randomly chosen goblin pair group on the current layout into goblin
 * tiles for a limited time. playSkill gets the data controller through RequestDataControllerEvent
 * and matches each stored pair entry to live tile objects. It backs up each chosen tile's index,
 * unique index and name, then sets index 146 and the goblin sprite. Update calls
 * returnToOriginalMahjong once the wait time passes, which writes the backups back, and then
 * clears the playing flag. GoblinePairList must be set, by GoblineStageFlow.setGobline, before the
 * skill plays.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GoblineSummonsSkill : AbstractBossSkill
{

    List<List<AdvanceMahjongClass>> goblinePairList_;
    /// <summary>
    /// Tiles currently turned into goblins; backupDic_ holds their saved data at the same
    /// positions, so entry i belongs to object i.
    /// </summary>
    List<GameObject> goblineTargetMahjong_;
    List<Dictionary<string, string>> backupDic_;
    /// <summary>
    /// Absolute level time, in seconds, at which the goblin tiles are turned back.
    /// </summary>
    private float goblineWaitTime_;

    public GoblineSummonsSkill()
    {
    }

    public override event RequestDataControllerEventHandler RequestDataControllerEvent;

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

    /// <summary>
    ///  ゴブリンスキル
    /// </summary>
    public override bool playSkill(bool option)
    {

        // Refuses while already playing, so a second call cannot overwrite the current backups.
        if (isPlaySkill)
        {
            return false;
        }
        playSkillChange(true);
        stageController_.UIRequestInitCutIn("Rush_Goblin", "GoblineSummonsSkill", "Boss");
        SoundManager.SharedSoundManager.PlaySFX(3, 46, 0.0f, 1.0f);

        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController mahjongList = dataController.CurrentMahjongData;
        List<GameObject> listMahjongObject = mahjongList.MahjongGameObjects;
        List<List<GameObject>> goblineObjList = new List<List<GameObject>>();

        // End time is 40% of the stage time plus current level time plus cut-in lost time: 60 s,
        // 20 s and 2 s give 24 + 20 + 2 = 46.
        goblineWaitTime_ = dataController.StageController.CurrentStageTime * 0.4f;
        goblineWaitTime_ += Time.timeSinceLevelLoad;
        goblineWaitTime_ += dataController.StageController.StagePlayerCutInLostTime;
        BS.log("Time  " + Time.timeSinceLevelLoad);
        BS.log("this.goblineWaitTime_ " + goblineWaitTime_);
        int count = 0;
        // A null pair list throws here, after the playing flag, cut-in and sound have already
        // started.
        for (int i = 0; i < goblinePairList_.Count; i++)
        {
            List<AdvanceMahjongClass> argobj = goblinePairList_[i];
            List<GameObject> goblinePair = new List<GameObject>();
            foreach (AdvanceMahjongClass data in argobj)
            {
                
                // Every live object is compared to every entry, so one entry can add more than one
                // object to a group.
                foreach (GameObject obj in listMahjongObject)
                {
                    AdvanceMahjongClass obj1ali2 = obj.GetComponent<AdvanceMahjongClass>();
                    if (data.MahjongData.Index == obj1ali2.MahjongData.Index)
                    {
                        if (data.MahjongData.Pos.x == obj1ali2.MahjongData.Pos.x)
                        {
                            // A match needs the same index, the same x and y position and the same
                            // layer.
                            if (data.MahjongData.Pos.y == obj1ali2.MahjongData.Pos.y && data.MahjongData.Layeridx == obj1ali2.MahjongData.Layeridx)
                            {
                                goblinePair.Add(obj);
                                
                            }
                        }
                    }
                }
            
            }
            count++;
            // Groups with fewer than two live matches, for example where tiles were already
            // removed, are not candidates.
            if(goblinePair.Count >= 2)
            { 
                goblineObjList.Add(goblinePair);
            }
        }
        // With no candidate the playing flag is turned back off and false is returned.
        if (goblineObjList.Count == 0)
        {
            playSkillChange(false);
            return false;
        }
        // Random.Range with int bounds excludes the upper bound, so the pick is 0 to Count-1.
        int rand = UnityEngine.Random.Range(0, goblineObjList.Count);

        goblineTargetMahjong_ = goblineObjList[rand];
        backupDic_ =  new List<Dictionary<string, string>>();
        for (int i = 0; i < goblineTargetMahjong_.Count; i++)
        {
            GameObject mahjong = goblineTargetMahjong_[i];

            Dictionary<string, string> backup = new Dictionary<string, string>();
            //牌をバックアップしておく。
            GameObject go_FindObj = GameObject.Find("go_GameObject");
            AdvanceMahjongClass mahjongScript = mahjong.GetComponent<AdvanceMahjongClass>();
            // Values are saved as strings; Index is turned back into an int with Convert.ToInt32
            // on restore.
            backup.Add("Index",mahjongScript.MahjongData.Index.ToString());
            backup.Add("UniqueIndex", mahjongScript.MahjongData.UniqueIndex);
            backup.Add("Name", mahjongScript.MahjongData.Name);
            // Index 146 is what GoblineStageMahjongList checks to withhold resources for the pair.
            mahjongScript.MahjongData.Index = 146;
            // The grid data is refreshed from the object after its index changes, so the grid sees
            // the goblin tile.
            mahjongList.gameobjectFromChangeGridData(mahjong);

            tk2dBaseSprite mahjongSprite = mahjong.GetComponent<tk2dBaseSprite>();
            mahjongSprite.SetSprite("BS_ZALVANO_Goblin");
            backupDic_.Add(backup);
          
        }
        return true;
    }

    void Update()
    {
        if(isPlaySkill)
        {
            //時間がきたらゴブリンを戻して
            if(Time.timeSinceLevelLoad > goblineWaitTime_)
            {
                // The playing flag is cleared even when the restore returns early for a goblin
                // map.
                returnToOriginalMahjong();
                playSkillChange(false);
            }
        }
    }

    public void returnToOriginalMahjong()
    {
       
        BS.log("ReturnToOriginalMahjong !! ");
        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController mahjongList = dataController.CurrentMahjongData;
        //スキルをつかった情報がマップでのときはなにもしない
        if(dataController.IsGetGoblineMap)
        {
            return;
        }
        // Uses the targets and backups from the last successful playSkill, matched by position.
        for (int i = 0; i < goblineTargetMahjong_.Count; i++)
        {
            GameObject mahjong = goblineTargetMahjong_[i];
            GameObject go_FindObj = GameObject.Find("go_GameObject");
            AdvanceMahjongClass mahjongScript = mahjong.GetComponent<AdvanceMahjongClass>();
            Dictionary<string, string> dic = backupDic_[i];
            //マージャンスクリプトに書き換え
            mahjongScript.MahjongData.Index = Convert.ToInt32(dic["Index"]);
            mahjongScript.MahjongData.Name = dic["Name"];
            mahjongScript.MahjongData.UniqueIndex = dic["UniqueIndex"];
            tk2dBaseSprite mahjongSprite = mahjong.GetComponent<tk2dBaseSprite>();
            // The sprite name is rebuilt from the restored name, unlike the fixed goblin sprite
            // name used in playSkill.
            string fileName = BSObject.remakeMahjongFileName(mahjongScript.MahjongData.Name);
            mahjongSprite.SetSprite(fileName);
            //グリッドスイッチ
            mahjongList.gameobjectFromChangeGridData(mahjong);
            
        }
    }

}
