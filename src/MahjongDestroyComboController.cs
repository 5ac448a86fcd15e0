/*
 * Counts consecutive tile-clearing events into a combo, shows the count as sliding digit sprites
 * followed by a Spine text animation, and reports adjusted bonus point and time values to the
 * stage controller. comboEvent updates the count and a 1.5-second deadline. It then calls
 * comboEffect for the visuals and comboDataControll or comboDataNoBonus for the data. iTween
 * completion callbacks fade and destroy each digit. Start must run before any event because it
 * finds the effect layer that every spawned sprite is parented to, and StageController must be set
 * before comboEvent is called.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MahjongDestroyComboController : MonoBehaviour {
	//IntervalTime
	private const float IntervalTime = 1.5f;
	//追加したコンボ数分のBonusタイムの量
	private const float BonusTimeValue = 0.05f;

	protected AbstractStageController stageController_;

	//現在のコンボ値
	private int currentComboValue_ = 0;

	/// <summary>
	/// Level time by which the next event must arrive to extend the combo.
	/// </summary>
	private float targetTime_;

	private SkeletonAnimation comboText_;
	private UIPanel layerName;
	private bool isFirstStart_ = false;

	//コンボが始まっているのかフラッグ
	protected bool isComboStart_ = false;

	public AbstractStageController StageController {
		get { return stageController_; }
		set { stageController_ = value; }
	}

	public int CurrentComboValue {
		get { return currentComboValue_; }
		set { currentComboValue_ = value; }
	}

	void Start () {
		string layer = "O-EffectLayer_1";
		layerName = GameObject.Find(layer).GetComponent<UIPanel>();
		currentComboValue_ = 0;

		if(isFirstStart_ == false) {
			AssetBundle assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_ComboTextImagePrefab");
			GameObject go = (GameObject)Instantiate(assetBundle.mainAsset);
			go.transform.parent = layerName.transform;
			go.transform.localPosition = new Vector3(1050f, 545f, 0f);
			go.transform.localScale = new Vector3(1f, 1f, 1f);
			comboText_ = go.GetComponentInChildren<SkeletonAnimation>();
			isFirstStart_ = true;
		}
	}

	void Update () {
	}

	public bool IsComboStart
	{
		get { return isComboStart_; }
		set { isComboStart_ = value; }
	}

	/// <summary>
	/// Comboのイベントを取得
	/// </summary>
	public void comboEvent()
	{
		// The first event after a reset only arms the counter at 1 and reports unmodified bonus
		// values, so no combo visual appears yet.
		if(currentComboValue_ == 0) {
			currentComboValue_ = 1;
			comboDataNoBonus();
			return;
		}
		
		// The second event starts the combo without raising the count, so the first combo shown is
		// 1.
		if(isComboStart_ == false && currentComboValue_ == 1) {
			
			isComboStart_ = true;
			currentComboValue_ = 1;
			targetTime_ = Time.timeSinceLevelLoad + IntervalTime;
			comboEffect();
			comboDataControll();
		}
		else {
			// For example, an event at 10.0 sets the deadline to 11.5. An event at 11.2 raises the
			// count and moves the deadline to 12.7, while an event at 12.0 falls to the reset
			// branch.
			if( targetTime_ >= Time.timeSinceLevelLoad) {
				targetTime_ = Time.timeSinceLevelLoad + IntervalTime;
				currentComboValue_++;
				comboEffect();
				comboDataControll();
			}
			else {
				// After this reset the next event goes through the arming branch again rather than
				// starting a combo directly.
				isComboStart_ = false;
				currentComboValue_  = 0;
				comboDataNoBonus();
			}
		}
	}

	public void comboEffect()
	{
		bool isSpecial = false;
		if(currentComboValue_ > 9) {
			isSpecial = true;

		}

		// Splits the count into digit strings, most significant first, so 12 becomes "1","2",
		// which makeNumbers passes to SetSprite.
		string targetStr = currentComboValue_.ToString();
		char[] chArry = targetStr.ToCharArray();
		List<string> list = new List<string>();
		//字列
		for(int i = 0; i < chArry.Length; i++)
		{
			char ch = chArry[i];
			string str = ch.ToString();
			list.Add(str);
		}
		makeNumbers(list);
	}

	/// <summary>
	/// 数字を作るためのメソッド
	/// </summary>
	public void makeNumbers(List<string> numbes) {
		GameObject firstNumGo = null;
		GameObject secondNumGo = null;
		bool isOne = true;
		// For a two-digit count such as 12, the ones digit goes on the First sprite, which stops
		// at x 1080, and the tens digit goes on the Second sprite, which stops to its left at
		// 1040.
		if(numbes.Count > 1) {
			firstNumGo = setupPrefs(true);
			secondNumGo = setupPrefs(false);
			isOne = false;
			tk2dBaseSprite sprite = firstNumGo.GetComponent<tk2dBaseSprite>();
			sprite.SetSprite(numbes[1]);
			numberAnimation(firstNumGo, 0.2f, 1080, "First");
			tk2dBaseSprite sprite2 = secondNumGo.GetComponent<tk2dBaseSprite>();
			sprite2.SetSprite(numbes[0]);
			numberAnimation(secondNumGo, 0.2f, 1040, "Second");
		}
		else {
			firstNumGo = setupPrefs(true);
			tk2dBaseSprite sprite = firstNumGo.GetComponent<tk2dBaseSprite>();
			sprite.SetSprite(numbes[0]);
			numberAnimation(firstNumGo, 0.2f, 1080, "First");

		}
	}

	/// <summary>
	/// The completion method name is built from returnStr, so commingFirstOnComplete and
	/// commingSecondOnComplete must keep matching names.
	/// </summary>
	public void numberAnimation(GameObject go, float time, float movex, string returnStr) {
		Hashtable height = new Hashtable();
		height.Add("islocal", true);
		height.Add("x", movex);
		height.Add("time", time);
		height.Add("easetype", iTween.EaseType.linear);
		height.Add("oncomplete", "comming" + returnStr + "OnComplete");
		height.Add("oncompletetarget", this.gameObject);
		height.Add("oncompleteparams", go);
		iTween.MoveTo(go, height);
	}

	public void commingFirstOnComplete(GameObject go) {
		// Multiples of 5 play the special combo text and other counts play the normal one; each
		// queues In, then Wait after 0.5 seconds, then Out.
		if(currentComboValue_ % 5 == 0) {
			comboText_.state.SetAnimation(0, "Special_Combo_In", false);
			comboText_.state.AddAnimation(0, "Special_Combo_Wait", false, 0.5f);
			comboText_.state.AddAnimation(0, "Special_Combo_Out", false, 0);
		}
		else {
			comboText_.state.SetAnimation(0, "Nomal_Combo_In", false);
			comboText_.state.AddAnimation(0, "Nomal_Combo_Wait", false, 0.5f);
			comboText_.state.AddAnimation(0, "Nomal_Combo_Out", false, 0);
		}

		Hashtable eff = new Hashtable();
		eff.Add("tk2dalpha", 0f);
		eff.Add("time", 0.9f);
		eff.Add("oncomplete", "fadeOutFirstOnComplete");
		eff.Add("oncompletetarget", this.gameObject);
		eff.Add("oncompleteparams", go);
		iTween.tk2dColorTo(go, eff);
	}
	
	public void fadeOutFirstOnComplete(GameObject go) {
		Destroy (go);
	}

	public void commingSecondOnComplete(GameObject go) {
		Hashtable eff = new Hashtable();
		eff.Add("tk2dalpha", 0f);
		eff.Add("time", 0.5f);
		eff.Add("oncomplete", "fadeOutSecondOnComplete");
		eff.Add("oncompletetarget", this.gameObject);
		eff.Add("oncompleteparams", go);
		iTween.tk2dColorTo(go, eff);
	}
	
	public void fadeOutSecondOnComplete(GameObject go) {
		Destroy (go);
	}


	//First or Second
	public GameObject setupPrefs(bool isFirst) {
		GameObject currentGo = null;

		if(isFirst == true) {
			AssetBundle assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Combo_FirstNumberSpr");
			currentGo= (GameObject)Instantiate(assetBundle.mainAsset) ;
			currentGo.transform.parent = layerName.transform;
			currentGo.transform.localPosition = new Vector3(1180.0f, 500.0f, 0);
			currentGo.transform.localScale = new Vector3(1f, 1f, 1f);
		}
		else {
			AssetBundle assetBundle2 = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Combo_SecondNumberSpr");
			currentGo = (GameObject)Instantiate(assetBundle2.mainAsset) ;
			currentGo.transform.parent = layerName.transform;
			currentGo.transform.localPosition = new Vector3(1180.0f, 500.0f, 0);
			currentGo.transform.localScale = new Vector3(1f, 1f, 1f);
		}

		return currentGo;
	}

	//データ入力
	public void comboDataControll()
	{
		// With 100 points, 2.0 seconds and a combo of 3, this reports 300 points and 2.15 seconds.
		int lbp = stageController_.getLastBonusPoint();
		float lbt = stageController_.getLastBonusTime ();

		int changedPonit = lbp * currentComboValue_;
		float changedTime = lbt + (BonusTimeValue * currentComboValue_);
		stageController_.comboDataInput(changedPonit, changedTime) ;
	}
	
	//データ入力
	public void comboDataNoBonus()
	{
		int lbp = stageController_.getLastBonusPoint();
		float lbt = stageController_.getLastBonusTime ();
		
		stageController_.comboDataInput(lbp, lbt) ;
	}
}
