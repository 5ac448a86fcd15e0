/*
 * Manages a status bar UI that it finds in the scene by name, made of three parts: a main bar with
 * gold, token and jewel counts and a region label, a settings popup with music and sound toggles,
 * and a tutorial overlay. firstSettingStatusBar must run first, because it caches the three
 * GameObjects that every other method dereferences. setStatusBarSprite then loads fonts, sprites
 * and skeletons from asset bundles once, guarded by isSetting. initStatusBar shows the bar, moves
 * every piece's sorting order onto a caller-given layer and refreshes the shown values. The string
 * in settingStatus decides which GameManager pause setter runs when the popup opens and closes.
 * endStatusBar disables the buttons, clears isSetting and hides the bar.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class StatusBar
{
	/// <summary>
	/// Base sorting order used during asset setup. Each piece sits at a fixed offset above it, from
	/// +0 for the bar background to +130 for checkmarks and the settings effect, and initStatusBar
	/// later keeps only the offset modulo 100.
	/// </summary>
	private const int STANDARD_LAYER = 5000;

	/// <summary>
	/// Root of every FindChild lookup in this class, so it must be set by firstSettingStatusBar
	/// before any other method runs.
	/// </summary>
	private GameObject go_StatusBar = null;		  //스테이터스바 UI 게임 오브젝트 -> Prefabs/STAGE_UI/UI_StatusBar
	/// <summary>
	/// Also the parent searched for the music and sound checkbox, check and ID objects; its
	/// children's names need at least three underscore-separated parts for the split in
	/// initStatusBar.
	/// </summary>
	private GameObject go_Setting = null;		  //세팅창의 이팩트를 제어하기 위한 게임 오브젝트
	private GameObject go_StatusBarTutorial = null; //스테이터스바 설명 UI 게임 오브젝트 -> Prefabs/STAGE_UI/UI_StatusBar_Tutorial

	/// <summary>
	/// True once settingStatusBarSprite has finished; it is cleared only by
	/// removingStatusBarSprite, which makes the next setStatusBarSprite call run the whole setup
	/// again.
	/// </summary>
	private bool isSetting;							//세팅 UI 정보가 세팅 되었나
	/// <summary>
	/// Compared against the fixed scene keys listed below in both onClickStatusBarSetting and
	/// onClickStatusBarSettingBack; null or any unlisted value falls through to the default case,
	/// so no pause setter is called.
	/// </summary>
	private string settingStatus;					//세팅을 켰을 때의 신 정보(복귀를 위해)

	//월드맵 == WorldMap, 지역 맵 == ZoneMap, 무기상점 == WeaponStore
	//캐릭터 상점 == CharacterStore, 아이템 상점 == ItemStore, 인앱 상점 == InAppStore, 퀘스트 == Quest

	public StatusBar ()
	{
	}

	~StatusBar ()
	{

	}

	//스테이터스바의 UI오브젝트를 발견
	public void firstSettingStatusBar()
	{
		// GameObject.Find only returns active objects, so UI_StatusBar must be active in the scene
		// when this runs; it is hidden right after being cached.
		this.go_StatusBar = GameObject.Find("UI_StatusBar");
		this.go_StatusBar.SetActive(false);

		// Both child objects are looked up while the root is still reachable, then hidden so that
		// nothing shows until initStatusBar or setStatusBarSprite activates them.
		this.go_Setting = this.go_StatusBar.transform.FindChild("StatusBar_Setting").gameObject;
		this.go_Setting.SetActive(false);

		this.go_StatusBarTutorial = this.go_StatusBar.transform.FindChild("StatusBar_Tutorial").gameObject;
		this.go_StatusBarTutorial.SetActive(false);

		this.isSetting = false;
	}

	//스테이터스바 UI 에셋 할당 -> 처음만 같은 데이터로 에셋번들을 로드하고 이후에는 로드한 상태를 유지
	public void setStatusBarSprite()
	{
		// Repeat calls are cheap because settingStatusBarSprite returns at once while isSetting is
		// true.
		this.settingStatusBarSprite();
	}

	//스테이터스바 초기화
	//Setting Button(Settings), GoldRecharge Button(Recharge), JewelRecharge Button(Recharge)
	//지역의 영어 이름(문자열, 1글자), UI의 최상단 레이어
	//정렬 순서 재설정, 지역명 표시, 배경음과 효과음 상태, 골드와 생명체 개수와 보석 표시 변경
	public void initStatusBar(string value, int layer)
	{
		// Scratch references reused across all loops below; q holds the offset kept from each
		// object's previous sorting order.
		GameObject go_Target = null;
		tk2dBaseSprite cp_targetStatusBarSprite = null;
		tk2dTextMesh cp_targetStatusBarTextMesh = null;
		int q;


		// The root is activated before reordering and before the location label is toggled, so the
		// bar is visible once this method returns.
		this.go_StatusBar.SetActive(true);

        //상태바의 각 구성요소의 정렬 순서를 레이어에 맞춰 재설정
		foreach(Transform obj in this.go_StatusBar.transform)
		{
            //specific object
			if(obj.gameObject.name.Split('_')[1] == "GoldRecharge" || obj.gameObject.name.Split('_')[1] == "Recharge" || obj.gameObject.name.Split('_')[1] == "SettingButton" || obj.gameObject.name.Split('_')[1] == "JewelRecharge")
			{
				// Children whose name part after the first underscore is one of the four button
				// names are reordered through the SkeletonUtilitySubmeshRenderer on their child
				// named Submesh 0. Every direct child's name must contain an underscore, or
				// Split(...)[1] throws.
				go_Target = obj.FindChild("Submesh 0").gameObject;
				// The two modulo steps keep the last two digits and map a negative remainder into
				// 0..99. For example, -7 % 100 is -7, and (-7 + 100) % 100 is 93. For an order of
				// 5030 with layer 6000, q is 30 and the new order is 6130; running this again with
				// the same layer gives 6130 again.
				q = go_Target.GetComponent<SkeletonUtilitySubmeshRenderer>().sortingOrder % 100;
				q = (q + 100) % 100;

				go_Target.GetComponent<SkeletonUtilitySubmeshRenderer>().sortingOrder = layer + q + 100;
			}
			else
			{
				// For all other children, a tk2dBaseSprite is preferred, a tk2dTextMesh is used
				// when no sprite is present, and the child is skipped when it has neither.
				cp_targetStatusBarSprite = obj.GetComponent<tk2dBaseSprite>();
				if(cp_targetStatusBarSprite == null)
				{
					cp_targetStatusBarTextMesh = obj.GetComponent<tk2dTextMesh>();
					if(cp_targetStatusBarTextMesh == null)
					{
						continue;
					}
					else
					{
						q = cp_targetStatusBarTextMesh.SortingOrder % 100;
						q = (q + 100) % 100;
						
						cp_targetStatusBarTextMesh.SortingOrder = layer + q + 100;
					}
				}
				else
				{
					q = cp_targetStatusBarSprite.SortingOrder % 100;
					q = (q + 100) % 100;

					cp_targetStatusBarSprite.SortingOrder = layer + q + 100;
				}

				q = 0;
				cp_targetStatusBarSprite = null;
				cp_targetStatusBarTextMesh = null;
			}
		}
		//specific object's children
		foreach(Transform obj in this.go_Setting.transform)
		{
			// The sprite is fetched before the name test, but names whose third underscore part is
			// Effect always take the skeleton submesh path, as in StatusBar_Setting_Effect.
			cp_targetStatusBarSprite = obj.GetComponent<tk2dBaseSprite>();
			if(obj.gameObject.name.Split('_')[2] == "Effect")
			{
				go_Target = obj.FindChild("Submesh 0").gameObject;
				q = go_Target.GetComponent<SkeletonUtilitySubmeshRenderer>().sortingOrder % 100;
				q = (q + 100) % 100;
				
				go_Target.GetComponent<SkeletonUtilitySubmeshRenderer>().sortingOrder = layer + q + 100;
			}
			else if(cp_targetStatusBarSprite == null)
			{
				cp_targetStatusBarTextMesh = obj.GetComponent<tk2dTextMesh>();
				if(cp_targetStatusBarTextMesh == null)
				{
					continue;
				}
				else
				{
					q = cp_targetStatusBarTextMesh.SortingOrder % 100;
					q = (q + 100) % 100;
					
					cp_targetStatusBarTextMesh.SortingOrder = layer + q + 100;
				}
			}
			else
			{
				q = cp_targetStatusBarSprite.SortingOrder % 100;
				q = (q + 100) % 100;
				
				cp_targetStatusBarSprite.SortingOrder = layer + q + 100;
			}
				
			q = 0;
			cp_targetStatusBarSprite = null;
			cp_targetStatusBarTextMesh = null;
		}

        //상태바 튜토리얼
        if (GameManager.SharedGameManager.GetTutorialStatus (2) == "false")
        {
            // Tutorial children are only reordered while tutorial status 2 is the string false,
            // the same test settingStatusBarSprite used when it built their skeletons.
            foreach (Transform obj in this.go_StatusBarTutorial.transform)
            {
                go_Target = null;
                go_Target = obj.FindChild("Submesh 0").gameObject;
                if (go_Target != null)
                {
                    q = go_Target.GetComponent<SkeletonUtilitySubmeshRenderer> ().sortingOrder % 100;
                    q = (q + 100) % 100;

                    go_Target.GetComponent<SkeletonUtilitySubmeshRenderer> ().sortingOrder = layer + q + 100;
                }
            }
        }
	
        //지역의 영어 이름에 따라 지역명을 문자열로 했을 때 글자 너비가 달라짐으로 이미 만들어진 에셋을 호출해 사용
		if(value == "N")
		{
			// The value N hides both the location label and its background. Any other value shows
			// them and selects the prebuilt sprite named txt_ plus the value, so "A" selects
			// "txt_A".
			go_Target = this.go_StatusBar.transform.FindChild("StatusBar_LocationBG").gameObject;
			go_Target.SetActive(false);

			go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Location").gameObject;
			go_Target.SetActive(false);
		}
		else
		{
			go_Target = this.go_StatusBar.transform.FindChild("StatusBar_LocationBG").gameObject;
			go_Target.SetActive(true);
			
			go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Location").gameObject;
			go_Target.SetActive(true);
			// StatusBar_Location was given its tk2dSprite in settingStatusBarSprite without a
			// sprite name, so this is where its image is first chosen; Build regenerates the mesh
			// after SetSprite.
			cp_targetStatusBarSprite = go_Target.GetComponent<tk2dBaseSprite>();
			cp_targetStatusBarSprite.SetSprite("txt_" + value);
			cp_targetStatusBarSprite.Build();
		}

        //세팅의 배경음과 효과음 온 오프에 대한 스프라이트 변경
		if(GameManager.SharedGameManager.GetBGMData() == 1)
		{
			// Saved BGM data of 1 means on: the check is shown and the music is unmuted. Any other
			// value hides the check and mutes. The sound block below follows the same rule with
			// the SFX data.
			go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicCheck").gameObject;
			go_Target.SetActive(true);
			SoundManager.SharedSoundManager.SetBGMMute(false);
		}
		else
		{
			go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicCheck").gameObject;
			go_Target.SetActive(false);
			SoundManager.SharedSoundManager.SetBGMMute(true);
		}
		
		if(GameManager.SharedGameManager.GetSFXData() == 1)
		{
			go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundCheck").gameObject;
			go_Target.SetActive(true);
			SoundManager.SharedSoundManager.SetSFXMute(false);
		}
		else
		{
			go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundCheck").gameObject;
			go_Target.SetActive(false);
			SoundManager.SharedSoundManager.SetSFXMute(true);
		}

        //골드, 생명체 개수, 보석 정보를 최신화
		this.updateStatusBarGold ();
		// Counts are reread from GameManager on every init, so a bar shown again after being
		// hidden reflects changes made in the meantime.
		this.updateStatusBarBullet();
		this.updateStatusBarJewel ();

        //토큰 매니저 초기화
		GameManager.SharedGameManager.GetMono().GetComponent<OutGame_Mono>().InitTokenManager();
	}

	//버튼에 대한 콜백 메서드 변경
	public void setStatusBarButtonMethod(String method1, String method2)
	{
		// This overload rewires only the gold and life recharge buttons; the jewel recharge button
		// keeps whatever message name it already had.
		tk2dButton cp_StatusBarButton;
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_GoldRecharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.messageName = method1;
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_Recharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.messageName = method2;
	}
	//골드충전버튼, 생명체충전버튼, 보석충전버튼에 대한 콜백 메서드 변경
	public void setStatusBarButtonMethod(List<string> methodList)
	{
		// methodList needs at least three entries, in this order: index 0 for gold recharge, index
		// 1 for life recharge, index 2 for jewel recharge.
		tk2dButton cp_StatusBarButton;

		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_GoldRecharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.messageName = methodList[0];
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_Recharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.messageName = methodList[1];
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_JewelRecharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.messageName = methodList[2];
	}

	//버튼의 활성화 혹은 비활성화
	public void setStatusBarButton(bool value)
	{
		// Affects the three recharge buttons and the settings button, not the checkboxes inside
		// the settings popup.
		this.settingStatusBarButton(value);
	}

	//스테이터스바 정보 비활성화를 위함
	public void endStatusBar()
	{
		// Buttons are disabled and isSetting is cleared before hiding, so the next
		// setStatusBarSprite call reruns the asset setup. Compare hideStatusBar, which only hides.
		this.settingStatusBarButton(false);
		this.removingStatusBarSprite ();

		this.go_StatusBar.SetActive(false);
	}

	//드랍 재화에 대해서 누적 재화량 표시
	public void initStatusBarMoneyDrop(int value)
	{
		// Hands the StatusBar_HaveGold text object and the dropped amount to StoreMoney_Mono on
		// the GameManager's mono object, which receives the accumulated total.
		GameManager.SharedGameManager.GetMono().GetComponent<StoreMoney_Mono>().InitStoreMoney(this.go_StatusBar.transform.FindChild("StatusBar_HaveGold").gameObject, value);
	}

	//생명체 개수 충전 정보 최신화
	public void updateStatusBarBullet()
	{
		GameObject cp_target = null;
		tk2dTextMesh cp_targetText;
		int numBullet;

		// The token count is written as plain digits into a text mesh that settingStatusBarSprite
		// limits to two characters.
		numBullet = GameManager.SharedGameManager.GetToken();

		cp_target = this.go_StatusBar.transform.FindChild("StatusBar_TokenNum").gameObject;
		cp_targetText = cp_target.GetComponent<tk2dTextMesh>();
		cp_targetText.text = numBullet.ToString ();
	}

	//골드 정보 최신화, 세 자리마다 쉼표를 넣어 표시
	public void updateStatusBarGold()
	{
		GameObject cp_target = null;
		tk2dTextMesh cp_targetText;
		int numGold;

		// The text is cleared first because the loop builds the result by appending one character
		// at a time.
		cp_target = this.go_StatusBar.transform.FindChild("StatusBar_HaveGold").gameObject;
		cp_targetText = cp_target.GetComponent<tk2dTextMesh>();
		cp_targetText.text = string.Empty;
		
		numGold = 0;
		
		// With L the digit count and G = (L - 1) / 3 the number of commas, a comma goes after
		// index L - 1 - 3 * (G - numGold). For 1234567, L is 7 and G is 2, so commas land after
		// index 0 and index 3, and the loop stops at index 6, giving 1,234,567. For 999, G is 0,
		// so there is no comma.
		for(int i = 0; i < GameManager.SharedGameManager.GetPlayerGold().ToString().Length; i++)
		{
			cp_targetText.text += GameManager.SharedGameManager.GetPlayerGold().ToString()[i];
			if(i == GameManager.SharedGameManager.GetPlayerGold().ToString().Length - 1 - (3 * ((GameManager.SharedGameManager.GetPlayerGold().ToString().Length - 1)/ 3 - numGold)))
			{
				// Once numGold equals G, the current character is the last digit, and the loop
				// breaks instead of appending a trailing comma.
				if(numGold == (GameManager.SharedGameManager.GetPlayerGold().ToString().Length - 1)/ 3)
				{
					break;
				}
				numGold++;
				
				cp_targetText.text += ",";
			}
		}
	}

	//보석 정보 최신화
	public void updateStatusBarJewel()
	{
		GameObject cp_target = null;
		tk2dTextMesh cp_targetText;
		int numJewel = 0;


		// Written without separators; the text mesh is limited to eight characters in
		// settingStatusBarSprite.
		numJewel = GameManager.SharedGameManager.GetJewelAmount();


		cp_target = this.go_StatusBar.transform.FindChild("StatusBar_JewelNum").gameObject;
		cp_targetText = cp_target.GetComponent<tk2dTextMesh>();
		cp_targetText.text = numJewel.ToString();
    }

	//생명체 충전 정보의 최신화, 생명체 충전 게이지는 게임 화면에 고정되어 있고 그 하위에 있는 게이지를 당겨와서 생명체의 잔존 시간을 표시
	public void updateStatusBarBulletGage(float value)
	{
		GameObject cp_target = null;
		tk2dClippedSprite cp_targetClip;
		
		cp_target = go_StatusBar.transform.FindChild("StatusBar_Gage").gameObject;
		cp_targetClip = cp_target.GetComponent<tk2dClippedSprite>();
		// tk2dClippedSprite's clip rectangle is normalized, so value is the visible fraction of
		// the gauge's width from the left. For example, 0.25 shows the left quarter, 0 shows
		// nothing and 1 shows it all.
		cp_targetClip.ClipRect = new Rect(0f, 0f, value, 1f);
	}

	//세팅 정보로 들어갈 때 이전 정보의 저장 및 신 정보 초기화
	public void setStatusBarSettingStatus(string value)
	{
		// Must be called before the popup opens; onClickStatusBarSetting and
		// onClickStatusBarSettingBack both read this key.
		this.settingStatus = value;
	}

	//세팅창 활성화 및 각 신에 대한 세팅창의 활성화 처리 진행
	//월드맵 == WorldMap, 지역 맵 == ZoneMap, 무기상점 == WeaponStore
	//캐릭터 상점 == CharacterStore, 아이템 상점 == ItemStore, 인앱 상점 == InAppStore, 퀘스트 == Quest
	public void onClickStatusBarSetting()
	{
		// The popup is shown and its effect skeleton starts looping the animation named loof on
		// track 0 before the scene is notified.
		go_Setting.SetActive (true);
		this.go_Setting.transform.FindChild ("StatusBar_Setting_Effect").GetComponent<SkeletonAnimation> ().state.SetAnimation (0, "loof", true);

		// Opening passes false to the matching scene's pause setter, and closing in
		// onClickStatusBarSettingBack passes true to the same setter.
		switch (this.settingStatus)
		{
		case "WorldMap" :
			GameManager.SharedGameManager.SetWorldMapPause(false);
			break;
		case "ZoneMap" :
			GameManager.SharedGameManager.SetZoneMapPause(false);
			break;
		case "InAppStore" :
			GameManager.SharedGameManager.SetInAppStorePause(false);
			break;
		case "ItemStore" :
			GameManager.SharedGameManager.SetItemStorePause(false);
			break;
		case "CharacterStore" :
			GameManager.SharedGameManager.SetCharacterStorePause(false);
			break;
		case "WeaponStore" :
			GameManager.SharedGameManager.SetWeaponStorePause(false);
			break;
		case "Quest" :
			GameManager.SharedGameManager.SetQuestPause(false);
			break;
		default :
			break;
		}

		// The checkbox buttons are enabled only while the popup is open, so they cannot be pressed
		// while it is hidden.
		this.setStatusBarSettingButton(true);

		// Registers OnClickStatusBarSettingBack as the back-action name and turns back handling
		// on.
		GameManager.SharedGameManager.SetBack("OnClickStatusBarSettingBack");
		GameManager.SharedGameManager.SwitchBack(true);
	}

	//세팅ㅊ창에 대한 배경음 켜고 끄기
	public void onClickStatusBarMusic()
	{
		GameObject cp_target = null;

		// Toggles from the saved state rather than from the check's visibility: the check object,
		// the saved value (0 or 1) and the mute flag are all flipped together so they stay in
		// step.
		if(GameManager.SharedGameManager.GetBGMData() == 1)
		{
			cp_target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicCheck").gameObject;
			cp_target.SetActive (false);
			GameManager.SharedGameManager.SetBGMData(0);
			SoundManager.SharedSoundManager.SetBGMMute(true);
		}
		else
		{
			cp_target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicCheck").gameObject;
			cp_target.SetActive (true);
			GameManager.SharedGameManager.SetBGMData(1);
			SoundManager.SharedSoundManager.SetBGMMute(false);
		}
	}

	//세팅ㅊ창에 대한 효과음 켜고 끄기
	public void onClickStatusBarSound()
	{
		GameObject cp_target = null;

		// Same toggle as the music handler, applied to the SFX data, the sound check and the SFX
		// mute flag.
		if(GameManager.SharedGameManager.GetSFXData() == 1)
		{
			cp_target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundCheck").gameObject;
			cp_target.SetActive (false);
			GameManager.SharedGameManager.SetSFXData(0);
			SoundManager.SharedSoundManager.SetSFXMute(true);
		}
		else
		{
			cp_target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundCheck").gameObject;
			cp_target.SetActive (true);
			GameManager.SharedGameManager.SetSFXData(1);
			SoundManager.SharedSoundManager.SetSFXMute(false);
		}
	}

	//세팅창의 닫기
	public void onClickStatusBarSettingBack()
	{
		// The checkboxes are disabled before the popup is hidden, which undoes
		// onClickStatusBarSetting's setup in reverse order.
		this.setStatusBarSettingButton(false);
		this.go_Setting.SetActive(false);

		switch (this.settingStatus)
		{
		case "WorldMap" :
			GameManager.SharedGameManager.SetWorldMapPause(true);
			break;
		case "ZoneMap" :
			GameManager.SharedGameManager.SetZoneMapPause(true);
			break;
		case "InAppStore" :
			GameManager.SharedGameManager.SetInAppStorePause(true);
			break;
		case "ItemStore" :
			GameManager.SharedGameManager.SetItemStorePause(true);
			break;
		case "CharacterStore" :
			GameManager.SharedGameManager.SetCharacterStorePause(true);
			break;
		case "WeaponStore" :
			GameManager.SharedGameManager.SetWeaponStorePause(true);
			break;
		case "Quest" :
			GameManager.SharedGameManager.SetQuestPause(true);
			break;
		default :
			break;
		}
	}
	
	//스테이터스바 비활성화
	public void hideStatusBar()
	{
		// Only deactivates the root; the buttons stay enabled and isSetting stays true, so
		// initStatusBar can show the bar again without reloading assets.
		this.go_StatusBar.SetActive(false);
	}

	//튜토리얼 표현
	public void setStatusBarTutorial(string value)
	{
		GameObject cp_target = null;
		SkeletonAnimation changeAnimation = null;

		// Requires the tutorial skeletons, which settingStatusBarSprite adds only if tutorial
		// status 2 was the string false when setup ran.
		this.go_StatusBarTutorial.SetActive(true);

		switch(value)
		{
		// GoldBar plays Start once on track 0 and queues Wait to loop right after it, with zero
		// delay.
		case "GoldBar" :
			cp_target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_GoldBar").gameObject;
			changeAnimation = cp_target.GetComponent<SkeletonAnimation>();
			changeAnimation.state.SetAnimation(0, "Start", false);
			changeAnimation.state.AddAnimation(0, "Wait", true, 0f);					
			break;
		case "BulletBar" :
			// BulletBar closes the gold step by playing End on it, then starts the bullet step
			// with the same Start-then-Wait sequence.
			cp_target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_GoldBar").gameObject;
			changeAnimation = cp_target.GetComponent<SkeletonAnimation>();			
			changeAnimation.state.SetAnimation(0, "End", false);
			cp_target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_BulletBar").gameObject;
			changeAnimation = cp_target.GetComponent<SkeletonAnimation>();
			changeAnimation.state.SetAnimation(0, "Start", false);
			changeAnimation.state.AddAnimation(0, "Wait", true, 0f);
			break;
		default:
			// Any other value, including null, plays End on the bullet step; the overlay stays
			// active until completeStatusBarTutorial hides it.
			cp_target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_BulletBar").gameObject;
			changeAnimation = cp_target.GetComponent<SkeletonAnimation>();			
			changeAnimation.state.SetAnimation(0, "End", false);
			break;
		}
	}

	//튜토리얼 제거
	public void completeStatusBarTutorial()
	{
		// Only hides the overlay; the skeleton components added during setup remain.
		this.go_StatusBarTutorial.SetActive(false);
	}

	//버튼의 활성화 혹은 비활성화 처리
	private void settingStatusBarButton(bool value)
	{
		tk2dButton cp_StatusBarButton;
		
		// Toggles the enabled flag of the tk2dButton component on each of the four buttons,
		// leaving their visuals unchanged.
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_Recharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_GoldRecharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_JewelRecharge").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
		
		cp_StatusBarButton = this.go_StatusBar.transform.FindChild("StatusBar_SettingButton").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
	}
	
	//세팅 버튼의 활성화 혹은 비활성화
	private void setStatusBarSettingButton(bool value)
	{
		tk2dButton cp_StatusBarButton;
		
		// Toggles only the music and sound checkboxes in the popup.
		cp_StatusBarButton = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicBox").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
		
		cp_StatusBarButton = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundBox").GetComponent<tk2dButton>();
		cp_StatusBarButton.enabled = value;
	}

	//스테이터스바 UI에 대한 에셋 번들 로딩 및 스프라이트 기초 세팅
	private void settingStatusBarSprite()
	{
		GameObject go_Target;
		tk2dSprite cp_targetSprite;
		tk2dClippedSprite cp_targetClippedSprite;
		tk2dButton cp_targetButton;
		tk2dTextMesh cp_textMesh;
		AssetBundle cp_sourceAsset;

		// Guard that makes the setup run once per isSetting cycle.
		if(this.isSetting)
			return;

		// Both the bar and the popup are active while components are added and built, and both are
		// deactivated again at the end of the method.
		this.go_StatusBar.SetActive(true);
		this.go_Setting.SetActive(true);

		// The font bundle is chosen by the current language value followed by _MainFont; the same
		// MainFontData font is loaded from it for all four text meshes below.
		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle (GameManager.SharedGameManager.GetCurrentLanguageValue () + "_MainFont");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_HaveGold").gameObject;
		cp_textMesh = go_Target.GetComponent<tk2dTextMesh>();
		cp_textMesh.font = ((GameObject)cp_sourceAsset.Load("MainFontData")).GetComponent<tk2dFontData>();
		cp_textMesh.SortingOrder = STANDARD_LAYER + 30;
		go_Target.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_TokenNum").gameObject;
		cp_textMesh = go_Target.GetComponent<tk2dTextMesh>();
		cp_textMesh.font = ((GameObject)cp_sourceAsset.Load("MainFontData")).GetComponent<tk2dFontData>();
		// Two characters for the token count, fifty for the user ID and eight for the jewel count;
		// the gold text gets no limit here.
		cp_textMesh.maxChars = 2;
		cp_textMesh.SortingOrder = STANDARD_LAYER + 50;
		go_Target.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_ID").gameObject;
		cp_textMesh = go_Target.GetComponent<tk2dTextMesh>();
		cp_textMesh.font = ((GameObject)cp_sourceAsset.Load("MainFontData")).GetComponent<tk2dFontData>();
		cp_textMesh.maxChars = 50;
		// The settings popup shows the user ID returned by GameManager at setup time; it is not
		// refreshed later.
		cp_textMesh.text = GameManager.SharedGameManager.StageControllerSystemRequestGameUserID(true);
		cp_textMesh.SortingOrder = STANDARD_LAYER + 120;
		go_Target.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_JewelNum").gameObject;
		cp_textMesh = go_Target.GetComponent<tk2dTextMesh>();
		cp_textMesh.font = ((GameObject)cp_sourceAsset.Load("MainFontData")).GetComponent<tk2dFontData>();
		cp_textMesh.maxChars = 8;
		cp_textMesh.SortingOrder = STANDARD_LAYER + 50;
		go_Target.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		// Icons come from the StoreCollection bundle, and each target gets a new tk2dSprite
		// component before its collection, sprite name and order are set and it is built.
		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Bullet").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();			
		cp_targetSprite.SetSprite("Bullet_line");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 30;
		cp_targetSprite.Build();

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_HaveGoldIcon").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();			
		cp_targetSprite.SetSprite("money-big_line");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 30;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Jewel").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();			
		cp_targetSprite.SetSprite("SmallDiamond");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 30;
		cp_targetSprite.Build();


		// Bar frames, gauge, location label and popup pieces come from StatusBarCollection.
		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StatusBarCollection");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Bar").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("StatusBar_Bar");
		cp_targetSprite.SortingOrder = STANDARD_LAYER;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_X").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("x");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 40;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_JewelX").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("x");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 40;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Gage").gameObject;
		// The gauge gets a tk2dClippedSprite instead of a plain sprite so
		// updateStatusBarBulletGage can set its clip rectangle.
		go_Target.AddComponent<tk2dClippedSprite>();
		cp_targetClippedSprite = go_Target.GetComponent<tk2dClippedSprite>();
		cp_targetClippedSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetClippedSprite.SetSprite("StatusBar_Gage");
		cp_targetClippedSprite.SortingOrder = STANDARD_LAYER + 20;
		cp_targetClippedSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Location").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		// No sprite name is set for the location label here; initStatusBar picks it from the
		// region value.
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 10;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_LocationBG").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("StatusBar_LabelBG");
		cp_targetSprite.SortingOrder = STANDARD_LAYER;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_GoldBar").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("StatusBar_GoldBar");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 10;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_BulletBar").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("StatusBar_BulletBar");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 10;
		cp_targetSprite.Build();
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_JewelBar").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("StatusBar_BulletBar");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 10;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_Window").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("Window_Middle");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 110;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_Music").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("music");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 120;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicBox").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("check box");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 120;
		cp_targetSprite.Build();
		// The checkbox buttons use the same sprite for all three states and no press scaling. They
		// send their message to the GameManager's mono object, and setStatusBarSettingButton
		// enables them only while the popup is open.
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.buttonPressedSprite = "check box";
		cp_targetButton.buttonDownSprite = "check box";
		cp_targetButton.buttonUpSprite = "check box";
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		cp_targetButton.messageName = "OnClickStatusBarMusic";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;

		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_MusicCheck").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("check");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 130;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_Sound").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("sound");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 120;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundBox").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("check box");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 120;
		cp_targetSprite.Build();
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.buttonPressedSprite = "check box";
		cp_targetButton.buttonDownSprite = "check box";
		cp_targetButton.buttonUpSprite = "check box";
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		cp_targetButton.messageName = "OnClickStatusBarSound";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_SoundCheck").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("check");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 130;
		cp_targetSprite.Build();
		
		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_Label").gameObject;
		go_Target.AddComponent<tk2dSprite>();
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.Collection = ((GameObject)cp_sourceAsset.Load("StatusBarCollection")).GetComponent<tk2dSpriteCollectionData>();
		cp_targetSprite.SetSprite("txt_setting");
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 120;
		cp_targetSprite.Build();
		

		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_BG").gameObject;
		// StatusBar_Setting_BG gets no new component, so it must already carry a tk2dSprite; only
		// its order is changed and the sprite rebuilt.
		cp_targetSprite = go_Target.GetComponent<tk2dSprite>();
		cp_targetSprite.SortingOrder = STANDARD_LAYER + 100;
		cp_targetSprite.Build();
		

		// All three recharge buttons share the same life recharge skeleton data from this bundle.
		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("LifeRecharge_SkeletonData");
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_Recharge").gameObject;
		go_Target.AddComponent<SkeletonAnimation>();
		go_Target.AddComponent<SkeletonUtility>();
		
		go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("life recharge_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer>().Reset();
		
		// The sub-renderers start at base + 30; initStatusBar later moves their Submesh 0 renderer
		// onto the caller's layer.
		go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30); 
		
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		// Recharge buttons start with an empty message name until setStatusBarButtonMethod assigns
		// handlers.
		cp_targetButton.messageName = "";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_GoldRecharge").gameObject;
		go_Target.AddComponent<SkeletonAnimation>();
		go_Target.AddComponent<SkeletonUtility>();
		
		go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("life recharge_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer>().Reset();
		
		go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30); 
		
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		cp_targetButton.messageName = "";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;
		
		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_JewelRecharge").gameObject;
		go_Target.AddComponent<SkeletonAnimation>();
		go_Target.AddComponent<SkeletonUtility>();
		
		go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("life recharge_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer>().Reset();
		
		go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30); 
		
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		cp_targetButton.messageName = "";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;
		

		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Setting_SkeletonData");

		go_Target = this.go_StatusBar.transform.FindChild("StatusBar_SettingButton").gameObject;
		go_Target.AddComponent<SkeletonAnimation>();
		go_Target.AddComponent<SkeletonUtility>();
		
		go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("setting_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer>().Reset();
		
		go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 10); 
		
		go_Target.AddComponent<tk2dButton>();
		cp_targetButton = go_Target.GetComponent<tk2dButton>();
		cp_targetButton.targetObject = GameManager.SharedGameManager.GetMono();
		// The settings button sends OnClickStatusBarSetting to the GameManager's mono object.
		cp_targetButton.messageName = "OnClickStatusBarSetting";
		cp_targetButton.targetScale = 1.0f;
		cp_targetButton.scaleTime = 0.0f;
		

		cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Setting_Effect_SkeletonData");

		go_Target = this.go_Setting.transform.FindChild("StatusBar_Setting_Effect").gameObject;
		go_Target.AddComponent<SkeletonAnimation>();
		go_Target.AddComponent<SkeletonUtility>();
		
		go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("setting_effect_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer>().Reset();
		
		// The popup effect is drawn at base + 130, the same level as the checkmarks;
		// onClickStatusBarSetting starts its loop.
		go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 130);

		// Tutorial skeletons are built only while tutorial status 2 is the string false. The
		// overlay is activated for the build and hidden again, and setStatusBarTutorial shows it
		// when needed.
		if(GameManager.SharedGameManager.GetTutorialStatus(2) == "false")
		{
			this.go_StatusBarTutorial.SetActive(true);

			cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_GoldBar_SkeletonData");
			
			go_Target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_GoldBar").gameObject;
			go_Target.AddComponent<SkeletonAnimation>();
			go_Target.AddComponent<SkeletonUtility>();
			
			go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("Tutorial_GoldBar_SkeletonData");
			go_Target.GetComponent<SkeletonRenderer>().Reset();

			go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 15);

			cp_sourceAsset = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Bullet_SkeletonData");
			
			go_Target = this.go_StatusBarTutorial.transform.FindChild("Tutorial_BulletBar").gameObject;
			go_Target.AddComponent<SkeletonAnimation>();
			go_Target.AddComponent<SkeletonUtility>();
			
			go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)cp_sourceAsset.Load ("Tutorial_Bullet_SkeletonData");
			go_Target.GetComponent<SkeletonRenderer>().Reset();
			
			go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 15);

			this.go_StatusBarTutorial.SetActive(false);		
		}

		// Both parts are left hidden after setup, and isSetting is set last so a later call skips
		// the whole method.
		go_StatusBar.SetActive(false);
		go_Setting.SetActive(false);

		this.isSetting = true;
	}


    //스테이터스바 사용 종료에 따른 UI 세팅 상태 초기화
	private void removingStatusBarSprite()
	{
		// Only resets the guard flag; components added earlier stay on their objects.
		this.isSetting = false;
	}
}
