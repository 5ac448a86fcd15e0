using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Spine;

public class CharacterStore {
	private const float LIST_GAP = 7.0f;
	private const float SELECT_TIME = 0.3f;
	private const int STANDARD_LAYER = -4000;

	private GameObject go_CharacterStore;				// CharacterStore 게임오브젝트
	private GameObject go_CharacterScroll;				// CharacterStore_List 게임오브젝트
	private GameObject go_CharacterConfirm;				// CharacterStore_Confirm 게임오브젝트
	private GameObject go_Select;						// CharacterStore_Select 게임오브젝트	
	private GameObject go_Mono;

	private GameObject go_CharacterStoreTutorial;		// 튜토리얼 게임 오브젝트

	private Object_Instantiate obj_Instantiate;

	private int selectNum;								// 현재 선택한 아이템 번호
	private bool isQuestion;

	private string storeStatus;							// 상점 상태
	private List<int> unlockList;						// 언락 리스트

	private int scrollCharacterNum;						// 스크롤 캐릭터 수

	private float originCharacterPos;					// 캐릭터 스크롤 최초 위치
	private float moveCharacterPos1;					// 캐릭터 스크롤 좌표 1
	private float moveCharacterPos2;					// 캐릭터 스크롤 좌표 2

	~CharacterStore() {
	}

	// 캐릭터 스토어 셋팅
	public void setCharacterStoreSprite() {
		settingCharacterStoreSprite();
	}

	/// <summary>
	/// This must run once before any initCharacterStore. It hides the store and parks the confirm
	/// dialog 640 units up, the off-screen position every show and close of the dialog assumes.
	/// </summary>
	public void firstSettingCharacterStore() {
		go_CharacterStore = GameObject.Find("UI_CharacterStore");
		go_CharacterStore.SetActive(false);

		go_CharacterScroll = go_CharacterStore.transform.FindChild("CharacterStore_List").gameObject;

		go_Select = go_CharacterStore.transform.FindChild("CharacterStore_List").FindChild("CharacterStore_Select").gameObject;
		go_Select.SetActive(false);

		go_CharacterConfirm = go_CharacterStore.transform.FindChild("CharacterStore_Confirm").gameObject;
		go_CharacterConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);

		go_CharacterStoreTutorial = go_CharacterStore.transform.FindChild("CharacterStore_Tutorial").gameObject;
		go_CharacterStoreTutorial.SetActive(false);

		obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>() as Object_Instantiate;

		go_Mono = GameObject.Find("Mono_Out");
	}

	/// <summary>
	/// value is the return target used by characterStoreToZoneMap. All per-visit state is reset
	/// here before the bundles are requested.
	/// </summary>
	public void initCharacterStore(string value) {
		selectNum = -1;
		scrollCharacterNum = 0;

		originCharacterPos = 0.0f;
		moveCharacterPos1 = 0.0f;
		moveCharacterPos2 = 0.0f;
		unlockList = new List<int>();

		storeStatus = value;

		go_CharacterStore.SetActive(true);

		// 캐릭터 스토어 스프라이트 로드
		loadCharacterStoreSprite();
	}

	// 스테이터스바에서 호출
	public void initCharacterStore() {
		selectNum = -1;
		scrollCharacterNum = 0;

		originCharacterPos = 0.0f;
		moveCharacterPos1 = 0.0f;
		moveCharacterPos2 = 0.0f;
		unlockList = new List<int>();

		go_CharacterStore.SetActive(true);

		// 캐릭터 스토어 스프라이트 로드
		loadCharacterStoreSprite();
	}

	// 캐릭터 언락
	public void initCharacterStoreUnlock() {
		GameObject obj = null;
		SkeletonAnimation ani = null;

		// Each call plays one unlock from the front of unlockList. When the list is empty, the
		// normal screen starts and the store status is reset to "N", so the next visit skips the
		// animations.
		if(unlockList.Count == 0) {
			initCharacterStoreButton();
			GameManager.SharedGameManager.SetCharacterStoreStatus("N");
		}
		else {
			obj = go_CharacterScroll.transform.FindChild("CharacterStore_List_" + unlockList[0].ToString()).gameObject;
			obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(false);

			ani = obj.transform.FindChild("CharacterStore_RightLock").GetComponent<SkeletonAnimation>();
			// The lock pieces play "end" after whatever is already queued on track 0.
			ani.state.AddAnimation(0, "end", false, 0.0f);

			ani = obj.transform.FindChild("CharacterStore_LeftLock").GetComponent<SkeletonAnimation>();
			ani.state.AddAnimation(0, "end", false, 0.0f);
			// Only the left lock gets the event handler, so each unlock reports back once even
			// though both halves animate.
			ani.state.Event += GameManager.SharedGameManager.EndCharacterStoreUnlockEvent;

			unlockList.RemoveAt(0);
		}
	}

	// 캐릭터 스토어 버튼
	public void initCharacterStoreButton() {
		// Tutorial 20 is stored as the strings "true" or "false". While it is "false" the tutorial
		// runs instead of the store. completeCharacterStoreTutorial sets it to "true" and calls
		// back here, which then takes the else branch.
		if(GameManager.SharedGameManager.GetTutorialStatus(20) == "false") {
			GameManager.SharedGameManager.InitTutorial(20);
		}
		else {
			setCharacterStoreButton(true);

			refreshCharacterStore();

			// Buttons stay disabled from callBackInitCharacterStore until this point, through
			// loading, unlock animations and the tutorial.
			go_CharacterScroll.GetComponent<CharacterStore_Scroll>().InitCharacterStoreScroll(new Rect(23.0f, 242.0f, 1093.0f, 346.0f));

			// 상점 씬
			GoogleAnalyticsManager.SendScreenHit("CharacterStore");
		}
	}

	// 캐릭터 스토어 뒤로가기 버튼
	public void onClickCharacterStoreBack() {
		setCharacterStoreButton(false);

		// 이펙트 사운드
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// 페이드
		GameManager.SharedGameManager.StartLoading("CharacterStoreToZoneMap");
	}

	// 캐릭터 스토어 빠져나가기
	public void characterStoreToZoneMap() {
		removeCharacterStoreSprite();

		go_CharacterStore.SetActive(false);

		// storeStatus is the screen to return to. Only "WorldMap" and "ZoneMap" start a map; any
		// other value just hides the store.
		switch(storeStatus) {
		case "WorldMap":
			GameManager.SharedGameManager.InitWorldMap();
			break;

		case "ZoneMap":
			GameManager.SharedGameManager.InitAnotherZoneMap();
			break;

		default:
			break;
		}
	}

	public void characterStoreToAllStore() {

	}

	// 캐릭터 선택 버튼
	public void onClickCharacter(GameObject obj) {
		selectCharacter(obj);
	}

	// 캐릭터 구매 버튼
	public void onClickCharacterPurchase() {
		tk2dTextMesh text = null;

		int price = 0;

		List<string> keyList = new List<string>();

		Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();

		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		data       = GameManager.SharedGameManager.GetAllCharacterDataTable();
		keyList    = new List<string>(data.Keys);

		// A purchased character does nothing. An unlocked one opens the buy dialog (text "8") if
		// gold allows. A locked one opens the question dialog (text "20") with isQuestion set.
		if(GameManager.SharedGameManager.GetCharacter(selectNum)["purchase"] == "true") {
			// 구매완료
		}
		else if(GameManager.SharedGameManager.GetCharacter(selectNum)["unlock"] == "true") {
			// 구입가능
			price      = int.Parse(data[keyList[selectNum]]["Gold"]);

			// 구매
			if(GameManager.SharedGameManager.GetPlayerGold() > price) {
				// 텍스트
				text  = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmLabel").GetComponent<tk2dTextMesh>();
				text.text = (GameManager.SharedGameManager.GetTextDataTable("8"))[GameManager.SharedGameManager.GetCurrentLanguageValue()];

				// 스토어 버튼 끄기
				setCharacterStoreButton(false);
				setCharacterStoreListButton(false);

				// The dialog is shown by moving it down 640 units from where
				// firstSettingCharacterStore parked it. Every close adds 640 back, so shows and
				// closes must stay paired or it drifts off screen.
				go_CharacterConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);

				// 스크롤 정지
				go_CharacterScroll.GetComponent<CharacterStore_Scroll>().StopCharacterStoreScroll();
			}
			// 구매 불가능
			else {
				// 코인 구매 불가
			}
		}
		// 잠긴 상태
		else {
			isQuestion = true;

			// 텍스트
			text  = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmLabel").GetComponent<tk2dTextMesh>();
			text.text = (GameManager.SharedGameManager.GetTextDataTable("20"))[GameManager.SharedGameManager.GetCurrentLanguageValue()];

			// 스토어 버튼 끄기
			setCharacterStoreButton(false);
			setCharacterStoreListButton(false);

			go_CharacterConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);

			// 스크롤 정지
			go_CharacterScroll.GetComponent<CharacterStore_Scroll>().StopCharacterStoreScroll();
		}
	}

	// 캐릭터 구매 확인 버튼
	public void onClickCharacterConfirm(GameObject obj) {
		GameObject selectSlot = null;

		SkeletonAnimation ani = null;

		string buttonName;

		int cost;

		List<string> keyList = new List<string>();

		Dictionary<string, Dictionary<string, string>> character = new Dictionary<string, Dictionary<string, string>>();

		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// 잠금 안내 질문
		if(isQuestion) {
			isQuestion = false;

			setCharacterStoreButton(true);
			setCharacterStoreListButton(true);

			go_CharacterConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);

			ani = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmYes").GetComponent<SkeletonAnimation>();
			// Clearing the animation and resetting returns the Yes/No skeletons to their setup
			// pose for the next time the dialog opens.
			ani.AnimationName = null;
			ani.Reset();

			ani = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmNo").GetComponent<SkeletonAnimation>();
			ani.AnimationName = null;
			ani.Reset();

			go_CharacterScroll.GetComponent<CharacterStore_Scroll>().InitCharacterStoreScroll();

			return;
		}

		// Confirm buttons are named "CharacterStore_ConfirmYes" and "CharacterStore_ConfirmNo", so
		// part [1] is "ConfirmYes" or "ConfirmNo". Anything but "ConfirmYes" just closes the
		// dialog.
		buttonName = obj.name.Split('_')[1] as string;

		if(buttonName == "ConfirmYes") {
			character  = GameManager.SharedGameManager.GetAllCharacterDataTable();
			keyList    = new List<string>(character.Keys);

			cost       = int.Parse(character[keyList[selectNum]]["Gold"]);
			// The price is negated into a delta. The drop target is computed from the gold before
			// SetPlayerGold runs. For example, 500 gold and a price of 300 gives a drop to 200.
			cost *= -1;

			GameManager.SharedGameManager.InitStatusBarMoneyDrop(GameManager.SharedGameManager.GetPlayerGold() + cost);

			GameManager.SharedGameManager.SetPlayerGold(cost);
			GameManager.SharedGameManager.SetPurchaseCharacter(selectNum);

			// The list is refreshed before reselecting, so the slot and big icon show the
			// purchased (_1) sprites. Because selectNum already equals this slot, selectCharacter
			// only swaps the big icon here.
			refreshCharacterStore();

			selectSlot = go_CharacterScroll.transform.FindChild("CharacterStore_List_" + selectNum).gameObject;
			selectCharacter(selectSlot);

			// 업적
			AchievementManager.SharedAchievementManager.SetAchievementCharacter();
		}

		setCharacterStoreButton(true);
		setCharacterStoreListButton(true);

		go_CharacterConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);

		ani = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmYes").GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();

		ani = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmNo").GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();

		go_CharacterScroll.GetComponent<CharacterStore_Scroll>().InitCharacterStoreScroll();
	}

	// 캐릭터 골드충전 버튼
	public void onClickCharacterStoreGoldRecharge() {
		setCharacterStoreButton(false);

		// 이펙트 사운드
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// 페이드
		GameManager.SharedGameManager.StartLoading("CharacterStoreToGoldStore");
	}

	// 캐릭터 스토어에서 골드 상점으로 이동
	public void characterStoreToGoldStore() {
		removeCharacterStoreSprite();

		go_CharacterStore.SetActive(false);

		// 상점셋팅
		GameManager.SharedGameManager.InitInAppStore("GoldShop", "CharacterStore");
	}

	// 캐릭터 총알충전 버튼
	public void onClickCharacterStoreBulletRecharge() {
		setCharacterStoreButton(false);

		// 이펙트 사운드
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// 페이드
		GameManager.SharedGameManager.StartLoading("CharacterStoreToBulletStore");
	}

	// 캐릭터 스토어에서 총알 상점으로 이동
	public void characterStoreToBulletStore() {
		removeCharacterStoreSprite();

		go_CharacterStore.SetActive(false);

		// 상점셋팅
		GameManager.SharedGameManager.InitInAppStore("BulletShop", "CharacterStore");
	}

	// 캐릭터 잼충전 버튼
	public void onClickCharacterStoreJewelRecharge() {
		setCharacterStoreButton(false);

		// 이펙트 사운드
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// 페이드
		GameManager.SharedGameManager.StartLoading("CharacterStoreToJewelStore");
	}

	// 캐릭터 스토어에서 잼 상점으로 이동
	public void characterStoreToJewelStore() {
		removeCharacterStoreSprite();

		go_CharacterStore.SetActive(false);

		// 상점셋팅
		GameManager.SharedGameManager.InitInAppStore("JewelShop", "CharacterStore");
	}

	// 캐릭터 스토어 정지
	public void setCharacterStorePause(bool value) {
		// Resuming points the back button at this screen's handler again before the buttons are
		// re-enabled.
		if(value) {
			GameManager.SharedGameManager.SetBack("OnClickCharacterStoreBack");
		}

		setCharacterStoreButton(value);
	}

	// 캐릭터 스토어 튜토리얼
	public void setCharacterStoreTutorial(string value) {
		GameObject window = null;

		SkeletonAnimation ani = null;

		go_CharacterStoreTutorial.SetActive(true);

		switch(value) {
		case "List":
			window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
			ani    = window.GetComponent<SkeletonAnimation>();
			ani.state.SetAnimation(0, "Start", false);
			ani.state.AddAnimation(0, "Wait", true, 0.0f);
			break;

		case "Information":
			window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
			ani    = window.GetComponent<SkeletonAnimation>();
			ani.state.SetAnimation(0, "End", false);

			window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
			ani    = window.GetComponent<SkeletonAnimation>();
			ani.state.SetAnimation(0, "Start", false);
			ani.state.AddAnimation(0, "Wait", true, 0.0f);
			break;

		default:
			window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
			ani    = window.GetComponent<SkeletonAnimation>();
			ani.state.SetAnimation(0, "End", false);
			break;
		}
	}

	// 캐릭터 스토어 튜토리얼 완료
	public void completeCharacterStoreTutorial() {
		GameObject window = null;

		SkeletonAnimation ani = null;

		window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
		ani    = window.GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();

		window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
		ani    = window.GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();

		GameManager.SharedGameManager.SetTutorialStatus(20, "true");

		initCharacterStoreButton();
	}

	// 캐릭터 스토어 버튼 설정
	private void setCharacterStoreButton(bool value) {
		tk2dButton button = null;

		// Only direct children of the store root are toggled. List slots are handled by
		// setCharacterStoreListButton, and the status bar and back button follow the same flag.
		foreach(Transform child in go_CharacterStore.transform) {
			button = child.gameObject.GetComponent<tk2dButton>();

			if(button != null) {
				button.enabled = value;
				button = null;
			}
		}

		// 캐릭터 버튼 켜기
		setCharacterStoreListButton(value);

		// 뒤로가기 버튼 변경
		GameManager.SharedGameManager.SwitchBack(value);

		// 스테이터스바 온오프
		GameManager.SharedGameManager.SetStatusBarButton(value);
	}

	// 캐릭터 버튼 설정
	private void setCharacterStoreListButton(bool value) {
		GameObject obj = null;
		tk2dButton button = null;

		string characterIdentify = null;

		Dictionary<string, string> active = new Dictionary<string, string>();

		obj = go_CharacterStore.transform.FindChild("CharacterStore_List").gameObject;

		foreach(Transform child in obj.transform) {
			button = child.gameObject.GetComponent<tk2dButton>();

			if(button != null) {
				button.enabled = value;
				button = null;
				// A lookup of the slot's character row stood here, its result unused; it read the
				// index from the name, which CharacterStore_Select has not (here every child answers
				// GetComponent<tk2dButton>).
			}
		}
	}

	// 캐릭터 선택 세팅
	private void selectCharacter(GameObject obj) {
		GameObject icon = null;
		tk2dSprite sprite = null;
		tk2dTextMesh text = null;

		string characterIdentify = null;
		Hashtable hash = new Hashtable();

		List<string> keyList = new List<string>();

		Dictionary<string, Dictionary<string, string>> character = new Dictionary<string, Dictionary<string, string>>();

		// The table position comes from the slot name. The same index i is used for keyList,
		// GetCharacter(i) and the slot name.
		characterIdentify = (obj.name as string).Split('_')[2] as string;
		character = GameManager.SharedGameManager.GetAllCharacterDataTable();
		keyList   = new List<string>(character.Keys);

		// Big icon suffix _1 is purchased, _2 is unlocked but not bought, and _3 is locked. The
		// icon is set before the same-slot check below, so tapping the current slot still
		// refreshes it.
		if(GameManager.SharedGameManager.GetCharacter(int.Parse(characterIdentify))["purchase"] == "true") {
			icon   = go_CharacterStore.transform.FindChild("CharacterStore_CharacterIcon").gameObject;
			sprite = icon.GetComponent<tk2dSprite>();
			sprite.SetSprite("CharacterStore_" + character[keyList[int.Parse(characterIdentify)]]["Name"] + "_Big_1");
		}
		else if(GameManager.SharedGameManager.GetCharacter(int.Parse(characterIdentify))["unlock"] == "true") {
			icon   = go_CharacterStore.transform.FindChild("CharacterStore_CharacterIcon").gameObject;
			sprite = icon.GetComponent<tk2dSprite>();
			sprite.SetSprite("CharacterStore_" + character[keyList[int.Parse(characterIdentify)]]["Name"] + "_Big_2");
		}
		else {
			icon   = go_CharacterStore.transform.FindChild("CharacterStore_CharacterIcon").gameObject;
			sprite = icon.GetComponent<tk2dSprite>();
			sprite.SetSprite("CharacterStore_" + character[keyList[int.Parse(characterIdentify)]]["Name"] + "_Big_3");
		}

		// 현재캐릭터를 클릭했을 경우
		if(int.Parse(characterIdentify) == selectNum) {
			return;
		}

		// 컨텐츠 수정
		selectNum = int.Parse(characterIdentify);

		//언어가 0이면 1이 추가되면 안된다
		string lan = GameManager.SharedGameManager.GetCurrentLanguage();

		// Convert.ToInt32 throws on a language value that is not a whole number.
		int nLanguageIndex = System.Convert.ToInt32(lan);
		if (nLanguageIndex != 0)
			nLanguageIndex -= 1;
		string languageIndex = nLanguageIndex.ToString();

		// 이름
		icon = go_CharacterStore.transform.FindChild("CharacterStore_Name").gameObject;
		text = icon.GetComponent<tk2dTextMesh>();
		text.text = character[keyList[selectNum]]["Name" + languageIndex];

		// 설명
		icon = go_CharacterStore.transform.FindChild("CharacterStore_Information_Info_0").gameObject;
		text = icon.GetComponent<tk2dTextMesh>();
		text.text = character[keyList[selectNum]]["Description" + languageIndex];

		// 아이템
		icon = go_CharacterStore.transform.FindChild("CharacterStore_Information_Info_1").gameObject;
		text = icon.GetComponent<tk2dTextMesh>();
		text.text = character[keyList[selectNum]]["Item"];

		// 슬롯
		icon             = go_CharacterStore.transform.FindChild("CharacterStore_Information_Info_2").gameObject;
		text             = icon.GetComponent<tk2dTextMesh>();
		text.text        = character[keyList[selectNum]]["Slot"];

		icon             = go_CharacterStore.transform.FindChild("CharacterStore_Price").gameObject;
		text             = icon.GetComponent<tk2dTextMesh>();
		text.text        = character[keyList[selectNum]]["Gold"];

		// A Gold of "N" is displayed as price 0.
		if(character[keyList[selectNum]]["Gold"] == "N") {
			text.text = "0";
		}

		// 애니메이션
		go_Select.SetActive(true);
		// The select marker jumps to the tapped slot, then grows from scale 0 to 1 over
		// SELECT_TIME (0.3 s).
		go_Select.transform.localPosition = obj.transform.localPosition;
		go_Select.transform.localScale    = new Vector3(0.0f, 0.0f, 0.0f);

		hash.Add("islocal", true);
		hash.Add("scale",   new Vector3(1.0f, 1.0f, 1.0f));
		hash.Add("time",    SELECT_TIME);
		iTween.ScaleTo(go_Select, hash);
	}

	// 캐릭터 스토어 새로고침
	private void refreshCharacterStore() {
		GameObject obj = null;

		tk2dSprite tk2d = null;

		tk2dTextMesh text = null;

		Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();

		data       = GameManager.SharedGameManager.GetAllCharacterDataTable();
		List<string> keyList = new List<string>(data.Keys);

		for(int i = 0; i < keyList.Count; i++) {
			if(data[keyList[i]]["Name"] == "N") {
				continue;
			}

			obj = go_CharacterStore.transform.FindChild("CharacterStore_List").FindChild("CharacterStore_List_" + i.ToString()).gameObject;

			if(GameManager.SharedGameManager.GetCharacter(i)["purchase"] == "true") {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_1");

				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(false);
			}
			else if(GameManager.SharedGameManager.GetCharacter(i)["unlock"] == "true") {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_2");

				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(false);
			}
			else {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_3");

				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(true);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(true);
				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(true);
			}
		}
	}

	// 캐릭터 스토어 텍스처 로드
	private void callBackInitCharacterStore() {
		GameObject obj         = null;
		GameObject baseObj     = null;

		tk2dSprite tk2d        = null;
		tk2dButton button      = null;
		tk2dTextMesh text      = null;

		tk2dSpriteDefinition d = null;

		Dictionary<string, Dictionary<string, string>> data = new Dictionary<string, Dictionary<string, string>>();

		// The background animation loops for as long as the screen is open.
		go_CharacterStore.transform.FindChild("CharacterStore_BG").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);

		// Buttons stay off until initCharacterStoreButton, so nothing can be tapped during the
		// fade or unlock animations.
		setCharacterStoreButton(false);

		// 캐릭터 바구니 오브젝트
		baseObj = go_CharacterStore.transform.FindChild("CharacterStore_List").FindChild("CharacterStore_List_").gameObject;
		// The template's sprite bounds give the slot width used for spacing. The template itself
		// is hidden so only the clones show.
		d       = baseObj.GetComponent<tk2dSprite>().CurrentSprite;
		baseObj.SetActive(false);

		// 캐릭터 아이템 갯수
		data       = GameManager.SharedGameManager.GetAllCharacterDataTable();
		List<string> keyList = new List<string>(data.Keys);

		for(int i = 0; i < keyList.Count; i++) {
			// This is set before the "N" check. After the loop it holds the index of the first "N"
			// row, which is the number of slots built, or the last index if no row is "N".
			scrollCharacterNum = i;

			// Rows named "N" end slot creation, so only the entries before the first "N" get a
			// slot.
			if(data[keyList[i]]["Name"] == "N") {
				// 초기화 끝
				break;
			}

			// Besides the slots, the list holds the template "CharacterStore_List_" and
			// "CharacterStore_Select". More than i + 2 children means a slot from an earlier visit
			// is still here, so it is detached and queued for deletion before its replacement is
			// built.
			if(go_CharacterScroll.transform.childCount > i + 2) {
				obj = go_CharacterScroll.transform.FindChild("CharacterStore_List_" + i.ToString()).gameObject;
				obj.transform.parent = null;
				obj.SetActive(false);

				obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(obj);
			}

			obj              = obj_Instantiate.GameObjectInstantiate(baseObj);

			obj.SetActive(true);
			// Slot names are "CharacterStore_List_<i>". selectCharacter and
			// setCharacterStoreListButton read the index back with Split('_')[2], so the name must
			// keep exactly these two underscores before the number.
			obj.name         = baseObj.name + i.ToString();
			obj.transform.parent        = baseObj.transform.parent;
			obj.transform.localScale    = new Vector3(1.0f, 1.0f, 1.0f);
			// Slot i sits i slot-widths right of the template, plus a gap of (width / LIST_GAP) /
			// width * 100 * i. The width cancels in that gap, so it is 100 / 7 ≈ 14.29 units per
			// slot whatever the sprite size. For example, with a 30-unit slot, slot 2 lands at 60
			// + 28.57 = 88.57 units right of the template.
			obj.transform.localPosition = baseObj.transform.localPosition + new Vector3(d.GetBounds().size.x * i, 0.0f, 0.0f) + new Vector3((d.GetBounds().size.x / LIST_GAP) / d.GetBounds().size.x * 100 * i, 0.0f, 0.0f);

			if(GameManager.SharedGameManager.GetCharacter(i)["purchase"] == "true") {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_1");

				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(false);
			}
			else if(GameManager.SharedGameManager.GetCharacter(i)["unlock"] == "true") {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_2");

				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(false);
				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(false);
			}
			else {
				// 이미지 변경
				tk2d = obj.transform.FindChild("CharacterStore_ListIcon").GetComponent<tk2dSprite>();
				tk2d.SetSprite("CharacterStore_" + data[keyList[i]]["Name"] + "_Small_3");
			}

			// 초기 선택
			if(i == 0) {
				selectCharacter(obj);
			}
		}

		// 캐릭터 스크롤 세팅
		settingCharacterStoreScroll();

		// 스테이터스바 세팅
		List<string> methodList = new List<string>();
		methodList.Add("OnClickCharacterStoreGoldRecharge");
		methodList.Add("OnClickCharacterStoreBulletRecharge");
		methodList.Add("OnClickCharacterStoreJewelRecharge");

		// At STANDARD_LAYER + 1000 (-3000) the status bar draws above every layer of this screen.
		GameManager.SharedGameManager.InitStatusBar("CharacterShop", STANDARD_LAYER + 1000);
		GameManager.SharedGameManager.SetStatusBarButtonMethod(methodList);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("CharacterStore");

		// Back 버튼 세팅
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickCharacterStoreBack");
		GameManager.SharedGameManager.SetBackLayer("DOWN");

		// The status string has the form "<a>-<Index>" or "<a>-<Index>_<b>-<Index>". A first part
		// of "N" means there is no pending unlock, so buttons start at once. Otherwise each Index
		// is matched against the "Index" column to find the slot to animate.
		if(GameManager.SharedGameManager.GetCharacterStoreStatus().Split('_')[0] == "N") {
			GameManager.SharedGameManager.EndLoading("InitCharacterStoreButton");
		}
		else {
			int index = 0;
			string unlockIdentitiy = string.Empty;

			unlockIdentitiy = GameManager.SharedGameManager.GetCharacterStoreStatus().Split('_')[0].Split('-')[1];

			for(int j = 0; j < keyList.Count; j++) {
				if(data[keyList[j]]["Index"] == unlockIdentitiy) {
					index = j;
					unlockList.Add(j);
					break;
				}
			}

			// The lock pieces are turned back on, even though the unlocked state hid them, so the
			// unlock animation starts from a locked-looking slot.
			obj = go_CharacterScroll.transform.FindChild("CharacterStore_List_" + index.ToString()).gameObject;
			obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(true);
			obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(true);
			obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(true);

			// A second "_" part means a second character was unlocked at the same time. It is
			// queued after the first.
			if(GameManager.SharedGameManager.GetCharacterStoreStatus().Split('_').Length == 2) {
				index = 0;
				unlockIdentitiy = GameManager.SharedGameManager.GetCharacterStoreStatus().Split('_')[1].Split('-')[1];

				for(int j = 0; j < keyList.Count; j++) {
					if(data[keyList[j]]["Index"] == unlockIdentitiy) {
						index = j;
						unlockList.Add(j);
						break;
					}
				}

				obj = go_CharacterScroll.transform.FindChild("CharacterStore_List_" + index.ToString()).gameObject;
				obj.transform.FindChild("CharacterStore_RightLock").gameObject.SetActive(true);
				obj.transform.FindChild("CharacterStore_LeftLock").gameObject.SetActive(true);
				obj.transform.FindChild("CharacterStore_Lock").gameObject.SetActive(true);
			}

			// After the fade, EndLoading is given the name of the next step, either the plain
			// button setup or the unlock sequence.
			GameManager.SharedGameManager.EndLoading("InitCharacterStoreUnlock");
		}
	}

	// 캐릭터 스토어 스프라이트 로드
	private void loadCharacterStoreSprite() {
		List<string> assetBundleList = new List<string>();

		assetBundleList.Add("WindowCollection");
		assetBundleList.Add("CharacterCollection");

		assetBundleList.Add("CharacterStoreCollection");

		assetBundleList.Add("Buy_SkeletonData");
		assetBundleList.Add("Yes_SkeletonData");
		assetBundleList.Add("No_SkeletonData");
		assetBundleList.Add("Unlock_SkeletonData");
		assetBundleList.Add("Shop_BackGround_SkeletonData");
		assetBundleList.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

		// 스테이터스바
		assetBundleList.Add("StoreCollection");
		assetBundleList.Add("StatusBarCollection");

		assetBundleList.Add("LifeRecharge_SkeletonData");
		assetBundleList.Add("Setting_SkeletonData");
		assetBundleList.Add("Credits_SkeletonData");
		assetBundleList.Add("Setting_Effect_SkeletonData");

		// 튜토리얼
		if(GameManager.SharedGameManager.GetTutorialStatus(20) == "false") {
			assetBundleList.Add("Ashley_SkeletonData");
			assetBundleList.Add("MessageWindow_SkeletonData");

			assetBundleList.Add("Tutorial_BigList_SkeletonData");
			assetBundleList.Add("Tutorial_CharacterContentBox_SkeletonData");
		}

		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("CharacterStore", assetBundleList);
	}

	// 캐릭터 스토어 스프라이트 셋팅
	private void settingCharacterStoreSprite() {
		GameObject obj   = null;

		tk2dSprite tk2d  		 = null;
		tk2dButton button 		 = null;
		tk2dTextMesh text 		 = null;

		AssetBundle assetBundle  = null;

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

		obj  = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmLabel").gameObject;
		text = obj.GetComponent<tk2dTextMesh>();
		text.font = (assetBundle.Load("MainFontData") as GameObject).GetComponent<tk2dFontData>();
		text.maxChars = 80;
		// Sorting orders run from -4000 (background) through -3990 (windows), -3980 (boxes and
		// slots), -3970 (icons and price) and -3960 (name, lock and select) up to -3800 and -3780
		// for the confirm dialog. A higher value draws on top, which keeps the dialog above the
		// store.
		text.SortingOrder = -3780;
		obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		obj  = go_CharacterStore.transform.FindChild("CharacterStore_Price").gameObject;
		text = obj.GetComponent<tk2dTextMesh>();
		text.font = (assetBundle.Load("MainFontData") as GameObject).GetComponent<tk2dFontData>();
		text.maxChars = 8;
		text.SortingOrder = -3970;
		obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");


		for(int i = 0; i < 3; i++) {
			obj  = go_CharacterStore.transform.FindChild("CharacterStore_Information_Info_" + i).gameObject;
			text = obj.GetComponent<tk2dTextMesh>();
			text.font = (assetBundle.Load("MainFontData") as GameObject).GetComponent<tk2dFontData>();
			text.maxChars = 16;
			text.SortingOrder = -3970;
			obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		}

		obj  = go_CharacterStore.transform.FindChild("CharacterStore_Name").gameObject;
		text = obj.GetComponent<tk2dTextMesh>();
		text.font = (assetBundle.Load("MainFontData") as GameObject).GetComponent<tk2dFontData>();
		text.maxChars = 16;
		text.SortingOrder = -3960;
		obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");


		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");

		obj  = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmWindow").gameObject;
		// Sprites are added at runtime because the collections come from asset bundles.
		// removeCharacterStoreSprite deletes the same components on exit.
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("WindowCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Window_Question");
		tk2d.SortingOrder = -3790;
		tk2d.Build();

		obj  = go_CharacterConfirm.transform.FindChild("CharacterStore_BG").gameObject;
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.SortingOrder = -3800;
		tk2d.Build();


		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");
		// 구매 아이콘
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_PriceIcon").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("StoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("money-big");
		tk2d.SortingOrder = -3970;
		tk2d.Build();
		// 언락 이미지
		obj		 		 = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_Lock").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d 			 = obj.GetComponent<tk2dSprite>();
		tk2d.Collection  = (assetBundle.Load("StoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("lock");
		tk2d.SortingOrder = -3960;
		tk2d.Build();

		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterCollection");

		// 캐릭터 선택 이미지
		obj  = go_CharacterScroll.transform.FindChild("CharacterStore_Select").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Select_Slot_Big");
		tk2d.SortingOrder = -3960;
		tk2d.Build();

		// 캐릭터 아이콘 배경
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_CharacterIcon").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SortingOrder = -3970;
		tk2d.Build();

		// 캐릭터 아이템 리스트
		obj  = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_ListIcon").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SortingOrder = -3970;
		tk2d.Build();


		// CharacterStoreCollection
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterStoreCollection");

		// 정보 창
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_InformationWindow").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Shop_BigBox");
		tk2d.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
		tk2d.SortingOrder = -3990;
		tk2d.Build();

		// 정보 창 컨텐츠 박스
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_InformationWindow_0").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("CharacterStore_ContentsBox");
		tk2d.SortingOrder = -3980;
		tk2d.Build();

		// 아이템 리스트 창
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_ItemListWindow").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Shop_LongBox");
		tk2d.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
		tk2d.SortingOrder = -3990;
		tk2d.Build();

		// 정보 아이콘 창
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_InformationIconWindow").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("CharacterStore_ImageBox");
		tk2d.SortingOrder = -3980;
		tk2d.Build();

		// 가격 창
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_PriceWindow").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Gold_Bar");
		tk2d.SortingOrder = -3980;
		tk2d.Build();

		// 캐릭터 이름
		obj  = go_CharacterStore.transform.FindChild("CharacterStore_NameWindow").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("Shop_NameBar");
		tk2d.SortingOrder = -3980;
		tk2d.Build();

		// CharacterStore_List_ Slot
		obj  = go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject;
		obj.AddComponent<tk2dSprite>();
		tk2d = obj.GetComponent<tk2dSprite>();
		tk2d.Collection = (assetBundle.Load("CharacterStoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
		tk2d.SetSprite("CharacterStore_Slot");
		tk2d.SortingOrder = -3980;
		tk2d.Build();

		obj.AddComponent<tk2dButton>();
		button = obj.GetComponent<tk2dButton>();

		// All three button states use the slot sprite, so pressing a slot gives no visual change.
		// The message goes to go_Mono as "OnClickCharacter".
		button.buttonPressedSprite = "CharacterStore_Slot";
		button.buttonDownSprite    = "CharacterStore_Slot";
		button.buttonUpSprite      = "CharacterStore_Slot";

		button.targetObject        = go_Mono;
		button.messageName         = "OnClickCharacter";

		button.targetScale         = 1.0f;
		button.scaleTime           = 0.0f;

		// Char_BuyBtn
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Buy_SkeletonData");

		obj  		 = go_CharacterStore.transform.FindChild("CharacterStore_Buy").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Buy_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 10);
		obj.AddComponent<tk2dButton>();

		button = obj.GetComponent<tk2dButton>();

		button.targetObject        = go_Mono;
		button.messageName         = "OnClickCharacterPurchase";

		button.targetScale         = 1.0f;
		button.scaleTime           = 0.0f;

		// conffirmyes
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");

		obj  		 = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmYes").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("yes_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		// The Yes/No skeletons render at STANDARD_LAYER + 220 (-3780), level with the dialog
		// label.
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 220);
		obj.AddComponent<tk2dButton>();

		button = obj.GetComponent<tk2dButton>();

		button.targetObject        = go_Mono;
		button.messageName         = "OnClickCharacterConfirm";

		button.targetScale         = 1.0f;
		button.scaleTime           = 0.0f;

		// conffirmno
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");

		obj  		 = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmNo").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("no_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 220);
		obj.AddComponent<tk2dButton>();

		button = obj.GetComponent<tk2dButton>();

		button.targetObject        = go_Mono;
		button.messageName         = "OnClickCharacterConfirm";

		button.targetScale         = 1.0f;
		button.scaleTime           = 0.0f;


		// 잠금
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Unlock_SkeletonData");

		// The template is activated only while its lock skeletons are built, then hidden again so
		// it never shows.
		go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject.SetActive(true);

		obj  		 = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_LeftLock").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Unlock_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 50);

		obj  		 = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_RightLock").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Unlock_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 50);

		go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject.SetActive(false);

		// 배경
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");

		obj  		 = go_CharacterStore.transform.FindChild("CharacterStore_BG").gameObject;
		obj.AddComponent<SkeletonAnimation>();
		obj.AddComponent<SkeletonUtility>();

		obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Shop_BackGround_SkeletonData") as SkeletonDataAsset);
		obj.GetComponent<SkeletonRenderer>().Reset();
		obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);

		// The tutorial root is activated only while its skeletons are built, then hidden until
		// setCharacterStoreTutorial shows it.
		if(GameManager.SharedGameManager.GetTutorialStatus(20) == "false") {
			go_CharacterStoreTutorial.SetActive(true);

			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_BigList_SkeletonData");

			obj  		 = go_CharacterStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
			obj.AddComponent<SkeletonAnimation>();
			obj.AddComponent<SkeletonUtility>();

			obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Tutorial_BigList_SkeletonData") as SkeletonDataAsset);
			obj.GetComponent<SkeletonRenderer>().Reset();
			obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 80);

			assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_CharacterContentBox_SkeletonData");

			obj  		 = go_CharacterStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
			obj.AddComponent<SkeletonAnimation>();
			obj.AddComponent<SkeletonUtility>();

			obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Tutorial_CharacterContentBox_SkeletonData") as SkeletonDataAsset);
			obj.GetComponent<SkeletonRenderer>().Reset();
			obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 40);

			go_CharacterStoreTutorial.SetActive(false);

			GameManager.SharedGameManager.SetTutorialSprite();
		}

		// Building the list, scroll, status bar and back button runs only after every sprite and
		// skeleton above is in place.
		callBackInitCharacterStore();
	}

	// 캐릭터 스토어 스프라이트 제거
	private void removeCharacterStoreSprite() {
		GameObject window          = null;
		GameObject obj             = null;

		window = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_PriceIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_Lock").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterScroll.transform.FindChild("CharacterStore_Select").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_InformationWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_InformationWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_ItemListWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_InformationIconWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_PriceWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_NameWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_CharacterIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dButton>());

		window = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_ListIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		window = go_CharacterStore.transform.FindChild("CharacterStore_Buy").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dButton>());

		// SpawnSubRenderers created "Submesh 0" as a child. It is detached and queued in
		// DeleteBasket so the object can be set up again on the next visit.
		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		window = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmYes").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dButton>());

		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		window = go_CharacterConfirm.transform.FindChild("CharacterStore_ConfirmNo").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<tk2dButton>());

		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		// The template is activated around lock removal, mirroring how the locks were built in
		// settingCharacterStoreSprite.
		go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject.SetActive(true);

		window = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_LeftLock").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		window = go_CharacterScroll.transform.FindChild("CharacterStore_List_").FindChild("CharacterStore_RightLock").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		go_CharacterScroll.transform.FindChild("CharacterStore_List_").gameObject.SetActive(false);

		window = go_CharacterStore.transform.FindChild("CharacterStore_BG").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		obj    = window.transform.FindChild("Submesh 0").gameObject;
		obj.SetActive(false);
		obj.transform.parent = null;

		go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);

		window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		// The tutorial windows have sub-renderers only if they were built for a pending tutorial,
		// so the child may be absent.
		if(window.transform.childCount != 0) {
			obj    = window.transform.FindChild("Submesh 0").gameObject;
			obj.SetActive(false);
			obj.transform.parent = null;

			go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);
		}

		window = go_CharacterStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(window.GetComponent<MeshFilter>());

		if(window.transform.childCount != 0) {
			obj    = window.transform.FindChild("Submesh 0").gameObject;
			obj.SetActive(false);
			obj.transform.parent = null;

			go_Mono.GetComponent<DeleteBasket>().AddBasket(obj);
		}

		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("CharacterStoreCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Unlock_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Buy_SkeletonData");
	}

	// 캐릭터 스토어 스크롤 세팅
	private void settingCharacterStoreScroll() {
		// The scroll starts back at x 0. Drags keep the same z of 0.2.
		go_CharacterScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
	}

	// 캐릭터 스토어 드래그 오리진 포지션
	public void setCharacterStoreOriginPos(float value) {
		// This records the list position and the pointer at press time. setCharacterStoreScroll
		// measures the drag from these values.
		originCharacterPos = go_CharacterScroll.transform.localPosition.x;
		moveCharacterPos1  = value;
	}

	// 캐릭터 스토어 드래그
	public void setCharacterStoreScroll(float value) {
		// A moveCharacterPos1 of 0 means no drag has started, so a press at exactly x 0 never
		// scrolls. With scrollCharacterNum of 3 or less the list stays fixed.
		if(moveCharacterPos1 != 0.0f && scrollCharacterNum > 3) {
			moveCharacterPos2  = value;

			// The new position is the press-time position minus the distance dragged. For example,
			// origin -20, press at 100, pointer now at 60: move1 is 40 and move is -60.
			float move1 = moveCharacterPos1 - moveCharacterPos2;

			float move = originCharacterPos - move1;

			// The scroll range is [-40 - 35 * (scrollCharacterNum - 4), 0]. With
			// scrollCharacterNum 6 the list can move from -110 to 0. Position 0 keeps the first
			// slot at its home spot.
			move = Mathf.Clamp(move, -40 + ((scrollCharacterNum - 4) * -35), 0.0f);

			go_CharacterScroll.transform.localPosition = new Vector3(move, 0.0f, 0.2f);
		}
	}

	// 캐릭터 스토어 드래그 릴리즈
	public void setCharacterStorePosRelease() {
		// Zeroing moveCharacterPos1 marks that no drag is running, so later moves are ignored
		// until the next press.
		originCharacterPos = 0.0f;
		moveCharacterPos1  = 0.0f;
		moveCharacterPos2  = 0.0f;
	}
}
