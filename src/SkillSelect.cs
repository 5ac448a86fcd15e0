/*
 * Runs a pop-up panel shown when a round ends. initSettingSkillSelect finds and hides the panel
 * objects, and settingSkillSelectSprite and removingSkillSelectSprite add and strip their tk2d
 * sprite, button and font setup. initSkillSelect opens the panel for an index, and every index
 * plays the same burst of three sprites and a fading label. When the label's tween ends, a message
 * goes to the Mono object, and endGameOverEffect then picks a black loading transition by
 * isSelect. For a skill index, countingSkillSelect ticks an on-screen counter down once per tween
 * until it runs out or the skill button has set isClick, and every method needs the object
 * references that initSettingSkillSelect finds by name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class SkillSelect
{
	/// <summary>
	/// Box for the random burst placement: offsets are drawn in [0, MAXX] x [0, MAXY] and then
	/// shifted by MINX and MINY, so a full-range sprite lands between x 290 and 910 and between y
	/// 150 and 420 in local space.
	/// </summary>
	private const float GAMEOVERMAXX = 620f;
	private const float GAMEOVERMINX = 290f;
	/// <summary>
	/// Split points for the quadrant test in noMoreMovesEffect; 620/311 and 270/136 are both just
	/// under 2, so a full-range offset divided by these truncates to 0 or 1 on each axis.
	/// </summary>
	private const float GAMEOVERHALFX = 311f;
	private const float GAMEOVERMAXY = 270f;
	private const float GAMEOVERMINY = 150f;
	private const float GAMEOVERHALFY = 136f;

	/// <summary>
	/// Stagger and length, in seconds, of each burst sprite's pop-in: sprite i starts at 0.2*i, so
	/// the three finish at 0.2, 0.4 and 0.6.
	/// </summary>
	private const float ANIMATION_GAP = 0.2f;
	/// <summary>
	/// Sorting order of the main info window; the other info parts use 10010 to 10030 so they draw
	/// above it.
	/// </summary>
	private const int STANDARD_LAYER = 10000;

	/// <summary>
	/// Panel root, its skill-info child and the object that receives button and tween messages; all
	/// three are found once in initSettingSkillSelect.
	/// </summary>
	GameObject go_SkillSelect;
	GameObject go_SkillInfo;
	GameObject go_Mono;

	/// <summary>
	/// Set only by initSkillSelect and not read elsewhere in this class.
	/// </summary>
	int skillIndex;
	/// <summary>
	/// Set by the skill button so the next countdown tick takes the stop path instead of counting
	/// on.
	/// </summary>
	bool isClick;
	/// <summary>
	/// True only when a real skill was offered; endGameOverEffect uses it to choose between the
	/// countdown and the fail result.
	/// </summary>
	bool isSelect;

	public SkillSelect(){
	}

	~SkillSelect(){
	}

	public void setSkillSelectSprite(){
		settingSkillSelectSprite();
	}

	public void removeSkillSelectSprite(){
		removingSkillSelectSprite();
	}

	/// <summary>
	/// Must run before any other method here. GameObject.Find skips inactive objects, so
	/// UI_SkillSelect has to be active in the scene when this runs, and it is left inactive
	/// afterwards.
	/// </summary>
	public void initSettingSkillSelect(){
		//object 연결
		go_Mono = GameObject.Find ("Mono");

		go_SkillSelect = GameObject.Find ("UI_SkillSelect");
		go_SkillSelect.SetActive (false);

		// Looked up through the transform, which also finds children of the now inactive root.
		go_SkillInfo = go_SkillSelect.transform.FindChild ("SkillSelect_Info").gameObject;
		go_SkillInfo.SetActive (false);

		//변수 초기화
		isClick = false;
		isSelect = false;
	}

	public void offSkillSelect(){
		go_SkillSelect.SetActive (false);
	}
    
	public void initSkillSelect(){
	}

	/// <summary>
	/// Index 0 shows the no-more-moves label, -1 the time-over label, and any other value is
	/// treated as a skill index whose data fills the info window.
	/// </summary>
	public void initSkillSelect(int index){
		GameObject go;
		tk2dSprite sp;
		tk2dTextMesh tm;
		Dictionary<string, string> dic = new Dictionary<string, string>();

		go_SkillSelect.SetActive (true);
		skillIndex = index;
		UnityEngine.Debug.Log ("skill select index : "+index);
		// Both end-of-round cases clear isSelect, so when the burst finishes, endGameOverEffect
		// goes straight to the fail result; the two differ only in the label sprite.
		if (index == 0) {
			isSelect = false;
			go_SkillInfo.SetActive (false);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject;
			sp = go.GetComponent<tk2dSprite> ();
			sp.SetSprite ("no more moves");
			noMoreMovesEffect ();
		} else if(index == -1) {
			isSelect = false;
			go_SkillInfo.SetActive (false);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject;
			sp = go.GetComponent<tk2dSprite> ();
			sp.SetSprite ("time over");
			noMoreMovesEffect ();
		} else {
			go_SkillSelect.SetActive (true);
			isClick = false;
			isSelect = true;
            // For this one skill index, the label is switched to the time-over sprite before the
            // skill data is loaded.
            if (skillIndex == 2006)
            {
                go = go_SkillSelect.transform.FindChild("SkillSelect_GameOver_Label").gameObject;
                sp = go.GetComponent<tk2dSprite>();
                sp.SetSprite("time over");
            }
            // The table must hold "Name" and "Description" keys, or the lookups below throw. The
            // icon sprite name is Name plus "_2", so a skill named X needs a sprite X_2 in the
            // skill collection.
            dic = GameManager.SharedGameManager.GetSkillIndexDataTable (index);
			go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillName").gameObject;
			tm = go.GetComponent<tk2dTextMesh> ();
			tm.text = dic["Name"];
			go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillInfomation").gameObject;
			tm = go.GetComponent<tk2dTextMesh> ();
			tm.text = dic["Description"];
			go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillIcon").gameObject;
			sp = go.GetComponent<tk2dSprite> ();
			sp.SetSprite (dic["Name"]+"_2");
			go = go_SkillInfo.transform.FindChild ("SkillSelect_Time").gameObject;
			// The countdown's ScaleFrom ends at the current scale, so resetting to 1 keeps later
			// ticks from growing the text. "6" is the starting count, and the first tick shows 5.
			go.transform.localScale = new UnityEngine.Vector3(1f, 1f, 1f);
			tm = go.GetComponent<tk2dTextMesh> ();
			tm.text = "6";
			noMoreMovesEffect ();
			GameManager.SharedGameManager.HideTimeOver ();
		}
	}

	/// <summary>
	/// Reached through the OnClickSkillSelectSkill message that the skill button sends to go_Mono.
	/// It hides the panel, the burst and the label, then ends the black transition with the
	/// EndSkillSelect name.
	/// </summary>
	public void onClickSkillSelectSkill(){
		isClick = true;
		iTween.Resume (go_SkillInfo, true);
		go_SkillSelect.SetActive (false);
		go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_0").gameObject.SetActive(false);
		go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_1").gameObject.SetActive(false);
		go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_2").gameObject.SetActive(false);
		go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject.SetActive(false);

		GameManager.SharedGameManager.EndLoadingBlack ("EndSkillSelect");
	}

	/// <summary>
	/// One countdown tick. Starting from "6", successive calls show 5, 4, 3, 2, 1 and 0, and the
	/// call after 0 computes -1 and starts the fail result. The text must parse as an integer.
	/// </summary>
	public void countingSkillSelect(){
		GameObject go = null;
		tk2dSprite sp = null;
		tk2dTextMesh tm = null;
		int value = 0;
		Hashtable ht = new Hashtable();

		go_SkillInfo.SetActive (true);
		// After a click, the tick only resumes tweens on the info window and hides the panel, so
		// no further tick animation is queued from here.
		if (isClick) {
			iTween.Resume (go_SkillInfo, true);
			go_SkillSelect.SetActive (false);
		} else {
			go = go_SkillInfo.transform.FindChild ("SkillSelect_TimeLabel").gameObject;
			go.SetActive (true);
			go = go_SkillInfo.transform.FindChild ("SkillSelect_Time").gameObject;
			go.SetActive (true);
			tm = go.GetComponent<tk2dTextMesh> ();
			value = int.Parse(tm.text) - 1;

			// Time is up: the button is disabled and every sprite and text directly under the info
			// window drops 2000 in sorting order, for example 10030 to 8030, still above the label
			// at 6000 and the burst at 4000. Only direct children are visited.
			if (value < 0) {
				//스킬 쓰는 버튼 비활성
				go_SkillInfo.transform.FindChild ("SkillSelect_SkillButton").gameObject.GetComponent<tk2dButton> ().enabled = false;

				foreach (Transform child in go_SkillInfo.transform) {
					sp = child.gameObject.GetComponent<tk2dSprite> ();
					if (sp != null) {
						sp.SortingOrder -= 2000;
						sp = null;
					}
					tm = child.gameObject.GetComponent<tk2dTextMesh> ();
					if (tm != null) {
						tm.SortingOrder -= 2000;
						tm = null;
					}
				}

				GameManager.SharedGameManager.SetLoadingBlack ();
				GameManager.SharedGameManager.StartLoadingBlack ("InitResultFail");
			} else {
				tm.text = value.ToString ();

				// The number jumps to twice its size and shrinks back over 1 second, and on
				// completion iTween sends CountingSkillSelect to go_Mono; this method does not
				// loop on its own.
				ht.Add ("islocal", true);
				ht.Add ("scale", new UnityEngine.Vector3 (2.0f, 2.0f, 2.0f));
				ht.Add ("time", 1.0f);
				ht.Add ("oncomplete", "CountingSkillSelect");
				ht.Add ("oncompletetarget", go_Mono);
				iTween.ScaleFrom (go, ht);
			}
		}
	}

	/// <summary>
	/// Places three burst sprites at random spots, pops them in one after another, then fades in
	/// the label. The label tween's completion message drives what happens next.
	/// </summary>
	public void noMoreMovesEffect(){
		float rx = 0;
		float ry = 0;
		int section = 0;
		GameObject go = null;
		tk2dSprite sp;
		Hashtable ht = new Hashtable ();

		UnityEngine.Debug.Log ("over effect");
		rx = UnityEngine.Random.Range (0f, GAMEOVERMAXX);
		ry = UnityEngine.Random.Range (0f, GAMEOVERMAXY);

		// Adds the truncated half index of each axis, giving 0 to 2. For example, rx 400 and ry
		// 200 give 1 + 1 = 2 (upper right), while rx 100 and ry 50 give 0.
		section = (int)(rx / GAMEOVERHALFX);
		section += (int)(ry / GAMEOVERHALFY);

		// When the first sprite fell in the upper-right quarter, the second is kept in the
		// lower-left quarter and the third may land anywhere.
		if (section == 2) {
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_0").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (0f, GAMEOVERHALFX);
			ry = UnityEngine.Random.Range (0f, GAMEOVERHALFY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_1").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (0f, GAMEOVERMAXX);
			ry = UnityEngine.Random.Range (0f, GAMEOVERMAXY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_2").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);
		} else if (section == 1) {
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_0").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (GAMEOVERHALFX, GAMEOVERMAXX);
			ry = UnityEngine.Random.Range (GAMEOVERHALFY, GAMEOVERMAXY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_1").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (0f, GAMEOVERHALFX);
			ry = UnityEngine.Random.Range (0f, GAMEOVERHALFY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_2").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);
		} else {
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_0").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (GAMEOVERHALFX, GAMEOVERMAXX);
			ry = UnityEngine.Random.Range (GAMEOVERHALFY, GAMEOVERMAXY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_1").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);

			rx = UnityEngine.Random.Range (0f, GAMEOVERMAXX);
			ry = UnityEngine.Random.Range (0f, GAMEOVERMAXY);
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_2").gameObject;
			go.transform.localPosition = new UnityEngine.Vector3 (rx + GAMEOVERMINX, ry + GAMEOVERMINY, 0);
		}

		// Each sprite starts invisible at zero scale, and both its scale and alpha tweens share
		// the same delay, so sprite 0 starts at once, sprite 1 at 0.2 s and sprite 2 at 0.4 s.
		for (int i = 0; i < 3; i++) {
			Hashtable child_ht = new Hashtable ();
			Hashtable child_ht2 = new Hashtable ();

			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_" + i).gameObject;
			go.transform.localScale = new UnityEngine.Vector3 (0.0f, 0.0f, 0.0f);
			sp = go.GetComponent<tk2dSprite> ();
			sp.color = new UnityEngine.Color(sp.color.r, sp.color.g, sp.color.b, 0f);
			go.SetActive (true);


			child_ht2.Add ("scale", new UnityEngine.Vector3 (1.0f, 1.0f, 1.0f));
			child_ht2.Add ("delay", ANIMATION_GAP*i);
			child_ht2.Add ("time", ANIMATION_GAP);
			iTween.ScaleTo (go, child_ht2);

			child_ht.Add ("tk2dalpha", 1.0f);
			child_ht.Add ("delay", ANIMATION_GAP*i);
			child_ht.Add ("time", ANIMATION_GAP);
			// PlayTimeOverSound is sent to go_Mono when each fade starts, with the sprite's index
			// as its parameter, so it fires once per sprite.
			child_ht.Add ("onstart", "PlayTimeOverSound");
			child_ht.Add ("onstarttarget", go_Mono);
			child_ht.Add ("onstartparams", i);
			iTween.tk2dColorTo (go, child_ht);
		}

		// The label keeps its color but starts transparent. Its fade begins at 0.6 s, when the
		// last burst sprite has finished, runs for 3 s, and sends EndGameOverEffect to go_Mono at
		// 3.6 s.
		go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject;
		sp = go.GetComponent<tk2dSprite> ();
		sp.color = new UnityEngine.Color(sp.color.r, sp.color.g, sp.color.b, 0f);
		go.SetActive (true);

		ht.Add ("tk2dalpha", 1.0f);
		ht.Add ("delay", 0.6f);
		ht.Add ("time", 3.0f);
		ht.Add ("oncomplete", "EndGameOverEffect");
		ht.Add ("oncompletetarget", go_Mono);
		iTween.tk2dColorTo (go, ht);
	}


	/// <summary>
	/// Starts a black loading transition: with a skill offered it is named
	/// StartCountingSkillSelect, otherwise InitResultFail.
	/// </summary>
	public void endGameOverEffect(){
		if (isSelect) {
			GameManager.SharedGameManager.StartLoadingBlack ("StartCountingSkillSelect");
		} else {
			GameManager.SharedGameManager.StartLoadingBlack ("InitResultFail");
		}
	}

	public void startCountingSkillSelect(){
		countingSkillSelect ();
	}

	/// <summary>
	/// Hands control back to the stage controller through GameManager once the panel is closed.
	/// </summary>
	public void endSkillSelect(){
		GameManager.SharedGameManager.StageControllerUIResponesWeaponButtonClick ();
	}

	/// <summary>
	/// Adds and configures the tk2d components on the panel's children from asset bundles;
	/// go_SkillInfo and go_SkillSelect must already be set by initSettingSkillSelect. The font
	/// bundle name is the current language value followed by "_MainFont".
	/// </summary>
	void settingSkillSelectSprite(){
		GameObject go = null;
		tk2dSprite sp = null;
		tk2dButton bu = null;
		tk2dTextMesh tm = null;
		AssetBundle ab = null;
		ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle (GameManager.SharedGameManager.GetCurrentLanguageValue () + "_MainFont");

		// Gives the counter text the language font, a glyph limit and a sorting order above the
		// rest of the info window.
		go = go_SkillInfo.transform.FindChild ("SkillSelect_Time").gameObject;
		tm = go.GetComponent<tk2dTextMesh> ();
		tm.font = ((GameObject)ab.Load ("MainFontData")).GetComponent<tk2dFontData> ();
		tm.maxChars = 10;
		tm.SortingOrder = 10030;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go = go_SkillInfo.transform.FindChild ("SkillSelect_Time").gameObject;
		tm = go.GetComponent<tk2dTextMesh> ();
		tm.font = ((GameObject)ab.Load ("MainFontData")).GetComponent<tk2dFontData> ();
		tm.maxChars = 12;
		tm.SortingOrder = 10030;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find("tk2d/BlendVertexColor");

		ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("SkillSelectCollection");

		// Layering inside the info window: window 0 at 10000, the backgrounds and window 1 at
		// 10010, the button at 10020, and the icon and counter at 10030.
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillBackGround_0").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillSelectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("skillbutton-4");
		sp.SortingOrder = 10010;
		sp.Build ();

		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillBackGround_1").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillSelectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("skillbutton-5");
		sp.SortingOrder = 10010;
		sp.Build ();

		go = go_SkillInfo.transform.FindChild ("SkillSelect_Window_0").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillSelectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("popup-brown-685x152");
		sp.SortingOrder = STANDARD_LAYER;
		sp.Build ();

		go = go_SkillInfo.transform.FindChild ("SkillSelect_Window_1").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillSelectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("brownwindow-515x125");
		sp.SortingOrder = 10010;
		sp.Build ();

		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillButton").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillSelectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("skillbutton-1");
		sp.SortingOrder = 10020;
		sp.Build ();
		// Pressing sends OnClickSkillSelectSkill to go_Mono, and with a target scale of 1 and a
		// scale time of 0 the button does not visibly resize.
		go.AddComponent<tk2dButton> ();
		bu = go.GetComponent<tk2dButton> ();
		bu.buttonPressedSprite = "skillbutton-1";
		bu.buttonDownSprite = "skillbutton-6";
		bu.buttonUpSprite = "skillbutton-1";
		
		bu.targetObject = go_Mono;
		bu.messageName = "OnClickSkillSelectSkill";
		bu.targetScale = 1.0f;
		bu.scaleTime = 0.0f;

		ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("SkillCollection");

		// No sprite is chosen here; initSkillSelect sets the icon by skill name.
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillIcon").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("SkillCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SortingOrder = 10030;
		sp.Build ();

		ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("EffectCollection");

		// The label at 6000 and the burst sprites at 4000 sit below the info window, so the window
		// covers them when both are shown.
		go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject;
		go.AddComponent<tk2dSprite> ();
		sp = go.GetComponent<tk2dSprite> ();
		sp.Collection = ((GameObject)ab.Load ("EffectCollection")).GetComponent<tk2dSpriteCollectionData> ();
		sp.SetSprite ("no more moves");
		sp.SortingOrder = 6000;
		sp.Build ();

		for (int i = 0; i < 3; i++) {
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_" + i).gameObject;
			go.AddComponent<tk2dSprite> ();
			sp = go.GetComponent<tk2dSprite> ();
			sp.Collection = ((GameObject)ab.Load ("EffectCollection")).GetComponent<tk2dSpriteCollectionData> ();
			sp.SetSprite ("red gradation-4");
			sp.SortingOrder = 4000;
			sp.Build ();
		}
	}

	/// <summary>
	/// Strips the tk2dSprite, MeshRenderer and MeshFilter (plus the button's tk2dButton) from the
	/// same children that settingSkillSelectSprite fills, through the DeleteComponent on
	/// GameManager's Mono object. The counter's text mesh and font setup are left in place.
	/// </summary>
	void removingSkillSelectSprite(){
		GameObject go = null;
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillBackGround_0").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillBackGround_1").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		go = go_SkillInfo.transform.FindChild ("SkillSelect_Window_0").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		go = go_SkillInfo.transform.FindChild ("SkillSelect_Window_1").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillButton").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton> ());
		go = go_SkillInfo.transform.FindChild ("SkillSelect_SkillIcon").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());

		go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_Label").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		for (int i = 0; i < 3; i++) {
			go = go_SkillSelect.transform.FindChild ("SkillSelect_GameOver_" + i).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite> ());
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer> ());
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter> ());
		}
	}
}
