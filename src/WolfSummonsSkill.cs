/*
 * Runs a boss skill that turns tiles from the end of the backup list into wolf tiles and ends once
 * none of them is active. playSkill picks and relabels the tiles and leaves isUsingSkill false.
 * The next Update calls wolfEffectController, which hands the tiles to the current layout and
 * starts the magic-circle and fade-in effects. Later Updates stop the skill once verifyWolfMahjong
 * finds no active wolf. The stage timer resumes when magicCicleComplete has been called once per
 * wolf counted in makeWolfMahjong.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WolfSummonsSkill : AbstractBossSkill
{
	/// <summary>
	/// Fewest removable pairs the skill needs; playSkill sets it to 2 each time.
	/// </summary>
	private int WolfPairCount   = 5;
	/// <summary>
	/// Most pairs turned into wolves; playSkill sets it to 5, so at most 10 tiles.
	/// </summary>
	private int WolfMaxPairCount = 5;

	/// <summary>
	/// Wolves sent through makeWolfMahjong, used as the target for magicCicleComplete.
	/// </summary>
	private int wolfMahjongCount_;

	/// <summary>
	/// Magic-circle completions counted so far.
	/// </summary>
	private int currentWolfMahjongCount_;

	/// <summary>
	/// Tiles relabeled as wolves. It is null after interfaceStopSkill until playSkill makes a new
	/// list.
	/// </summary>
	private List<GameObject>	wolfMahjongList_;
	
	private bool isTime;

    public WolfSummonsSkill()
    {
        wolfMahjongList_        = new List<GameObject>();
    }

	public override event RequestDataControllerEventHandler RequestDataControllerEvent;
	public override event RequestStageEffectsEventHandler RequestStageEffectsEvent;

    /// <summary>
    /// Any earlier wolf list is replaced with an empty one. Returns false and stops the skill when
    /// the layout has fewer than 2 removable pairs.
    /// </summary>
    public override bool playSkill(bool option)
    {		
		this.isLiveSkill    = true;

        this.playSkillChange(true);

		if(this.wolfMahjongList_ == null || this.wolfMahjongList_.Count > 0)
		{
			BS.log("<color=red> this.wolfMahjongList_.Count : " + (this.wolfMahjongList_ == null ? 0 : this.wolfMahjongList_.Count) + " </color> " );
			this.wolfMahjongList_           = null;
			this.wolfMahjongList_           = new List<GameObject>();
		}

		this.isUsingSkill                   = true;

		this.WolfPairCount          = 2;
		this.WolfMaxPairCount       = 5;

		AbstractStageDataController dataController = RequestDataControllerEvent();

		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> backupObject       = currentMahjongData.BackupMahjongData;

		int removePairCount                 = currentMahjongData.removePairCount();

		List<GameObject> targetMahjongs     = new List<GameObject>();

		if(removePairCount < WolfPairCount)
		{
			BS.log("# Error WolfSummonsSkill Pair Count Small !!");
			this.playSkillChange(false);
			return false;
		}

        // Tiles to convert: two per removable pair, capped at 10. For example, 3 pairs give 6
        // tiles, and 7 pairs would give 14, capped to 10.
        int calculatedPairCount     = (removePairCount * 2);

        if(calculatedPairCount >= (WolfMaxPairCount * 2))
		{
			calculatedPairCount     = (WolfMaxPairCount * 2);
		}

        // Takes tiles from the back of the backup list, last first, so that list must hold at
        // least this many entries.
        for(int i = 1 ; i < calculatedPairCount + 1 ; i++)
        {
            targetMahjongs.Add(backupObject[backupObject.Count - i]);
        }


		BS.log("<color=yellow> target Count  " + targetMahjongs.Count + "</color>");

		int change1                         = -1;
		int change2                         = -1;


		// Splits the tiles into A and B wolves, each an even count: 4 gives 2 and 2, 6 gives 4 and
		// 2, 8 gives 4 and 4, and 10 (the only count above 8 the cap allows) gives 4 and 6.
		if(targetMahjongs.Count == 4)
		{
			change1                         = 2;
			change2                         = 2;
		}
		else if(targetMahjongs.Count == 6)
		{
			change1                         = 4;
			change2                         = 2;
		}
		else if(targetMahjongs.Count == 8)
		{
			change1                         = 4;
			change2                         = 4;
		}
		else if(targetMahjongs.Count > 8)
		{
			change1                         = 4;
			change2                         = targetMahjongs.Count - 4;
		}

		for(int i = 0 ; i < change1 ; i++)
		{
			GameObject cm                   = targetMahjongs[i];
			AdvanceMahjongClass acm         = cm.GetComponent<AdvanceMahjongClass>();

			// Only the tile's data and sprite change; the same GameObject is reused as the wolf.
			acm.MahjongData.Index           = 118;
			acm.MahjongData.Name            = "BS_ZALVANO_Wolf_A";

			tk2dBaseSprite wolfSprite             = cm.GetComponent<tk2dBaseSprite>();
			wolfSprite.SetSprite("BS_ZALVANO_Wolf_A");


			wolfMahjongList_.Add(cm);
		}

		for(int i = change1 ; i < (change2 + change1) ; i++)
		{
			GameObject cm                   = targetMahjongs[i];
			AdvanceMahjongClass acm         = cm.GetComponent<AdvanceMahjongClass>();

			acm.MahjongData.Index           = 119;
			acm.MahjongData.Name            = "BS_ZALVANO_Wolf_B";

			tk2dBaseSprite wolfSprite             = cm.GetComponent<tk2dBaseSprite>();
			wolfSprite.SetSprite("BS_ZALVANO_Wolf_B");


			wolfMahjongList_.Add(cm);
		}

		// Clearing the flag lets Update run wolfEffectController on its next pass.
		this.isUsingSkill                   = false;

		BS.log("<color=aqua> this.wolfMahjongList_ " + this.wolfMahjongList_.Count + "</color>");

		return true;
	}
	
	/// <summary>
	/// wolfEffectController runs before the check in the same frame, so wolves it activates already
	/// count as active when verifyWolfMahjong runs.
	/// </summary>
	private void Update()
	{
		if(this.isPlaySkill)
		{
			if(!this.isUsingSkill && !isDestroyMahjongVerify)
			{
				this.wolfEffectController();
				
				this.isUsingSkill = true;
			}

			if(!this.verifyWolfMahjong())
			{
				this.playSkillChange(false);
				this.isLiveSkill = false;
			}
		}
	}

	/// <summary>
	/// Clears the night-vision flag on each wolf and passes the list to
	/// restoreCurrentMahjonDataListWorks. It then shows the cut-in, sets every wolf to alpha 0 and
	/// resets both counters before makeWolfMahjong fades them in.
	/// </summary>
	public void wolfEffectController()
	{
		AbstractStageDataController dataController      = RequestDataControllerEvent();
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;

		for(int i = 0 ; i < wolfMahjongList_.Count ; i++)
		{
			GameObject currentMahjongObject             = wolfMahjongList_[i];
			AdvanceMahjongClass currentMahjongClass     = currentMahjongObject.GetComponent<AdvanceMahjongClass>();

			if(currentMahjongClass.IsNightVisionBlock)
			{
				currentMahjongClass.IsNightVisionBlock      = false;
			}
		}

		currentMahjongData.restoreCurrentMahjonDataListWorks(wolfMahjongList_);

		stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);

		foreach(GameObject go in wolfMahjongList_)
		{
            AdvanceMahjongClass ps_a = go.GetComponent<AdvanceMahjongClass>();
            tk2dSprite sprite = go.GetComponent<tk2dSprite>();

            Color current = sprite.color;

            Color transparent = new Color(current.r, current.g, current.b, 0.0f);

            sprite.color = transparent;
		}
		
		this.wolfMahjongCount_ = 0;
		this.currentWolfMahjongCount_ = 0;

		this.makeWolfMahjong();
	}

	/// <summary>
	/// Starts a magic circle only for uncovered wolves but fades in and counts every wolf, then
	/// asks the stage controller to update weapon skills.
	/// </summary>
	public void makeWolfMahjong()
	{
		BS.log("makeWolfMahjong in");

		AbstractStageEffects stageEffect = RequestStageEffectsEvent();
		
		foreach(GameObject go in wolfMahjongList_)
		{
			AdvanceMahjongClass ps_a = go.GetComponent<AdvanceMahjongClass>();
			
			if(!ps_a.IsCovered)
			{
				stageEffect.newMagicCircleEffect(go, this);
			}

			this.mahjongFadeInStart(go);
			
			this.wolfMahjongCount_++;
		}
		
		stageController_.updateWeaponSkillProc();
	}
	
	// 늑대 마작패 튀어 나오는 작업
    public void mahjongFadeInStart(GameObject go)
    {        
    	// An inactive tile is switched on, so the fade shows and verifyWolfMahjong sees it.
    	if(!go.activeSelf)
		{
			BS.log("<color=red> mahjongFadeInStart GameObject Active = False!!!!</color>");
    		go.SetActive(true);
		}

        Hashtable hashTable = new Hashtable();
        hashTable.Add("tk2dalpha", 1.0f);
        hashTable.Add("time", 1.8f);
        hashTable.Add("oncomplete", "mahjongFadeInStartOnComplete");
        hashTable.Add("oncompletetarget", this.gameObject);

        iTween.tk2dColorTo(go, hashTable);
    }
    
    public void mahjongFadeInStartOnComplete()
    {

    }
	/// <summary>
	/// Called back by the stage effect. It resumes the stage timer once completions reach
	/// wolfMahjongCount_.
	/// </summary>
	public override void magicCicleComplete(GameObject go)
	{
		this.currentWolfMahjongCount_++;

		if(this.currentWolfMahjongCount_ >= this.wolfMahjongCount_)
		{
			stageController_.UIRequestResumeTimer();	
		}
	}

	/// <summary>
	/// Returns true as soon as any wolf exists and is active, and false for an empty list.
	/// </summary>
	public bool verifyWolfMahjong()
	{
		bool res = false;

		for(int i = 0 ; i < wolfMahjongList_.Count ; i++)
		{
			GameObject currentMahjongObject             = wolfMahjongList_[i];

			if(currentMahjongObject != null)
			{
				if(currentMahjongObject.activeSelf)
				{
					return true;	
				}
			}
		}

		return res;
	}

	/// <summary>
	/// Reports isLiveSkill, which stays true from playSkill until the wolves are gone or the skill
	/// is stopped.
	/// </summary>
	public override bool interfaceUsingStopSkill()
	{
		if(!this.isLiveSkill) return false;
		else return true;
	}

	public override void interfaceStopSkill()
	{
		if(isLiveSkill)
		{
			this.clearWolfMahjong();
			this.wolfMahjongList_               = null;
            this.playSkillChange(false);
			this.isLiveSkill                    = false;
		}
	}

	/// <summary>
	/// Passes each remaining wolf to layoutSingleGridWorks, then hides it, and finally resets touch
	/// state. A null list and null entries are skipped.
	/// </summary>
	public void clearWolfMahjong()
	{
		BS.log("<color=red> Call clearWolfMahjong!! </color>");

		AbstractStageDataController dataController  = RequestDataControllerEvent();
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
        List<GameObject> backupObjects                = currentMahjongData.BackupMahjongData;

		if (wolfMahjongList_ != null)
		{
			foreach (GameObject go in wolfMahjongList_)
			{
				if(go != null)
				{
					AdvanceMahjongClass wolf = go.GetComponent<AdvanceMahjongClass>();
					currentMahjongData.layoutSingleGridWorks(wolf);
					
					go.SetActive(false);
				}
			}	
		}
		
		currentMahjongData.resetTouchState();

	}

}
