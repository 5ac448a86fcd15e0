/*
 * Runs a boss skill that covers a fixed number of board tiles with clickable phantom tiles showing
 * random faces. playSkill checks the pair count from the current mahjong list, picks the last
 * tiles of the backup list as targets and marks the skill live. Update later starts phantomStart
 * once, which shows the cut-in, plays a sound and records a release deadline. phantomStart also
 * runs makePhantomsMahjong to place each phantom on layer 1 at its target's local position.
 * interfaceStopSkill and clearPhantomMahjongData destroy the phantoms.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PhantomSummonsSkill : AbstractBossSkill 
{
	public override event RequestDataControllerEventHandler 	RequestDataControllerEvent;
	public override event RequestStageEffectsEventHandler		RequestStageEffectsEvent;

	/// <summary>
	/// Number of pairs required, and half the number of phantoms. playSkill sets it to 2 when
	/// option is false and to 3 when option is true.
	/// </summary>
	private int MinPairCount = 3;

	/// <summary>
	/// Seconds added to the current level time to form autoreleaseTime_ in phantomStart.
	/// </summary>
	private float autoreleaseTimeValue_ 					= 13.0f;
	private bool isTimeCheck_ = true;

	private	List<string> mahjongNameList_;
	private List<GameObject> phantomPrefabsList_;

	private int phantomMahjongCount_;
	/// <summary>
	/// Magic circle completions, counted against phantomMahjongCount_ in magicCicleComplete.
	/// </summary>
	private int currentphantomMahjongCount_;
	private float autoreleaseTime_;

	private	List<GameObject> target_;
	/// <summary>
	/// Keeps Update from starting phantomStart more than once per play; only initPlaySkill clears
	/// it.
	/// </summary>
	private bool isFirst;

	public void initPlaySkill()
	{
		isPlaySkill = false;
		isStopSkill = true;
		isPauseSkill = false;
		
		isLiveSkill = false;
		
		isFirst = false;

		isUsingSkill = false;
		isDestroyMahjongVerify = false;

		// Each face name gets the BS_ZALVANO_ prefix to form the sprite name used by makePhantom.
		mahjongNameList_ = new List<string>();
		List<string> mahjongNameList = new List<string>();
		mahjongNameList.Add("Shylph_A");
		mahjongNameList.Add("Shylph_B");
		mahjongNameList.Add("Gnome_A");
		mahjongNameList.Add("Gnome_B");
		mahjongNameList.Add("Salamander_A");
		mahjongNameList.Add("Salamander_B");
		mahjongNameList.Add("Undine_A");
		mahjongNameList.Add("Undine_B");

		mahjongNameList.Add("Time_Potion");
		mahjongNameList.Add("Bullet");
		mahjongNameList.Add("Gold_Coin");
		mahjongNameList.Add("Holy_Water");
		mahjongNameList.Add("Hardner");
		mahjongNameList.Add("Fire_Extinguisher");
		mahjongNameList.Add("Rock_Salt_Bullet");
		mahjongNameList.Add("Reverse_Potion");
		mahjongNameList.Add("Gold_Sack");
		mahjongNameList.Add("Silver_Bullet");
		mahjongNameList.Add("Holy_Bullet");
		mahjongNameList.Add("Bible");
		mahjongNameList.Add("Old_Bible");
		mahjongNameList.Add("Gold_Bar");
		mahjongNameList.Add("Ten_Gold_Bars");
		mahjongNameList.Add("Emerald");
		mahjongNameList.Add("Sapphire");
		mahjongNameList.Add("Diamond");
		
		mahjongNameList.Add("Wolf_A");
		mahjongNameList.Add("Wolf_B");
		mahjongNameList.Add("Wererat_A");
		mahjongNameList.Add("Werewolf_A");
		mahjongNameList.Add("Werewolf_B");
		mahjongNameList.Add("Kerberos_A");
		mahjongNameList.Add("Kerberos_B");
		foreach (string file in mahjongNameList)
		{
			string searchFile = "BS_ZALVANO_" + file;
			mahjongNameList_.Add(searchFile);
		}

		phantomPrefabsList_ = new List<GameObject>();
		
		phantomMahjongCount_ = 0;
		currentphantomMahjongCount_ = 0;
		
		autoreleaseTimeValue_ = 13.0f;
		autoreleaseTime_ = 0.0f;
		isTimeCheck_ = true;
	}
	
	void Start ()
	{
		virtualSettingStageController();
		virtualSettingBossIndex();
	}

	public override bool playSkill(bool option)
	{
		if ( isPlaySkill == true )
			return false;
		
		initPlaySkill();

		// isUsingSkill stays true through validation and is cleared only on success, which is what
		// lets Update start the phantoms.
		isUsingSkill = true;

		if( option == false )
		{
			MinPairCount = 2;
		}
		else
		{
			MinPairCount = 3;
		}

		AbstractStageDataController sdc = RequestDataControllerEvent.Invoke();
		AbstractMahjongListController cMD = sdc.CurrentMahjongData;		
		List<GameObject> tBackup = cMD.BackupMahjongData;

		int pairCount = cMD.removePairCount();
		
		target_ = new List<GameObject>();
		
		if ( pairCount < MinPairCount )
		{
			// 현재 마작 배치에 퐁이 MinPairCount 개보다 적을 경우.
			
			BS.log("# Error PhantomSummonsSkill Pair Count Small !!");
			
			playSkillChange(false);
			
			return false;
		}
		
		// pairCount is at least MinPairCount here, so the cap always applies and targetCount ends
		// as 4 or 6. Example: pairCount 5 with MinPairCount 3 gives 10, which is capped to 6.
		int targetCount = (pairCount * 2);
		
		if ( targetCount >= MinPairCount * 2)
		{
			targetCount = (MinPairCount * 2);
		}
		
		if ( tBackup.Count < targetCount )
		{
			BS.log("# Error PhantomSummonsSkill Point too big !!");
			
			playSkillChange(false);
			
			return false;		
		}
		
		// Takes the last targetCount tiles of the backup list, newest first. With 10 entries and
		// targetCount 6, that is indices 9 down to 4.
		for ( int i = 1; i < (targetCount + 1); i++ )
		{
			target_.Add(tBackup[(tBackup.Count - i)]);				
		}

		playSkillChange(true);
		isLiveSkill = true;

		isUsingSkill = false;

		return true;
	}

	public IEnumerator phantomStart()
	{
		List<GameObject> target = target_;

		StartCoroutine(phantomController(target));

		stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);
		
		SoundManager.SharedSoundManager.PlaySFX(3, 33, 0.0f, 1.0f);

		// Deadline in level time: a call at 20 s gives 33 s.
		autoreleaseTime_ = Time.timeSinceLevelLoad + autoreleaseTimeValue_;
		
		isTimeCheck_ = true;

		yield return null;
	}
	
	public IEnumerator phantomController(List<GameObject> target)
	{
		// Waits until every phantom exists before setting isUsingSkill and resetting both phantom
		// counters to 0.
		yield return StartCoroutine(makePhantomsMahjong(target));

		isUsingSkill = true;

		phantomMahjongCount_ = 0;
		currentphantomMahjongCount_ = 0;
		
		yield return null;
	}
	
	public IEnumerator makePhantomsMahjong(List<GameObject> target)
	{
		phantomPrefabsList_ = new List<GameObject>();
		
		AbstractStageEffects effect = RequestStageEffectsEvent.Invoke();

		for (int i = 0; i < target.Count; i++)
		{
			GameObject go = target[i];
			AdvanceMahjongClass mah = go.GetComponent<AdvanceMahjongClass>();
			
			// Uncovered tiles get a magic circle effect and their phantom at once. Each covered
			// tile first waits 0.3 s, so the loop takes longer the more covered targets there are.
			if (mah.IsCovered == false)
			{
				effect.newMagicCircleEffect(go, this);
				makePhantom(go);
			}
			else
			{
				yield return new WaitForSeconds(0.3f);
				
				makePhantom(go);
			}
		}

		yield return null;
	}

	public void makePhantom(GameObject go)
	{
		string layerName = "B-MahjongLayer_1";
		UIPanel panel = GameObject.Find(layerName).GetComponent<UIPanel>();

		GameObject BGProtoType = GameObject.Find("go_GameObject");
		AdvanceMahjongClass mah = go.GetComponent<AdvanceMahjongClass>();
		tk2dBaseSprite tBase = go.GetComponent<tk2dBaseSprite>();

		AssetBundle fantom = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_PhantomsPrefab_A");
		GameObject phantomObject = (GameObject)Instantiate(fantom.mainAsset);

		SkillPhantomMahjongClass phantom = phantomObject.GetComponent<SkillPhantomMahjongClass>();
		phantom.initSkillPhantomMahjongClass();

		//마작 이름을 랜덤으로 찾아온다.
		int randomRtn = Random.Range(0 , mahjongNameList_.Count);
		// Random.Range with ints excludes the upper bound, so the index always falls inside the
		// name list.
		string rndName = mahjongNameList_[randomRtn];

		tk2dBaseSprite newBase = phantomObject.GetComponent<tk2dBaseSprite>();
		newBase.SetSprite(rndName);
		newBase.SortingOrder = tBase.SortingOrder;
		Color oriColor = newBase.color;
		// Alpha 0 keeps the phantom invisible until mahjongFadeInStart fades it in.
		Color newColor = new Color(oriColor.r, oriColor.g, oriColor.b, 0.0f);
		
		newBase.color = newColor;
		
		float xPos = go.transform.localPosition.x;
		float yPos = go.transform.localPosition.y;
		float zPos = go.transform.localPosition.z;
		
		phantomObject.transform.parent = panel.transform;
		phantomObject.transform.localPosition = new Vector3(xPos, yPos, zPos);
		phantomObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

		tk2dButton button = phantomObject.GetComponent<tk2dButton>();
		button.targetObject = BGProtoType;
		// Clicks are sent under this name to go_GameObject; ZoneTwoBossStageController defines a
		// method with this name.
		button.messageName = "OnClickPhantomMahjong";

		AbstractStageEffects effect = RequestStageEffectsEvent.Invoke();
		effect.mahjongFadeInStart(phantomObject);

		if (phantomPrefabsList_ == null)
		{
			phantomPrefabsList_ = new List<GameObject>();
		}
		phantomPrefabsList_.Add(phantomObject);
		phantomMahjongCount_ ++;
	}

	private void Update()
	{
		if( isPlaySkill == false )
			return;

		if( isUsingSkill == false && isDestroyMahjongVerify == false && isFirst == false)
		{
			StartCoroutine(phantomStart());
			isFirst = true;
			playSkillChange(false);
			return;
		}
	}

	/// <summary>
	/// Counts finished magic circles and asks the stage to resume its timer once the count reaches
	/// phantomMahjongCount_.
	/// </summary>
	public void magicCicleComplete(GameObject go)
	{
		currentphantomMahjongCount_ ++;
		if (currentphantomMahjongCount_ >= phantomMahjongCount_)
		{
			stageController_.UIRequestResumeTimer();
		}
	}

	/// <summary>
	/// Destroys each phantom that is still alive, skipping ones already destroyed, then drops the
	/// list.
	/// </summary>
	public void clearPhantomMahjongData()
	{
		
		if (phantomPrefabsList_ != null)
		{
			foreach (GameObject phantom in phantomPrefabsList_)
			{
				if (phantom != null)
				{
					Destroy(phantom);
				}
			}
		}
		
		phantomPrefabsList_ = null;
		
		playSkillChange(false);
	}	
	
	public override bool interfaceUsingStopSkill()
	{
		if (isLiveSkill == false)
			return false;
		
		return true;
	}
	
	public override void interfaceStopSkill()
	{
		if (isLiveSkill == false)
			return;
		
		// Cleared first, so a second call returns at once.
		isLiveSkill = false;
		
		clearPhantomMahjongData();
		
		playSkillChange(false);
	}
}
