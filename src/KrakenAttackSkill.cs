/*
 * Runs a boss skill in which two kraken legs rise over the board and must be tapped down before
 * the skill ends. Each leg is made of a body and a head. playSkill resets state and starts a
 * chain: the right shadow leg tweens in, and its iTween completion callback spawns and tweens the
 * left one. That callback starts startMainLeg, which spawns both real legs and then the two health
 * bars. Each tap on a leg advances its bar, and the fifth tap sends completeAction and tweens that
 * leg's shadow back to its spawn point. Update ends the skill once both legs are hit,
 * completeLegAction has reported and both shadow retreats have finished; destroyKrakenLeg then
 * removes everything.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class KrakenAttackSkill : AbstractBossSkill
{
	/// <summary>
	/// The count is compared before it is incremented, so with 4 the fifth tap on a leg is the
	/// finishing one.
	/// </summary>
	private const int RightHitCounter		= 4;
	private const int LeftHitCounter		= 4;
	
	private float checkTime_;
	
	private BossKrakenClassController rightBody_;
	private BossKrakenClassController rightHead_;
	private BossKrakenClassController leftBody_;
	private BossKrakenClassController leftHead_;
	
	private GameObject leftShadowLeg_;
	private GameObject rightShadowLeg_;
	
	/// <summary>
	/// Set when a leg takes its finishing tap or is forced by interfaceStopSkill; Update needs
	/// both.
	/// </summary>
	private bool isLeftLeg;
	private bool isRightLeg;
	
	/// <summary>
	/// One flag for each index 1 to 4 accepted by completeLegAction. startMainLeg gives these same
	/// indices to the right body, right head, left body and left head through setupAnimation.
	/// </summary>
	private bool isOne;
	private bool isTwo;
	private bool isThree;
	private bool four;
	
	/// <summary>
	/// Set by completeLegAction. isRightShadow and isLeftShadow are set by the iTween callbacks
	/// once each shadow leg has returned.
	/// </summary>
	private bool isCompleteLegAction;
	private bool isRightShadow;
	private bool isLeftShadow;
	
	protected SkeletonAnimation leftHealthBar_;
	protected SkeletonAnimation rightHealthBar_;
	/// <summary>
	/// Taps counted per leg. destroyKrakenLeg resets them to 0, and so does any tap that arrives
	/// while the bar does not exist.
	/// </summary>
	protected int leftHealthBarCount_;
	protected int rightHealthBarCount_;
	
	private GameObject krakenLeftPfs;
	private GameObject krakenRightPfs;

	private float testTimeValue_ 			= 10.0f;

	/// <summary>
	/// Returns every flag and reference to its starting value before a new play. It only drops
	/// references and does not destroy objects left from a previous run.
	/// </summary>
	public void initPlaySkill()
	{
		isPlaySkill = false;
		isStopSkill = true;
		isPauseSkill = false;
		isUsingSkill = false;
		isDestroyMahjongVerify = false;
		
		isLeftLeg = false;
		isRightLeg = false;
		isOne = false;
		isTwo = false;
		isThree = false;
		four = false;
		isCompleteLegAction = false;
		isRightShadow = false;
		isLeftShadow = false;
		
		checkTime_ = 0;
		
		rightBody_ = null;
		rightHead_ = null;
		leftBody_ = null;
		leftHead_ = null;
		
		leftShadowLeg_ = null;
		rightShadowLeg_ = null;
		
		isLeftLeg = false;
		isRightLeg = false;
		
		leftHealthBar_ = null;
		rightHealthBar_ = null;
		leftHealthBarCount_ = 0;
		rightHealthBarCount_ = 0;
		
		krakenLeftPfs = null;
		krakenRightPfs = null;
		
		isLiveSkill = false;
	}

	public override bool playSkill(bool option)
	{
		BS.log("KrakenAttackSkill !!");
		
		// A play already in progress refuses a second start and reports false.
		if ( isPlaySkill == true )
			return false;
		
		initPlaySkill();
		
		playSkillChange(true);
		isLiveSkill = true;
		
		// The cut-in is requested as the right shadow leg starts moving. The rest of the sequence
		// is driven by tween callbacks and a coroutine, not by this method.
		stageController_.UIRequestInitCutIn(bossName_, bossSkill_, bossType_);
		makeKrakenShadowLeg();
		
		return true;
	}
	
	public void makeKrakenShadowLeg()
	{
		
		// Shadow legs sit on layer 4, the real legs on layer 5 and the health bars on layer 2.
		// GameObject.Find only finds active objects, so the panel must be active.
		string layerName = "B-MahjongLayer_4";
		UIPanel panel = GameObject.Find(layerName).GetComponent<UIPanel>();
		
		AssetBundle asset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_RightShadowLeg");
		rightShadowLeg_ = (GameObject)Instantiate(asset.mainAsset);
		rightShadowLeg_.transform.parent = panel.transform;
		// Start point of the right shadow. animationRightKrakenShadowLegEndWork later tweens back
		// to this exact position, so change both together.
		rightShadowLeg_.transform.localPosition = new Vector3(305.0f, -565.0f, 0.0f);
		rightShadowLeg_.transform.localScale = new Vector3(320.0f, 320.0f, 320.0f);

		animationRightKrakenShadowLeg(1113.0f, -7.0f, 0.7f);
	}

	public void animationRightKrakenShadowLeg(float targetX, float targetY, float time)
	{
		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal", true);
		moveToHash.Add("x", targetX);
		moveToHash.Add("y", targetY);
		moveToHash.Add("time", time);
		moveToHash.Add("easetype", iTween.EaseType.linear);
		// iTween sends this method name as a message to oncompletetarget, so renaming the method
		// breaks the chain that spawns the left leg.
		moveToHash.Add("oncomplete", "animationRightKrakenShadowLegOnComplete");
		moveToHash.Add("oncompletetarget", gameObject);
		iTween.MoveTo(rightShadowLeg_, moveToHash);
	}

	public void animationRightKrakenShadowLegOnComplete()
	{
		string layerName = "B-MahjongLayer_4";
		UIPanel panel = GameObject.Find(layerName).GetComponent<UIPanel>();
		
		AssetBundle asset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_LeftShadowLeg");
		leftShadowLeg_ = (GameObject)Instantiate(asset.mainAsset);
		leftShadowLeg_.transform.parent = panel.transform;
		// This is also the position that animationLeftKrakenShadowLegEndWork retreats to.
		leftShadowLeg_.transform.localPosition = new Vector3(1446.0f, -232.0f, 0.0f);
		leftShadowLeg_.transform.localScale = new Vector3(320.0f, 320.0f, 320.0f);

		
		animationLeftKrakenShadowLeg(700, 116, 0.5f);
	}

	public void animationLeftKrakenShadowLeg(float targetX, float targetY, float time)
	{
		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal", true);
		moveToHash.Add("x", targetX);
		moveToHash.Add("y", targetY);
		moveToHash.Add("time", time);
		moveToHash.Add("easetype", iTween.EaseType.linear);
		moveToHash.Add("oncomplete", "animationLeftKrakenShadowLegOnComplete");
		moveToHash.Add("oncompletetarget", gameObject);
		iTween.MoveTo(leftShadowLeg_, moveToHash);
	}

	public void animationLeftKrakenShadowLegOnComplete()
	{
		StartCoroutine(startMainLeg());
	}

	/// <summary>
	/// Spawns the right pair, then after 0.2 s the left pair, then after another 1.0 s the health
	/// bars. Until the bars exist, actionLeftBar and actionRightBar reset their count and return,
	/// so taps in that window do not count.
	/// </summary>
	public IEnumerator startMainLeg()
	{
		makeKrakenLeg(true);
		rightBody_.setupAnimation(1, this);
		rightHead_.setupAnimation(2, this);

		yield return new WaitForSeconds(0.2f);

		makeKrakenLeg(false);
		leftBody_.setupAnimation(3, this);
		leftHead_.setupAnimation(4, this);

		yield return new WaitForSeconds(1.0f);

		setBossHealthPoint();
		
		yield return null;
	}



	/// <summary>
	/// Both bars start on HP_Wait. The right bar is a separate bundle that is mirrored with FlipX.
	/// </summary>
	virtual public void setBossHealthPoint()
	{
		AssetBundle asset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_KrakenLeftHpBar_1");
		krakenLeftPfs = (GameObject)Instantiate(asset.mainAsset);
		
		asset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_KrakenRightHpBar_1");
		krakenRightPfs = (GameObject)Instantiate(asset.mainAsset);
		
		leftHealthBar_	= krakenLeftPfs.GetComponent<SkeletonAnimation>();
		rightHealthBar_	= krakenRightPfs.GetComponent<SkeletonAnimation>();
		
		string layerName = "B-MahjongLayer_2";
		UIPanel panel = GameObject.Find(layerName).GetComponent<UIPanel>();
		
		krakenLeftPfs.transform.parent = panel.transform;
		krakenLeftPfs.transform.localPosition = new Vector3(350.0f, 208.0f, 0.0f);
		krakenLeftPfs.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		
		leftHealthBar_.state.SetAnimation(0, "HP_Wait", false);
		
		krakenRightPfs.transform.parent = panel.transform;
		krakenRightPfs.transform.localPosition = new Vector3(640.0f, 425.0f, 0.0f);
		krakenRightPfs.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		rightHealthBar_.skeleton.FlipX = true;
		
		rightHealthBar_.state.SetAnimation(0, "HP_Wait", false);
	}
	
	public void actionLeftBar()
	{
		// With no bar yet, or one already destroyed (Unity's null check also reports destroyed
		// objects as null), the tap is dropped and the count restarts at 0.
		if (leftHealthBar_ == null)
		{
			leftHealthBarCount_ = 0;
			return;
		}
		
		leftHealthBarCount_ ++;
		
		BS.log("<color=aqua> this.leftHealthBarCount_ " + leftHealthBarCount_ + "</color>");
		
		// A count of n plays HP_0n for n from 1 to 5, and any higher count leaves the last
		// animation in place. Example: the fourth tap moves the count from 3 to 4 and plays HP_04.
		switch (leftHealthBarCount_)
		{
			case 1:
				leftHealthBar_.state.SetAnimation(0, "HP_01", false);
				break;
			case 2:
				leftHealthBar_.state.SetAnimation(0, "HP_02", false);
				break;
			case 3:
				leftHealthBar_.state.SetAnimation(0, "HP_03", false);
				break;
			case 4:
				leftHealthBar_.state.SetAnimation(0, "HP_04", false);
				break;
			case 5:
				leftHealthBar_.state.SetAnimation(0, "HP_05", false);
				break;
			default :
				break;
		}
	}
	
	/// <summary>
	/// Mirrors actionLeftBar for the right bar and rightHealthBarCount_.
	/// </summary>
	public void actionRightBar()
	{
		if (rightHealthBar_ == null)
		{
			rightHealthBarCount_ = 0;
			return;
		}
		
		rightHealthBarCount_ ++;
		
		BS.log("<color=aqua> this.rightHealthBarCount_ " + rightHealthBarCount_ + "</color>");
		
		switch (rightHealthBarCount_)
		{
			case 1:
				rightHealthBar_.state.SetAnimation(0, "HP_01", false);
				break;
			case 2:
				rightHealthBar_.state.SetAnimation(0, "HP_02", false);
				break;
			case 3:
				rightHealthBar_.state.SetAnimation(0, "HP_03", false);
				break;
			case 4:
				rightHealthBar_.state.SetAnimation(0, "HP_04", false);
				break;
			case 5:
				rightHealthBar_.state.SetAnimation(0, "HP_05", false);
				break;
			default :
				break;
		}
	}

	/// <summary>
	/// Builds one leg on layer 5 from a body bundle and a head bundle, using A for the right leg
	/// and B for the left. Both parts get a tk2dButton aimed at go_GameObject. Their
	/// BossKrakenClassController is stored for startMainLeg and the touch handlers.
	/// </summary>
	public void makeKrakenLeg(bool isRight)
	{
		string layerName = "B-MahjongLayer_5";
		UIPanel panel = GameObject.Find(layerName).GetComponent<UIPanel>();

		GameObject BGProtoType = GameObject.Find("go_GameObject");
		GameObject bodyObj = null;
		GameObject headObj = null;
		
		if (isRight)
		{
			AssetBundle kraken = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BossKrakenbody_A");
			bodyObj = (GameObject)Instantiate(kraken.mainAsset);
			
			kraken = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BossKrakenbodyHead_A");
			headObj = (GameObject)Instantiate(kraken.mainAsset);

			bodyObj.transform.parent = panel.transform;
			bodyObj.transform.localPosition = new Vector3(1000.0f, 370.0f, -6.899f);
			bodyObj.transform.localScale = new Vector3(85.0f, 85.0f, 1.0f);
			
			headObj.transform.parent = panel.transform;
			// The head sits slightly in front of the body on z (-6.999 against -6.899).
			headObj.transform.localPosition = new Vector3(495.0f, 370.0f, -6.999f);
			headObj.transform.localScale = new Vector3(85.0f, 85.0f, 1.0f);

			tk2dButton button = bodyObj.GetComponent<tk2dButton>();
			button.targetObject = BGProtoType;
			
			tk2dButton button2 = headObj.GetComponent<tk2dButton>();
			button2.targetObject = BGProtoType;
			
			rightBody_ = bodyObj.GetComponent<BossKrakenClassController>();
			rightHead_ = headObj.GetComponent<BossKrakenClassController>();
		}
		else
		{
			AssetBundle kraken = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BossKrakenbody_B");
			bodyObj = (GameObject)Instantiate(kraken.mainAsset);
			
			kraken = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_BossKrakenbodyHead_B");
			headObj = (GameObject)Instantiate(kraken.mainAsset);
			
			bodyObj.transform.parent = panel.transform;
			bodyObj.transform.localPosition = new Vector3(120.0f, 150.0f, -6.899f);
			bodyObj.transform.localScale = new Vector3(85.0f, 85.0f, 1.0f);
			
			headObj.transform.parent = panel.transform;
			headObj.transform.localPosition = new Vector3(535.0f, 150.0f, -6.999f);
			headObj.transform.localScale = new Vector3(85.0f, 85.0f, 1.0f);
			
			tk2dButton button = bodyObj.GetComponent<tk2dButton>();
			button.targetObject = BGProtoType;
			
			tk2dButton button2 = headObj.GetComponent<tk2dButton>();
			button2.targetObject = BGProtoType;
			
			leftBody_ = bodyObj.GetComponent<BossKrakenClassController>();
			leftHead_ = headObj.GetComponent<BossKrakenClassController>();
		}
	}

	/// <summary>
	/// Checks the end condition each frame. Nothing happens unless isLiveSkill is true, and the
	/// teardown clears it, so the teardown runs at most once per play.
	/// </summary>
	private void Update()
	{
		if (isLiveSkill == false)
			return;
		
		if (isLeftLeg == true && isRightLeg == true)
		{
			// destroyKrakenLeg clears all of these flags again.
			if (isCompleteLegAction == true && isLeftShadow == true && isRightShadow == true)
			{
				destroyKrakenLeg();
				
				playSkillChange(false);
				isLiveSkill = false;
			}
		}
	}

	/// <summary>
	/// Hides every object first, then destroys them, and resets both tap counts. The isOne to four
	/// flags are left as they are; only initPlaySkill clears them.
	/// </summary>
	public void destroyKrakenLeg()
	{
		BS.log("KrakenAttackSkill End!!");
		
		isLeftLeg = false;
		isRightLeg = false;

		isCompleteLegAction = false;

		isLeftShadow = false;
		isRightShadow = false;

		if (rightBody_ != null) rightBody_.gameObject.SetActive(false);
		if (rightHead_ != null) rightHead_.gameObject.SetActive(false);
		if (leftBody_ != null) leftBody_.gameObject.SetActive(false);
		if (leftHead_ != null) leftHead_.gameObject.SetActive(false);

		if (leftShadowLeg_ != null) leftShadowLeg_.SetActive(false);
		if (rightShadowLeg_ != null) rightShadowLeg_.SetActive(false);
		
		if (rightBody_ != null) Destroy(rightBody_);
		if (rightHead_ != null) Destroy(rightHead_);
		if (leftBody_ != null) Destroy(leftBody_);
		if (leftHead_ != null) Destroy(leftHead_);

		if (leftShadowLeg_ != null) Destroy(leftShadowLeg_);
		if (rightShadowLeg_ != null) Destroy(rightShadowLeg_);

		leftHealthBarCount_ = 0;
		rightHealthBarCount_ = 0;
		
		if (krakenLeftPfs != null) Destroy(krakenLeftPfs);
		if (krakenRightPfs != null) Destroy(krakenRightPfs);
	}

	public void OnTouchBossRightKraken(GameObject go)
	{
		BS.log("Touch Boss!!! " + GameManager.SharedGameManager.GlobalInGameBool);
		
		if (GameManager.SharedGameManager.GlobalInGameBool == false)
			return;
		
		// The count is read before actionRightBar increments it. Taps 1 to 4 play HP_01 to HP_04
		// with a hit reaction, and tap 5 plays HP_05 and finishes the leg. Every later tap also
		// takes this branch.
		if (rightHealthBarCount_ >= RightHitCounter)
		{
			actionRightBar();
			// Set before completeAction, so the leg counts as hit before its retreat tween
			// finishes.
			isRightLeg = true;

			rightBody_.completeAction(this);
			rightHead_.completeAction(this);
			StartCoroutine(animationRightKrakenShadowLegEndWork());

		}
		else
		{
			actionRightBar();
			rightBody_.hitAction();
			rightHead_.hitAction();
		}
	}

	public IEnumerator animationRightKrakenShadowLegEndWork()
	{
		// The 0.3 s delay lets completeAction start before the shadow slides back to its spawn
		// point. The callback then sets isRightShadow.
		yield return new WaitForSeconds(0.3f);

		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal", true);
		moveToHash.Add("x", 305.0f);
		moveToHash.Add("y", -565.0f);
		moveToHash.Add("time", 0.6f);
		moveToHash.Add("easetype", iTween.EaseType.linear);
		moveToHash.Add("oncomplete", "animationRightKrakenShadowLegEndWorkOnComplete");
		moveToHash.Add("oncompletetarget", gameObject);
		iTween.MoveTo(rightShadowLeg_, moveToHash);
		
		yield return null;
	}

	/// <summary>
	/// Receives the oncomplete message from animationRightKrakenShadowLegEndWork and sets one of
	/// the conditions Update waits for.
	/// </summary>
	public void animationRightKrakenShadowLegEndWorkOnComplete()
	{
		isRightShadow = true;
	}

	public void animationLeftKrakenShadowLegEndWorkOnComplete()
	{
		isLeftShadow = true;
	}

	/// <summary>
	/// Same flow as OnTouchBossRightKraken, but for the left leg, using LeftHitCounter, the left
	/// bar and a 0.4 s retreat instead of 0.6 s.
	/// </summary>
	public void OnTouchBossLeftKraken(GameObject go)
	{
		BS.log("Touch Left Boss!!! " + GameManager.SharedGameManager.GlobalInGameBool);
		
		if (GameManager.SharedGameManager.GlobalInGameBool == false)
			return;
		
		if (leftHealthBarCount_ >= LeftHitCounter)
		{
			actionLeftBar();
			isLeftLeg = true;


			leftBody_.completeAction(this);
			leftHead_.completeAction(this);
			StartCoroutine(animationLeftKrakenShadowLegEndWork());
		}
		else
		{
			actionLeftBar();
			leftBody_.hitAction();
			leftHead_.hitAction();
		}
	}
	
	public IEnumerator animationLeftKrakenShadowLegEndWork()
	{
		BS.log("InSide: animationLeftKrakenShadowLegEndWork()");
		
		yield return new WaitForSeconds(0.3f);
		
		Hashtable moveToHash = new Hashtable();
		moveToHash.Add("islocal", true);
		moveToHash.Add("x", 1446.0f);
		moveToHash.Add("y", -232.0f);
		moveToHash.Add("time", 0.4f);
		moveToHash.Add("easetype", iTween.EaseType.linear);
		moveToHash.Add("oncomplete", "animationLeftKrakenShadowLegEndWorkOnComplete");
		moveToHash.Add("oncompletetarget", gameObject);
		iTween.MoveTo(leftShadowLeg_, moveToHash);
		
		yield return null;
	}

	/// <summary>
	/// Records which index reported. isCompleteLegAction is set when all four have reported, and
	/// also on any single report while isLiveSkill is true, so during a live skill the first call
	/// sets it. The move sound plays on every call.
	/// </summary>
	public void completeLegAction(int uIdx)
	{
		switch (uIdx)
		{
			case 1:
				isOne = true;
				break;
			case 2:
				isTwo = true;
				break;
			case 3:
				isThree = true;
				break;
			case 4:
				four = true;
				break;
		}

		if (isOne == true && isTwo == true && isThree == true && four == true)
		{
			isCompleteLegAction = true;
		}
		else if (isLiveSkill == true)
		{
			//능력 사용이 끝난 다음에 늦게 도착하는 액션도 있음으로 이에 대응해 준다.
			isCompleteLegAction = true;
		}
		
		StartCoroutine(moveSound());
	}

	public IEnumerator moveSound()
	{
		SoundManager.SharedSoundManager.PlaySFX(3, 38, 0.0f, 1.0f);
		yield return null;
	}
	
	/// <summary>
	/// Reports true while the skill is live, including after a forced stop until Update tears the
	/// legs down.
	/// </summary>
	public override bool interfaceUsingStopSkill()
	{
		if (isLiveSkill == false)
			return false;
		
		return true;
	}
	
	/// <summary>
	/// Forces both legs into their finished state without taps. Health bars are destroyed,
	/// completeAction is sent where a controller exists, and both shadows retreat. isLiveSkill
	/// stays true, so Update still does the teardown once the shadow callbacks and
	/// completeLegAction have set their flags.
	/// </summary>
	public override void interfaceStopSkill()
	{
		if (isLiveSkill == false)
			return;
		
		if (krakenLeftPfs != null) Destroy(krakenLeftPfs);
		if (krakenRightPfs != null) Destroy(krakenRightPfs);
		
		
		isRightLeg = true;
		if (rightBody_ != null) rightBody_.completeAction(this);
		if (rightHead_ != null) rightHead_.completeAction(this);
		StartCoroutine(animationRightKrakenShadowLegEndWork());
		
		
		isLeftLeg = true;
		if (leftBody_ != null) leftBody_.completeAction(this);
		if (leftHead_ != null) leftHead_.completeAction(this);
		StartCoroutine(animationLeftKrakenShadowLegEndWork());
		
		playSkillChange(false);
	}
}
