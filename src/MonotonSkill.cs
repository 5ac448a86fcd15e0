/*
 * Boss skill that darkens every mahjong tile, including the backup list, for ten seconds and then
 * fades them back. playSkill refuses while the skill is active, records the end time and, on its
 * first run only, saves the colour of the first tile. Update checks the deadline and calls
 * restoreColor. Both playSkill and restoreColor fetch the tile lists through
 * RequestDataControllerEvent, which needs a subscriber.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MonotonSkill : AbstractBossSkill 
{
    public override event RequestDataControllerEventHandler RequestDataControllerEvent;


    private float nextTime_;
    private float nextTimeValue_ = 10.0f;
    private bool isPlaySkill_;
    private Color color_;
    private bool isFirstPlaySkill;

    public MonotonSkill()
    {

    }

    public override bool playSkill(bool option) 
    {
        if (isPlaySkill_)
        {
            return false;
        }

        isPlaySkill_ = true;

        nextTime_ = Time.time + nextTimeValue_;

        AbstractStageDataController adata = RequestDataControllerEvent();
        AbstractMahjongListController amlc = adata.CurrentMahjongData;

        List<GameObject> mahjongs = amlc.MahjongGameObjects;
        List<GameObject> backupMahjongs = amlc.BackupMahjongData;

        // The colour is captured once, from the first tile, so that list must not be empty at that
        // moment. Every tile is later restored to this single colour.
        if (!isFirstPlaySkill)
        {
            isFirstPlaySkill = true;
            GameObject go = mahjongs[0];
            tk2dSprite ts = go.GetComponent<tk2dSprite>();
            color_ = ts.color;
        }

        foreach (GameObject go in mahjongs)
        {
            Hashtable moveToHash = new Hashtable();
            // Fades to dark grey (0.15 per channel, opaque) over 1 s.
            moveToHash.Add("tk2dcolor", new Color(0.15f, 0.15f, 0.15f, 1));
            moveToHash.Add("time", 1f);
            iTween.tk2dColorTo(go, moveToHash);
        }
        foreach (GameObject go in backupMahjongs)
        {
            Hashtable moveToHash = new Hashtable();
            moveToHash.Add("tk2dcolor", new Color(0.15f, 0.15f, 0.15f, 1));
            moveToHash.Add("time", 1f);
            iTween.tk2dColorTo(go, moveToHash);
        }
        return true;
    }

    /// <summary>
    /// Re-reads the lists, so the tiles present now, rather than those darkened earlier, get the
    /// saved colour over 0.5 s.
    /// </summary>
    public void restoreColor()
    {
        AbstractStageDataController adata = RequestDataControllerEvent();
        AbstractMahjongListController amlc = adata.CurrentMahjongData;

        List<GameObject> mahjongs = amlc.MahjongGameObjects;
        List<GameObject> backupMahjongs = amlc.BackupMahjongData;


        foreach (GameObject go in mahjongs)
        {
            Hashtable moveToHash = new Hashtable();
            moveToHash.Add("tk2dcolor", new Color(color_.r, color_.g, color_.b, 1));
            moveToHash.Add("time", 0.5f);
            iTween.tk2dColorTo(go, moveToHash);
        }
        foreach (GameObject go in backupMahjongs)
        {
            Hashtable moveToHash = new Hashtable();
            moveToHash.Add("tk2dcolor", new Color(color_.r, color_.g, color_.b, 1));
            moveToHash.Add("time", 0.5f);
            iTween.tk2dColorTo(go, moveToHash);
        }

    }

    void Update()
    {
        if (isPlaySkill_ && Time.time >= nextTime_)
        {
            isPlaySkill_= false;
            restoreColor();
        }
    }
}
