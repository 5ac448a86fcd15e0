using UnityEngine;

/// <summary>
/// Every public method here is a thin relay to the shared game manager, so scene buttons and
/// animation events only need a reference to this component. Unity binds these handlers by method
/// name and signature in serialized scene and animation data. Renaming a method or changing its
/// parameters breaks those bindings without a compile error, so keep names and signatures stable.
/// </summary>
public class OutGame_Mono : MonoBehaviour
{
	/// <summary>
	/// The GameObject parameter gives this the same signature as the other click handlers so it can
	/// be bound to them. It only logs and never uses the object. The stored count defaults to 0
	/// when the key is absent.
	/// </summary>
	public void TestClick(GameObject obj)
	{
		Debug.Log("Test Click!!"); 
 
		// The key must match, character for character, the one used wherever the jewel count is
		// saved. Otherwise this read silently returns the default of 0.
		Debug.Log("Jewel : " + PlayerPrefs.GetInt("ZALVANO_StoregeHaveJewelQuantity", 0));
	}
	/// <summary>
	/// The amount is passed to the game manager as a fixed value. Whether it replaces or adds to
	/// the current gold is decided there.
	/// </summary>
	public void TestGetMoney()
	{ 
		GameManager.SharedGameManager.SetPlayerGold(100000);
	}

	/// <summary>
	/// This opens the same page as OpenFaceBookURL.
	/// </summary>
	public void TestOpenURL()
	{
		Application.OpenURL("https://www.facebook.com/pages/example-game-page/1000000000000000");
	}

	/// <summary>
	/// Application.OpenURL hands the address to the platform browser and returns immediately. The
	/// game keeps running in the background on mobile.
	/// </summary>
	public void OpenFaceBookURL()
	{
		Application.OpenURL("https://www.facebook.com/pages/example-game-page/1000000000000000");
	}


	/// <summary>
	/// The page opens outside the app. Nothing here waits for the player to return or records that
	/// the page was viewed.
	/// </summary>
	public void OpenPrivacyPolicyURL()
	{
		Application.OpenURL("http://www.gamestudio.example/sub06.html");
	}
	/// <summary>
	/// Like the privacy page, this leaves the app through the platform browser and returns at once.
	/// </summary>
	public void OpenTermsOfServiceURL()
	{
		Application.OpenURL("http://www.gamestudio.example/sub05.html");
	}



	public void InitTokenManager()
	{
		// The flag is checked and set before the coroutine starts, so repeated calls, such as a
		// scene reload firing this handler again, start only one timer. Once set, the flag is
		// never cleared here, so this method never starts a second timer on its own.
		if (TokenManager.SharedTokenManager.GetIsToken() == true)
		{
			return;
		}
		else
		{
			TokenManager.SharedTokenManager.SetIsToken(true);

			// The coroutine runs on this MonoBehaviour, not on the token manager. Unity stops it
			// when this GameObject is disabled or destroyed, and the flag stays true. Keep this
			// component alive as long as token timing must run.
			StartCoroutine(TokenManager.SharedTokenManager.TokenTimeCheck());
		}
	}

	/// <summary>
	/// 인게임 결과 표시
	/// </summary>
	public void ResultToOutGame()
	{
		GameManager.SharedGameManager.ResultToOutGame();
	}

	/// <summary>
	/// 스테이지 로딩바 애니메이션 종료 후 인게임 시작
	/// </summary>
	public void ReadyInGameUI()
	{
		GameManager.SharedGameManager.ReadyInGameUI();
	}

	/// <summary>
	/// 로고 초기화
	/// </summary>
	public void InitLogo()
	{
		GameManager.SharedGameManager.InitLogo();
	}

	/// <summary>
	/// Counterpart to InitLogo, bound to the end of the logo sequence.
	/// </summary>
	public void EndLogo()
	{
		GameManager.SharedGameManager.EndLogo();
	}
	/// <summary>
	/// 로고 버튼 눌렀을 때 메인화면 전환
	/// </summary>
	public void LogoToMainMenu()
	{ 
		GameManager.SharedGameManager.LogoToMainMenu();
	}

	/// <summary>
	/// Counterpart to InitLogo for the main menu screen.
	/// </summary>
	public void InitMainMenu()
	{ 
		GameManager.SharedGameManager.InitMainMenu();
	}

	/// <summary>
	/// 메인메뉴 -> 월드맵(스토리) 버튼 클릭 시
	/// </summary>
	public void OnClickGameStartButton()
	{
		GameManager.SharedGameManager.OnClickGameStartButton();
	}

	/// <summary>
	/// The OnClick handler starts the transition, and this one, bound separately, performs the
	/// switch. The same click-then-switch pairing repeats for the store, recharge and quest
	/// transitions below.
	/// </summary>
	public void MainMenuToWorldMap()
	{
		GameManager.SharedGameManager.MainMenuToWorldMap();
	}

	/// <summary>
	/// 월드맵 초기화
	/// </summary>
	public void InitWorldMap()
	{
		GameManager.SharedGameManager.InitWorldMap();
	}

	/// <summary>
	/// 존 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickZone(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickZone(obj);
	}

	/// <summary>
	/// 월드맵 -> 존맵 화면 전환
	/// </summary>
	public void WorldMapToZoneMap()
	{
		GameManager.SharedGameManager.WorldMapToZoneMap();
	}
	/// <summary>
	/// The string is passed through unchanged as a method name for the game manager to act on. A
	/// typo in the animation event or button that supplies it is not caught at compile time.
	/// </summary>
	public void StartLoading(string method)
	{
		GameManager.SharedGameManager.StartLoading(method);
	}

	/// <summary>
	/// Pairs with StartLoading and takes the same kind of method-name string. A mismatched or
	/// misspelled name is not checked here.
	/// </summary>
	public void EndLoading(string method)
	{
		GameManager.SharedGameManager.EndLoading(method);
	}
	/// <summary>
	/// 월드맵 버튼 컨트롤
	/// </summary>
	public void InitWorldMapButton()
	{
		GameManager.SharedGameManager.InitWorldMapButton();
	}

	/// <summary>
	/// 존맵 버튼 컨트롤
	/// </summary>
	public void InitZoneMapButton()
	{
		GameManager.SharedGameManager.InitZoneMapButton();
	}

	/// <summary>
	/// 로딩 ui 오픈
	/// </summary>
	public void OnLoading()
	{
		GameManager.SharedGameManager.OnLoading();
	}

	/// <summary>
	/// 로딩관련 기능 실행 중 true, 아니면 false
	/// </summary>
	/// <param name="value"></param>
	public void SetIsLoading(bool value)
	{ 
		GameManager.SharedGameManager.SetIsLoading(value);
	}

	/// <summary>
	/// 인앱 스토어 버튼들 초기화
	/// </summary>
	public void InitInAppStoreButton()
	{
		GameManager.SharedGameManager.InitInAppStoreButton();
	}

	/// <summary>
	/// 인앱 스토어 총알 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickInAppBullet(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickInAppBullet(obj);
	}

	/// <summary>
	/// 인앱 스토어 골드 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickInAppGold(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickInAppGold(obj);
	}

	/// <summary>
	/// 인앱 스토어 구매하기(확인) 버튼 클릭 시
	/// </summary>
	public void OnClickInAppPurchase()
	{
		GameManager.SharedGameManager.OnClickInAppPurchase();
	}

	/// <summary>
	/// 아이템 스토어 버튼 초기화
	/// </summary>
	public void InitItemStoreButton()
	{
		GameManager.SharedGameManager.InitItemStoreButton();
	}

	/// <summary>
	/// 아이템 스토어 아이템 리스트 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickItemStoreItem(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickItemStoreItem(obj);
	}

	/// <summary>
	/// 아이템 스토어 구매개수 증가 버튼 클릭 시
	/// </summary>
	public void OnClickIncreaseAmount()
	{
		GameManager.SharedGameManager.OnClickIncreaseAmount();
	}

	/// <summary>
	/// 아이템 스토어 구매개수 감소 버튼 클릭 시
	/// </summary>
	public void OnClickDecreaseAmount()
	{
		GameManager.SharedGameManager.OnClickDecreaseAmount();
	}

	/// <summary>
	/// 아이템 스토어 구매하기 버튼 클릭 시
	/// </summary>
	public void OnClickItemPurchase()
	{
		GameManager.SharedGameManager.OnClickItemPurchase();
	}

	/// <summary>
	/// 케릭터 스토어 버튼들 초기화
	/// </summary>
	public void InitCharacterStoreButton()
	{
		GameManager.SharedGameManager.InitCharacterStoreButton();
	}

	/// <summary>
	/// 케릭터 스토어 케릭터 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickCharacter(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickCharacter(obj);
	}

	/// <summary>
	/// 케릭터 스토어 구매하기 버튼 클릭 시
	/// </summary>
	public void OnClickCharacterPurchase()
	{
		GameManager.SharedGameManager.OnClickCharacterPurchase();
	}

	/// <summary>
	/// 무기 스토어 버튼들 초기화
	/// </summary>
	public void InitWeaponStoreButton()
	{
		GameManager.SharedGameManager.InitWeaponStoreButton();
	}

	/// <summary>
	/// 무기 스토어 무기 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickWeapon(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickWeapon(obj);
	}

	/// <summary>
	/// 무기 스토어 강화하기 버튼 클릭 시
	/// </summary>
	public void OnClickWeaponUpgrade()
	{
		GameManager.SharedGameManager.OnClickWeaponUpgrade();
	}

	/// <summary>
	/// 메인메뉴 버튼 활성화 비활성화
	/// </summary>
	public void InitAnotherMainMenuButton()
	{
		GameManager.SharedGameManager.InitAnotherMainMenuButton();
	}

	/// <summary>
	/// 월드맵 뒤로가기
	/// </summary>
	public void OnClickWorldMapBack()
	{
		GameManager.SharedGameManager.OnClickWorldMapBack();
	}

	/// <summary>
	/// 월드맵 -> 메인메뉴 화면 전환
	/// </summary>
	public void WorldMapToMainMenu()
	{
		GameManager.SharedGameManager.WorldMapToMainMenu();
	}

	/// <summary>
	/// 존맵 뒤로가기
	/// </summary>
	public void OnClickZoneMapBack()
	{
		GameManager.SharedGameManager.OnClickZoneMapBack();
	}

	/// <summary>
	/// 존맵 -> 월드맵 화면 전환
	/// </summary>
	public void ZoneMapToWorldMap()
	{
		GameManager.SharedGameManager.ZoneMapToWorldMap();
	}

	/// <summary>
	/// 존맵 스테이지 클릭시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickStage(GameObject obj)
	{	 
		GameManager.SharedGameManager.OnClickStage(obj);
	}

	/// <summary>
	/// 퀘스트 초기화
	/// </summary>
	public void InitQuestButton()
	{  
		GameManager.SharedGameManager.InitQuestButton();
    }

	/// <summary>
	/// 존맵(스테이지맵) -> 퀘스트 화면 전환
	/// </summary>
	public void ZoneMapToQuest()
	{
	    GameManager.SharedGameManager.ZoneMapToQuest();
    
    }


    /// <summary>
    /// Quest list handlers receive the clicked object so one handler can serve every entry in a
    /// list.
    /// </summary>
    public void OnClickQuestItem(GameObject obj)
    {

		GameManager.SharedGameManager.OnClickQuestItem(obj);
    }

	/// <summary>
	/// Starts the selected quest. QuestToInGame performs the actual switch into play.
	/// </summary>
	public void OnClickQuestStart()
	{ 
		GameManager.SharedGameManager.OnClickQuestStart();
	}

	/// <summary>
	/// The clicked equipment slot object is forwarded. Telling slots apart is left to the game
	/// manager.
	/// </summary>
	public void OnClickQuestEquipment(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestEquipment(obj);
	}

	/// <summary>
	/// Serves every entry of the equipment list through the clicked object.
	/// </summary>
	public void OnClickQuestEquipmentList(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestEquipmentList(obj);
	}

	/// <summary>
	/// The quest-to-play transition, reached after OnClickQuestStart.
	/// </summary>
	public void QuestToInGame()
	{
		GameManager.SharedGameManager.QuestToInGame();
	}

	/// <summary>
	/// Differs from InitMainMenu and InitAnotherMainMenuButton. Each is bound to a different event,
	/// so keep all three.
	/// </summary>
	public void InitMainMenuButton()
	{ 
		GameManager.SharedGameManager.InitMainMenuButton();
	}

	/// <summary>
	/// The string argument comes from the event binding and is forwarded unchanged. Unity button
	/// and animation events can only pass one simple argument, which is why it is a string rather
	/// than a typed value.
	/// </summary>
	public void FadeStartButton(string value)
	{ 
		GameManager.SharedGameManager.FadeStartButton(value);
	}

	/// <summary>
	/// Bound to animation events that play the loading effect at a specific frame.
	/// </summary>
	public void PlayLoadingEffect()
	{
		GameManager.SharedGameManager.PlayLoadingEffect();
	}

	/// <summary>
	/// Sets up the result screen for a failed stage.
	/// </summary>
	public void InitResultFail()
	{
		GameManager.SharedGameManager.InitResultFail();
	}

	/// <summary>
	/// Goes straight from results back into play, skipping the menus.
	/// </summary>
	public void ResultToInGame()
	{
		GameManager.SharedGameManager.ResultToInGame();
	}

	/// <summary>
	/// 메인 -> 스토리 NewImage 보이게 하기
	/// </summary>
	public void MainMenuToScenario()
	{
		GameManager.SharedGameManager.MainMenuToScenario();
	}

	/// <summary>
	/// 시나리오 씬이 끝났을때 continue를 보이게 한다.
	/// </summary>
	public void ShowScenarioContinue()
	{ 
		GameManager.SharedGameManager.ShowScenarioContinue();
	}

	/// <summary>
	/// 시나리오 continue 버를 눌렀을때
	/// </summary>
	public void OnClickScenarioContinue()
	{ 
		GameManager.SharedGameManager.OnClickScenarioContinue();
	}
	
	/// <summary>
	/// 특정 오브젝트 페이드 없이 인씬
	/// </summary>
	/// <param name="obj"></param>
	public void NotFadeInScene(GameObject obj)
	{ 
		GameManager.SharedGameManager.NotFadeInScene(obj);
	}

	/// <summary>
	/// 시나리오 확인 팝업 확인 눌렀을때
	/// </summary>
	public void ScenarioToWorldMap()
	{ 
		GameManager.SharedGameManager.ScenarioToWorldMap();
	}

	/// <summary>
	/// 결과창 버튼들 초기화
	/// </summary>
	public void InitResultButton()
	{ 
		GameManager.SharedGameManager.InitResultButton();
	}

	/// <summary>
	/// 셔플 초기화
	/// </summary>
	public void InitShuffle()
	{
		GameManager.SharedGameManager.InitShuffle();
	}

	/// <summary>
	/// 스킬 셀렉트 카운팅 시작
	/// </summary>
	public void StartCountingSkillSelect()
	{ 
		GameManager.SharedGameManager.StartCountingSkillSelect();
	}

	/// <summary>
	/// 스킬 셀렉트 시간초과시 강제종료
	/// </summary>
	public void EndSkillSelect()
	{ 
		GameManager.SharedGameManager.EndSkillSelect();
	}

	/// <summary>
	/// 퀘스트 클리어 처리
	/// </summary>
	public void InitQuestClear()
	{
		GameManager.SharedGameManager.InitQuestClear();
	}

	/// <summary>
	/// 존맵 스테이지 버튼들 초기화
	/// </summary>
	public void InitZoneMapStage()
	{ 
		GameManager.SharedGameManager.InitZoneMapStage();
	}

	/// <summary>
	/// 아이템 스토어 확인창 판매하기 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickItemConfirm(GameObject obj)
	{ 
		GameManager.SharedGameManager.OnClickItemConfirm(obj);
	}

	/// <summary>
	/// 무기 스토어 확인창 판매하기 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickWeaponStoreConfirm(GameObject obj)
	{ 
		GameManager.SharedGameManager.OnClickWeaponStoreConfirm(obj);
	}

	/// <summary>
	/// 퀘스트 캐릭터 변경 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickQuestCharacterChange(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestCharacterChange(obj);
	}

	/// <summary>
	/// 퀘스트 무기 변경 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickQuestWeaponChange(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestWeaponChange(obj);
	}

	/// <summary>
	/// Serves every entry of the quest item list through the clicked object.
	/// </summary>
	public void OnClickQuestItemList(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestItemList(obj);
	}

	/// <summary>
	/// 아이템 스토어 구입팝업 확인창 닫히고 닫기 버튼 풀기
	/// </summary>
	public void CompleteItemStoreConfirm()
	{ 
		GameManager.SharedGameManager.CompleteItemStoreConfirm();
	}

	/// <summary>
	/// 퀘스트 되돌아가기 버튼 클릭 시
	/// </summary>
	public void OnClickQuestBack()
	{ 
		GameManager.SharedGameManager.OnClickQuestBack();
	}

	/// <summary>
	/// 퀘스트 -> 스테이지맵 화면 전환
	/// </summary>
	public void QuestToZoneMap()
	{ 
		GameManager.SharedGameManager.QuestToZoneMap();
	}

	/// <summary>
	/// 존맵 버튼들 활성화 비활성화
	/// </summary>
	public void InitAnotherZoneMapButton()
	{ 
		GameManager.SharedGameManager.InitAnotherZoneMapButton();
	}

	/// <summary>
	/// 케릭터 스토어 뒤로가기 버튼 클릭 시
	/// </summary>
	public void OnClickCharacterStoreBack()
	{ 
		GameManager.SharedGameManager.OnClickCharacterStoreBack();
	}

	/// <summary>
	/// 케릭터 스토어 -> 스토어 메뉴로 전환
	/// </summary>
	public void CharacterStoreToAllStore()
	{ 
		GameManager.SharedGameManager.CharacterStoreToAllStore();
	}

	/// <summary>
	/// 아이템 스토어 뒤로가기 버튼 클릭 시
	/// </summary>
	public void OnClickItemStoreBack()
	{ 
		GameManager.SharedGameManager.OnClickItemStoreBack();
	}

	/// <summary>
	/// 아이템 스토어 -> 스토어 메뉴로 전환
	/// </summary>
	public void ItemStoreToAllStore()
	{ 
		GameManager.SharedGameManager.ItemStoreToAllStore();
	}

	/// <summary>
	/// 무기 스토어 뒤로가기 버튼 클릭 시
	/// </summary>
	public void OnClickWeaponStoreBack()
	{ 
		GameManager.SharedGameManager.OnClickWeaponStoreBack();
	}

	/// <summary>
	/// 무기 스토어 => 스토어 메뉴 전환
	/// </summary>
	public void WeaponStoreToAllStore()
	{ 
		GameManager.SharedGameManager.WeaponStoreToAllStore();
	}

	/// <summary>
	/// 일시정지 -> 아웃게임으로 전환
	/// </summary>
	public void PauseToOutGame()
	{  
		GameManager.SharedGameManager.PauseToOutGame();
	}

	/// <summary>
	/// 존맵 버튼 클릭 시
	/// </summary>
	public void OnClickZoneMapScenario()
	{
		GameManager.SharedGameManager.OnClickZoneMapScenario();
	}

	/// <summary>
	/// 월드퀘스트(존맵 -> 시나리오) 화면 전환
	/// </summary>
	public void ZoneMapToScenarioReplay()
	{
		GameManager.SharedGameManager.ZoneMapToScenarioReplay();
	}

	public void InitScenarioReplayButton()
	{
		GameManager.SharedGameManager.InitScenarioReplayButton();
	}

	public void OnClickScenarioReplay(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickScenarioReplay(obj);
	}

	public void ScenarioReplayToScenario()
	{
		GameManager.SharedGameManager.ScenarioReplayToScenario();
	}

	public void OnClickScenarioReplayBack()
	{
		GameManager.SharedGameManager.OnClickScenarioReplayBack();
	}

	public void ScenarioReplayToZoneMap()
	{
		GameManager.SharedGameManager.ScenarioReplayToZoneMap();
	}

	public void ScenarioToScenarioReplay()
	{
		GameManager.SharedGameManager.ScenarioToScenarioReplay();
	}

	/// <summary>
	/// 셔플 버튼 클릭 시 아이템 스토어로 이동
	/// </summary>
	public void OnClickQuestItemStore()
	{ 
		GameManager.SharedGameManager.OnClickQuestItemStore();
	}

	/// <summary>
	/// 퀘스트 -> 아이템 스토어 화면 전환
	/// </summary>
	public void QuestToItemStore()
	{
		GameManager.SharedGameManager.QuestToItemStore();
	}

	/// <summary>
	/// 월드맵 존 오브젝트 생성
	/// </summary>
	public void InitWorldMapZone()
	{
		GameManager.SharedGameManager.InitWorldMapZone();
	}

	/// <summary>
	/// 월드맵 존 오브젝트 삭제
	/// </summary>
	public void EndWorldMapZone()
	{ 
		GameManager.SharedGameManager.EndWorldMapZone();
	}

	/// <summary>
	/// 아이템 스토어에서 제작하기 버튼 클릭 시
	/// </summary>
	public void OnClickItemProduce()
	{ 
		GameManager.SharedGameManager.OnClickItemProduce();
	}

	/// <summary>
	/// 존맵 스테이지 구매로 해금화 하기
	/// </summary>
	public void InitZoneMapBluePrint()
	{ 
		GameManager.SharedGameManager.InitZoneMapBluePrint();
	}

	/// <summary>
	/// 무기 스토어 강화완료 글씨 유지
	/// </summary>
	public void CompleteWeaponStore()
	{ 
		GameManager.SharedGameManager.CompleteWeaponStore();
	}

	/// <summary>
	/// 무기 스토어 강화버튼 탭
	/// </summary>
	public void OnClickWeaponPurchase()
	{ 
		GameManager.SharedGameManager.OnClickWeaponPurchase();
	}

	/// <summary>
	/// 케릭터 스토어 사기전(true) 후(false) 조건
	/// </summary>
	public void InitCharacterStoreUnlock()
	{ 
		GameManager.SharedGameManager.InitCharacterStoreUnlock();
	}

	/// <summary>
	/// 케릭터 스토어 확인창 선택하기 버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickCharacterConfirm(GameObject obj)
	{ 
		GameManager.SharedGameManager.OnClickCharacterConfirm(obj);
	}

	/// <summary>
	/// 존맵 버튼 UI 마비되지 않도록 초기화
	/// </summary>
	public void InitZoneMapBluePrintButton()
	{ 
		GameManager.SharedGameManager.InitZoneMapBluePrintButton();
	}

	/// <summary>
	/// 무기 스토어 최초 조건
	/// </summary>
	public void InitWeaponStoreUnlock()
	{ 
		GameManager.SharedGameManager.InitWeaponStoreUnlock();
	}

	/// <summary>
	/// 무기 스토어 락 이미지 숨기기
	/// </summary>
	public void HideWeaponStoreLock()
	{ 
		GameManager.SharedGameManager.HideWeaponStoreLock();
	}

	/// <summary>
	/// 페이드아웃 후 끝로딩
	/// </summary>
	public void FadeOutEndLoading()
	{ 
		GameManager.SharedGameManager.FadeOutEndLoading();
	}

	/// <summary>
	/// 존맵 클리어 애니메이션
	/// </summary>
	public void InitZoneMapStageClear()
	{
		GameManager.SharedGameManager.InitZoneMapStageClear();
	}

	/// <summary>
	/// 결과창 사기게이지 값 전송
	/// </summary>
	/// <param name="result"></param>
	public void ResultStoreGage(string result)
	{
		GameManager.SharedGameManager.ResultStoreGage(result);
	}

	/// <summary>
	/// 출격 확인 팝업 확인버튼 클릭 시
	/// </summary>
	/// <param name="obj"></param>
	public void OnClickQuestConfirm(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickQuestConfirm(obj);
	}


	/// <summary>
	/// 퀘스트 -> 인앱 스토어 화면 전환
	/// </summary>
	public void QuestToInAppStore()
	{
		GameManager.SharedGameManager.QuestToInAppStore();
	}

	/// <summary>
	/// 결과창 -> 인앱 스토어 화면 전환
	/// </summary>
	public void ResultToInAppStore()
	{
		GameManager.SharedGameManager.ResultToInAppStore();
	}

	/// <summary>
	/// 존맵 충전 버튼 클릭 시
	/// </summary>
	public void OnClickZoneMapRecharge()
	{ 
		GameManager.SharedGameManager.OnClickZoneMapRecharge();
	}

	/// <summary>
	/// 존맵 -> 인앱 스토어 화면 전환
	/// </summary>
	public void ZoneMapToInAppStore()
	{
		GameManager.SharedGameManager.ZoneMapToInAppStore();
	}

	/// <summary>
	/// 팁 버튼 클릭 시
	/// </summary>
	/// <param name="index"></param>
	public void MoveTip(int index)
	{  
		GameManager.SharedGameManager.MoveTip(index);
	}

	/// <summary>
	/// 월드맵 -> 시나리오 화면 전환
	/// </summary>
	public void WorldMapToScenario()
	{
		GameManager.SharedGameManager.WorldMapToScenario();
	}

	/// <summary>
	/// 영상 로딩 오브젝트와 텍스트 삭제
	/// </summary>
	public void EndLoadingText()
	{ 
		GameManager.SharedGameManager.EndLoadingText();
	}

	/// <summary>
	/// 메인메뉴에서 언어 버튼 클릭 시
	/// </summary>
	public void OnClickLanguageButton()
	{
		GameManager.SharedGameManager.OnClickLanguageButton();
	}

	/// <summary>
	/// The clicked object identifies which language was chosen. Each language button binds here
	/// with its own object.
	/// </summary>
	public void OnClickLanguage(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickLanguage(obj);
	}

	/// <summary>
	/// The two network message handlers are bound to the confirm and cancel buttons of the same
	/// message.
	/// </summary>
	public void OnClickNetworkMessageTrue()
	{
		GameManager.SharedGameManager.OnClickNetworkMessageTrue();
	}

	public void OnClickNetworkMessageFalse()
	{
		GameManager.SharedGameManager.OnClickNetworkMessageFalse();
	}

	/// <summary>
	/// Called once, when the first loading sequence finishes.
	/// </summary>
	public void FirstCompleteLoading()
	{  
		GameManager.SharedGameManager.FirstCompleteLoading();
	}

	public void OnClickZoneMapItemStore()
	{
		GameManager.SharedGameManager.OnClickZoneMapItemStore();
	}

	public void ZoneMapToItemStore()
	{ 
		GameManager.SharedGameManager.ZoneMapToItemStore();
	}

	public void OnClickZoneMapCharacterStore()
	{
		GameManager.SharedGameManager.OnClickZoneMapCharacterStore();
	}

	public void ZoneMapToCharacterStore()
	{ 
		GameManager.SharedGameManager.ZoneMapToCharacterStore();
	}

	public void OnClickZoneMapWeaponStore()
	{
		GameManager.SharedGameManager.OnClickZoneMapWeaponStore();
	}

	public void ZoneMapToWeaponStore()
	{ 
		GameManager.SharedGameManager.ZoneMapToWeaponStore();
	}

	public void ItemStoreToZoneMap()
	{
		GameManager.SharedGameManager.ItemStoreToZoneMap();
	}

	public void CharacterStoreToZoneMap()
	{ 
		GameManager.SharedGameManager.CharacterStoreToZoneMap();
	}

	public void WeaponStoreToZoneMap()
	{ 
		GameManager.SharedGameManager.WeaponStoreToZoneMap();
	}

	public void OnClickItemStorePopupProduce()
	{ 
		GameManager.SharedGameManager.OnClickItemStorePopupProduce();
	}

	public void OnClickItemStorePopupBack()
	{ 
		GameManager.SharedGameManager.OnClickItemStorePopupBack();
	}

	public void OnClickWorldMapBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickWorldMapBulletRecharge();
	}

	public void WorldMapToBulletStore()
	{ 
		GameManager.SharedGameManager.WorldMapToBulletStore();
	}

	public void OnClickWorldMapGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickWorldMapGoldRecharge();
	}

	public void WorldMapToGoldStore()
	{ 
		GameManager.SharedGameManager.WorldMapToGoldStore();
	}

	public void OnClickInAppStoreBack()
	{
		GameManager.SharedGameManager.OnClickInAppStoreBack();
	}

	/// <summary>
	/// Returns to whichever screen opened the in-app store, since several screens lead there.
	/// </summary>
	public void InAppStoreToBack()
	{ 
		GameManager.SharedGameManager.InAppStoreToBack();
	}

	public void OnClickZoneMapGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickZoneMapGoldRecharge();
	}

	public void ZoneMapToGoldStore()
	{ 
		GameManager.SharedGameManager.ZoneMapToGoldStore();
	}

	public void OnClickZoneMapBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickZoneMapBulletRecharge();
	}

	public void ZoneMapToBulletStore()
	{ 
		GameManager.SharedGameManager.ZoneMapToBulletStore();
	}

	public void OnClickItemStoreGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickItemStoreGoldRecharge();
	}

	public void ItemStoreToGoldStore()
	{ 
		GameManager.SharedGameManager.ItemStoreToGoldStore();
	}

	public void OnClickItemStoreBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickItemStoreBulletRecharge();
	}

	public void ItemStoreToBulletStore()
	{ 
		GameManager.SharedGameManager.ItemStoreToBulletStore();
	}

	/// <summary>
	/// Closes the weapon store popup without leaving the store.
	/// </summary>
	public void OnClickWeaponStorePopupBack()
	{
		GameManager.SharedGameManager.OnClickWeaponStorePopupBack();
	}

	/// <summary>
	/// The weapon store button and its popup button are bound separately.
	/// </summary>
	public void OnClickWeaponStoreButton()
	{ 
		GameManager.SharedGameManager.OnClickWeaponStoreButton();
	}

	public void OnClickWeaponStorePopupButton()
	{
		GameManager.SharedGameManager.OnClickWeaponStorePopupButton();
	}

	public void OnClickWeaponStoreGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickWeaponStoreGoldRecharge();
	}

	public void WeaponStoreToGoldStore()
	{ 
		GameManager.SharedGameManager.WeaponStoreToGoldStore();
	}

	public void OnClickWeaponStoreBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickWeaponStoreBulletRecharge();
	}

	public void WeaponStoreToBulletStore()
	{ 
		GameManager.SharedGameManager.WeaponStoreToBulletStore();
	}

	public void OnClickCharacterStoreGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickCharacterStoreGoldRecharge();
	}

	public void CharacterStoreToGoldStore()
	{ 
		GameManager.SharedGameManager.CharacterStoreToGoldStore();
	}

	public void OnClickCharacterStoreBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickCharacterStoreBulletRecharge();
	}

	public void CharacterStoreToBulletStore()
	{ 
		GameManager.SharedGameManager.CharacterStoreToBulletStore();
	}

	/// <summary>
	/// The settings handlers work from the status bar on any screen.
	/// </summary>
	public void OnClickStatusBarSetting()
	{ 
		GameManager.SharedGameManager.OnClickStatusBarSetting();
	}

	public void OnClickStatusBarMusic()
	{ 
		GameManager.SharedGameManager.OnClickStatusBarMusic();
	}

	public void OnClickStatusBarSound()
	{ 
		GameManager.SharedGameManager.OnClickStatusBarSound();
	}

	public void OnClickStatusBarSettingBack()
	{ 
		GameManager.SharedGameManager.OnClickStatusBarSettingBack();
	}

	public void OnClickQuestGoldRecharge()
	{
		GameManager.SharedGameManager.OnClickQuestGoldRecharge();
	}

	public void QuestToGoldStore()
	{ 
		GameManager.SharedGameManager.QuestToGoldStore();
	}

	public void OnClickQuestBulletRecharge()
	{
		GameManager.SharedGameManager.OnClickQuestBulletRecharge();
	}

	public void QuestToBulletStore()
	{ 
		GameManager.SharedGameManager.QuestToBulletStore();
	}

	public void OnClickWorldMapWeaponStore()
	{
		GameManager.SharedGameManager.OnClickWorldMapWeaponStore();
	}

	public void WorldMapToWeaponStore()
	{ 
		GameManager.SharedGameManager.WorldMapToWeaponStore();
	}

	public void OnClickWorldMapCharacterStore()
	{
		GameManager.SharedGameManager.OnClickWorldMapCharacterStore();
	}

	public void WorldMapToCharacterStore()
	{ 
		GameManager.SharedGameManager.WorldMapToCharacterStore();
	}

	public void OnClickWorldMapItemStore()
	{
		GameManager.SharedGameManager.OnClickWorldMapItemStore();
	}

	public void WorldMapToItemStore()
	{ 
		GameManager.SharedGameManager.WorldMapToItemStore();
	}

	/// <summary>
	/// Leaves the quest list. OnClickQuestBack leaves the quest screen itself.
	/// </summary>
	public void OnClickQuestListBack()
	{ 
		GameManager.SharedGameManager.OnClickQuestListBack();
	}

	/// <summary>
	/// Closes the language screen after a selection.
	/// </summary>
	public void EndLanguage()
	{ 
		GameManager.SharedGameManager.EndLanguage();
	}

	public void OnClickLanguageBack()
	{ 
		GameManager.SharedGameManager.OnClickLanguageBack();
	}

	/// <summary>
	/// The Set and Init scenario tutorial handlers are separate so different events can set up
	/// state and then display it.
	/// </summary>
	public void SetScenarioTutorial()
	{
		GameManager.SharedGameManager.SetScenarioTutorial();
	}

	public void InitScenarioTutorial()
	{
		GameManager.SharedGameManager.InitScenarioTutorial();
	}

	/// <summary>
	/// Bound to the end of the purchase effect so control returns only after it finishes playing.
	/// </summary>
	public void EndPurchaseEffect()
	{
		GameManager.SharedGameManager.EndPurchaseEffect();
	}

	/// <summary>
	/// Opens the ranking from the zone map.
	/// </summary>
	public void OnClickZoneMapRank()
	{
		GameManager.SharedGameManager.OnClickZoneMapRank();
	}

    /// <summary>
    /// The confirm object is forwarded so the game manager can read which purchase was confirmed.
    /// </summary>
    public void OnClickInAppStoreConfirm(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickInAppStoreConfirm(obj);
	}

	public void OnClickWorldMapJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickWorldMapJewelRecharge();
	}

	public void WorldMapToJewelStore()
	{
		GameManager.SharedGameManager.WorldMapToJewelStore();
	}

	/// <summary>
	/// The clicked product object identifies the jewel package. Each package button binds here with
	/// its own object.
	/// </summary>
	public void OnClickInAppJewel(GameObject obj)
	{
		GameManager.SharedGameManager.OnClickInAppJewel(obj);
	}

	public void OnClickZoneMapJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickZoneMapJewelRecharge();
	}

	public void ZoneMapToJewelStore()
	{
		GameManager.SharedGameManager.ZoneMapToJewelStore();
	}

	public void OnClickItemStoreJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickItemStoreJewelRecharge();
	}

	public void ItemStoreToJewelStore()
	{
		GameManager.SharedGameManager.ItemStoreToJewelStore();
	}

	public void OnClickCharacterStoreJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickCharacterStoreJewelRecharge();
	}

	public void CharacterStoreToJewelStore()
	{
		GameManager.SharedGameManager.CharacterStoreToJewelStore();
	}

	public void OnClickWeaponStoreJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickWeaponStoreJewelRecharge();
	}

	public void WeaponStoreToJewelStore()
	{
		GameManager.SharedGameManager.WeaponStoreToJewelStore();
	}

	public void OnClickQuestJewelRecharge()
	{
		GameManager.SharedGameManager.OnClickQuestJewelRecharge();
	}

	public void QuestToJewelStore()
	{
		GameManager.SharedGameManager.QuestToJewelStore();
	}
}
