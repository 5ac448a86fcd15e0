//=================================================
using UnityEngine;
using System;
using System.Collections.Generic;
//=================================================

//NOTE 퍼즈화면 UI를 표시하는 클래스
public class Pause
{
	//=================================================
	/**
	* 퍼즈화면에 해당하는 UI 오브젝트가 담긴 게임오브젝트
	*/
	private GameObject go_Pause = null;

	/**
	* 퍼즈화면의 종료버튼을 클릭하면 팝업되는 확인창 담는 오브젝트
	*/
	private GameObject go_PauseConfirm = null;

	/**
	* 재생버튼 옆에 표시된 숫자를 누르면 퍼즈화면을 팝업시키는 버튼 UI 오브젝트
	*/
	private GameObject go_PauseButton = null;

	/**
	* 퍼즈화면 UI 담당 스크립트 부착된 오브젝트
	*/
	private GameObject go_Mono = null;

	/// <summary>
	/// This is the base sorting order for the pause UI. Every layer in settingPauseSprite is an
	/// offset from it, except the pause button's -4900.
	/// </summary>
	private const int STANDARD_LAYER = 5000;

	private static Dictionary<string, int> sx;

	//=================================================
	//NOTE 생성자
	public Pause () {
		return;
	}//Pause

	//NOTE 소멸자
	~Pause () {
		//NOTE nothing to do
		return;
	}//~Pause

	//NOTE 퍼즈 UI에 불러온 번들 데이터를 셋팅시키는 함수
	public void setPauseSprite () {

		//NOTE UI 에셋번들 데이터 셋팅
		this.settingPauseSprite ();
		return;
	}//setPauseSprite;

	//NOTE 현재 화면에 표시된 퍼즈 UI의 번들 데이터를 해제시키는 함수
	public void removePauseSprite () {

		//NOTE UI 에셋번들 데이터제거
		this.removingPauseSprite ();
		return;
	}//removePauseSprite

	//NOTE 퍼즈 메인, 컨펌 UI 화면 초기화 함수
	public void initSettingPause () {
		//=============================================================

		//NOTE 초기 퍼즈화면 위치
		this.go_Pause = GameObject.Find ("UI_Pause");
		// GameObject.Find only returns active objects, so "UI_Pause", "UI_PauseButton" and "Mono"
		// must be active when this runs. A missing "UI_Pause" throws on this line. The screen
		// starts hidden at y 640, while y 0 is the shown position used by onClickPause and
		// initPauseButton.
		this.go_Pause.transform.localPosition = new Vector3 (0f, 640f, 0f);

		//NOTE 초기 하위 확인창 UI 위치
		this.go_PauseConfirm = this.go_Pause.transform.FindChild ("Pause_Confirm").gameObject;
		// The confirm window's position is relative to its parent. Pushing it 640 further up keeps
		// it hidden even while the pause screen sits at y 0. Later moves are also relative:
		// initPauseConfirm subtracts 640 and the "ConfirmNo" branch adds it back, so the two must
		// stay paired. Starting from a local y of 0, it goes to 640 here, 0 when shown and 640
		// again after "No". One unpaired move leaves it off by 640.
		this.go_PauseConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);

		//NOTE 초기 퍼즈화면 버튼 팝업 UI 찾기
		this.go_PauseButton = GameObject.Find ("UI_PauseButton");

		//NOTE 퍼즈 UI 담당 스크립트 부착된 오브젝트
		this.go_Mono = GameObject.Find ("Mono");

		return;
	}//initSettingPause

	//NOTE 퍼즈화면의 버튼이외에 UI는 화면에서 치우는 함수
	public void offPause () {
		//=============================================================

		this.go_Pause.transform.localPosition = new Vector3 (0f, 640f, 0f);

		//NOTE 퍼즈화면 팝업 버튼 비활성화
		this.go_PauseButton.SetActive (false);

		return;
	}//offPause

	//NOTE 퍼즈화면 UI 팝업
	public void onClickPause () {
		//=============================================================
		GameObject go_Pause_Child = null;

		//NOTE 아이템 모두 수집되거나 타이머 종료시 더이상 퍼즈 불활성화
		if (GameTimer.SharedGameTimer.GetGameTimerOver ()) {
			// Once the game timer reports it is over, the pause screen cannot open. The return
			// comes before the click sound, so the tap stays silent.
			return;
		}//if
		SoundManager.SharedSoundManager.PlaySFX (2, 2, 0f, 1f);

		//NOTE 게임 전체화면을 멈추고, 퍼즈화면을 살림.
		//NOTE  일단 실행시기는 숫자를 터치했을때만 가능
		if (Time.timeScale == 1) {
			// Because the test is exactly 1, it also blocks a second open: after this sets 0,
			// further taps skip the whole block until onClickPauseContinue sets 1 again. A time
			// scale other than 0 or 1 set elsewhere would leave both this and the resume path
			// doing nothing.
			Time.timeScale = 0;

			//NOTE BGM이 켜있는지 확인
			if (GameManager.SharedGameManager.GetBGMData () == 1) {
				// The check mark child, not the box, shows the saved state. It is active when the
				// BGM value is 1 and hidden for any other value.
				go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;
				go_Pause_Child.SetActive (true);
			}//if
			else {
				go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;
				go_Pause_Child.SetActive (false);
			}//if~else

			//NOTE 효과음 켜있는지 확인
			if (GameManager.SharedGameManager.GetSFXData () == 1) {
				go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
				go_Pause_Child.SetActive (true);
			}//if
			else {
				go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
				go_Pause_Child.SetActive (false);
			}//if~else

			//NOTE 중복된 클릭 방지 처리
			this.setPauseButton (true);

			//NOTE 유저로 인한 이벤트를 제외한 정보를 멈춤
			this.go_Pause.transform.localPosition = new Vector3 (0f, 0f, 0f);
			// The effect's looping animation restarts on track 0 each time the screen opens. It
			// keeps moving while time is frozen because ignoreTimeScale is set on this skeleton in
			// settingPauseSprite.
			go_Pause.transform.FindChild ("Pause_Effect").GetComponent<SkeletonAnimation> ().state.SetAnimation (0, "loof", true);
			// Both flags go false while paused and back to true in onClickPauseContinue and
			// pauseToOutGame. Any path that leaves the pause screen has to restore both.
			GameManager.SharedGameManager.GlobalInGameBool = false;
			GameManager.SharedGameManager.GlobalInGamePause = false;
			GameManager.SharedGameManager.OnOffPlayInGameButton (false);
		}//if

		return;
	}//onClickPause

	//NOTE 퍼즈화면 애니메이션 초기화 (현재 처리 없음)
	public void initPauseAnimation () {
		return;
	}//initPauseAnimation

	//NOTE 퍼즈화면 UI 설정 초기화
	public void initPauseButton () {
		//=============================================================
		this.setPauseButton (true);
		// The screen is shown and its buttons re-enabled without touching Time.timeScale or the
		// play flags.
		this.go_Pause.transform.localPosition = new Vector3 (0f, 0f, 0f);
		return;
	}//initPauseButton

	//NOTE 퍼즈 적용 체크하는 버튼 누르면
	public void onClickPauseContinue () {
		//=============================================================

		//NOTE 퍼즈능력 체크에 사용하는 부울값과 팝업되는 UI를 초기화
		SoundManager.SharedSoundManager.PlaySFX (2, 2, 0f, 1f);
		// Play resumes only from the frozen state, but the click sound plays even when time is
		// already running.
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
			// Parking the screen at y 640 hides it while its objects stay active.
			this.go_Pause.transform.localPosition = new Vector3 (0f, 640f, 0f);
			GameManager.SharedGameManager.GlobalInGameBool = true;
			GameManager.SharedGameManager.GlobalInGamePause = true;
			GameManager.SharedGameManager.OnOffPlayInGameButton (true);
		}//if
		return;
	}//onClickPauseContinue

	//NOTE 퍼즈 종료 버튼을 누르면
	public void onClickPauseWorldMap () {
		//=============================================================

		//NOTE 중복 텝핑 방지 기능 추가
		this.setPauseButton (false);

		//NOTE 종료버튼을 눌렀을시 확인창
		this.initPauseConfirm ();//종료 컨펌 UI 초기화
		// At this point the main pause buttons are disabled and the confirm window has moved in,
		// so only Yes and No answer taps until one is chosen.
		SoundManager.SharedSoundManager.PlaySFX (2, 2, 0f, 1f);
		return;
	}//onClickPauseWorldMap

	//NOTE 퍼즈화면에서 OutGame으로 넘어가는 함수
	public void pauseToOutGame () {

		//NOTE 퍼즈화면 아예 치워버림.
		this.go_Pause.transform.localPosition = new Vector3 (0f, 640f, 0f);

		//NOTE 게임 상태를 초기화함.
		GameManager.SharedGameManager.GlobalInGameBool = true;
		// The flags and status return to their playing values before the load, undoing what
		// onClickPause set. Time.timeScale is left alone here because the "ConfirmYes" branch
		// already set it to 1.
		GameManager.SharedGameManager.GlobalInGamePause = true;
		GameManager.SharedGameManager.SetGameStatus ("Play");
		Application.LoadLevel ("OutGameScene");

		return;
	}//pauseToOutGame

	//NOTE 배경음 체크하는 버튼을 누르면
	public void onClickPauseBGM () {
		//=============================================================
		GameObject go_Pause_Child = null;

		// The saved BGM value toggles between 1 and 0, and the check mark and mute follow it.
		// Turning music off hides the mark, stores 0 and mutes.
		if (GameManager.SharedGameManager.GetBGMData () == 1) {
			go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;
			go_Pause_Child.SetActive (false);

			GameManager.SharedGameManager.SetBGMData (0);
			SoundManager.SharedSoundManager.SetBGMMute (true);
		}//if
		else {
			go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;
			go_Pause_Child.SetActive (true);

			GameManager.SharedGameManager.SetBGMData (1);
			SoundManager.SharedSoundManager.SetBGMMute (false);
		}//if

		return;
	}//onClickPauseBGM

	//NOTE 효과음 체크하는 버튼을 누르면
	public void onClickPauseSFX () {
		//=============================================================
		GameObject go_Pause_Child = null;

		// The saved SFX value toggles between 1 and 0, and the check mark is shown or hidden to
		// match.
		if (GameManager.SharedGameManager.GetSFXData () == 1) {

			go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
			go_Pause_Child.SetActive (false);

			GameManager.SharedGameManager.SetSFXData (0);
			SoundManager.SharedSoundManager.SetSFXMute (true);
		}//if
		else {
			go_Pause_Child = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
			go_Pause_Child.SetActive (true);

			GameManager.SharedGameManager.SetSFXData (1);
			SoundManager.SharedSoundManager.SetSFXMute (false);
		}//if~else

		return;
	}//onClickPauseSFX

	//NOTE  퍼즈화면 팝업 버튼
	public  void onOffPauseButton (bool value) {
		// Only the tk2dButton is switched, so the button stays visible. offPause deactivates the
		// whole object instead.
		this.go_PauseButton.GetComponent <tk2dButton> ().enabled = value;
		return;
	}//onOffPauseButton

	//NOTE 퍼즈 종료 확인창 예 / 아니오 중에 체크했을시에 버튼 불러들이는 함수
	public void onClickPauseConfirm (GameObject obj) {
		//=============================================================
		string word = string.Empty;

		//NOTE 불러온 버튼명에서 나뉜 자료를 문자열 변수에 저장함.
		word = obj.name.Split (new char[] {'_'}) [1];

		SoundManager.SharedSoundManager.PlaySFX (2, 2, 0f, 1f);
		// word is the second '_'-separated part of the tapped button's name, so "Pause_ConfirmYes"
		// gives "ConfirmYes". A name with no '_' throws IndexOutOfRangeException. Any other second
		// part only plays the click sound.
		switch (word) {

		case "ConfirmYes":
			// Time goes back to 1 before loading starts, since nothing later on this path resets
			// it, including pauseToOutGame. Yes and No are disabled so a second tap cannot start
			// another load.
			Time.timeScale = 1;
			this.setPauseConfirmButton (false);
			GameManager.SharedGameManager.StartLoading ("PauseToOutGame");
			break;

		case "ConfirmNo":
			//NOTE 중복 텝핑 방지 기능 추가
			this.setPauseButton (true);

			// The confirm window hides again by undoing the -640 from initPauseConfirm. Leaving it
			// unpaired breaks the offset described in initSettingPause.
			this.go_PauseConfirm.transform.localPosition += new Vector3 (0f, 640f, 0f);
			
			break;
		}//switch

		return;
	}//onClickPauseConfirm

	//NOTE 중복 클릭 방지를 위한 퍼즈 UI 설정 및 해제값
	private void setPauseButton (bool value) {
		//=============================================================
		tk2dButton stt_PauseButton = null;
		
		//NOTE 퍼즈화면의 자식중에 불능으로 들어가는 기능을 안에 넣음.
		foreach (Transform obj in go_Pause.transform) {

			//자식의 tk2dButton 받아옴
			stt_PauseButton = obj.gameObject.GetComponent <tk2dButton> ();
	
			//자식의 오브젝트 안에 tk2dButton이 들어있으면.
			if (stt_PauseButton != null) {
				// Only direct children of the pause screen are visited. The Yes and No buttons sit
				// one level deeper, under Pause_Confirm, so setPauseConfirmButton enables them
				// separately.
				stt_PauseButton.enabled = value;
				stt_PauseButton = null;
			}//if
		}//forech
		return;
	}//setPauseButton

	//NOTE 확인창 안 텍스트 출력
	private void initPauseConfirm () {
		//=============================================================
		tk2dTextMesh tt_PauseConfirmLabel = null;
	
		//NOTE 확인 UI의 활성화
		this.setPauseConfirmButton (true);

		//NOTE 퍼즈컨펌UI를 제자리로
		this.go_PauseConfirm.transform.localPosition -= new Vector3 (0f, 640f, 0f);

		//NOTE 퍼즈확인창의 텍스트를 현재 선택된 언어로 표시시킨다.
		tt_PauseConfirmLabel = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmLabel").GetComponent <tk2dTextMesh> ();

		// Lines "11" and "12" of the text table are joined by a line break, each picked with the
		// current language value. The same value names the font bundle in settingPauseSprite, so
		// text and font switch together. With maxChars at 75, both lines plus the break must fit
		// within 75 characters or the label is cut.
		tt_PauseConfirmLabel.text = GameManager.SharedGameManager.GetTextDataTable ("11")
			[GameManager.SharedGameManager.GetCurrentLanguageValue ()] + 
				"\n" + GameManager.SharedGameManager.GetTextDataTable ("12")
					[GameManager.SharedGameManager.GetCurrentLanguageValue ()];
			
		return;
	}//initPauseConfirm

	//NOTE 퍼즈확인창의 버튼 활성화 및 비활성화
	private void setPauseConfirmButton (bool value) {
		//=============================================================
		tk2dButton stt_PauseConfirmButton = null;

		//Pause_ConfirmYes : 확인창의 예 버튼 오브젝트
		stt_PauseConfirmButton = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmYes").GetComponent <tk2dButton> ();
		// Yes and No must be direct children of Pause_Confirm with exactly these names; a missing
		// one makes this throw.
		stt_PauseConfirmButton.enabled = value;

		//Pause_ConfirmNo  : 확인창의 아니오 버튼 오브젝트
		stt_PauseConfirmButton = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmNo").GetComponent <tk2dButton> ();
		stt_PauseConfirmButton.enabled = value;

		return;
	}//setPauseConfirmButton

	//NOTE UI 초기화 함수 묶음
	private void settingPauseSprite () {
		//=============================================================
		GameObject go_PauseObj = null;
		// initSettingPause must have run first, because every lookup below goes through go_Pause,
		// go_PauseConfirm, go_PauseButton and go_Mono. Each part gets its components through
		// AddComponent. Calling this again without removePauseSprite in between adds a second
		// copy, and GetComponent then returns the first one.
		tk2dSprite tt_PauseSprite = null;
		tk2dButton tt_PauseButton = null;
		tk2dTextMesh tt_PauseTextMesh = null;
		AssetBundle assetBundle = null;
		//=============================================================

		//NOTE 텍스트용 폰트 본데이터 지향 연결
		assetBundle = AssetBundleManager.SharedAssetBundleManager.
			GetAssetBundle (GameManager.SharedGameManager.GetCurrentLanguageValue () + "_MainFont");

		//NOTE PauseConfirm안의 확인창 텍스트에 폰트를 적용함.
		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmLabel").gameObject;

		tt_PauseTextMesh = go_PauseObj.GetComponent <tk2dTextMesh> ();

		// The bundle name is the current language value followed by "_MainFont".
		tt_PauseTextMesh.font = ((GameObject)assetBundle.Load ("MainFontData")).GetComponent <tk2dFontData> ();
		tt_PauseTextMesh.maxChars = 75;
		// Sorting orders stack up from STANDARD_LAYER 5000. The main window is 5010 and labels and
		// boxes are 5020. Check marks and the effect are 5030 so they draw over their boxes. The
		// confirm window is 5040, with its label and the Yes/No buttons at 5050 on top.
		tt_PauseTextMesh.SortingOrder = STANDARD_LAYER + 50;
		go_PauseObj.GetComponent <MeshRenderer> ().material.shader = Shader.Find ("tk2d/BlendVertexColor");

		//=====================================================
		//NOTE 음악체크 :: 셋팅 초기화
		assetBundle = AssetBundleManager.SharedAssetBundleManager.
		                            GetAssetBundle ("PauseCollection");

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Music").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();										//음악 텍스트를 구성하는 스프라이트
		
		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();													
		tt_PauseSprite.SetSprite ("music");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 20;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;				//음악 체크박스(가운데 체크표시)를 구성하는 스프라이트
		go_PauseObj.AddComponent <tk2dSprite> ();
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();
	
		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		
		tt_PauseSprite.SetSprite ("check");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 30;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_MusicBox").gameObject;					//음악 체크박스의 기초스프라이트
		go_PauseObj.AddComponent <tk2dSprite> ();
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();

		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();

		tt_PauseSprite.SetSprite ("check box");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 20;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------
		
		go_PauseObj.AddComponent <tk2dButton> ();													//음악 선택 버튼
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		// All three states use the same "check box" sprite, so pressing never changes the box. The
		// check mark child alone shows the setting.
		tt_PauseButton.buttonPressedSprite = "check box";
		tt_PauseButton.buttonDownSprite = "check box";
		tt_PauseButton.buttonUpSprite = "check box";
		// Taps are sent to go_Mono as messages named by messageName, so each name must match a
		// method on the script attached there.
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPauseBGM";
		// With targetScale 1.0 and scaleTime 0, the button keeps its own size when pressed.
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;
		//=====================================================

		//NOTE 효과음 체크 :: 셋팅 초기화
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Sound").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();										//사운드 텍스트를 구성하는 스프라이트
		
		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();																
		tt_PauseSprite.SetSprite ("sound");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 20;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();													//사운드 체크박스(가운데 체크표시)를 구성하는 스프라이트
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();

		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		 			
		tt_PauseSprite.SetSprite ("check");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 30;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_SoundBox").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();													//사운드 체크박스의 기초스프라이트
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();

		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		
		tt_PauseSprite.SetSprite ("check box");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 20;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------

		go_PauseObj.AddComponent <tk2dButton> ();													//효과음 선택 버튼
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.buttonPressedSprite = "check box";
		tt_PauseButton.buttonDownSprite = "check box";
		tt_PauseButton.buttonUpSprite = "check box";
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPauseSFX";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;
		//=====================================================

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Label").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();													//퍼즈라는 텍스트를 구성하는 스프라이트
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();

		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("PauseCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		
		tt_PauseSprite.SetSprite ("txt_pause");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 20;
		tt_PauseSprite.Build ();
		//=====================================================
			
		assetBundle = AssetBundleManager.SharedAssetBundleManager.
			GetAssetBundle ("Continue_SkeletonData");
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Continue").gameObject;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();
		
		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = 
			(SkeletonDataAsset)assetBundle.Load ("Continue_SkeletonData");	//플레이 게임 지속이라는 스파인 애니매이션 스프라이트
		
		// ignoreTimeScale keeps this animation playing while Time.timeScale is 0 on the open pause
		// screen.
		go_PauseObj.GetComponent <SkeletonAnimation> ().ignoreTimeScale = true;
		// Reset rebuilds the skeleton from the data asset just assigned. SpawnSubRenderers creates
		// the "Submesh 0" child that removingPauseSprite later looks up by that name.
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (STANDARD_LAYER + 20);

		go_PauseObj.AddComponent <tk2dButton> ();													//퍼즈 복귀 버튼
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPauseContinue";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;
		//=====================================================

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("WorldMap_SkeletonData");

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_WorldMap").gameObject;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();

		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load ("worldmap_SkeletonData");			//맵으로 돌려가는 스파인 애니매이션 스프라이트
		go_PauseObj.GetComponent <SkeletonAnimation> ().ignoreTimeScale = true;
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (STANDARD_LAYER + 20);

		go_PauseObj.AddComponent <tk2dButton> ();													//지도 표시 버튼
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPauseWorldMap";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;
		//=====================================================

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("Setting_Effect_SkeletonData");

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Effect").gameObject;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();
		
		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load (
			"setting_effect_SkeletonData");			//퍼즈화면 팝업 돌리며 팝업시키는 스파인 애니매이션 스프라이트
		
		go_PauseObj.GetComponent <SkeletonAnimation> ().ignoreTimeScale = true;
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (STANDARD_LAYER + 30);
		//=====================================================

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("Pause_SkeletonData");

		//NOTE 재생버튼 옆의 퍼즈버튼 설정을 초기화
		go_PauseObj = this.go_PauseButton;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();

		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load ("Pause_SkeletonData");												//퍼즈된 번호를 표시하는 퍼즈버튼의 스파인 애니매이션 스프라이트
		
		go_PauseObj.GetComponent <SkeletonAnimation> ().ignoreTimeScale = true;
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		// -4900 is not an offset from STANDARD_LAYER, so this button draws below every pause
		// screen part, which start at 5010.
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (-4900);	//픽셀차이로 발생하는 잘림현상 해결

		go_PauseObj.AddComponent <tk2dButton> ();													//퍼즈화면 호출 버튼
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPause";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;
		//=====================================================

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("WindowCollection");
		
		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmWindow").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();													//퍼즈화면의 종료버튼을 눌렀을 시 표시되는 물음에 나타난 창 배경
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();
		
		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("WindowCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		
		tt_PauseSprite.SetSprite ("Window_Question");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 40;
		tt_PauseSprite.Build ();

		//-----------------------------------------------------
		
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Window").gameObject;
		go_PauseObj.AddComponent <tk2dSprite> ();													//퍼즈화면의 창 배경
		tt_PauseSprite = go_PauseObj.GetComponent <tk2dSprite> ();

		tt_PauseSprite.Collection = ((GameObject)assetBundle.Load ("WindowCollection")).
			GetComponent <tk2dSpriteCollectionData> ();
		tt_PauseSprite.SetSprite ("Window_Middle");
		tt_PauseSprite.SortingOrder = STANDARD_LAYER + 10;
		tt_PauseSprite.Build ();

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("Yes_SkeletonData");

		//-----------------------------------------------------
		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmYes").gameObject;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();
	
		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = 
			(SkeletonDataAsset)assetBundle.Load ("yes_SkeletonData");								//퍼즈화면 종료확인창의 예 버튼
			
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (STANDARD_LAYER + 50);
		
		go_PauseObj.AddComponent <tk2dButton> ();													//퍼즈화면 종료확인창의 예 버튼이 눌렸을 시 작동
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.targetObject = this.go_Mono;
		// Yes and No send the same message, and onClickPauseConfirm tells them apart by the
		// object's name. Renaming these children changes which branch runs.
		tt_PauseButton.messageName = "OnClickPauseConfirm";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("No_SkeletonData");

		//-----------------------------------------------------
		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmNo").gameObject;
		go_PauseObj.AddComponent <SkeletonAnimation> ();
		go_PauseObj.AddComponent <SkeletonUtility> ();
	
		go_PauseObj.GetComponent <SkeletonRenderer> ().skeletonDataAsset = 
			(SkeletonDataAsset)assetBundle.Load ("no_SkeletonData");								//퍼즈화면 종료확인창의 아니오 버튼
			
		go_PauseObj.GetComponent <SkeletonRenderer> ().Reset ();
		go_PauseObj.GetComponent <SkeletonUtility> ().SpawnSubRenderers (STANDARD_LAYER + 50);
		
		go_PauseObj.AddComponent <tk2dButton> ();													//퍼즈화면 종료확인창의 아니오 버튼이 눌렸을 시 작동
		tt_PauseButton = go_PauseObj.GetComponent <tk2dButton> ();
		tt_PauseButton.targetObject = this.go_Mono;
		tt_PauseButton.messageName = "OnClickPauseConfirm";
		tt_PauseButton.targetScale = 1.0f;
		tt_PauseButton.scaleTime = 0;

		//-----------------------------------------------------

		//NOTE 퍼즈화면을 화면 밖으로
		this.go_Pause.transform.localPosition = new Vector3 (0f, 640f, 0f);
		
		return;
	}//settingPauseSprite

	//NOTE UI에서 불러온 번들 삭제 후 완전 해제
	private void removingPauseSprite () {
		//=============================================================
		GameObject go_PauseObj = null;

		//NOTE 음악 텍스트
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Music").gameObject;
		// Only components are passed on for deletion, and the named child objects stay in the
		// hierarchy. MeshRenderer and MeshFilter go too, so a later setPauseSprite starts again
		// from a bare object.
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//NOTE 음악 셋팅 체크
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_MusicCheck").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_MusicBox").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		//NOTE 효과음 체크
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Sound").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_SoundCheck").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_SoundBox").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		//NOTE 퍼즈창 배경
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Window").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//NOTE 퍼즈 텍스트
		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Label").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Continue").gameObject;
		// SkeletonUtility goes before SkeletonAnimation, the reverse of the order they were added
		// in settingPauseSprite.
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());							//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		// The spawned submesh child is deactivated and detached before it goes to DeleteBasket. It
		// vanishes at once, and a later FindChild("Submesh 0") on this object cannot return it.
		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_WorldMap").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());							//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//-----------------------------------------------------

		go_PauseObj = this.go_Pause.transform.FindChild ("Pause_Effect").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//-----------------------------------------------------

		go_PauseObj = this.go_PauseButton;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());							//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//-----------------------------------------------------

		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmWindow").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dSprite> ());						//삭제대상 게임 뷰 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());					//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());						//삭제대상 스프라이트 오브젝트 처리

		//-----------------------------------------------------

		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmYes").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());							//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//NOTE 아니오
		go_PauseObj = this.go_PauseConfirm.transform.FindChild ("Pause_ConfirmNo").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonUtility> ());						//삭제대상 스파인 화상 출력 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <SkeletonAnimation> ());						//삭제대상 스파인 애니매이션 유틸 오브젝트
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshRenderer> ());						//삭제대상 3D 모델 텍스쳐 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <MeshFilter> ());							//삭제대상 스프라이트 오브젝트 처리
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteComponent> ().DeleteObjectComponent (go_PauseObj.GetComponent <tk2dButton> ());						//삭제대상 버튼 오브젝트 처리

		go_PauseObj = go_PauseObj.transform.FindChild ("Submesh 0").gameObject;
		go_PauseObj.SetActive (false);
		go_PauseObj.transform.parent = null;
		GameManager.SharedGameManager.GetMono ().GetComponent <DeleteBasket> ().AddBasket (go_PauseObj);												//해당 구조를 콤비네이션으로 적용

		//-----------------------------------------------------

		return;
	}//removingPauseSprite
}//Pause
