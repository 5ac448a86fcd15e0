/*
 * Turns the last two removed tiles back into a pair of army tiles as a boss skill. playSkill
 * resets state through initBossSkill, then summonArmy takes the final two entries of the backup
 * list. It gives both tiles one random sprite name and index from the table Start builds, restores
 * them to the board and fades uncovered ones in under a magic circle effect. While that animation
 * runs, Update keeps their buttons disabled; magicCicleComplete counts finished circles and, once
 * all have reported, re-enables the buttons and ends the skill. The clear methods later hide the
 * tracked army tiles.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class BlackArmySummonsSkill : AbstractBossSkill
{
	public override event RequestDataControllerEventHandler RequestDataControllerEvent;
	public override event RequestStageEffectsEventHandler RequestStageEffectsEvent;

	private AbstractStageDataController dataController;
	private AbstractMahjongListController currentMahjongData;
	private Dictionary<string, int> mahjongNameDic_;
	private List<string> mahjongNameList_ = new List<string>();

	private int mahjongCount_;
	private int currentMahjongCount_;
	/// <summary>
	/// Tiles from the current summon whose buttons stay off during the animation; it is null
	/// between summons, created lazily in summonArmy and dropped again in magicCicleComplete.
	/// </summary>
	private List<GameObject> lastObject_;
	private bool isAnimationFlag_;
	private bool isFirstCutIn_;
	/// <summary>
	/// Holds one inner list per summon; initBossSkill replaces it on each playSkill, which drops
	/// groups from earlier casts.
	/// </summary>
	private List<List<GameObject>> blackArmyMahjongList_;
	private AbstractStageEffects effect;

	public void initBossSkill()
	{
		blackArmyMahjongList_ = null;
		blackArmyMahjongList_ = new List<List<GameObject>>();

		isUsingSkill = false;
		isStopSkill = false;
		mahjongCount_ = 0;
		currentMahjongCount_ = 0;
		// Both objects come from whoever handles the two request events, so they must be
		// subscribed before playSkill; invoking an event with no subscribers throws.
		dataController = RequestDataControllerEvent();
		currentMahjongData = dataController.CurrentMahjongData;
		effect = RequestStageEffectsEvent();
	}

	public override bool playSkill(bool option)
	{
		initBossSkill();
		BS.log("BlackArmySummonsSkill ");
		// Marks the skill as playing before summoning; summonArmy clears this on the pair-count
		// exit, or magicCicleComplete clears it when the animation ends.
		playSkillChange(true);
		summonArmy();
		return true;
	}

	void Start()
	{
		virtualSettingStageController();
		virtualSettingBossIndex();

		// The two lists are parallel: entry i of textureList pairs with entry i of nameList, so
		// both must keep the same length and order.
		List<string> textureList = new List<string> { "Skeleton_A1", "Skeleton_A2", "Skeleton_B1", "Skeleton_B2", "Dullahan_A", "Dullahan_B", "Zombie_A", "Zombie_B" };
		List<int> nameList = new List<int> { 101, 102, 103, 104, 110, 111, 135, 136 };

		mahjongNameDic_ = new Dictionary<string, int>();
		for (int i = 0; i < textureList.Count; i++)
		{
			string mahjongName = textureList[i];
			int mahjongIndex = nameList[i];
			// The sprite name is the texture name with the "BS_ZALVANO_" prefix; it also keys
			// mahjongNameDic_.
			string orderName = "BS_ZALVANO_" + mahjongName;
			mahjongNameList_.Add(orderName);
			// Dictionary.Add throws on a repeated key, so every texture name here must be
			// distinct.
			mahjongNameDic_.Add(orderName, mahjongIndex);
		}
	}

	void Update()
	{
		// Runs every frame: while the summon animation plays, the tracked tiles are forced
		// untouchable; once both flags are down, the enable pass runs.
		if (isAnimationFlag_ && isPlaySkill)
		{
			checkMahjongTouchDisable();
		}

		else if (!isAnimationFlag_ && !isPlaySkill)
		{
			checkMahjongTouchEnable();
		}
	}

	public void checkMahjongTouchDisable()
	{
		if (lastObject_ == null) return;
		for (int i = 0; i < lastObject_.Count; i++)
		{
			GameObject mahjong = lastObject_[i];

			tk2dButton tk2dbutton = mahjong.GetComponent<tk2dButton>();

			if (tk2dbutton.enabled == true)
			{
				tk2dbutton.enabled = false;
			}
		}
	}

	public void checkMahjongTouchEnable()
	{
		if (lastObject_ == null) return;
		for (int i = 0; i < lastObject_.Count; i++)
		{
			GameObject mahjong = lastObject_[i];

			tk2dButton tk2dbutton = mahjong.GetComponent<tk2dButton>();

			if (tk2dbutton.enabled == true)
			{
				tk2dbutton.enabled = true;
			}
		}
	}

	public void summonArmy()
	{
		List<GameObject> removeList = currentMahjongData.BackupMahjongData;
		// With fewer than one removed pair there is nothing to bring back, so the skill ends at
		// once.
		int pairCount = currentMahjongData.removePairCount();
		List<GameObject> mahjongList = new List<GameObject>();
		if (pairCount < 1)
		{
			BS.log("# Error BalckArmySummonsSkill Pair Count Small !!");
			playSkillChange(false);
			return;
		}
		// i runs 1 then 2, taking the last and then the second-to-last backup entries; with five
		// backups it picks indices 4 and 3.
		for (int j = 2, i = 1; i < j + 1; i++)
		{
			mahjongList.Add(removeList[removeList.Count - i]);
		}

		BS.log("<color=lightblue>Message: BlackArmySummons TargetCount  " + mahjongList.Count + "</color>");
		if (mahjongList.Count > 2 || mahjongList.Count < 0)
		{
			BS.log("<color=red> BalckArmySummonsSkill Target List Error </color>");
			return;
		}

		// With int bounds Random.Range excludes the maximum, so with eight names armyType is 0 to
		// 7.
		int armyType = UnityEngine.Random.Range(0, mahjongNameList_.Count);

		string mahjongName = mahjongNameList_[armyType];
		int mahjongIndex = mahjongNameDic_[mahjongName];
		List<AdvanceMahjongClass> mahjongListCopy = new List<AdvanceMahjongClass>();
		for (int i = 0; i < mahjongList.Count; i++)
		{
			GameObject mahjong = mahjongList[i];
			AdvanceMahjongClass mah = mahjong.GetComponent<AdvanceMahjongClass>();
			// Both tiles receive the same index and sprite name, so the pair shares one army type.
			mah.MahjongData.Index = mahjongIndex;
			mahjongListCopy.Add(mah);

			tk2dBaseSprite spr = mahjong.GetComponent<tk2dBaseSprite>();
			spr.SetSprite(mahjongName);
			mah.MahjongData.Name = mahjongName;
		}
		blackArmyMahjongList_.Add(mahjongList);

		for (int i = 0; i < mahjongListCopy.Count; i++)
		{
			AdvanceMahjongClass mah = mahjongListCopy[i];
			if (mah.IsNightVisionBlock)
			{
				mah.IsNightVisionBlock = false;
			}
		}

		// Puts the two tiles back into the current layout data through their components, then
		// resets touch state.
		currentMahjongData.restoreUniqueIndexMahjonDataWorks(mahjongListCopy);
		currentMahjongData.resetTouchState();

		// The cut-in plays only on this component's first summon, because initBossSkill never
		// resets the flag.
		if (!isFirstCutIn_)
		{
			stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);
			isFirstCutIn_ = true;
		}

		for (int i = 0; i < mahjongList.Count; i++)
		{
			GameObject mahjong = mahjongList[i];

			if (lastObject_ == null)
			{
				lastObject_ = new List<GameObject>();
			}
			lastObject_.Add(mahjong);

			AdvanceMahjongClass mah = mahjong.GetComponent<AdvanceMahjongClass>();

			// Uncovered tiles start fully transparent so the fade can take alpha from 0 to 1;
			// covered tiles keep their colour and get no effect.
			if (!mah.IsCovered)
			{
				tk2dSprite material = mahjong.GetComponent<tk2dSprite>();
				Color tempColor = material.color;
				Color newCostume = new Color(tempColor.r, tempColor.g, tempColor.b, 0.0f);
				material.color = newCostume;
			}
		}

		mahjongCount_ = 0;
		currentMahjongCount_ = 0;
		isUsingSkill = false;
		isAnimationFlag_ = true;
		// StartCoroutine runs the coroutine up to its first yield before returning, so
		// mahjongCount_ already holds the number of uncovered tiles. If both tiles are covered it
		// stays 0, and the direct call below ends the skill (currentMahjongCount_ 1 >= 0).
		StartCoroutine(blackarmyMakeMahjong(mahjongList));
		if (mahjongCount_ == 0)
		{
			magicCicleComplete(null);
		}
	}

	public IEnumerator blackarmyMakeMahjong(List<GameObject> list)
	{
		for (int i = 0; i < list.Count; i++)
		{
			GameObject go = list[i];
			AdvanceMahjongClass mah = go.GetComponent<AdvanceMahjongClass>();
			if (!mah.IsCovered)
			{
				// Each started circle adds one to mahjongCount_, the total that magicCicleComplete
				// waits for.
				effect.newMagicCircleEffect(go, this);
				blackarmyMahjongFadeInStart(go);
				mahjongCount_++;
			}
		}
		yield return null;
	}

	public void blackarmyMahjongFadeInStart(GameObject go)
	{
		// iTween takes alpha to 1 over 1.3 seconds, then calls
		// blackarmyMahjongFadeInStartOnComplete on this skill's GameObject with the tile as
		// argument.
		Hashtable ht = new Hashtable();
		ht.Add("tk2dalpha", 1f);
		ht.Add("time", 1.3f);
		ht.Add("oncomplete", "blackarmyMahjongFadeInStartOnComplete");
		ht.Add("oncompletetarget", base.gameObject);
		ht.Add("oncompleteparams", go);

		iTween.tk2dColorTo(go, ht);
	}

	public void blackarmyMahjongFadeInStartOnComplete(GameObject go)
	{
		BS.log("<color=lightblue> mahjongFadeInStartOnComplete: " + go.name + "Active Status: " + go.activeSelf + "</color>");
	}

	public override void magicCicleComplete(GameObject go)
	{
		currentMahjongCount_++;
		// Once the calls reach the started count, every tracked tile gets its button back,
		// tracking is dropped and the skill is marked finished; with two circles this happens on
		// the second call.
		if (currentMahjongCount_ >= mahjongCount_)
		{
			for (int i = 0; i < lastObject_.Count; i++)
			{
				GameObject mahjong = lastObject_[i];
				tk2dButton tk2dbutton = mahjong.GetComponent<tk2dButton>();
				tk2dbutton.enabled = true;
			}
			lastObject_ = null;
			isAnimationFlag_ = false;
			playSkillChange(false);
		}
	}

	/// <summary>
	/// Fetches the current layout data fresh instead of reusing the cached reference, then hides
	/// every tracked army tile and hands it to layoutSingleGridWorks.
	/// </summary>
	public void clearBalckArmyMahjong()
	{
		dataController = RequestDataControllerEvent();
		currentMahjongData = dataController.CurrentMahjongData;
		foreach (var tempList in blackArmyMahjongList_)
		{
			foreach (var mahjong in tempList)
			{
				AdvanceMahjongClass mah = mahjong.GetComponent<AdvanceMahjongClass>();
				mahjong.SetActive(false);
				currentMahjongData.layoutSingleGridWorks(mah);
			}
		}
		blackArmyMahjongList_ = null;
		blackArmyMahjongList_ = new List<List<GameObject>>();
	}

	public void releaseList()
	{
		int index = -1;
		// Each call removes only the last group holding an inactive tile; if groups 0 and 2 are
		// affected, the first call removes 2 and the next removes 0.
		for (int i = 0; i < blackArmyMahjongList_.Count; i++)
		{
			List<GameObject> mahjongList = blackArmyMahjongList_[i];
			foreach (var mahjong in mahjongList)
			{
				if (!mahjong.activeSelf)
				{
					index = i;
				}
			}
		}
		if (index != -1)
		{
			blackArmyMahjongList_.RemoveAt(index);
			BS.log("delete");
		}
	}

	public void clearUnActiveMahjong()
	{
		int count = blackArmyMahjongList_.Count;
		// The count is taken before any removal, and each call removes at most one group, so this
		// many calls clears every group that holds an inactive tile.
		for (int i = 0; i < count; i++)
		{
			releaseList();
		}
	}

	public void clearAnyBlackArmyMahjong()
	{
		dataController = RequestDataControllerEvent();
		currentMahjongData = dataController.CurrentMahjongData;

		// Groups with an inactive tile are dropped first, so only groups still fully active are
		// hidden and passed to layoutSingleGridWorks.
		clearUnActiveMahjong();

		foreach (var tempList in blackArmyMahjongList_)
		{
			foreach (var mahjong in tempList)
			{
				AdvanceMahjongClass mah = mahjong.GetComponent<AdvanceMahjongClass>();
				mahjong.SetActive(false);
				currentMahjongData.layoutSingleGridWorks(mah);
			}
		}

		blackArmyMahjongList_ = null;
		blackArmyMahjongList_ = new List<List<GameObject>>();
	}

	public override void interfaceStopSkill()
	{
		clearAnyBlackArmyMahjong();
		isStopSkill = true;
		playSkillChange(false);
	}

	public override void interfacePauseSkill(bool flag)
	{
		isPauseSkill = flag;
	}
}
