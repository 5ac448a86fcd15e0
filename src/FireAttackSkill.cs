/*
 * A boss skill that places fire effects on up to ten fully uncovered tiles of the current mahjong
 * layout and leaves scorch sprites where fires burn. playSkill picks the target tiles and the fire
 * count. Once isPlaySkill is true, Update shows the cut-in and runs startFireSkill, which spawns
 * one fire per target under the "B-MahjongLayer_0" panel and sets isFireStart_ after 1.5 seconds.
 * Handlers such as spriteIsClear and spriteIsBurn remove fires from fireSpriteControllList_. When
 * that list is empty after the start, Update stops the sound and ends the skill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using ParticlePlayground;


public class FireAttackSkill : AbstractBossSkill
{
	/// <summary>
	/// fireSpriteRemove matches fires by name, so every fire in a run gets a distinct suffix such
	/// as FIRESPRITE_0, FIRESPRITE_1.
	/// </summary>
	private const	string FireSpriteName = "FIRESPRITE_";

	/// <summary>
	/// Scorch objects made by makeBurn; isBurnSprite scans them so a tile is scorched at most once,
	/// and layout changes hide or show them.
	/// </summary>
	private List<GameObject>				burnObjectControllList_;
	/// <summary>
	/// Live fires; once isFireStart_ is set, an empty list ends the skill in Update.
	/// </summary>
	private List<PlaygroundParticlesC>		fireSpriteControllList_;
	/// <summary>
	/// Candidate tiles in the order of the layout's object list; only the first fireCount of them
	/// receive fires.
	/// </summary>
	private List<GameObject>				fireTagetMahjongList_;
	
	private bool							isFirst;
	private int								fireCount;
	private bool							isFireStart_;

	/// <summary>
	/// Sound arguments shared by PlaySFX and StopSFX for the looping fire sound; initPlaySkill
	/// restores them.
	/// </summary>
	private int								playtime_		= 3;
	private int								playindex_		= 36;
	/// <summary>
	/// Incremented before each assignment, so the first scorch sprite of a run gets Index 1.
	/// </summary>
	private int 							burnIndex;
	/// <summary>
	/// Layout captured when the skill starts; interfaceCurrentLayoutChange compares the current
	/// layout against it.
	/// </summary>
	private int								fireAttackLayoutIndex_;
	private UIPanel 						inLayer_;
	
	/// <summary>
	/// Makes only the first burn of a run stop the fire sound.
	/// </summary>
	private bool							isFirstBurn;
	
	public FireAttackSkill(){}
	
	// Interface Event
	public override event RequestDataControllerEventHandler RequestDataControllerEvent;
	
	/// <summary>
	/// Sets both object lists to null, so they must be recreated before use, as playSkill does.
	/// </summary>
	public void initPlaySkill ()
	{
		isPlaySkill								= false;
		isStopSkill								= true;
		isPauseSkill							= false;
		isUsingSkill							= false;
		
		isDestroyMahjongVerify					= false;
		
		burnObjectControllList_					= null;
		fireSpriteControllList_					= null;
		
		fireTagetMahjongList_					= null;
		
		isFirst									= false;
		fireCount								= 0;
		
		playtime_								= 3;
		playindex_								= 36;
		
		isFireStart_							= false;
		burnIndex								= 0;
		inLayer_								= null;		
		
		isFirstBurn								= false;
	}
	
	void Update ()
	{
		if(!isPlaySkill)
		{
			return;
		}
		
		// isDestroyMahjongVerify stays true until the next reset, so the cut-in and coroutine
		// start only once per run.
		if(isPlaySkill && !isUsingSkill && !isDestroyMahjongVerify)
		{
			stageController_.UIRequestInitCutIn(bossName_,
								bossSkill_,	bossType_);
			
			StartCoroutine(startFireSkill());

			isUsingSkill							= true;
			isDestroyMahjongVerify					= true;
		}
		
		// Waiting for isFireStart_ keeps the skill running through the 1.5 second delay even if
		// every fire is already gone.
		if(isPlaySkill && isUsingSkill && isFireStart_ && fireSpriteControllList_.Count == 0)
		{
			stopSFX();
			isFireStart_ = false;
			// logic end
			playSkillChange(false);
		}
	}
	
	public void stopSFX()
	{
		SoundManager.SharedSoundManager.StopSFX(playtime_,playindex_);
	}

	// UnityBaseClassOverride
	public override bool playSkill( bool	option )
	{
		if(isPlaySkill)
		{
			return false;
		}		

		// Clears leftover state from any earlier run before setup.
		initPlaySkill();
		
		playSkillChange(true);

		string m_find_name = "B-MahjongLayer_0";
		inLayer_ = GameObject.Find(m_find_name).GetComponent<UIPanel>();
		
		// Held true during setup and cleared on success, which lets Update start the cut-in and
		// fires.
		isUsingSkill							= true;

		burnObjectControllList_							= new List<GameObject>();
		fireSpriteControllList_							= new List<PlaygroundParticlesC>();

		AbstractStageDataController stage_data	= RequestDataControllerEvent();
		AbstractMahjongListController mahjong_list = stage_data.CurrentMahjongData;

		fireAttackLayoutIndex_					= mahjong_list.UniqueLayoutIndex;

		List<GameObject> currMahjongObjs= mahjong_list.MahjongGameObjects;
		fireTagetMahjongList_ = new List<GameObject>();
				
		for(int i = 0; i < currMahjongObjs.Count; ++i )
		{
			GameObject currMahjongObj = currMahjongObjs[i];
			AdvanceMahjongClass mahjong = currMahjongObj.GetComponent<AdvanceMahjongClass>();
			
			// Only tiles that are active and neither covered nor half covered are targets; each is
			// renamed with its index in the layout list.
			if(!mahjong.IsCovered && !mahjong.IsHalfCovered && currMahjongObj.activeSelf)
			{
				currMahjongObj.name = "FireTargetMahjong_" + i.ToString();
				fireTagetMahjongList_.Add( currMahjongObj );
			}
		}
		
		// With fewer than four uncovered active tiles the skill is not started, and the state set
		// by playSkillChange(true) is undone.
		if(fireTagetMahjongList_.Count < 4)
		{
			BS.log("UnCovered Mahjong too small!!");
			playSkillChange(false);
			initPlaySkill();
			return false;
		}
		
		// Example: 15 candidates cap at 10, and with option false Random.Range(8, 10) gives 8 or
		// 9; 7 candidates stay 7 whatever option is.
		fireCount = fireTagetMahjongList_.Count;
		if(fireCount > 10)
		{
			fireCount = 10;
		}
		
		if(!option)
		{
			if(fireCount == 10)
			{
				int fire_count = Random.Range(8, fireCount);
				fireCount = fire_count;
			}
		}
		
		isUsingSkill = false;

		return true;
	}
	
	public IEnumerator startFireSkill()
	{
		// All fires are spawned in a single frame before the first yield.
		for ( int i = 0; i < fireCount; ++i )
		{
			GameObject targetGO								= GameObject.Find("go_GameObject");
			
			GameObject go									= fireTagetMahjongList_[i];
			AdvanceMahjongClass mahjongObj					= go.GetComponent<AdvanceMahjongClass>();
			tk2dBaseSprite goSpr							= go.GetComponent<tk2dBaseSprite>();

			PlaygroundParticlesC firePrefab					= PlaygroundC.InstantiatePreset("EfferitFireAttack_A");
			
			firePrefab.name									= FireSpriteName + i.ToString();
			FireAttackSpriteClass fireClass						= firePrefab.GetComponent<FireAttackSpriteClass>();
			fireClass.setTimeAndGameObject(6.0f,targetGO);
			fireClass.OrderIndex							= goSpr.SortingOrder;
			fireClass.Pos									= go.transform.localPosition;
			fireClass.UniqueIndex							= mahjongObj.MahjongData.UniqueIndex;
			fireClass.ParentParticle						= firePrefab;

			tk2dButton firemessageClass						= firePrefab.GetComponent<tk2dButton>();
			firemessageClass.targetObject					= targetGO;

			firePrefab.transform.parent						= inLayer_.transform;
			// Offset by (42, 70) from the tile, with z moved 0.01 toward the camera so the fire
			// draws in front of it.
			firePrefab.transform.localPosition				= new Vector3(go.transform.localPosition.x + 42.0f,
			                                                          go.transform.localPosition.y + 70.0f,
						                                go.transform.localPosition.z + -0.01f);
			firePrefab.transform.localScale					= new Vector3(1.0f,1.0f,1.0f);

			                                                          
			fireSpriteControllList_.Add(firePrefab);
			
			if(fireCount-1 == i)
			{
				isFirst=true;
			}
		}

		SoundManager.SharedSoundManager.PlaySFX(3, 035, 0f, 1f);
		
		yield return new WaitForSeconds(1.5f);

		// If the skill was stopped during the wait, the coroutine exits without setting
		// isFireStart_ or starting the loop sound.
		if(!isPlaySkill)
		{
			yield break;
		}

		isFireStart_ = true;
		
		SoundManager.SharedSoundManager.PlaySFX(playtime_, playindex_, 0f, 1f);
		
		yield return null;
	}
	
	/// <summary>
	/// Destroys the tapped object but leaves its entry in burnObjectControllList_; the null checks
	/// on that list skip such entries, because Unity reports destroyed objects as null.
	/// </summary>
	public void OnClickBurnSprite(GameObject go)
	{
		if(!GameManager.SharedGameManager.GlobalInGameBool)
		{
			return;
		}
		
		if(go != null)
		{	
			Destroy(go);
		}
		else
		{
			BS.log("# Error OnClickBurnSprite!!");
		}
	}
	
	/// <summary>
	/// Returns false when a scorch sprite with this unique index already exists, and true
	/// otherwise, including when the list is empty.
	/// </summary>
	public bool isBurnSprite(string uniqueIndex)
	{
		for (int i = 0; i < burnObjectControllList_.Count; ++i)
		{
			GameObject go = burnObjectControllList_[i];
			BurnSpriteClass burn = go.GetComponent<BurnSpriteClass>();
			if (string.Compare(burn.UniqueIndex, uniqueIndex) == 0)
			{
				return false;
			}
		}
		return true;
	}
	
	public void OnClickFireSprite(GameObject go)
	{
		if(!GameManager.SharedGameManager.GlobalInGameBool)
		{
			return;
		}
		FireAttackSpriteClass fireClass = go.GetComponent<FireAttackSpriteClass>();		
		fireClass.touchSprite();
	}
	
	/// <summary>
	/// Builds one scorch layer from the asset bundle "BS_BurnSpritePrefabs_" plus index. It is
	/// placed 20 units above the fire's stored tile position, with alpha 0.55.
	/// </summary>
	public void makeBurn(int index,PlaygroundParticlesC go ,float addZoder)
	{
		string m_find_name = "B-MahjongLayer_0";
		UIPanel m_layer_panel = GameObject.Find(m_find_name).GetComponent<UIPanel>();
		GameObject targetGO = GameObject.Find("go_GameObject");
		
		AssetBundle bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BurnSpritePrefabs_" + index.ToString());
		GameObject burnObject = (GameObject)Instantiate(bundle.mainAsset);
		
		BurnSpriteClass burn = burnObject.GetComponent<BurnSpriteClass>();
		burnIndex++;
		burn.Index = burnIndex;
		FireAttackSpriteClass fireClass = go.GetComponent<FireAttackSpriteClass>();
		burn.UniqueIndex			  = fireClass.UniqueIndex;
		
		tk2dBaseSprite burnSprite = burnObject.GetComponent<tk2dBaseSprite>();
		
		int orderIndex = -1;
		// addZoder picks the sorting offset: -0.01 gives OrderIndex+1 and -0.03 gives +3; any
		// other value leaves -1. Exact float comparison holds because callers pass these same
		// literals.
		if(addZoder == -0.01f)
		{
			orderIndex = fireClass.OrderIndex + 1;
		}
		else if(addZoder == -0.02f)
		{
			orderIndex = fireClass.OrderIndex + 2;
		}
		else if(addZoder == -0.03f)
		{
			orderIndex = fireClass.OrderIndex + 3;
		}

		burnSprite.SortingOrder = orderIndex;

		Color baseColor								= burnSprite.color;
		Color subColor								= new Color(baseColor.r,
		                                   baseColor.g,baseColor.b,0.55f);

		burnSprite.color							= subColor;

		Vector3 targetPos							= fireClass.Pos;
		
		tk2dButton burnMessage						= burnObject.GetComponent<tk2dButton>();
		burnMessage.targetObject					= targetGO;

		burnObject.transform.parent					= m_layer_panel.transform;
		burnObject.transform.localPosition			= new Vector3(targetPos.x, targetPos.y + 20.0f,
		                                                          targetPos.z + addZoder);
		burnObject.transform.localScale				= new Vector3(1.0f,1.0f,1.0f);
		
		burnObjectControllList_.Add(burnObject);
	}
	
	public void spriteIsClear (GameObject go)
	{
		BS.log("it's Clear "+ go);
		
		PlaygroundParticlesC clearSprite			= go.GetComponent<PlaygroundParticlesC>();
		fireSpriteRemove(clearSprite);
	}
	
	/// <summary>
	/// Finds the fire by name; it does nothing when the list is null, as after clearFireSkill, or
	/// when no name matches.
	/// </summary>
	public void fireSpriteRemove(PlaygroundParticlesC sprite)
	{
		int delIndex = -1;
		
		if(fireSpriteControllList_!=null)
		{
			for (int i = 0; i < fireSpriteControllList_.Count; ++i)
			{
				PlaygroundParticlesC fireSprite = fireSpriteControllList_[i];
				int compVal = string.Compare(sprite.name, fireSprite.name );
				if(compVal == 0)
				{
					delIndex = i;
					break;
				}
			}
			
			if(delIndex != -1)
			{
				fireSpriteControllList_.RemoveAt(delIndex);
				sprite.gameObject.SetActive(false);
				Destroy(sprite.gameObject);
			}
		}	
	}
	
	/// <summary>
	/// Turns a fire into three scorch layers on its tile, unless that tile is already scorched, and
	/// then removes the fire.
	/// </summary>
	public void spriteIsBurn(GameObject go)
	{
		if(!isFirstBurn)
		{
			stopSFX();
			isFirstBurn = true;
		}

		PlaygroundParticlesC burnSprite			= go.GetComponent<PlaygroundParticlesC>();
		FireAttackSpriteClass fireClass			= go.GetComponent<FireAttackSpriteClass>();

		if( isBurnSprite(fireClass.UniqueIndex)) 
		{
			makeBurn(1,burnSprite,-0.01f);
			makeBurn(2,burnSprite,-0.02f);
			makeBurn(3,burnSprite,-0.03f);
		}
		
		fireSpriteRemove(burnSprite);
	}

	/// <summary>
	/// Same scorch creation as spriteIsBurn without removing the fire; the caller destroys it.
	/// </summary>
	public void layoutChangeSpriteIsBurn(PlaygroundParticlesC sprite)
	{
		BS.log("it's Burn "+ sprite);
		
		FireAttackSpriteClass fireClass		= sprite.GetComponent<FireAttackSpriteClass>();
		if( isBurnSprite(fireClass.UniqueIndex)) 
		{
			makeBurn(1,sprite,-0.01f);
			makeBurn(2,sprite,-0.02f);
			makeBurn(3,sprite,-0.03f);
		}
	}
	
	// Override Interface
	public override void interfaceCurrentLayoutChange ()
	{
		if(!isPlaySkill)
		{
			return;
		}
		
		AbstractStageDataController stage_data = RequestDataControllerEvent();		
		AbstractMahjongListController mahjong_list = stage_data.CurrentMahjongData;

		// Leaving the skill's layout turns every fire into scorch and empties the fire list. If
		// isFireStart_ is set, Update then ends the skill. Scorch is hidden and shown again on
		// return to the original layout.
		if(mahjong_list.UniqueLayoutIndex != fireAttackLayoutIndex_)
		{
			// FireSprite destroy
			foreach (PlaygroundParticlesC sprite in fireSpriteControllList_)
			{			
				layoutChangeSpriteIsBurn(sprite);
				Destroy(sprite.gameObject);
			}
			fireSpriteControllList_ = null;
			
			fireSpriteControllList_ = new List<PlaygroundParticlesC>();
			
			foreach (GameObject sprite in burnObjectControllList_)
			{
				if(sprite!=null)
				{
					sprite.SetActive(false);
				}
			}
		}
		else
		{
			foreach (GameObject sprite in burnObjectControllList_)
			{
				if(sprite!=null)
				{
					sprite.SetActive(true);
				}
			}
		}
	}
	
	/// <summary>
	/// Destroys every fire and scorch object and nulls both lists, so a second call returns early.
	/// </summary>
	public void clearFireSkill()
	{
		BS.log("Call clearFireSkill");
		if(fireSpriteControllList_==null && burnObjectControllList_ == null)
		{
			return;
		}

		if(fireSpriteControllList_!=null)
		{
			foreach (PlaygroundParticlesC sprite in fireSpriteControllList_)
			{			
				Destroy(sprite.gameObject);
			}
			fireSpriteControllList_ = null;
		}
		
		if(burnObjectControllList_ != null)
		{
			foreach (GameObject sprite in burnObjectControllList_)
			{			
				Destroy(sprite);
			}
			burnObjectControllList_ = null;
		}
	}
	
	public override bool interfaceUsingStopSkill ()
	{
		// Reports whether the skill is active and can be stopped.
		if(!isPlaySkill)
		{
			return false;
		}
		return true;
	}
	
	/// <summary>
	/// Objects are destroyed and play state cleared before initPlaySkill resets the fields and
	/// restores the sound arguments.
	/// </summary>
	public override void interfaceStopSkill ()
	{
		clearFireSkill();
		playSkillChange(false);
		stopSFX();
		initPlaySkill();
	}
}
