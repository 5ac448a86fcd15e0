/*
 * Runs a boss skill that puts gray sprite copies over the tiles the player can reach, for a fixed
 * time. playSkill builds one gray copy per active tile that is uncovered or half covered, and
 * keeps it hidden at alpha 0. On the next Update, grayController fades the real tiles out and the
 * copies in, and arms the timer. When the timer runs out, restoreMahjong reverses the fades and
 * restoreOnComplete destroys the copies. Copies are tied to real tiles by UniqueIndex. Switching
 * to another layout pauses the timer until the skill's own layout comes back.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class GrayMahjongOverRapSkill : AbstractBossSkill
{
    /// <summary>
    /// Tiles the player can reach. playSkill and syncData rebuild it (syncData also scans the
    /// backup list), makeTopLayerMahjongList grows it, and interfaceStopSkill sets it to null.
    /// </summary>
    private List<GameObject>            topLayerMahjongs_;
    /// <summary>
    /// Gray copies made by playSkill, one per reachable active tile. It is null after
    /// restoreOnComplete or interfaceStopSkill.
    /// </summary>
    private List<GameObject>            grayMahjongs_;

    /// <summary>
    /// Level time in seconds at which Update ends the gray phase. grayController sets it and
    /// interfaceCurrentLayoutChange shifts it.
    /// </summary>
    private float nextTime_;
    /// <summary>
    /// Length of the gray phase in seconds, added to the current level time when the fades start.
    /// </summary>
    private float nextTimeValue_ = 7.0f;
    /// <summary>
    /// Seconds left on the timer, stored when the player leaves the skill's layout.
    /// </summary>
    private float backupNextTime_;

    /// <summary>
    /// Duration in seconds of every fade tween this skill starts.
    /// </summary>
    private float colorChangeTimer_ = 0.8f;

    /// <summary>
    /// Layout index captured when the skill starts, used to tell a switch away from a return.
    /// </summary>
    private int skillLayoutIndex_;

    public GrayMahjongOverRapSkill()
    {

    }
                                        
    /// <summary>
    /// Every routine here invokes this event like a method to get the stage data, so a handler must
    /// be attached before the skill plays. Invoking it with no handler throws.
    /// </summary>
    public override event RequestDataControllerEventHandler RequestDataControllerEvent;

    /// <summary>
    /// Returns false and changes nothing while the skill is already playing. Otherwise it builds
    /// the hidden gray copies and ends with isUsingSkill false, which makes the next Update start
    /// grayController.
    /// </summary>
    public override bool playSkill(bool option)
    {
        if(isPlaySkill) return false;

        this.playSkillChange(true);
        this.isLiveSkill            = true;
        this.isPauseSkill           = false;
        this.isUsingSkill           = true;

        this.topLayerMahjongs_      = new List<GameObject>();
        this.grayMahjongs_          = new List<GameObject>();

        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> mahjongObjects  = currentMahjongData.MahjongGameObjects;
        List<GameObject> backupObjects   = currentMahjongData.BackupMahjongData;

        this.skillLayoutIndex_ = dataController.CurrentLayoutIndex;

        this.topLayerMahjongs_          = null;
        this.grayMahjongs_              = null;

        this.topLayerMahjongs_          = new List<GameObject>();
        this.grayMahjongs_              = new List<GameObject>();

        for(int i = 0 ; i < mahjongObjects.Count ; i++)
        {
            GameObject currentMahjongObject                = mahjongObjects[i];
            AdvanceMahjongClass currentMahjongClass        = currentMahjongObject.GetComponent<AdvanceMahjongClass>();
            // Cover state is recomputed from the layout grid first, because IsCovered and
            // IsHalfCovered are read right after.
            currentMahjongClass.checkMahjongState(currentMahjongData.LayoutGrid);

            // Fully uncovered or half-covered tiles count as reachable. Inactive tiles are left
            // out.
            if(!currentMahjongClass.IsCovered || currentMahjongClass.IsHalfCovered)
            {
                if(currentMahjongObject.activeSelf == true)
                {
                    topLayerMahjongs_.Add(currentMahjongObject);
                }
            }

        }       

        for(int i = 0 ; i < topLayerMahjongs_.Count ; i++)
        {
            GameObject currentMahjongObject                = topLayerMahjongs_[i];


            if(currentMahjongObject.activeSelf == true)
            {   
                AdvanceMahjongClass currentMahjongClass             = currentMahjongObject.GetComponent<AdvanceMahjongClass>();
                tk2dBaseSprite      currentMahjongSprite            = currentMahjongObject.GetComponent<tk2dBaseSprite>();
                int                 currentMahjongSortingOrder      = currentMahjongSprite.SortingOrder;

                string              sharedAssetBundlerKey           = "B-MahjongLayer_0";
                // The panel found under this name becomes the parent of every gray copy. It is
                // looked up again on each pass.
                UIPanel             mahjongInputUI                  = GameObject.Find(sharedAssetBundlerKey).GetComponent<UIPanel>();

                GameObject          mahjongInputPanelGameObject     = GameObject.Find("go_GameObject");
                AssetBundle         grayMahjongBundle               = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_GreyMahjongPrefab_A");

                // Each copy is a fresh instance of the bundle's main asset.
                GameObject          newMahjongGameObject            = (GameObject)Instantiate(grayMahjongBundle.mainAsset);

                AdvanceMahjongClass newMahjongClass                 = newMahjongGameObject.GetComponent<AdvanceMahjongClass>();
                // Copying UniqueIndex is what lets destroyGreyMahjong find the copy of a removed
                // tile.
                newMahjongClass.MahjongData.UniqueIndex             = currentMahjongClass.MahjongData.UniqueIndex;
                tk2dButton          newMahjongButton                = newMahjongGameObject.GetComponent<tk2dButton>();
                // Removing the button and the collider means the copy cannot be clicked.
                Destroy(newMahjongButton);
                BoxCollider         newMahjongCollider              = newMahjongGameObject.GetComponent<BoxCollider>();
                Destroy(newMahjongCollider);

                // The gray sprite name is the tile's own name plus "_G", run through the same
                // file-name mapping that colorToGrayOnComplete and restoreMahjong use for the
                // normal sprite.
                string              newMahjongName                  = currentMahjongClass.MahjongData.Name + "_G";
                tk2dBaseSprite      newMahjongSprite                = newMahjongGameObject.GetComponent<tk2dBaseSprite>();

                string              newMahjongFileName              = BSObject.remakeMahjongFileName(newMahjongName);

                newMahjongSprite.SetSprite(newMahjongFileName);

                // The copy gets the same sorting order and alpha 0, so it is drawn at the tile's
                // depth but stays hidden until colorToGray fades it in.
                newMahjongSprite.SortingOrder                       = currentMahjongSortingOrder;
                newMahjongSprite.color                              = new Color(newMahjongSprite.color.r, newMahjongSprite.color.g, newMahjongSprite.color.b , 0.0f);

                float               currentMahjongLocalPositionX    = currentMahjongObject.transform.localPosition.x;
                float               currentMahjongLocalPositionY    = currentMahjongObject.transform.localPosition.y;

                newMahjongGameObject.transform.parent               = mahjongInputUI.transform;
                // Takes the tile's local x and y, forces z to 0 and uses unit scale under the
                // panel.
                newMahjongGameObject.transform.localPosition        = new Vector3(currentMahjongLocalPositionX, currentMahjongLocalPositionY , 0.0f);
                newMahjongGameObject.transform.localScale           = new Vector3(1.0f, 1.0f, 1.0f);

                this.grayMahjongs_.Add(newMahjongGameObject);
            }
            else 
            {
                this.topLayerMahjongs_.RemoveAt(i);
            }
        }

        // Clearing this flag is the signal Update waits for before it starts grayController.
        this.isUsingSkill           = false;


        return true;
    }

    /// <summary>
    /// Adds newly reachable active tiles to topLayerMahjongs_ without rebuilding it, and creates
    /// either list if it is null. It runs after each matched pair, so tiles freed by the removal
    /// join the list.
    /// </summary>
    public void makeTopLayerMahjongList()
    {
        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> mahjongObjects  = currentMahjongData.MahjongGameObjects;
        List<GameObject> backupObjects   = currentMahjongData.BackupMahjongData;
        this.skillLayoutIndex_ = dataController.CurrentLayoutIndex;


        if (topLayerMahjongs_ == null)
        {
            topLayerMahjongs_ = new List<GameObject>();
        }

        if(grayMahjongs_ == null)
        {
            grayMahjongs_ = new List<GameObject>(); 
        }

        for(int i = 0 ; i < mahjongObjects.Count ; i++)
        {
            GameObject currentMahjongObject                = mahjongObjects[i];
            AdvanceMahjongClass currentMahjongClass        = currentMahjongObject.GetComponent<AdvanceMahjongClass>();
            currentMahjongClass.checkMahjongState(currentMahjongData.LayoutGrid);

            if(!currentMahjongClass.IsCovered || currentMahjongClass.IsHalfCovered)
            {
                bool listPackFlag = false;

                // The whole list is scanned, and a BSObject.compareMahjongData match against any
                // listed tile keeps this tile out.
                for(int j = 0 ; j < topLayerMahjongs_.Count ; j++)
                {
                    GameObject topMahjongObject                    = topLayerMahjongs_[j];
                    AdvanceMahjongClass topMahjongClass            = topMahjongObject.GetComponent<AdvanceMahjongClass>();

                    if(BSObject.compareMahjongData(currentMahjongClass, topMahjongClass))
                    {
                        listPackFlag = true;
                    }
                }

                if(!listPackFlag && currentMahjongObject.activeSelf)
                {
                    topLayerMahjongs_.Add(currentMahjongObject);
                }
            } 
        }
    }

    /// <summary>
    /// Shows the boss cut-in, starts the fades, arms the timer and resets touch state. Unity runs a
    /// coroutine up to its first yield inside StartCoroutine, so nextTime_ is already set when
    /// Update tests it in the same frame.
    /// </summary>
    public IEnumerator grayController()
    {
        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> mahjongObjects  = currentMahjongData.MahjongGameObjects;
        List<GameObject> backupObjects   = currentMahjongData.BackupMahjongData;

        stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);

        this.colorToGray();

        // With the default 7 seconds and a level time of 30, the gray phase ends at 37.
        this.nextTime_              = Time.timeSinceLevelLoad + nextTimeValue_;
        currentMahjongData.resetTouchState();

        yield return null;
    }

    /// <summary>
    /// Rebuilds topLayerMahjongs_ from both the current list and the backup list, recomputing cover
    /// state for each tile. Unlike playSkill, it does not skip inactive tiles, and it leaves
    /// grayMahjongs_ untouched.
    /// </summary>
    public override void syncData()
    {

        AbstractStageDataController dataController = RequestDataControllerEvent();

        AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> mahjongObjects  = currentMahjongData.MahjongGameObjects;
        List<GameObject> backupObjects   = currentMahjongData.BackupMahjongData;


        // 현재 인터 랙션 할 수 있는 타일을 가져온다.
        this.topLayerMahjongs_ = null;
        this.topLayerMahjongs_          = new List<GameObject>();

        foreach(GameObject go in mahjongObjects)
        {
            AdvanceMahjongClass ac      = go.GetComponent<AdvanceMahjongClass>();
            ac.checkMahjongState(currentMahjongData.LayoutGrid);

            if(!ac.IsCovered || ac.IsHalfCovered)
            {
                this.topLayerMahjongs_.Add(go);
            }
        }

        foreach(GameObject go in backupObjects)
        {
            AdvanceMahjongClass ac      = go.GetComponent<AdvanceMahjongClass>();
            ac.checkMahjongState(currentMahjongData.LayoutGrid);

            if(!ac.IsCovered || ac.IsHalfCovered)
            {
                this.topLayerMahjongs_.Add(go);
            }
        }
    }
    
    /// <summary>
    /// Fades the reachable real tiles to alpha 0 and the gray copies to alpha 1, both over
    /// colorChangeTimer_ seconds. Only the first gray tween carries the completion callback, so
    /// colorToGrayOnComplete runs once. With no gray copies it does not run at all.
    /// </summary>
    public void colorToGray()
    {
        this.syncData();

        bool onCompleteFlag = false;


        foreach(GameObject go in this.topLayerMahjongs_)
        {
            tk2dBaseSprite go_s                       = go.GetComponent<tk2dBaseSprite>();

            Hashtable ht                              = new Hashtable();

            ht.Add("tk2dcolor",        new Color(go_s.color.r, go_s.color.g, go_s.color.b , 0.0f));
            ht.Add("time",             this.colorChangeTimer_);
                       
            iTween.tk2dColorTo(go, ht);
        }

        foreach(GameObject go in this.grayMahjongs_)
        {
            tk2dBaseSprite go_s                       = go.GetComponent<tk2dBaseSprite>();

            Hashtable ht                              = new Hashtable();

            ht.Add("tk2dcolor",        new Color(go_s.color.r, go_s.color.g, go_s.color.b , 1.0f));
            ht.Add("time",             this.colorChangeTimer_);

            if(!onCompleteFlag)
            {
                ht.Add("oncomplete",       "colorToGrayOnComplete");
                // iTween finds the callback by its name on this object, so a renamed method would
                // no longer be called.
                ht.Add("oncompletetarget",  this.gameObject);  
                onCompleteFlag = true;                 
            }            
            iTween.tk2dColorTo(go, ht);
        }

    }

    /// <summary>
    /// Runs after the gray fade-in. It sets each reachable tile back to full alpha and re-applies
    /// its normal sprite from MahjongData.Name.
    /// </summary>
    public void colorToGrayOnComplete()
    {
        if(this.topLayerMahjongs_ != null)
        {
            foreach(GameObject go in this.topLayerMahjongs_)
            {
                AdvanceMahjongClass go_a                                = go.GetComponent<AdvanceMahjongClass>();
                tk2dBaseSprite go_s                                     = go.GetComponent<tk2dBaseSprite>();
                go_s.color                                              = new Color(go_s.color.r, go_s.color.g, go_s.color.b , 1.0f);
                
                string mm_n                                             = go_a.MahjongData.Name;
                string mm_nn                                            = BSObject.remakeMahjongFileName(mm_n);

                go_s.SetSprite(mm_nn);
            }
        }
    }

    /// <summary>
    /// Ends the gray phase. It re-syncs the reachable tiles, gives each its normal sprite at alpha
    /// 0 and fades it to 1, while the gray copies fade to 0 with restoreOnComplete named as the
    /// completion callback.
    /// </summary>
    public void restoreMahjong()
    {
        this.syncData();    // 현재 인터렉션 할 수 있는 타일을 가져온다


        foreach(GameObject go in this.topLayerMahjongs_)
        {
            AdvanceMahjongClass go_a                                = go.GetComponent<AdvanceMahjongClass>();
            tk2dBaseSprite go_s                                     = go.GetComponent<tk2dBaseSprite>();

            string mm_n                                             = go_a.MahjongData.Name;
            string mm_nn                                            = BSObject.remakeMahjongFileName(mm_n);


            go_s.SetSprite(mm_nn);
            // Alpha is forced to 0 first, so the fade-in starts from invisible whatever state
            // colorToGrayOnComplete left.
            go_s.color                                              = new Color(go_s.color.r, go_s.color.g, go_s.color.b, 0.0f);

            Hashtable ht                                            = new Hashtable();
            ht.Add("tk2dcolor",                                     new Color(go_s.color.r, go_s.color.g, go_s.color.b, 1.0f));
            ht.Add("time",                                          this.colorChangeTimer_);

            iTween.tk2dColorTo(go, ht);
        }

        bool onCompleteFlag = false;

        foreach(GameObject go in this.grayMahjongs_)
        {
            tk2dBaseSprite go_s                                     = go.GetComponent<tk2dBaseSprite>();

            Hashtable ht                                            = new Hashtable();
            ht.Add("tk2dcolor",                                     new Color(go_s.color.r, go_s.color.g, go_s.color.b, 0.0f));
            ht.Add("time",                                          this.colorChangeTimer_);

            if(!onCompleteFlag)
            {
                ht.Add("oncomplete",                                "restoreOnComplete");
                ht.Add("oncompletetarget",                          this.gameObject);  
            }
            iTween.tk2dColorTo(go, ht);
        }
    }

    /// <summary>
    /// Destroys the remaining gray copies, drops the list and resets the current layout's touch
    /// state.
    /// </summary>
    public void restoreOnComplete()
    {
        // 여기서 이미지를 없앤다.
        // Game Object를 없애는 코드


        if(this.grayMahjongs_ != null)
        {
            foreach(GameObject go in this.grayMahjongs_)
            {
                // Unity's null check also catches copies that were already destroyed.
                if(go != null)
                {
                    Destroy(go);
                }
            }
        }

        this.grayMahjongs_          = null;

        AbstractStageDataController dataController = RequestDataControllerEvent();
        AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        currentMahjongData.resetTouchState();
    }

    /// <summary>
    /// Works in two steps. Once playSkill has cleared isUsingSkill, and no tile destruction is
    /// being verified, it starts grayController and sets the flag again. On each frame after that,
    /// it checks the timer; expiry stops the skill and starts restoreMahjong, unless a layout
    /// switch has paused it.
    /// </summary>
    private void Update()
    {
        if(this.isPlaySkill)
        {
            if(!this.isUsingSkill && !this.isDestroyMahjongVerify)
            {
                StartCoroutine(grayController());

                this.isUsingSkill = true;
            }

            if(Time.timeSinceLevelLoad >= this.nextTime_ && !isPauseSkill && this.isUsingSkill && !isDestroyMahjongVerify)
            {
                this.playSkillChange(false);
                this.restoreMahjong();
            }
        }
    }

    /// <summary>
    /// Pauses the timer when the current layout differs from the skill's layout and resumes it on
    /// return. For example, nextTime_ 20 at time 15 stores 5 seconds, and returning at time 40 sets
    /// nextTime_ to 45.
    /// </summary>
    public override void interfaceCurrentLayoutChange()
    {
        if(!isPlaySkill)
        return;

        BS.log("get event GrayMahjongOverRapSkill !!");

        AbstractStageDataController dataController = RequestDataControllerEvent();

        int currentLayoutIndex = dataController.CurrentLayoutIndex;

        if(skillLayoutIndex_ != currentLayoutIndex)
        {
            backupNextTime_ = nextTime_ - Time.timeSinceLevelLoad;
            isPauseSkill    = true;
        }
        else 
        {
            nextTime_       = Time.timeSinceLevelLoad + backupNextTime_;
            isPauseSkill    = false;
        }
    }  

    /// <summary>
    /// Delegate run when a pair of tiles is destroyed; it does nothing unless the skill is playing.
    /// Each gray copy whose UniqueIndex equals either tile's is hidden but kept in grayMahjongs_
    /// until restoreOnComplete destroys it. Newly reachable tiles are then added through
    /// makeTopLayerMahjongList.
    /// </summary>
    public void destroyGreyMahjong(GameObject one, GameObject two)
    {
        if(!isPlaySkill)    return;

        AdvanceMahjongClass onefm   = one.GetComponent<AdvanceMahjongClass>();        
        string oneCompare           = onefm.MahjongData.UniqueIndex;

        AdvanceMahjongClass twofm   = two.GetComponent<AdvanceMahjongClass>();        
        string twoCompare           = twofm.MahjongData.UniqueIndex;            
            
        if(grayMahjongs_ != null)
        {
                
            for(int i = 0 ; i < grayMahjongs_.Count ; i++)
            {
                GameObject currentMahjongObject                = grayMahjongs_[i];
                AdvanceMahjongClass currentMahjongClass        = currentMahjongObject.GetComponent<AdvanceMahjongClass>();
                string currentMahjongUniqueIndex               = currentMahjongClass.MahjongData.UniqueIndex;

                if(string.Compare(oneCompare, currentMahjongUniqueIndex) == 0 || 
                    string.Compare(twoCompare, currentMahjongUniqueIndex) == 0)
                {
                    currentMahjongObject.SetActive(false);
                } 
            }
        }
        
        makeTopLayerMahjongList();
    }

    /// <summary>
    /// Hands destroyGreyMahjong to the caller as the per-pair destroy callback.
    /// </summary>
    public override DelegateDestroyMahjongBossEffect setupDestroyEffectDelegate()
    {
        DelegateDestroyMahjongBossEffect dele = destroyGreyMahjong;

        return dele;
    }

    /// <summary>
    /// Reports true only while the skill is playing.
    /// </summary>
    public override bool interfaceUsingStopSkill()
    {
        if(!isPlaySkill)    return false;
        else                return true;
    }

    /// <summary>
    /// Stops a playing skill at once. It starts the restore fades, then nulls both lists and resets
    /// the timer and fade values to their defaults, so a later playSkill starts from the same
    /// numbers.
    /// </summary>
    public override void interfaceStopSkill()
    {
        if(this.isPlaySkill)
        {
            BS.log(" " + this + " Skill Stop!!!");

            this.playSkillChange(false);

            this.restoreMahjong();
            this.topLayerMahjongs_      = null;
            this.grayMahjongs_          = null;
            this.nextTimeValue_         = 7.0f;
            this.nextTime_              = 0.0f;
            this.backupNextTime_        = 0.0f;

            this.colorChangeTimer_      = 0.8f;       
        }
    }    
}
