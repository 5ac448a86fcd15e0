using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Drives the five-scenario replay panel. Sprites, skeletons and buttons are added as components
/// when the panel is built and stripped again when it is left, so both exits go through
/// removeScenarioReplaySprite.
/// </summary>
public class ScenarioReplay : MonoBehaviour {
	private const int STANDARD_LAYER = -4000; // 기본 레이어 깊이

	private GameObject go_Replay; // UI 오브젝트

	private GameObject go_Mono;

	public ScenarioReplay(){}
	~ScenarioReplay(){}

	/// <summary>
	/// 시나리오 재생 버튼 이미지 세팅
	/// </summary>
	public void setScenarioReplaySprite() {
		// Expects the four bundles requested in loadScenarioReplaySprite to be loaded. It builds
		// every slot, then applies the lock state through callBackInitScenarioReplay.
		settingScenarioReplaySprite();
	} //setScenarioReplaySprite

	/// <summary>
	/// 시나리오 재생 첫 세팅
	/// </summary>
	public void firstSettingScenarioReplay() {
		// UI 탐색
		go_Replay = GameObject.Find("UI_ScenarioReplay");
		// 비활성
		go_Replay.SetActive(false);
		// go_Mono is both the message target of every replay button and the holder of
		// DeleteComponent and DeleteBasket, so it must be found before any build or removal.
		go_Mono = GameObject.Find("Mono_Out");
	} //firstSettingScenarioReplay

	/// <summary>
	/// 시나리오 재생 초기화
	/// </summary>
	public void initScenarioReplay() {
		// UI 활성
		go_Replay.SetActive(true);
		// Only requests the bundles; nothing is drawn until setScenarioReplaySprite runs.
		loadScenarioReplaySprite();
	} //initScenarioReplay

	/// <summary>
	/// 시나리오 재생 -> 버튼 초기화
	/// </summary>
	public void initScenarioReplayButton() {
		// Passing true still enables only the scenarios below the current progress; see
		// setScenarioReplayButton.
		setScenarioReplayButton(true);
	} //initScenarioReplayButton

	/// <summary>
	/// 시나리오 재생 -> 시나리오 재생 클릭
	/// </summary>
	public void onClickScenarioReplay(GameObject obj) {
		// The clicked object's parent is "ScenarioReplay_Scenario_i", so the third '_' part is the
		// 0-based slot. Slot 2 stores "Replay_3", which is 1-based. Renaming the parent breaks
		// int.Parse.
		string str_Name = null;
		// 효과음
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		// 버튼 비활성화
		setScenarioReplayButton(false);
		// 다시보기 시나리오 번호를 매니져에 등록
		str_Name = (obj.transform.parent.name.Split('_'))[2];
		GameManager.SharedGameManager.SetScenarioStatus("Replay_" + (int.Parse(str_Name) + 1).ToString());
		// 스테이지로 씬 이동
		GameManager.SharedGameManager.StartLoadingBlack("ScenarioReplayToScenario");
	} //onClickScenarioReplay

	/// <summary>
	/// 시나리오 재생 -> 스테이지로 이동
	/// </summary>
	public void scenarioReplayToScenario() {
		// UI 스프라이트 제거
		removeScenarioReplaySprite();
		// 비활성
		go_Replay.SetActive(false);
		// 스테이지 초기화
		GameManager.SharedGameManager.InitScenario();
	} //scenarioReplayToScenario


	/// <summary>
	/// 시나리오 재생 -> 백버튼 클릭
	/// </summary>
	public void onClickScenarioReplayBack() {
		// 버튼 비활성화
		setScenarioReplayButton(false);
		// 존맵으로 씬 이동
		GameManager.SharedGameManager.StartLoading("ScenarioReplayToZoneMap");
	} //onClickScenarioReplayBack

	/// <summary>
	/// 시나리오 재생 -> 존맵으로 이동
	/// </summary>
	public void scenarioReplayToZoneMap() {
		// UI 스프라이트 제거
		removeScenarioReplaySprite();
		// 비활성
		go_Replay.SetActive(false);
		// 존맵 초기화
		GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1);
	} //scenarioReplayToZoneMap


	/// <summary>
	/// 시나리오 재생 -> 시나리오 버튼 활성화 유무
	/// </summary>
	/// <param name="value">If set to <c>true</c> value.</param>
	private void setScenarioReplayButton(bool value) {
		// The second '_' part of the origin status is read as the count of unlocked scenarios. A
		// status ending in "_3" leaves slots 0, 1 and 2 clickable. A status without '_' throws.
		tk2dButton tk2d_ReplayButton = null;
		string str_Current = null;

		// 가져오기
		str_Current = (GameManager.SharedGameManager.GetOriginScenarioStatus().Split('_'))[1];

		// 시나리오 재생 시나리오 0~4까지 버튼 켜고 끄기 반복
		for (int i=0; i<5; i++) {
			// 버튼 컴포넌트 불러옴
			tk2d_ReplayButton = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Replay").GetComponent<tk2dButton>();
			// 버튼 활성화
			tk2d_ReplayButton.enabled = value;

			// 재생버튼 활성화
			if (value) {

				// 현재 시나리오까지 활성화하기
				if (i >= int.Parse(str_Current)) {
					// This overrides the enable just above. With value false, every slot stays
					// disabled regardless of progress.
					tk2d_ReplayButton.enabled = false;
				}
			}
		}

		// 백버튼 활성화
		GameManager.SharedGameManager.SwitchBack(value);
	} //setScenarioReplayButton


	/// <summary>
	/// 시나리오 재생 -> 초기화 콜백
	/// </summary>
	private void callBackInitScenarioReplay() {
		GameObject go_Target = null;
		tk2dSprite tk2d_Sprite = null;
		string str_Current = null;

		// 가져오기
		str_Current = (GameManager.SharedGameManager.GetOriginScenarioStatus().Split('_'))[1];

		// 시나리오 재생에 시나리오 5까지 씬 변경
		for (int i=0; i<5; i++) {
			// 시나리오 번호 판
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).gameObject;

			//시나리오 세팅 -> 씬
			tk2d_Sprite = go_Target.transform.FindChild("ScenarioReplay_Scene").GetComponent<tk2dSprite>();

			// This uses the same i < current rule as the buttons. Scene sprites are 1-based, so
			// slot 0 shows "ScenarioReplay-1".
			if (i < int.Parse(str_Current)) {
				tk2d_Sprite.SetSprite("ScenarioReplay-" + (i+1).ToString());
				go_Target.transform.FindChild("ScenarioReplay_RightLock").gameObject.SetActive(false);
				go_Target.transform.FindChild("ScenarioReplay_LeftLock").gameObject.SetActive(false);
				go_Target.transform.FindChild("ScenarioReplay_Lock").gameObject.SetActive(false);
			} else {
				// A locked slot keeps the plain frame and shows all three lock objects over it.
				tk2d_Sprite.SetSprite("window-scenario-review");
				// 잠금 켜기
				go_Target.transform.FindChild("ScenarioReplay_RightLock").gameObject.SetActive(true);
				go_Target.transform.FindChild("ScenarioReplay_LeftLock").gameObject.SetActive(true);
				go_Target.transform.FindChild("ScenarioReplay_Lock").gameObject.SetActive(true);
			}
		}

		// 버튼 비활성화
		setScenarioReplayButton(false);
		// UI 포커스
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickScenarioReplayBack");
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		// 로딩 끝
		GameManager.SharedGameManager.EndLoading("InitScenarioReplayButton");
	} //callBackInitScenarioReplay


	/// <summary>
	/// 시나리오 재생 -> 스프라이트 로드
	/// </summary>
	private void loadScenarioReplaySprite() {
		// These names must match the GetAssetBundle calls in settingScenarioReplaySprite.
		List<string> list_Container = new List<string>();
		list_Container.Add("ScenarioReplayCollection");
		list_Container.Add("ScenarioReplay_SkeletonData");
		list_Container.Add("Unlock_SkeletonData");
		list_Container.Add("StoreCollection");
		
		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("ScenarioReplay", list_Container);
	}

	
	/// <summary>
	/// 시나리오 재생 스프라이트 세팅
	/// </summary>
	private void settingScenarioReplaySprite() {
		GameObject go_Target = null;
		tk2dSprite tk2d_Sprite = null;
		tk2dButton tk2d_Button = null;
		AssetBundle bundle = null;

		// 시나리오 판 세팅
		for (int i=0; i<5; i++) {
			// bundle is reassigned before each section of the loop, so each section must keep its
			// own fetch in front of it.
			bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ScenarioReplayCollection");

			// 바탕판
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).gameObject;
			// 스프라이트 추가
			go_Target.AddComponent<tk2dSprite>();
			// 스프라이트 가져오기
			tk2d_Sprite = go_Target.GetComponent<tk2dSprite>();
			// 스프라이트 세팅
			tk2d_Sprite.Collection = ((GameObject)bundle.Load("ScenarioReplayCollection")).GetComponent<tk2dSpriteCollectionData>();
			// Every board starts as the frame. Scene sprites get their image in
			// callBackInitScenarioReplay.
			tk2d_Sprite.SetSprite("window-scenario-review");
			// 레이어 순서 지정
			tk2d_Sprite.SortingOrder = -3990;
			// 스프라이트 그리기
			tk2d_Sprite.Build();

			//씬 스프라이트
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Scene").gameObject;
			// 스프라이트 추가
			go_Target.AddComponent<tk2dSprite>();
			// 스프라이트 가져오기
			tk2d_Sprite = go_Target.GetComponent<tk2dSprite>();
			// 스프라이트 세팅
			tk2d_Sprite.Collection = ((GameObject)bundle.Load("ScenarioReplayCollection")).GetComponent<tk2dSpriteCollectionData>();
			// 레이어 순서 지정
			tk2d_Sprite.SortingOrder = -3980;
			// 스프라이트 그리기
			tk2d_Sprite.Build();



			// 잠금 스프라이트
			bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");

			// 잠금
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Lock").gameObject;
			// 스프라이트 추가
			go_Target.AddComponent<tk2dSprite>();
			// 스프라이트 가져오기
			tk2d_Sprite = go_Target.GetComponent<tk2dSprite>();
			// 스프라이트 세팅
			tk2d_Sprite.Collection = ((GameObject)bundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			// Sorting orders stack back to front: board -3990, scene -3980, lock -3940, keys
			// -3930. The lock therefore covers the scene image.
			tk2d_Sprite.SetSprite("lock");
			// 레이어 순서 지정
			tk2d_Sprite.SortingOrder = -3940;
			// 스프라이트 그리기
			tk2d_Sprite.Build();


			// 애니메이션
			bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ScenarioReplay_SkeletonData");

			// 버튼
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Replay").gameObject;
			// 애니메이션 추가
			go_Target.AddComponent<SkeletonAnimation>();
			// 유틸 추가
			go_Target.AddComponent<SkeletonUtility>();
			// 하위 개체를 생성합니다. 애니메이션 클립에 의해 활성화 된 경우에만 표시됩니다.
			go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("scenario replay_SkeletonData");
			// The skeleton asset is assigned before Reset so the renderer rebuilds from it.
			// Sub-renderers are spawned only after that.
			go_Target.GetComponent<SkeletonRenderer>().Reset();
			// 하위 개체를 다시 정렬합니다.
			go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3990);
			// 버튼 넣기
			go_Target.AddComponent<tk2dButton>();
			// Clicks are sent as "OnClickScenarioReplay" to go_Mono.
			tk2d_Button = go_Target.GetComponent<tk2dButton>();
			tk2d_Button.targetObject = go_Mono;
			tk2d_Button.messageName = "OnClickScenarioReplay";
			// Scale 1.0 over 0 seconds means the button gives no press-scale feedback.
			tk2d_Button.targetScale = 1.0f;
			tk2d_Button.scaleTime = 0.0f;

			// 열쇠
			bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Unlock_SkeletonData");
			
			// 왼쪽
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_LeftLock").gameObject;
			// 애니메이션 추가
			go_Target.AddComponent<SkeletonAnimation>();
			// 유틸 추가
			go_Target.AddComponent<SkeletonUtility>();
			// 하위 개체를 생성합니다. 애니메이션 클립에 의해 활성화 된 경우에만 표시됩니다.
			go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Unlock_SkeletonData");
			go_Target.GetComponent<SkeletonRenderer>().Reset();
			// 하위 개체를 다시 정렬합니다.
			go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3930);

			// 오른쪽
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_RightLock").gameObject;
			// 애니메이션 추가
			go_Target.AddComponent<SkeletonAnimation>();
			// 유틸 추가
			go_Target.AddComponent<SkeletonUtility>();
			// 하위 개체를 생성합니다. 애니메이션 클립에 의해 활성화 된 경우에만 표시됩니다.
			go_Target.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Unlock_SkeletonData");
			go_Target.GetComponent<SkeletonRenderer>().Reset();
			// 하위 개체를 다시 정렬합니다.
			go_Target.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3930);
		}
		
		// Runs synchronously, so every sprite exists before the lock state is applied to it.
		callBackInitScenarioReplay();
	} //settingScenarioReplaySprite
	

	/// <summary>
	/// 시나리오 재생 -> 스프라이트 제거
	/// </summary>
	private void removeScenarioReplaySprite() {
		GameObject go_Target = null;
		
		// 시나리오 판 제거
		for (int i=0; i<5; i++) {
			// The sprite is removed together with MeshRenderer and MeshFilter so the object is
			// bare again before the next build adds components.
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).gameObject;
			// 스프라이트 제거
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
			
			// 씬 스프라이트 제거
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Scene").gameObject;
			// 스프라이트 제거
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());

			// 잠금 스프라이트 제거
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Lock").gameObject;
			// 스프라이트 제거
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());

			// 버튼					
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_Replay").gameObject;
			// Objects hidden by callBackInitScenarioReplay are reactivated so every slot returns
			// to one starting state.
			go_Target.SetActive(true);

			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<tk2dButton>());

			// The "Submesh 0" child is detached and deactivated before it is queued for deletion.
			// Only this first submesh is handled.
			go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
			// 제거
			go_Target.transform.parent = null;
			go_Target.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Target);
			
			// 왼쪽 열쇠
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_LeftLock").gameObject;
			go_Target.SetActive(true);
		
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());

			go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
			// 제거
			go_Target.transform.parent = null;
			go_Target.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Target);

			// 오른쪽 열쇠
			go_Target = go_Replay.transform.FindChild("ScenarioReplay_Scenario_" + i.ToString()).FindChild("ScenarioReplay_RightLock").gameObject;
			go_Target.SetActive(true);
		
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Target.GetComponent<MeshFilter>());

			go_Target = go_Target.transform.FindChild("Submesh 0").gameObject;
			// 제거
			go_Target.transform.parent = null;
			go_Target.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Target);
		}

		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ScenarioReplay_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ScenarioReplayCollection");
	} //removeScenarioReplaySprite
}
