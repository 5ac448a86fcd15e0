/*
 * Runs a zone's stage-selection map: it builds the map, stage markers, shop buttons and a reward
 * panel from asset bundles, shows each stage as cleared, current or locked, animates a newly
 * opened stage, and leaves for quests, stores, scenario replay or the world map. The expected
 * order is firstSettingZoneMap once, then initZoneMap to pick the zone and register its bundles,
 * then setZoneMapSprite, which builds everything and ends in callBackInitZoneMap. That callback
 * reads the game status string from GameManager and picks the next step by name, while tweens and
 * buttons send their follow-ups as message names to the go_Mono object. Each exit has two steps:
 * an onClick method turns input off and starts loading, and a matching zoneMapTo method returns
 * the tutorial finger, frees resources when leaving the map, and opens the next screen. Shared
 * state is the zone index, the pan bounds and the drag start that setZonePos records for moveZone.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/*=========================
	
-. class : ZoneMap

=========================*/
public class ZoneMap
{
	/// <summary>
	/// Scene size in units. Half of it, (568, 320), is the point a marker is centered on; the full
	/// width is how far the reward panel is pushed out and slid back; twice the height, 1280, is
	/// how far a newly opened marker and its label start above their place before they drop.
	/// </summary>
	private const float SCENESIZE_X 			= 1136.0f;
	private const float SCENESIZE_Y 			= 640.0f;
	
	/// <summary>
	/// Length in seconds of every tween in this class; drops of a new marker and label wait half of
	/// it, 0.25 s, before starting.
	/// </summary>
	private const float ANIMATION_TIME 			= 0.5f;
	
	/// <summary>
	/// Base sorting order that every sprite and skeleton offsets from: map -9000, line points +20,
	/// markers +30, labels +40, background +1100, shop and rank buttons +1120, status bar +2000,
	/// reward panel +3090 to +3130. Higher values draw over lower ones, so the reward panel covers
	/// everything else.
	/// </summary>
	private const int STANDARD_LAYER			= -9000;
	
	/// <summary>
	/// Root of the zone map UI, found by name in firstSettingZoneMap. Every other part is looked up
	/// under it by child name on each use, so the names used throughout this class have to match
	/// the scene hierarchy exactly.
	/// </summary>
	private GameObject go_ZoneMap					= null;
	/// <summary>
	/// Parent of the Tutorial_Finger object while it is not pinned to a marker; setZoneMapTutorial
	/// moves the finger under a marker and resetZoneMapTutorial moves it back here.
	/// </summary>
	private GameObject go_ZoneMapTutorial			= null;
	
	/// <summary>
	/// Reward panel shown after a clear that grants a blueprint piece, equipment or a character.
	/// callBackInitZoneMap fills it and pushes it one scene width right so that
	/// initZoneMapBluePrint can slide it back into view.
	/// </summary>
	private GameObject go_BluePrint 				= null;	//-. 설계도
	
	/// <summary>
	/// Object named Mono_Out. It receives tween oncomplete callbacks and button messages by name,
	/// and carries the DeleteComponent and DeleteBasket helpers used when the map is torn down.
	/// </summary>
	private GameObject go_Mono 						= null;
	
	private CollectionData 	collectionData			= null;
	
	/// <summary>
	/// Set when the map is entered after clearing a stage; initZoneMapButton plays one sound effect
	/// when it is set and clears it, so the sound plays once per clear.
	/// </summary>
	private bool isStage							= false;
	
	/// <summary>
	/// Zero-based zone index. It chooses stage data, bundle and sprite names, the status bar title
	/// and the leaderboard, while the ZoneIndex game property holds the same zone one-based.
	/// </summary>
	private int zoneIndex_							= 0;
	/// <summary>
	/// Zero-based index of the tapped stage marker, parsed from the marker's object name in
	/// onClickStage and read by zoneMapToQuest.
	/// </summary>
	private int stageIndex_ 						= 0;
	
	/// <summary>
	/// Touch position where the current drag began, set by setZonePos. Zero in either coordinate
	/// means no drag is in progress, and moveZone then does nothing.
	/// </summary>
	private float posX1_							= 0f;
	private float posY1_							= 0f;
	
	/// <summary>
	/// Latest touch position passed to moveZone; it is stored but only the start position and this
	/// call's arguments drive the movement.
	/// </summary>
	private float posX2_							= 0f;
	private float posY2_							= 0f;
	
	/// <summary>
	/// Pan limits for the map's local position, computed from the map sprite's size in
	/// callBackInitZoneMap. Until that runs they are all zero, so every clamp would pin the map to
	/// the origin.
	/// </summary>
	private float maxX_								= 0f;
	private float minX_								= 0f;
	
	private float maxY_ 							= 0f;
	private float minY_ 							= 0f;
	
	/// <summary>
	/// Map's local position when the drag began; moveZone offsets from this saved value rather than
	/// from the current position, so repeated moves during one drag do not add up.
	/// </summary>
	private Vector3 zonePos_						= new Vector3();

	~ZoneMap()
	{}

	//-. ZoneMap Init
	public void firstSettingZoneMap ()
	{
		// One-time setup that must run before any other method: clears drag and bound state, finds
		// the UI roots, hides them, the reward panel, the tutorial root and the reward backdrop,
		// and attaches ZoneMap_Mono to the map object, which later methods fetch with GetComponent
		// to start or end map movement. GameObject.Find only returns active objects, so Mono_Out
		// and UI_ZoneMap must be active in the scene when this runs.
		zoneIndex_									= 0;
		stageIndex_									= 0;
		
		posX1_										= 0.0f;
		posY1_										= 0.0f;
		
		posX2_										= 0.0f;
		posY2_										= 0.0f;
		
		maxX_										= 0.0f;
		minX_										= 0.0f;
		
		maxY_										= 0.0f;
		minY_										= 0.0f;
		
		zonePos_									= Vector3.zero;
		
		go_Mono										= GameObject.Find("Mono_Out");
		
		go_ZoneMap									= GameObject.Find("UI_ZoneMap");
		go_ZoneMap.SetActive(false);
		
		go_BluePrint								= go_ZoneMap.transform.Find("UI_ZoneMap_BluePrint").gameObject;
		go_BluePrint.SetActive(false);
		
		go_ZoneMapTutorial							= go_ZoneMap.transform.Find("UI_ZoneMap_Tutorial").gameObject;
		go_ZoneMapTutorial.SetActive(false);
		
		go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject.SetActive(false);
		
		GameObject object_Temp						= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		//-. Add Script File
		object_Temp.AddComponent<ZoneMap_Mono>();
	}

	/*=========================
	-. Load Data
	=========================*/
	public void setZoneMapSprite()
	{
		// Builds all sprites for the zone chosen in initZoneMap; it reads bundles by the names
		// loadZoneMapSprite registered, so initZoneMap must come first.
		settingZoneMapSprite ();
	}
	
	public void initZoneMap(int index)
	{
		// Selects the zone, clears the clear flag, and stores the zone one-based as a string
		// (index 2 becomes "3"), which initZoneMapStageClear compares for its achievement checks,
		// before registering this zone's bundles.
		zoneIndex_																	= index;
		isStage																		= false;
		
		GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]				= (index+1).ToString();
		
		loadZoneMapSprite();
	}
	
	public void initZoneMapBluePrint()
	{
		// Slides the reward panel one scene width (1136) left over 0.5 s, undoing the push added
		// in callBackInitZoneMap, so a panel placed at x 0 ends back at x 0.
		Hashtable value																= new Hashtable();
		
		value.Add("islocal", true);
		value.Add("position", go_BluePrint.transform.localPosition - new Vector3(SCENESIZE_X, 0.0f, 0.0f));
		value.Add("time", ANIMATION_TIME);
		value.Add("easetype", iTween.EaseType.easeInExpo);
		// On arrival go_Mono gets the message InitZoneMapBluePrintButton, which matches
		// initZoneMapBluePrintButton, so the panel becomes tappable only after the slide ends.
		value.Add("oncomplete", "InitZoneMapBluePrintButton");
		value.Add("oncompletetarget", go_Mono);
		
		iTween.MoveTo(go_BluePrint, value);
	}

	public void initZoneMapBluePrintButton()
	{
		// Reveals the panel label that callBackInitZoneMap hid during the slide, enables the panel
		// button, and shows the backdrop behind the panel. The button's message was set in
		// callBackInitZoneMap to InitZoneMapStageClear or InitZoneMapButton depending on whether a
		// stage was cleared.
		go_BluePrint.transform.Find("ZoneMap_BluePrint_Label").gameObject.SetActive(true);
		
		setZoneMapBluePrintButton(true);
		go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject.SetActive(true);
	}
	
	public void initZoneMapStageClear()
	{
		// Plays the clear animation on the marker of the stage just cleared: with Clear equal to 5
		// that is ZoneMap_Mark_4, since markers are zero-based and Clear counts stages.
		GameObject object_Temp														= null;
		SkeletonAnimation animation_Temp											= null;
		
		int stageClear																= 0;
		
		Dictionary<string, string> zoneData											= new Dictionary<string, string>();
		
		zoneData																	= GameManager.SharedGameManager.GetStageZone(zoneIndex_);
		
		stageClear																	= int.Parse(zoneData["Clear"]);
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		animation_Temp																= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).GetComponent<SkeletonAnimation>();
		
		//-. 애니메이션 초기화
		if(animation_Temp.AnimationName == "Clear_Start")
		{
			// A repeated call while Clear_Start is the current animation returns here, so the
			// animation is not restarted and GameManager's event handler is not added a second
			// time.
			return;
		}
		else
		{
			animation_Temp.state.SetAnimation(0, "Clear_Start", false);
			// Event subscription adds a handler on every call, which is why the early return above
			// matters; GameManager's handler receives this marker's animation events.
			animation_Temp.state.Event += GameManager.SharedGameManager.EndZoneMapStageClearEvent;
			
			//-. Clear
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1" && stageClear == 1)
			{
				// Achievements depend on the one-based zone string set in initZoneMap and the new
				// clear count: zone 1 at 1 clear and at 20 clears, zone 2 at 30, zones 3 to 5 at
				// 40. At most one branch fires per call.
				AchievementManager.SharedAchievementManager.SetAchievementQuestClear();
			}
			else if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1" && stageClear == 20)
			{
				AchievementManager.SharedAchievementManager.SetAchievementZoneClear("1");
			}
			else if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "2" && stageClear == 30)
			{
				AchievementManager.SharedAchievementManager.SetAchievementZoneClear("2");
			}
			else if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "3" && stageClear == 40)
			{
				AchievementManager.SharedAchievementManager.SetAchievementZoneClear("3");
			}
			else if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "4" && stageClear == 40)
			{
				AchievementManager.SharedAchievementManager.SetAchievementZoneClear("4");
			}
			else if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "5" && stageClear == 40)
			{
				AchievementManager.SharedAchievementManager.SetAchievementZoneClear("5");
			}
		}
	}
	
	public void initZoneMapStage()
	{
		// Plays the arrival of a newly opened stage after a clear. callBackInitZoneMap left the
		// map centered on the cleared marker, raised the next marker and label by 1280 and made
		// the next line point transparent; this drops them back, fades the point in and pans to
		// the new marker.
		GameObject object_Temp														= null;
		tk2dSprite sprite															= null;
		
		SkeletonAnimation animation_Temp											= null;
		
		int stageClear																= 0;
		
		float posX																	= 0;
		float posY																	= 0;
		
		//-. Back
		Hashtable value_1															= new Hashtable();
		Hashtable value_2															= new Hashtable();
		
		//-. Map Move
		Hashtable value_3															= new Hashtable();
		Hashtable value_4															= new Hashtable();
		
		Dictionary<string, string> zoneData											= new Dictionary<string, string>();
		
		// The reward panel and its backdrop are closed first so they do not cover the drop.
		go_BluePrint.SetActive(false);
		go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject.SetActive(false);
		
		zoneData																	= GameManager.SharedGameManager.GetStageZone(zoneIndex_);
		
		//-. 스테이지 클리어 갯수
		stageClear																	= int.Parse(zoneData["Clear"]);
		
		//-. 마크 드랍 애니메이션
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).gameObject;
		animation_Temp																= object_Temp.GetComponent<SkeletonAnimation>();
		// With Clear 5, marker 4 returns to its Wait pose and marker 5 queues Wait and then Drop
		// 0.3 s later on track 1, so the drop pose starts after the fall has begun.
		animation_Temp.state.SetAnimation(0, "Wait", false);
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Mark_" + (stageClear).ToString()).gameObject;
		animation_Temp																= object_Temp.GetComponent<SkeletonAnimation>();
		animation_Temp.state.AddAnimation(1, "Wait", false, 0.0f);
		animation_Temp.state.AddAnimation(1, "Drop", false, 0.3f);
		
		// Game status is a space-separated string whose first word names the outcome. After a boss
		// clear the drop ends by sending OnClickZoneMapBack to go_Mono, heading back to the world
		// map; otherwise it sends InitZoneMapButton to make the map interactive.
		if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[0] == "Clear-Boss")
		{
			value_1.Add("oncomplete", "OnClickZoneMapBack");
		}
		else
		{
			value_1.Add("oncomplete", "InitZoneMapButton");
		}
		
		value_1.Add("delay", ANIMATION_TIME * 0.5f);
		
		value_1.Add("islocal", true);
		// Target y is 1280 below the marker's raised position, which is where the scene placed it
		// before callBackInitZoneMap lifted it; the move starts after 0.25 s.
		value_1.Add("y", object_Temp.transform.localPosition.y - SCENESIZE_Y * 2.0f);
		value_1.Add("time", ANIMATION_TIME);
		value_1.Add("easetype", iTween.EaseType.easeInExpo);
		value_1.Add("oncompletetarget", go_Mono);
		
		iTween.MoveTo(object_Temp, value_1);
		
		//-. 마크 라벨 숨기기 및 포인트 드랍 애니메이션
		if(int.Parse(zoneData["StageNum"]) - 3 < stageClear)
		{
			// Reached when the new stage is one of the last two, e.g. with StageNum 22 the test 19
			// < Clear holds for Clear 20 and 21, the boss and hidden slots that setStageZone
			// treats specially. Their labels are hidden instead of dropped.
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Label_" + (stageClear).ToString()).gameObject;
			object_Temp.SetActive(false);
			
			//-. Encounter Clear Animation
			if(stageClear == int.Parse(zoneData["StageNum"]) - 1)
			{
			}
			else
			{
				// For the boss slot the line point fades from the zero alpha set in
				// callBackInitZoneMap to 1 over 0.5 s. The hidden slot, Clear equal to StageNum -
				// 1, skips the fade because settingZoneMapSprite gave its point no sprite.
				object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Point_" + (stageClear).ToString()).gameObject;
			
				value_4.Add("islocal", true);
				value_4.Add("tk2dalpha", 1.0f);
				value_4.Add("easytype", iTween.EaseType.linear);
				value_4.Add("time", ANIMATION_TIME);
			
				iTween.tk2dColorTo(object_Temp, value_4);
			}
		}
		else
		{			
			// Ordinary stages drop their label the same 1280 units as the marker, also after 0.25
			// s, and then fade in the line point leading to them.
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Label_" + (stageClear).ToString()).gameObject;
			
			value_2.Add("delay", ANIMATION_TIME * 0.5f);
			
			value_2.Add("islocal", true);
			value_2.Add("y", object_Temp.transform.localPosition.y - SCENESIZE_Y * 2.0f);
			value_2.Add("time", ANIMATION_TIME);
			value_2.Add("easetype", iTween.EaseType.easeInExpo);
			
			iTween.MoveTo(object_Temp, value_2);
			
			//-. 포인트 드랍 애니메이션
			object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Point_" + (stageClear).ToString()).gameObject;
			
			value_4.Add("islocal", true);
			value_4.Add("tk2dalpha", 1.0f);
			value_4.Add("easytype", iTween.EaseType.linear);
			value_4.Add("time", ANIMATION_TIME);
			
			iTween.tk2dColorTo(object_Temp, value_4);
		}
		
		//-. 맵 이동
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		// Pan target puts the new marker at the scene's middle (568, 320): half the scene size
		// minus the marker's local position. The marker is still 1280 high while its drop waits,
		// so that offset is removed from y. A marker landing at (300, 100) and raised to 1380
		// gives (568 - 300, 320 - (1380 - 1280)) = (268, 220) before clamping.
		posX																		= SCENESIZE_X;
		posX																		= posX / 2.0f;
		
		posY																		= SCENESIZE_Y;
		posY																		= posY / 2.0f;
		
		posX																		-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear).ToString()).localPosition.x;
		posY																		-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear).ToString()).localPosition.y - SCENESIZE_Y * 2.0f;
		
		//-. 가속도 조절
		posX																		= Mathf.Clamp(posX, minX_, maxX_);
		posY																		= Mathf.Clamp(posY, minY_, maxY_);
		
		// The pan stops at the same bounds used for dragging, so a marker near the map's border
		// ends off-center instead of the map moving past its limit.
		value_3.Add("islocal", true);
		value_3.Add("position", new Vector3(posX, posY, 0.0f));
		value_3.Add("time", ANIMATION_TIME);
		value_3.Add("easetype", iTween.EaseType.easeInExpo);
		
		iTween.MoveTo(object_Temp, value_3);
	}
	
	public void initZoneMapButton()
	{
		// Returns the map to its interactive state: hides the reward panel, resets the game status
		// to None so a later callBackInitZoneMap takes its plain path, plays the clear sound once
		// if isStage is set, then enables map movement and buttons. Tutorial statuses 4, 8, 10,
		// 12, 14 and 16 are checked in that order, and only the first one still false is acted on.
		GameObject object_Temp														= null;
		tk2dButton button															= null;
		
		string[] strings															= null;
		
		int stageClear																= 0;
		
		go_BluePrint.SetActive(false);
		go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject.SetActive(false);
		// Status None has one word and matches no clear or store case, which is what sends
		// callBackInitZoneMap to its last-played branch next time.
		GameManager.SharedGameManager.SetGameStatus("None");
		
		if(isStage == true)
		{
			isStage 																= false;
			
			SoundManager.SharedSoundManager.PlaySFX(2, 18, 0.0f, 1.0f);
		}
		
		stageClear																	= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
		
		// For statuses 4, 8, 10 and 12 the finger is pinned to markers 0 to 3 only when the clear
		// count equals 0 to 3 respectively; movement and input are enabled in every one of these
		// branches.
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			if(stageClear == 0)
			{
				setZoneMapTutorial("Finger1");
			}
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
			
			setZoneMapButton(true);
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			if(stageClear == 1)
			{
				setZoneMapTutorial("Finger2");
			}
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
			
			setZoneMapButton(true);
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			if(stageClear == 2)
			{
				setZoneMapTutorial("Finger3");
			}
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
			
			setZoneMapButton(true);
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			if(stageClear == 3)
			{
				setZoneMapTutorial("Finger4");
			}
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
			
			setZoneMapButton(true);
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(14) == "false")
		{
			if(stageClear == 4)
			{
				// At exactly 4 clears the status-14 tutorial starts instead of enabling input;
				// completeZoneMapEncounterTutorial sets 14 to true and calls this method again,
				// which then moves on to the status-16 check.
				GameManager.SharedGameManager.InitTutorial(14);
			}
			else
			{
				object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
				
				object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
				
				setZoneMapButton(true);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(16) == "false")
		{
			if(stageClear == 19)
			{
				// At exactly 19 clears the status-16 tutorial starts instead;
				// completeZoneMapBossStageTutorial marks 16 done and calls back here, reaching the
				// final branch.
				GameManager.SharedGameManager.InitTutorial(16);
			}
			else
			{
				object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
				
				object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
				
				setZoneMapButton(true);
			}
		}
		else
		{
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			object_Temp.GetComponent<ZoneMap_Mono>().InitZoneMove();
			
			setZoneMapButton(true);

		}
	}
	
	public void initAnotherZoneMap()
	{
		// Reopens the map without rebuilding sprites: shows the root, restarts the BGM, sets up
		// the status bar and back button, refreshes marker states and keeps input off. Unlike
		// callBackInitZoneMap it neither recomputes pan bounds nor moves the map, so both keep
		// their last values.
		GameObject object_Temp														= null;
		tk2dTextMesh textMesh														= null;
		
		int stageClear																= 0;
		
		go_ZoneMap.SetActive(true);
		
		SoundManager.SharedSoundManager.PlayBGM(0, 2);
		
		switch(zoneIndex_)
		{
		case 0:
			// Status bar title by zone index 0 to 4, any other index uses the default entry; all
			// are placed at sorting order -7000, below the reward panel.
			GameManager.SharedGameManager.InitStatusBar("France", STANDARD_LAYER + 2000);
			break;
		case 1:
			GameManager.SharedGameManager.InitStatusBar("Germany", STANDARD_LAYER + 2000);
			break;
		case 2:
			GameManager.SharedGameManager.InitStatusBar("Romania", STANDARD_LAYER + 2000);
			break;
		case 3:
			GameManager.SharedGameManager.InitStatusBar("Russia", STANDARD_LAYER + 2000);
			break;
		case 4:
			GameManager.SharedGameManager.InitStatusBar("England", STANDARD_LAYER + 2000);
			break;
		default:
			GameManager.SharedGameManager.InitStatusBar("Franch", STANDARD_LAYER + 2000);
			break;
		}
		
		List<string> statusBarButtonMethod											= new List<string>();
		
		// Method names for the status bar's recharge buttons in the order gold, bullet, jewel,
		// matching onClickZoneMapGoldRecharge, onClickZoneMapBulletRecharge and
		// onClickZoneMapJewelRecharge.
		statusBarButtonMethod.Add("OnClickZoneMapGoldRecharge");
		statusBarButtonMethod.Add("OnClickZoneMapBulletRecharge");
		statusBarButtonMethod.Add("OnClickZoneMapJewelRecharge");
		
		GameManager.SharedGameManager.SetStatusBarButtonMethod(statusBarButtonMethod);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("ZoneMap");
		
		setStageZone();
		
		// Input stays off while loading finishes; the name given to EndLoading matches
		// initAnotherZoneMapButton, which turns it on.
		setZoneMapButton(false);
		
		GameManager.SharedGameManager.InitBack();
		// Back is routed to OnClickZoneMapBack, which matches onClickZoneMapBack and leads to the
		// world map.
		GameManager.SharedGameManager.SetBack("OnClickZoneMapBack");
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		
		GameManager.SharedGameManager.EndLoading("InitAnotherZoneMapButton");
	}
	
	public void initAnotherZoneMapButton()
	{
		// Same finger ladder as initZoneMapButton for statuses 4, 8, 10 and 12, without the 14 and
		// 16 tutorials; the clear count is read only inside the branch reached, and input and
		// movement are enabled whatever the tutorial state.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				setZoneMapTutorial("Finger1");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				setZoneMapTutorial("Finger2");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				setZoneMapTutorial("Finger3");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				setZoneMapTutorial("Finger4");
			}
		}
		
		setZoneMapButton(true);
		
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().InitZoneMove();
	}
	
	/*=========================
	-. Button
	=========================*/	
	public void onClickZoneMapScenario()
	{
		// Every exit starts the same way: input off first so no second tap fires during loading,
		// the tap sound, map movement ended, then loading started with the name of the next step,
		// here ZoneMapToScenarioReplay, matching zoneMapToScenarioReplay.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToScenarioReplay");
	}
	
	public void zoneMapToScenarioReplay()
	{
		// Before leaving, the finger goes back under the tutorial root when the same status and
		// clear count that placed it still hold. removeZoneMapSprite looks the finger up there and
		// detaches the markers it could sit on, so this has to happen first.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		// Map sprites, markers and bundles are freed before scenario replay opens, so the map
		// needs a full rebuild through setZoneMapSprite to be shown again.
		removeZoneMapSprite();
		
		GameManager.SharedGameManager.RemoveQuestSprite();

		GameManager.SharedGameManager.InitScenarioReplay();
	}
	
	public void onClickZoneMapItemStore()
	{
		// Same exit pattern as onClickZoneMapScenario, leading to zoneMapToItemStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToItemStore");
	}
	
	public void zoneMapToItemStore()
	{
		//-. Store
		int stageClear																= 0;
		
		// Store exits return the finger but keep the map's sprites and bundles; the store is
		// opened with "ZoneMap" as the caller name.
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitItemStore("ZoneMap");
	}
	
	public void onClickZoneMapCharacterStore()
	{
		// Same exit pattern, leading to zoneMapToCharacterStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToCharacterStore");
	}
	
	public void zoneMapToCharacterStore()
	{
		//-. Store
		int stageClear																= 0;
		
		// Returns the finger under the same conditions as the other exits, then opens the
		// character store with "ZoneMap" as caller; nothing is freed.
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitCharacterStore("ZoneMap");
	}
	
	public void onClickZoneMapWeaponStore()
	{
		// Same exit pattern, leading to zoneMapToWeaponStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToWeaponStore");
	}
	
	public void zoneMapToWeaponStore()
	{
		//-. Store
		int stageClear																= 0;
		
		// Returns the finger under the same conditions as the other exits, then opens the weapon
		// store with "ZoneMap" as caller; nothing is freed.
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitWeaponStore("ZoneMap");
	}
	
	public void setStageZone()
	{
		// Sets every stage marker to one of three states from the clear count: cleared (index
		// below Clear), current (index equal to Clear) and locked (index above). The last two
		// indices are special, StageNum - 2 using boss skeletons and StageNum - 1 hidden ones.
		// With StageNum 22 and Clear 5, markers 0 to 4 are cleared, 5 is current, and 6 to 21 are
		// locked.
		GameObject object_Temp														= null;
		
		tk2dSprite markSprite														= null;
		tk2dButton button															= null;
		
		SkeletonAnimation animation_Temp											= null;
		SkeletonRenderer renderer													= null;
		
		AssetBundle assetBundle														= null;
		
		int stageClear																= 0;
		
		Dictionary<string, string> zoneData											= new Dictionary<string, string>();
		
		zoneData																	= GameManager.SharedGameManager.GetStageZone(zoneIndex_);
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		stageClear																	= int.Parse(zoneData["Clear"]);
		
		// All marker skeleton data comes from this bundle. Each branch swaps a renderer's data
		// only when it differs and then calls Reset to rebuild the skeleton, so unchanged markers
		// are not rebuilt on every refresh.
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMapStage_SkeletonData");
		
		for(int i = 0; i < int.Parse(zoneData["StageNum"]); i++)
		{
			if(i < stageClear)
			{
				renderer															= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonRenderer>();
				animation_Temp														= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonAnimation>();
				button																= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<tk2dButton>();
				
				// Marker looks come from skeletons, so the button's three sprite names are
				// cleared. Enabling here matters because setZoneMapButton enables every marker
				// button before calling this, and only locked markers are switched back off below.
				button.buttonDownSprite												= string.Empty;
				button.buttonUpSprite												= string.Empty;
				button.buttonPressedSprite											= string.Empty;
				
				button.enabled														= true;
				
				// The boss slot, once cleared, shows its clear skeleton, hides its number label
				// and shows its line point.
				if(i == int.Parse(zoneData["StageNum"]) - 2)
				{
					//-. Boss Clear
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Boss_Clear_SkeletonData"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Boss_Clear_SkeletonData");
						renderer.Reset();
					}

					animation_Temp.state.SetAnimation(0, "Wait", false);
							
					object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).gameObject.SetActive(false);
					object_Temp.transform.Find("ZoneMap_Point_" + i.ToString()).gameObject.SetActive(true);
				}
				else if(i == int.Parse(zoneData["StageNum"]) - 1)
				{
					//-. Hidden Clear
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Hidden_Clear_SkeletonDataAsset"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Hidden_Clear_SkeletonDataAsset");
						renderer.Reset();
					}
								
					animation_Temp.state.SetAnimation(0, "Wait", false);
							
					// After the hidden stage is cleared its marker object is deactivated along
					// with its label, so it vanishes from the map and takes no taps.
					animation_Temp.gameObject.SetActive(false);

					object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).gameObject.SetActive(false);
				}
				else
				{
					//-. Normal Clear
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Normal_Clear_SkeletonData"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Normal_Clear_SkeletonData");
						renderer.Reset();
					}
					
					animation_Temp.state.SetAnimation(0, "Wait", false);
					
					if(i == 0)
					{}
					else
					{
						// Marker 0 has no line point, as settingZoneMapSprite builds none for it;
						// every later cleared stage shows its point.
						object_Temp.transform.Find("ZoneMap_Point_" + i.ToString())	.gameObject.SetActive(true);
					}
					
					markSprite														= object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).GetComponent<tk2dSprite>();
					// Cleared labels show the one-based number, e.g. marker 4 gets sprite
					// "5-white".
					markSprite.SetSprite((i+1).ToString() + "-white");
				}
			}
			else if(i == stageClear)
			{
				// The current stage is unlocked and tappable and uses the Point skeleton variant;
				// boss and hidden slots hide their labels here just as they do once cleared.
				renderer															= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonRenderer>();
				animation_Temp														= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonAnimation>();
				button																= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<tk2dButton>();
				
				button.buttonDownSprite												= string.Empty;
				button.buttonUpSprite												= string.Empty;
				button.buttonPressedSprite											= string.Empty;
				
				button.enabled														= true;
				
				if(i == int.Parse(zoneData["StageNum"]) - 2)
				{
					//-. Boss Wait
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Boss_Point_SkeletonData"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Boss_Point_SkeletonData");
						renderer.Reset();
					}

					animation_Temp.state.SetAnimation(0, "Wait", false);
							
					object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).gameObject.SetActive(false);
					object_Temp.transform.Find("ZoneMap_Point_" + i.ToString()).gameObject.SetActive(true);
				}
				else if(i == int.Parse(zoneData["StageNum"]) - 1)
				{
					//-. Hidden Wait
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Hidden_Point_SkeletonData"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Hidden_Point_SkeletonData");
						renderer.Reset();
					}
								
					animation_Temp.state.SetAnimation(0, "Wait", false);
							
					object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).gameObject.SetActive(false);
				}
				else
				{
					//-. Normal Wait
					if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Normal_Point_SkeletonData"))
					{}
					else
					{
						renderer.skeletonDataAsset								= (SkeletonDataAsset)assetBundle.Load("Map_Normal_Point_SkeletonData");
						renderer.Reset();
					}
					
					animation_Temp.state.SetAnimation(0, "Wait", false);
					
					if(i == 0)
					{}
					else
					{
						object_Temp.transform.Find("ZoneMap_Point_" + i.ToString())	.gameObject.SetActive(true);
					}
				}
			}
			else
			{
				// Locked stages get the normal point skeleton in a Wait pose and a disabled
				// button, and their marker, label and line point objects are all deactivated.
				renderer															= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonRenderer>();
				animation_Temp														= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<SkeletonAnimation>();
				
				if(renderer.skeletonDataAsset == (SkeletonDataAsset)assetBundle.Load("Map_Normal_Point_SkeletonData"))
				{}
				else
				{
					renderer.skeletonDataAsset									= (SkeletonDataAsset)assetBundle.Load("Map_Normal_Point_SkeletonData");
					renderer.Reset();
				}
				
				animation_Temp.state.SetAnimation(0, "Wait", false);
				
				button																= object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).GetComponent<tk2dButton>();
			
				button.buttonDownSprite												= string.Empty;
				button.buttonUpSprite												= string.Empty;
				button.buttonPressedSprite											= string.Empty;
			
				// Disabling the button after setZoneMapButton's blanket enable is what keeps
				// locked stages untappable.
				button.enabled														= false;
				
				object_Temp.transform.Find("ZoneMap_Mark_" + i.ToString()).gameObject.SetActive(false);
				object_Temp.transform.Find("ZoneMap_Label_" + i.ToString()).gameObject.SetActive(false);
				object_Temp.transform.Find("ZoneMap_Point_" + i.ToString()).gameObject.SetActive(false);
			}
		}
	}
	
	public void onClickZoneMapBack()
	{
		//-. WorldMap
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		
		// Leaving is intercepted once: while status 17 is false and exactly 20 stages are cleared
		// (a string compare against "20"), the status-17 tutorial starts instead.
		// completeZoneMapHiddenStageTutorial sets 17 and calls this method again, which then
		// leaves. The tap sound plays on both calls.
		if(GameManager.SharedGameManager.GetTutorialStatus(17) == "false")
		{
			if(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"] == "20")
			{
				//-. 숨겨진 던전 튜토리얼
				GameManager.SharedGameManager.InitTutorial(17);
			}
			else
			{
				setZoneMapButton(false);
				// Input goes off before loading starts, so ZoneMapToWorldMap, matching
				// zoneMapToWorldMap, runs with the map inert. A boss clear also reaches this
				// method through initZoneMapStage's tween callback.
				GameManager.SharedGameManager.StartLoading("ZoneMapToWorldMap");
			}
		}
		else
		{
			setZoneMapButton(false);
			GameManager.SharedGameManager.StartLoading("ZoneMapToWorldMap");
		}
	}
	
	public void zoneMapToWorldMap()
	{		
		// Full teardown: return the finger, strip the map's added components and bundles, remove
		// quest sprites and the quest bundles registered with the map, hide the root, then open
		// the world map.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		// The finger must already be back under the tutorial root here, because
		// removeZoneMapSprite finds it only there.
		removeZoneMapSprite();
		GameManager.SharedGameManager.RemoveQuestSprite();

		removeQuestAssetBundle();
		
		go_ZoneMap.SetActive(false);
		
		GameManager.SharedGameManager.InitWorldMap();
	}

	//-. Click 이벤트 1
	public void onClickStage(GameObject obj)
	{
		// Derives the stage from the tapped marker's name: "ZoneMap_Mark_7" splits on '_' into
		// ZoneMap, Mark and 7, so stageIndex_ becomes 7.
		string[] strings															= null;
		
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		
		strings																		= obj.name.Split('_');
		
		stageIndex_																	= int.Parse(strings[2]);
		
		// Local event values are one-based, so zone index 0 and stage 7 become 1 and 8.
		GameManager.SharedGameManager.LocalEventZoneValue											= zoneIndex_ + 1;
		GameManager.SharedGameManager.LocalEventStageValue											= stageIndex_ + 1;
		
		setZoneMapButton(false);
		
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		// Input goes off and the black fade loading starts with ZoneMapToQuest, matching
		// zoneMapToQuest, before LocalEventController runs.
		GameManager.SharedGameManager.StartLoadingBlackAlpha("ZoneMapToQuest");
		
		GameManager.SharedGameManager.LocalEventController();
	}
	
	public void zoneMapToQuest()
	{
		// Returns the finger as the other exits do, and completes a finger tutorial only when the
		// tapped stage is the one it pointed at: under status 8, tapping stage 1 sets 8 to true.
		// The map's sprites stay in place for this exit.
		int stageClear																= 0;
		
		stageClear																	= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
			
			if(stageIndex_ == 0)
			{
				GameManager.SharedGameManager.SetTutorialStatus(4, "true");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
			
			if(stageIndex_ == 1)
			{
				GameManager.SharedGameManager.SetTutorialStatus(8, "true");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
			
			if(stageIndex_ == 2)
			{
				GameManager.SharedGameManager.SetTutorialStatus(10, "true");
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
			
			if(stageIndex_ == 3)
			{
				GameManager.SharedGameManager.SetTutorialStatus(12, "true");
			}
		}

		
		// The quest key is zero-based "zone_stage", e.g. zone 0 and stage 3 give "0_3".
		GameManager.SharedGameManager.InitQuest(zoneIndex_.ToString() + "_" + stageIndex_.ToString());
	}
	
	public void updateZoneMapToken()
	{}

	public void updateZoneMapTokenGage(float value)
	{
	}
	
	public void onClickZoneMapRecharge()
	{}
	
	public void zoneMapToInAppStore()
	{}
	
	//-. 결과창 튜토리얼 완료
	public void completeZoneMapBossStageTutorial()
	{
		//-. 보스 튜토리얼 Complete
		GameManager.SharedGameManager.SetTutorialStatus(16, "true");
		// Status 16 is set before this call so initZoneMapButton passes over its stage-19 check
		// instead of starting the tutorial again.
		initZoneMapButton();
	}
	
	public void completeZoneMapHiddenStageTutorial()
	{
		//-. 숨겨진 던전 튜토리얼 Complete
		GameManager.SharedGameManager.SetTutorialStatus(17, "true");
		
		// With 17 now true, onClickZoneMapBack skips its tutorial check and starts loading the
		// world map.
		onClickZoneMapBack();
	}
	
	public void completeZoneMapEncounterTutorial()
	{
		//-. 접촉 튜토리얼 Complete
		GameManager.SharedGameManager.SetTutorialStatus(14, "true");
		
		// Setting 14 first lets initZoneMapButton move past the four-clear check and enable input.
		initZoneMapButton();
	}
	
	//-. 인앱 Gold 구매 메소드
	public void onClickZoneMapGoldRecharge()
	{
		// Status bar handler registered by name in initAnotherZoneMap and callBackInitZoneMap; it
		// follows the same exit pattern and reaches zoneMapToGoldStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToGoldStore");
	}
	
	public void zoneMapToGoldStore()
	{
		// Returns the finger under the usual conditions, then opens the in-app store's GoldShop
		// page with "ZoneMap" as caller; map sprites stay loaded.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitInAppStore("GoldShop", "ZoneMap");
	}
	
	public void onClickZoneMapBulletRecharge()
	{
		// Same exit pattern for the bullet button, reaching zoneMapToBulletStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToBulletStore");
	}
	
	public void zoneMapToBulletStore()
	{
		// Returns the finger, then opens the BulletShop page. callBackInitZoneMap also calls this
		// directly, without a loading step, when the status starts with ToInAppStore.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitInAppStore("BulletShop", "ZoneMap");
	}
	
	public void onClickZoneMapJewelRecharge()
	{
		// Same exit pattern for the jewel button, reaching zoneMapToJewelStore.
		setZoneMapButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<ZoneMap_Mono>().EndZoneMove();
		
		GameManager.SharedGameManager.StartLoading("ZoneMapToJewelStore");
	}
	
	public void zoneMapToJewelStore()
	{
		// Returns the finger, then opens the JewelShop page with "ZoneMap" as caller; map sprites
		// stay loaded.
		int stageClear																= 0;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 0)
			{
				resetZoneMapTutorial(4);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 1)
			{
				resetZoneMapTutorial(8);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(10) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 2)
			{
				resetZoneMapTutorial(10);
			}
		}
		else if(GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			stageClear																= int.Parse(GameManager.SharedGameManager.GetStageZone(zoneIndex_)["Clear"]);
			
			if(stageClear == 3)
			{
				resetZoneMapTutorial(12);
			}
		}
		
		GameManager.SharedGameManager.InitInAppStore("JewelShop", "ZoneMap");
	}
	
	//-. 세팅 이벤트
	public void setZoneMapPause(bool value)
	{
		//-. Button
		if(value == true)
		{
			// On resume the back handler is set to OnClickZoneMapBack again before input comes
			// back; on pause only input is turned off.
			GameManager.SharedGameManager.SetBack("OnClickZoneMapBack");
		}
		
		// setZoneMapButton(true) also reruns setStageZone, so resuming refreshes every marker's
		// state.
		setZoneMapButton(value);
	}
	
	//-. 클리어 튜토리얼
	public void setZoneMapTutorial(string value)
	{		
		// Shows the tutorial root and pins the finger to marker 0, 1, 2 or 3 by reparenting it, so
		// it moves with the map while panning; the offset (80, -60) is in the marker's local
		// space. Any other value only shows the root. The finger stays under the marker until
		// resetZoneMapTutorial moves it back.
		GameObject object_temp														= null;
		
		SkeletonAnimation animation_Temp											= null;
		
		go_ZoneMapTutorial.SetActive(true);
		
		switch(value)
		{
		case "Finger1":
			
			object_temp																= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
			
			object_temp.transform.parent											= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_0");
			
			object_temp.transform.localPosition										= new Vector3(80.0f, -60.0f, 0.0f);
			
			animation_Temp															= object_temp.GetComponent<SkeletonAnimation>();
			// The Click animation loops until the finger is moved or removed.
			animation_Temp.state.SetAnimation(0, "Click", true);
			
			break;
		case "Finger2":
			
			object_temp																= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
			
			object_temp.transform.parent											= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_1");
			
			object_temp.transform.localPosition										= new Vector3(80.0f, -60.0f, 0.0f);
			
			animation_Temp															= object_temp.GetComponent<SkeletonAnimation>();
			animation_Temp.state.SetAnimation(0, "Click", true);
			
			break;
		case "Finger3":
			
			object_temp																= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
			
			object_temp.transform.parent											= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_2");
			
			object_temp.transform.localPosition										= new Vector3(80.0f, -60.0f, 0.0f);
			
			animation_Temp															= object_temp.GetComponent<SkeletonAnimation>();
			animation_Temp.state.SetAnimation(0, "Click", true);
			
			break;
		case "Finger4":
			
			object_temp																= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
			
			object_temp.transform.parent											= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_3");
			
			object_temp.transform.localPosition										= new Vector3(80.0f, -60.0f, 0.0f);
			
			animation_Temp															= object_temp.GetComponent<SkeletonAnimation>();
			animation_Temp.state.SetAnimation(0, "Click", true);
			
			break;
		default:
			break;
		}
	}

	public void onClickZoneMapRank()
	{
		// Opens the leaderboard for zones 0 to 4; other indices open none. The rank button plays
		// Click_Up in every case.
		GameObject object_Temp											 			= null;
		
		SkeletonAnimation animation_Temp											= null;
		
		switch(zoneIndex_)
		{
		case 0:
			GoogleGamePlayServiceManager.ShowLeaderBoard("LEADERBOARD_ID_FRANCE");
			break;
		case 1:
			GoogleGamePlayServiceManager.ShowLeaderBoard("LEADERBOARD_ID_GERMANY");
			break;
		case 2:
			GoogleGamePlayServiceManager.ShowLeaderBoard("LEADERBOARD_ID_ROMANIA");
			break;
		case 3:
			GoogleGamePlayServiceManager.ShowLeaderBoard("LEADERBOARD_ID_RUSSIA");
			break;
		case 4:
			GoogleGamePlayServiceManager.ShowLeaderBoard("LEADERBOARD_ID_ENGLAND");
			break;
		}
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Rank").gameObject;
		
		animation_Temp																= object_Temp.GetComponent<SkeletonAnimation>();
		animation_Temp.state.SetAnimation(0, "Click_Up", false);
	}
	
	/*=========================
	-. Button
	=========================*/
	private void setZoneMapButton(bool value)
	{
		// Toggles every tk2dButton directly under the map, i.e. the marker buttons, then the shop,
		// rank, back and status bar buttons. When enabling, setStageZone runs after the blanket
		// enable so locked markers are disabled again; the reverse order would leave locked stages
		// tappable.
		tk2dButton button															= null;
		
		foreach(Transform child in go_ZoneMap.transform.Find("UI_ZoneMap_Map"))
		{
			button																	= child.gameObject.GetComponent<tk2dButton>();
			
			if(button != null)
			{
				button.enabled														= value;
				
				button																= null;
			}
		}
		
		if(value == true)
		{
			setStageZone();
		}
		
		setZoneMapUIButton(value);
		
		GameManager.SharedGameManager.SwitchBack(value);
	}

	private void setZoneMapUIButton(bool value)
	{
		tk2dButton button															= null;
		
		// The four named UI buttons must exist under the root; the back button and status bar
		// buttons take the same flag.
		button																		= go_ZoneMap.transform.Find("UI_ZoneMap_ItemStore").GetComponent<tk2dButton>();
		button.enabled																= value;
		
		button																		= go_ZoneMap.transform.Find("UI_ZoneMap_CharacterStore").GetComponent<tk2dButton>();
		button.enabled																= value;
		
		button																		= go_ZoneMap.transform.Find("UI_ZoneMap_WeaponStore").GetComponent<tk2dButton>();
		button.enabled																= value;
		
		button																		= go_ZoneMap.transform.Find("UI_ZoneMap_Rank").GetComponent<tk2dButton>();
		button.enabled																= value;
		
		GameManager.SharedGameManager.SwitchBack(value);
		
		//-. StatusBar Button Setting
		GameManager.SharedGameManager.SetStatusBarButton(value);
	}
	
	private void setZoneMapBluePrintButton(bool value)
	{
		tk2dButton button															= null;
		
		// Only the reward icon's button is toggled; callBackInitZoneMap keeps it off during the
		// slide and initZoneMapBluePrintButton turns it on.
		button																		= go_BluePrint.transform.Find("ZoneMap_BluePrint").GetComponent<tk2dButton>();
		button.enabled																= value;
	}
	
	/*=========================
	-. deleteChild
	=========================*/
	private void deleteChild()
	{
		// Strips the map sprite's components when an attach point is present, then detaches each
		// stage's marker, label and point, hides them and hands them to DeleteBasket, and finally
		// hides the root.
		GameObject object_Temp														= null;
			
		tk2dSpriteAttachPoint spriteAttachPoint										= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject.GetComponent<tk2dSpriteAttachPoint>();
			
		int lenght																	= 0;
		
		if(spriteAttachPoint != null)
		{
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
				
			go_Mono.GetComponent<DeleteComponent>().DeleteAttachPoint(spriteAttachPoint);
				
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(object_Temp.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(object_Temp.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(object_Temp.GetComponent<MeshFilter>());
		}
		
		// Stage count is the map's direct child count over 3, one Mark, Label and Point per stage,
		// e.g. 66 children give 22. It is read before the loop because each pass detaches three
		// children.
		lenght																		= go_ZoneMap.transform.Find("UI_ZoneMap_Map").childCount;
		
		lenght																		/= 3;
		
		for(int i = 0; i < lenght; i++)
		{
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_" + i.ToString()).gameObject;
			
			//-. 부모 해제
			object_Temp.transform.parent											= null;
			
			object_Temp.SetActive													(false);
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Label_" + i.ToString()).gameObject;
			
			//-. 부모 해제
			object_Temp.transform.parent											= null;
			
			object_Temp.SetActive													(false);
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);

			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Point_" + i.ToString()).gameObject;
			
			//-. 부모 해제
			object_Temp.transform.parent											= null;
			
			object_Temp.SetActive													(false);
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);
		}

		go_ZoneMap.SetActive														(false);
	}
	
	private void resetZoneMapTutorial(int value)
	{
		// Moves the finger from marker 0, 1, 2 or 3 back under the tutorial root for status 4, 8,
		// 10 or 12; any other value does nothing. Callers test the same status and clear count
		// under which setZoneMapTutorial placed it, so the finger is found under that marker.
		switch(value)
		{
		case 4:
			go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_0").Find("Tutorial_Finger").parent = go_ZoneMapTutorial.transform;
			break;
		case 8:
			go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_1").Find("Tutorial_Finger").parent = go_ZoneMapTutorial.transform;
			break;
		case 10:
			go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_2").Find("Tutorial_Finger").parent = go_ZoneMapTutorial.transform;
			break;
		case 12:
			go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_3").Find("Tutorial_Finger").parent = go_ZoneMapTutorial.transform;
			break;
		default:
			break;
		}
	}

	//-. Call Back
	private void callBackInitZoneMap()
	{
		// Final build step, called at the end of settingZoneMapSprite. It centers the map,
		// computes pan bounds, refreshes markers, keeps input off and installs the back handler,
		// then branches on the game status: two words mean a reward panel, Clear-Normal or
		// Clear-Boss alone means a clear arrival, ToInAppStore first goes to the bullet store,
		// anything else centers on the last played stage. The status bar is set up last on every
		// path.
		GameObject object_Temp														= null;
		
		tk2dSprite zoneMapSprite 													= null;
		tk2dSprite sprite															= null;
		tk2dButton button															= null;
		
		tk2dTextMesh textMesh														= null;
		
		SkeletonAnimation animation_Temp											= null;
		
		string[] strings															= null;
		
		int stageClear																= 0;
		
		float posX																	= 0.0f;
		float posY																	= 0.0f;
		
		Dictionary<string, string> zoneData											= new Dictionary<string, string>();
		
		//-. 지역 BGM
		SoundManager.SharedSoundManager.PlayBGM(0, 2);
		
		//-. ZoneMap Default Position
		go_ZoneMap.transform.Find("UI_ZoneMap_Map").localPosition					= new Vector3(SCENESIZE_X * 0.5f, SCENESIZE_Y * 0.5f, 0.0f);
		
		//-. 위치 가속도 조절
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		// Pan bounds from the map sprite's size, for a sprite centered on its origin: x ranges
		// from scene width minus half the sprite width up to half the sprite width, so neither
		// edge enters the scene. A 2000 by 1000 map gives x in [136, 1000] and y in [140, 500].
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		
		//-. MaxX
		maxX_																		= zoneMapSprite.CurrentSprite.GetBounds().size.x / 2.0f;
		
		//-. MinX
		minX_																		= (SCENESIZE_X) - (zoneMapSprite.CurrentSprite.GetBounds().size.x / 2.0f);
		
		//-. MaxY
		maxY_																		= zoneMapSprite.CurrentSprite.GetBounds().size.y / 2.0f;
		
		//-. MinY
		minY_																		= (SCENESIZE_Y) - (zoneMapSprite.CurrentSprite.GetBounds().size.y / 2.0f);
		
		go_ZoneMap.SetActive(true);
		
		//-. Init Settings
		zoneData																	= GameManager.SharedGameManager.GetStageZone(zoneIndex_);
		
		setStageZone();
		
		setZoneMapButton(false);
		
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickZoneMapBack");
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		
		// Status split on spaces; exactly two parts, e.g. "Clear-Normal UnLockEquipment-3", means
		// a reward to show, with the outcome first and the reward second.
		strings																		= GameManager.SharedGameManager.GetGameStatus().Split(' ');
		
		//-. 설계도 생성
		if(strings.Length == 2)
		{
			//-. 블루 프린트 초기화
			go_BluePrint.SetActive(true);
			go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject.SetActive(true);
			
			object_Temp																= go_BluePrint.transform.Find("ZoneMap_BluePrint").gameObject;
			button																	= object_Temp.GetComponent<tk2dButton>();
			
			// Panel pushed one scene width right so initZoneMapBluePrint can slide it back; its
			// label stays hidden until the slide ends.
			go_BluePrint.transform.localPosition										+= new Vector3(SCENESIZE_X, 0.0f, 0.0f);
			
			go_BluePrint.transform.Find("ZoneMap_BluePrint_Label")						.gameObject.SetActive(false);
			
			if(strings[0] == "Clear-Normal" || strings[0] == "Clear-Boss")
			{
				// Clear arrival with a reward: staged like the one-word clear path below, and the
				// panel button then sends InitZoneMapStageClear.
				isStage																= true;
			
				stageClear															= int.Parse(zoneData["Clear"]);
			
				object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
				
				posX																= object_Temp.transform.localPosition.x;
				posY																= object_Temp.transform.localPosition.y;
				
				// Centers the just-cleared marker: the map was just placed at (568, 320), so
				// subtracting the marker's local position brings it to the middle, e.g. a marker
				// at (300, 100) gives (268, 220) before clamping. With Clear 5 this is marker 4.
				posX																-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).localPosition.x;
				posY																-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).localPosition.y;
				
				//-. 가속도 조절
				posX																= Mathf.Clamp(posX, minX_, maxX_);
				posY																= Mathf.Clamp(posY, minY_, maxY_);
				
				object_Temp.transform.localPosition									= new Vector3(posX, posY, 0.0f);
				
				// Raises the next marker and label by 1280 and zeroes the line point's alpha so
				// initZoneMapStage can drop and fade them in.
				object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition		+= new Vector3(0.0f, SCENESIZE_Y * 2.0f, 0.0f);
				object_Temp.transform.Find("ZoneMap_Label_" + stageClear.ToString()).localPosition		+= new Vector3(0.0f, SCENESIZE_Y * 2.0f, 0.0f);
				
				sprite																= object_Temp.transform.Find("ZoneMap_Point_" + stageClear.ToString()).gameObject.GetComponent<tk2dSprite>();
				
				if(sprite == null)
				{
				}
				else
				{
					sprite.color													= new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0.0f);
				}
				
				object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).gameObject;
				animation_Temp														= object_Temp.GetComponent<SkeletonAnimation>();
				// Reset rebuilds the cleared marker's skeleton before Clear_Wait is set, leaving
				// it ready for initZoneMapStageClear to play Clear_Start.
				animation_Temp.gameObject.GetComponent<SkeletonRenderer>()			.Reset();
				
				animation_Temp.state.SetAnimation(0, "Clear_Wait", false);
			
				//-. ClearStart
				button.messageName													= "InitZoneMapStageClear";
			}
			else
			{
				// Without a clear, LastPlay is used one-based: "4" centers marker 3, which is also
				// made active, and the panel button then sends InitZoneMapButton.
				stageClear															= int.Parse(zoneData["LastPlay"]);
				
				stageClear															-= 1;
				
				object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
				
				posX																= object_Temp.transform.localPosition.x;
				posY																= object_Temp.transform.localPosition.y;
				
				posX																-= object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition.x;
				posY																-= object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition.y;
				
				//-. 가속도 조절
				posX																= Mathf.Clamp(posX, minX_, maxX_);
				posY																= Mathf.Clamp(posY, minY_, maxY_);
				
				object_Temp.transform.localPosition									= new Vector3(posX, posY, 0.0f);
				
				object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear).ToString()).gameObject.SetActive(true);
				
				//-. 각각의 버튼 Method 수정
				button.messageName													= "InitZoneMapButton";
			}
			
			//--------------------------------------------------
			//-. 보상 사용권
			//--------------------------------------------------
			object_Temp																= go_BluePrint.transform.Find("ZoneMap_BluePrint").gameObject;
			sprite																	= object_Temp.GetComponent<tk2dSprite>();
			
			strings																	= GameManager.SharedGameManager.GetGameStatus().Split(' ');
			
			// Second status word is "kind-number", e.g. "UnLockCharacter-2" gives kind
			// UnLockCharacter and number 2; the number indexes GetEquipment or GetCharacter, and
			// for any other kind it is matched against each blueprint's index.
			strings																	= strings[1].Split('-');
			
			switch(strings[0])
			{
			case "UnLockEquipment":
				
				// Equipment icons are drawn at 1.5 scale, characters at 0.8 and blueprints at 1;
				// the button's three sprite names are all set to the icon so pressing keeps the
				// same picture.
				object_Temp.transform.localScale									= new Vector3(1.5f, 1.5f, 1.0f);
			
				stageClear															= int.Parse(GameManager.SharedGameManager.GetGameStatus().Split(' ')[1].Split('-')[1]);
				
				sprite																.SetSprite("Equipment_" + GameManager.SharedGameManager.GetEquipment(stageClear)["name"]);
				
				textMesh															= go_BluePrint.transform.Find("ZoneMap_BluePrint_Label").GetComponent<tk2dTextMesh>();
				textMesh.text														= GameManager.SharedGameManager.GetEquipment(stageClear)["name"];
				
				button.buttonDownSprite												= "Equipment_" + GameManager.SharedGameManager.GetEquipment(stageClear)["name"];
				button.buttonPressedSprite											= "Equipment_" + GameManager.SharedGameManager.GetEquipment(stageClear)["name"];
				button.buttonUpSprite												= "Equipment_" + GameManager.SharedGameManager.GetEquipment(stageClear)["name"];
		
				break;
			case "UnLockCharacter":
					
				object_Temp.transform.localScale									= new Vector3(0.8f, 0.8f, 1.0f);
				
				stageClear															= int.Parse(GameManager.SharedGameManager.GetGameStatus().Split(' ')[1].Split('-')[1]);
				
				sprite																.SetSprite("Character_" + GameManager.SharedGameManager.GetCharacter(stageClear)["name"] + "_1");
				
				textMesh															= go_BluePrint.transform.Find("ZoneMap_BluePrint_Label").GetComponent<tk2dTextMesh>();
				textMesh.text														= GameManager.SharedGameManager.GetCharacter(stageClear)["name"];
				
				button.buttonDownSprite												= "Character_" + GameManager.SharedGameManager.GetCharacter(stageClear)["name"] + "_1";
				button.buttonPressedSprite											= "Character_" + GameManager.SharedGameManager.GetCharacter(stageClear)["name"] + "_1";
				button.buttonUpSprite												= "Character_" + GameManager.SharedGameManager.GetCharacter(stageClear)["name"] + "_1";
					
				break;
			default:
				
				object_Temp.transform.localScale									= new Vector3(1.0f, 1.0f, 1.0f);
				
				sprite																.SetSprite("BluePrint");
				
				button.buttonDownSprite												= "BluePrint";
				button.buttonPressedSprite											= "BluePrint";
				button.buttonUpSprite												= "BluePrint";
		
				// Finds the blueprint whose index matches the number, looks up its weapon by
				// Index, and builds the label from the weapon Name with underscores turned into
				// spaces plus the piece number: Name "A_B" and piece 2 give "A B #2 schematics".
				// If no weapon matches, only "#2 schematics" is shown; if no blueprint matches,
				// the label keeps its previous text.
				int blueNum															= GameManager.SharedGameManager.GetBluePrintNum();
			
				for(int i = 0; i < blueNum; i++)
				{
					if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[1].Split('-')[1] == GameManager.SharedGameManager.GetBluePrint(i)["index"])
					{
						string name													= string.Empty;
						string piece												= string.Empty;

						List<string> weaponNameList									= new List<string>();
						Dictionary<string, Dictionary<string, string>> allWeaponDict=new Dictionary<string, Dictionary<string, string>>();
						
						allWeaponDict												= GameManager.SharedGameManager.GetAllWeaponDataTable();
						
						weaponNameList												= new List<string>(allWeaponDict.Keys);
						
						for(int j = 0; j<weaponNameList.Count; j++)
						{
							if(allWeaponDict[weaponNameList[j]]["Index"] == GameManager.SharedGameManager.GetBluePrint(i)["weapon"])
							{	
								for(int k = 0; k<allWeaponDict[weaponNameList[j]]["Name"].Split('_').Length; k++)
								{
									name											+= allWeaponDict[weaponNameList[j]]["Name"].Split('_')[k] + " ";
								}
								
								break;
							}
						}
						
						name														+= "#" + GameManager.SharedGameManager.GetBluePrint(i)["piece"] + " " + "schematics";
						
						textMesh													= go_BluePrint.transform.Find("ZoneMap_BluePrint_Label").GetComponent<tk2dTextMesh>();
						textMesh.text												= name;
						
						break;
					}
				}
			
				break;
			}
			
			// Icon stays untappable during the slide; EndLoading receives the name matching
			// initZoneMapBluePrint.
			setZoneMapBluePrintButton(false);
			
			GameManager.SharedGameManager.EndLoading("InitZoneMapBluePrint");
		}
		else if(GameManager.SharedGameManager.GetGameStatus() == "Clear-Normal" || GameManager.SharedGameManager.GetGameStatus() == "Clear-Boss")
		{
			// One-word clear status: same staging as the reward path without a panel, and loading
			// ends with the name matching initZoneMapStageClear.
			isStage																	= true;
			
			stageClear																= int.Parse(zoneData["Clear"]);
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			posX																	= object_Temp.transform.localPosition.x;
			posY																	= object_Temp.transform.localPosition.y;
			
			posX																	-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).localPosition.x;
			posY																	-= object_Temp.transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).localPosition.y;
			
			//-. 가속도 조절
			posX																	= Mathf.Clamp(posX, minX_, maxX_);
			posY																	= Mathf.Clamp(posY, minY_, maxY_);
			
			object_Temp.transform.localPosition										= new Vector3(posX, posY, 0.0f);
			
			object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition		+= new Vector3(0.0f, SCENESIZE_Y * 2.0f, 0.0f);
			object_Temp.transform.Find("ZoneMap_Label_" + stageClear.ToString()).localPosition		+= new Vector3(0.0f, SCENESIZE_Y * 2.0f, 0.0f);
				
			sprite																	= object_Temp.transform.Find("ZoneMap_Point_" + stageClear.ToString()).gameObject.GetComponent<tk2dSprite>();
			
			if(sprite == null)
			{
			}
			else
			{
				sprite.color														= new Color(sprite.color.r, sprite.color.g, sprite.color.b, 0.0f);
			}
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").transform.Find("ZoneMap_Mark_" + (stageClear-1).ToString()).gameObject;
			animation_Temp															= object_Temp.GetComponent<SkeletonAnimation>();
			animation_Temp.gameObject.GetComponent<SkeletonRenderer>()				.Reset();
			
			animation_Temp.state.SetAnimation(0, "Clear_Wait", false);
						
			//-. ClearStart
			
			GameManager.SharedGameManager.EndLoading("InitZoneMapStageClear");
			
			setZoneMapBluePrintButton(false);
		}
		else if(strings[0] == "ToInAppStore")
		{
			// A status starting with ToInAppStore goes straight to the bullet store page; this
			// path ends no loading itself.
			zoneMapToBulletStore();
		}
		else
		{
			// Plain entry: center on the last played marker (LastPlay "4" gives marker 3) and end
			// loading with the name matching initZoneMapButton.
			stageClear																= int.Parse(zoneData["LastPlay"]);
			
			stageClear																-= 1;
		
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
			
			posX																	= object_Temp.transform.localPosition.x;
			posY																	= object_Temp.transform.localPosition.y;
			
			posX																	-= object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition.x;
			posY																	-= object_Temp.transform.Find("ZoneMap_Mark_" + stageClear.ToString()).localPosition.y;
			
			//-. 가속도 조절
			posX																	= Mathf.Clamp(posX, minX_, maxX_);
			posY																	= Mathf.Clamp(posY, minY_, maxY_);
			
			object_Temp.transform.localPosition										= new Vector3(posX, posY, 0.0f);
			
			GameManager.SharedGameManager.EndLoading("InitZoneMapButton");
		}

		switch(zoneIndex_)
		{
		case 0:
			GameManager.SharedGameManager.InitStatusBar("France", STANDARD_LAYER + 2000);
			break;
		case 1:
			GameManager.SharedGameManager.InitStatusBar("Germany", STANDARD_LAYER + 2000);
			break;
		case 2:
			GameManager.SharedGameManager.InitStatusBar("Romania", STANDARD_LAYER + 2000);
			break;
		case 3:
			GameManager.SharedGameManager.InitStatusBar("Russia", STANDARD_LAYER + 2000);
			break;
		case 4:
			GameManager.SharedGameManager.InitStatusBar("England", STANDARD_LAYER + 2000);
			break;
		default:
			GameManager.SharedGameManager.InitStatusBar("Franch", STANDARD_LAYER + 2000);
			break;
		}
		
		List<string> statusBarButtonMethod											= new List<string>();
		
		statusBarButtonMethod.Add("OnClickZoneMapGoldRecharge");
		statusBarButtonMethod.Add("OnClickZoneMapBulletRecharge");
		statusBarButtonMethod.Add("OnClickZoneMapJewelRecharge");
		
		GameManager.SharedGameManager.SetStatusBarButtonMethod(statusBarButtonMethod);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("ZoneMap");
	}
	
	/*=========================
	-. loadZoneMapSprite
	=========================*/
	private void loadZoneMapSprite()
	{
		//-. Load Collection Data
		List<string> list															= new List<string>();
		
		// Registers every bundle the map, its quests, stores, tutorials, settings and in-app store
		// need as the ZoneMap group. Zone-specific names embed the index, e.g. zone 2 uses
		// ZoneMap_2_Collection, ZoneMapPointCollection_2 and LayoutCollection_2;
		// settingZoneMapSprite and setStageZone read these bundles by the same names.
		list.Add("ZoneMapCollection");
		list.Add("ZoneMap_" + zoneIndex_.ToString() + "_Collection");
		list.Add("ZoneMapPointCollection_" + zoneIndex_.ToString());
		list.Add("WeaponShop_SkeletonData");
		list.Add("CharacterShop_SkeletonData");
		list.Add("ItemShop_SkeletonData");
		list.Add("ZoneMapStage_SkeletonData");
		list.Add("Rank_SkeletonData");
		// Font bundle named by the current language, used in settingZoneMapSprite for the reward
		// label.
		list.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		//-. BGM
		list.Add("BS_LunaticNight_BGM_2");
		
		//-. Quest
		list.Add("LayoutCollection_" + zoneIndex_);
		list.Add("WeaponCollection");
		list.Add("CharacterCollection");
		list.Add("ItemCollection");
		list.Add("SkillCollection");
		list.Add("QuestCollection");
		list.Add("QuestStart_SkeletonData");
		list.Add("Arrow_SkeletonData");
		list.Add("ItemShop_SkeletonData");
			
		//-. Yes,No
		list.Add("Yes_SkeletonData");
		list.Add("No_SkeletonData");
		
		//-.Equipment Unlock
		list.Add("Unlock_SkeletonData");
		
		//-. Tutorial - Inven UI
		list.Add("Tutorial_Layout_SkeletonData");
		list.Add("Tutorial_ItemListSlot_SkeletonData");
		list.Add("Tutorial_WeaponCharacterSlot_SkeletonData");
		list.Add("Tutorial_Finger_SkeletonData");
		list.Add("Tutorial_ItemSlot_SkeletonData");
		list.Add("Tutorial_ItemList_SkeletonData");
		
		//-. Store
		list.Add("StoreCollection");
		
		//-. StatusBar
		list.Add("StatusBarCollection");
		
		//-. LifeRecharge
		list.Add("LifeRecharge_SkeletonData");
		
		//-. Setting
		list.Add("Setting_SkeletonData");
		list.Add("Credits_SkeletonData");
		list.Add("Setting_Effect_SkeletonData");
		
		//-. In App Store
		list.Add("InAppStoreCollection");
		list.Add("Buy_SkeletonData");
		
		//-. Scenario Replay
		if(GameManager.SharedGameManager.GetTutorialStatus(2) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(14) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(16) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(17) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(5) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(15) == "false")
		{
			// Scenario character, message window and finger bundles are added only while one of
			// statuses 2, 5, 14, 15, 16 or 17 is still false.
			list.Add("Ashley_SkeletonData");
			list.Add("MessageWindow_SkeletonData");
			
			list.Add("Tutorial_Finger_SkeletonData");
		}

		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("ZoneMap", list);
		
		// After the group is registered, the in-game BGM bundle is cleared through
		// AssetBundleManager.
		AssetBundleManager.SharedAssetBundleManager.ClearInGameBGMAssetBundle();
	}
	
	private void settingZoneMapSprite()
	{
		//-- local variable ---
		GameObject object_Temp														= null;
		
		// Attaches and configures every sprite, skeleton and button of the map from the loaded
		// bundles, then calls callBackInitZoneMap, so setZoneMapSprite performs the whole build.
		// Components are added here rather than found, and removeZoneMapSprite strips the same
		// components again.
		tk2dSprite zoneMapSprite 													= null;
		tk2dClippedSprite zoneMapClippedSprite 										= null;
		tk2dButton button															= null;
		
		tk2dTextMesh textMesh														= null;
		
		AssetBundle assetBundle														= null;
		//--- local variable ---
		
		int stageClear																= 0;
		
		Dictionary<string, string> zoneData											= new Dictionary<string, string>();
		
		//--------------------------------------------------
		//-. Label
		//-. BluePrint
		//--------------------------------------------------

		//-. 폰트 초기화
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		object_Temp																	= go_BluePrint.transform.Find("ZoneMap_BluePrint_Label").gameObject;
		
		textMesh																	= object_Temp.GetComponent<tk2dTextMesh>();
		// Label font comes from the language bundle, text is capped at 200 characters, and sorting
		// +3130 places it over the panel window (+3100) and icon (+3120).
		textMesh.font																= ( (GameObject)assetBundle.Load("MainFontData") ).GetComponent<tk2dFontData>();
		textMesh.maxChars															= 200;
		textMesh.SortingOrder														= STANDARD_LAYER + 3130;

		object_Temp.GetComponent<MeshRenderer>().material.shader 					= Shader.Find("tk2d/BlendVertexColor");
		
		//--------------------------------------------------
		//-. ZoneMapBG
		//--------------------------------------------------
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMapCollection");
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_BackGround").gameObject;
		
		// The background gets the full-screen gradient sprite at +1100, over the map and under the
		// shop buttons.
		object_Temp.AddComponent<tk2dSprite>();
		
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		
		zoneMapSprite.Collection													= ( (GameObject)assetBundle.Load("ZoneMapCollection") ).GetComponent<tk2dSpriteCollectionData>();
		
		zoneMapSprite.SetSprite("screen gradation black");
		
		zoneMapSprite.SortingOrder													= STANDARD_LAYER + 1100;
		
		zoneMapSprite.Build();
	
		//--------------------------------------------------
		//-. Chapter BluePrint
		//--------------------------------------------------
		object_Temp																	= go_ZoneMap.transform.Find("ZoneMap_BluePrint_BG").gameObject;
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		
		// Backdrop already has a sprite in the scene; only its order and build change, placing it
		// just under the panel window.
		zoneMapSprite.SortingOrder													= STANDARD_LAYER + 3090;
		zoneMapSprite.Build();
		
		//-. 해제 정보창
		object_Temp																	= go_BluePrint.transform.Find("ZoneMap_BluePrint_Window").gameObject;
		
		object_Temp.AddComponent<tk2dSprite>();
		
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		zoneMapSprite.Collection													= ( (GameObject)assetBundle.Load("ZoneMapCollection") ).GetComponent<tk2dSpriteCollectionData>();
		
		zoneMapSprite.SetSprite("Window_Middle");
		
		zoneMapSprite.SortingOrder													= STANDARD_LAYER + 3100;
		
		zoneMapSprite.Build();
		
		//-. Title
		object_Temp																	= go_BluePrint.transform.Find("ZoneMap_BluePrintLabel").gameObject;
		
		object_Temp.AddComponent<tk2dSprite>();
		
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		zoneMapSprite.Collection													= ( (GameObject)assetBundle.Load("ZoneMapCollection") ).GetComponent<tk2dSpriteCollectionData>();
		
		zoneMapSprite.SetSprite("txt_congratulation");
		
		zoneMapSprite.SortingOrder													= STANDARD_LAYER + 3110;
		
		zoneMapSprite.Build();
		
		//-. 단일 라벨
		object_Temp																	= go_BluePrint.transform.Find("ZoneMap_BluePrint").gameObject;
		
		object_Temp.AddComponent<tk2dSprite>();
		
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		zoneMapSprite.Collection													= ( (GameObject)assetBundle.Load("ZoneMapCollection") ).GetComponent<tk2dSpriteCollectionData>();
		
		zoneMapSprite.SetSprite("BluePrint");
		
		zoneMapSprite.SortingOrder													= STANDARD_LAYER + 3120;
		
		zoneMapSprite.Build();
		
		object_Temp.AddComponent<tk2dButton>();
		
		button																		= object_Temp.GetComponent<tk2dButton>();
		
		// The reward icon's button messages go_Mono; its message name is left empty here and set
		// per case in callBackInitZoneMap.
		button.targetObject															= go_Mono;
		button.messageName															= string.Empty;
		button.targetScale															= 1.0f;
		button.scaleTime															= 0.0f;
		
		//--------------------------------------------------
		//-. Chapter
		//--------------------------------------------------
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMap_" + zoneIndex_.ToString() + "_Collection");
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		object_Temp.AddComponent<tk2dSprite>();
		
		zoneMapSprite																= object_Temp.GetComponent<tk2dSprite>();
		
		zoneMapSprite.Collection													= ( (GameObject)assetBundle.Load("ZoneMap_" + zoneIndex_.ToString() + "_Collection") ).GetComponent<tk2dSpriteCollectionData>();
		
		zoneMapSprite.SetSprite("ZoneMap_" + zoneIndex_.ToString());
		
		// The map itself sits at the base order so every marker, label, point and button draws
		// over it.
		zoneMapSprite.SortingOrder													= STANDARD_LAYER;
		
		zoneMapSprite.Build();
		
		// Attach point on the map sprite; removeZoneMapSprite deletes it before the sprite
		// components.
		object_Temp.AddComponent<tk2dSpriteAttachPoint>();
		
		//-----------------------------------
		//-. Map Marker
		//-----------------------------------
		//-. Sprite
		go_ZoneMap.SetActive(true);
		
		zoneData																	= GameManager.SharedGameManager.GetStageZone(zoneIndex_);
		
		// Index of the hidden slot; it and slot 0 get no line point sprite, so their Point objects
		// stay bare.
		int hidden																	= int.Parse(zoneData["StageNum"]) - 1;
		
		// Stage count is the map's direct child count over 3, one Mark, Label and Point per stage,
		// read once before the loop.
		int lenght																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").childCount/3;
		
		for(int i = 0; i < lenght; i++)
		{
			//-. Point
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Point_" + i.ToString()).gameObject;
			
			//-. 시작 포인트
			//-. Hidden Point
			if(i == 0 || i == hidden)
			{
			}
			else
			{
				assetBundle															= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMapPointCollection_" + zoneIndex_.ToString());
				
				object_Temp.AddComponent<tk2dSprite>();
				
				zoneMapSprite														= object_Temp.GetComponent<tk2dSprite>();
				zoneMapSprite.Collection											= ( (GameObject)assetBundle.Load("ZoneMapPointCollection_" + zoneIndex_.ToString())).GetComponent<tk2dSpriteCollectionData>();
				
				// Line sprite named by zone and stage, e.g. zone 1 stage 5 uses ZoneMap_Line_1_5.
				zoneMapSprite.SetSprite("ZoneMap_Line_" + zoneIndex_ + "_" + i);

				zoneMapSprite.SortingOrder											= STANDARD_LAYER + 20;
				
				zoneMapSprite.Build();
			}
			
			//-. Label
			assetBundle																= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMapCollection");
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Label_" + i.ToString()).gameObject;
			
			object_Temp.AddComponent<tk2dSprite>();
			
			zoneMapSprite															= object_Temp.GetComponent<tk2dSprite>();
			zoneMapSprite.Collection												= ( (GameObject)assetBundle.Load("ZoneMapCollection") ).GetComponent<tk2dSpriteCollectionData>();
			
			// Label number wraps with lenght - 1: with 22 stages, stage 5 gets "6-white" and stage
			// 21 wraps to "1-white". setStageZone later relabels cleared normal stages as i + 1
			// and hides the boss and hidden labels.
			zoneMapSprite.SetSprite((i%(lenght-1) + 1).ToString()  + "-white");
			
			zoneMapSprite.SortingOrder												= STANDARD_LAYER + 40;
			
			zoneMapSprite.Build();
			
			//-. Marker
			assetBundle																= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ZoneMapStage_SkeletonData");
			
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_" + i.ToString()).gameObject;
			
			object_Temp.AddComponent<SkeletonAnimation>();
			object_Temp.AddComponent<SkeletonUtility>();
			
			// Every marker starts with the normal point skeleton; setStageZone swaps it per state.
			// Sub renderers go to sorting -8970, between line points and labels.
			object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset			= (SkeletonDataAsset)assetBundle.Load("Map_Normal_Point_SkeletonData");
			object_Temp.GetComponent<SkeletonRenderer>().Reset();
			
			object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30);
			
			object_Temp.AddComponent<tk2dButton>();
		
			button																	= object_Temp.GetComponent<tk2dButton>();
			
			button.targetObject														= go_Mono;
			// Marker taps send OnClickStage to go_Mono, matching onClickStage, which parses the
			// marker's name.
			button.messageName														= "OnClickStage";
			button.targetScale														= 1.0f;
			button.scaleTime														= 0.0f;
		
		}
		
		//--------------------------------------------------
		//-. UIButton
		//--------------------------------------------------
		
		//-. WaponStore
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponShop_SkeletonData");

		// Shop and rank buttons share one pattern: skeleton from their bundle, sub renderers at
		// +1120, and a button messaging go_Mono with the matching onClick handler's name.
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_WeaponStore").gameObject;
		
		object_Temp.AddComponent<SkeletonAnimation>();
		object_Temp.AddComponent<SkeletonUtility>();
		
		object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset				= (SkeletonDataAsset)assetBundle.Load("weaponshop_SkeletonData");
		object_Temp.GetComponent<SkeletonRenderer>().Reset();
			
		object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers				(STANDARD_LAYER + 1120);
		
		object_Temp.AddComponent<tk2dButton>();
		
		button																		= object_Temp.GetComponent<tk2dButton>();
			
		button.targetObject															= go_Mono;
		button.messageName															= "OnClickZoneMapWeaponStore";
		button.targetScale															= 1.0f;
		button.scaleTime															= 0.0f;
		
		//-. CharacterStore
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterShop_SkeletonData");

		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_CharacterStore").gameObject;
		
		object_Temp.AddComponent<SkeletonAnimation>();
		object_Temp.AddComponent<SkeletonUtility>();
		
		object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset				= (SkeletonDataAsset)assetBundle.Load("charactershop_SkeletonData");
		object_Temp.GetComponent<SkeletonRenderer>().Reset();
			
		object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers				(STANDARD_LAYER + 1120);
		
		object_Temp.AddComponent<tk2dButton>();
		
		button																		= object_Temp.GetComponent<tk2dButton>();
			
		button.targetObject															= go_Mono;
		button.messageName															= "OnClickZoneMapCharacterStore";
		button.targetScale															= 1.0f;
		button.scaleTime															= 0.0f;
		
		//-. ItemStore
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemShop_SkeletonData");

		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_ItemStore").gameObject;
		
		object_Temp.AddComponent<SkeletonAnimation>();
		object_Temp.AddComponent<SkeletonUtility>();
		
		object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset				= (SkeletonDataAsset)assetBundle.Load("itemshop_SkeletonData");
		object_Temp.GetComponent<SkeletonRenderer>().Reset();
			
		object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers				(STANDARD_LAYER + 1120);
		
		object_Temp.AddComponent<tk2dButton>();
		
		button																		= object_Temp.GetComponent<tk2dButton>();
			
		button.targetObject															= go_Mono;
		button.messageName															= "OnClickZoneMapItemStore";
		button.targetScale															= 1.0f;
		button.scaleTime															= 0.0f;
		
		//-. ZoneMapRank
		assetBundle																	= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Rank_SkeletonData");
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Rank").gameObject;
		
		object_Temp.AddComponent<SkeletonAnimation>();
		object_Temp.AddComponent<SkeletonUtility>();
		
		object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset				= (SkeletonDataAsset)assetBundle.Load("rank_SkeletonData");
		object_Temp.GetComponent<SkeletonRenderer>().Reset();
			
		object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers				(STANDARD_LAYER + 1120);
		
		object_Temp.AddComponent<tk2dButton>();
		
		button																		= object_Temp.GetComponent<tk2dButton>();
			
		button.targetObject															= go_Mono;
		button.messageName															= "OnClickZoneMapRank";
		button.targetScale															= 1.0f;
		button.scaleTime															= 0.0f;
		
		if(GameManager.SharedGameManager.GetTutorialStatus(14) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(16) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(17) == "false")
		{
			// Extra tutorial sprites are prepared while status 14, 16 or 17 is false.
			GameManager.SharedGameManager.SetTutorialSprite ();
		}
		
		if(GameManager.SharedGameManager.GetTutorialStatus(4) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(8) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(10) == "false" ||
		   GameManager.SharedGameManager.GetTutorialStatus(12) == "false")
		{
			// While any finger tutorial (4, 8, 10 or 12) remains, the finger's skeleton is built
			// with the tutorial root briefly active, then the root is hidden until
			// setZoneMapTutorial shows it.
			go_ZoneMapTutorial.SetActive(true);
			
			//-. Tutorial - Finger
			assetBundle																= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Finger_SkeletonData");
			
			object_Temp																= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
			
			object_Temp.AddComponent<SkeletonAnimation>();
			object_Temp.AddComponent<SkeletonUtility>();
			object_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset			= (SkeletonDataAsset)assetBundle.Load("finger_SkeletonData");
			object_Temp.GetComponent<SkeletonRenderer>().Reset();

			object_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers			(STANDARD_LAYER + 1120);
		
			go_ZoneMapTutorial.SetActive(false);
		}

		// Status bar sprites are set before callBackInitZoneMap initialises the status bar itself.
		GameManager.SharedGameManager.SetStatusBarSprite();
		
		callBackInitZoneMap();
	}
	
	/*=========================
	-. removeZoneMapSprite
	=========================*/
	private void removeZoneMapSprite()
	{
		//--------------------------------------------------
		//-. ZoneMap
		//--------------------------------------------------
		GameObject object_Temp														= null;
		
		//-. Background
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_BackGround").gameObject;
		
		// Undoes settingZoneMapSprite: deletes added components through DeleteComponent, detaches
		// stage objects and skeleton sub meshes into DeleteBasket, and removes the map's bundles.
		// The tutorial finger must be under the tutorial root, since it is looked up there.
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dSprite>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>		());
		
		//-. Hide
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
		//-. 다른 리소스 해제 해버리니까.. 유니티 버그인지 화면 밖으로 튀어나감..
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dSpriteAttachPoint>		());
		
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dSprite>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>		());
		
		
		//--------------------------------------------------
		//-. BluePrint
		//--------------------------------------------------
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_BluePrint").Find("ZoneMap_BluePrint").gameObject;

		// The reward icon's button goes first, then the sprite parts it was drawn with.
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dButton>		());
		
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dSprite>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>		());
		
		//--------------------------------------------------
		//-. Map
		//--------------------------------------------------
		int lenght																	= go_ZoneMap.transform.Find("UI_ZoneMap_Map").childCount/3;
		
		// lenght was read before the loop because each pass detaches that stage's three children;
		// recounting inside the loop would stop early.
		for(int i = 0; i < lenght; i++)
		{
			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Point_" + i.ToString()).gameObject;
				
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<tk2dSprite>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshRenderer>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshFilter>		());
				
			//-. 부모 해제
			object_Temp.transform.parent											= null;
				
			object_Temp.SetActive													(false);
				
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);

			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Label_" + i.ToString()).gameObject;
		
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<tk2dSprite>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshRenderer>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshFilter>		());
				
			//-. 부모 해제
			object_Temp.transform.parent											= null;
				
			object_Temp.SetActive													(false);
				
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);

			object_Temp																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").Find("ZoneMap_Mark_" + i.ToString()).gameObject;
		
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<SkeletonUtility>	());
				
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshRenderer>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<MeshFilter>		());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent			(object_Temp.GetComponent<tk2dButton>		());
				
			//-. 부모 해제
			object_Temp.transform.parent											= null;
				
			object_Temp.SetActive													(false);
				
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);
			
			// Sub mesh spawned under the marker by SpawnSubRenderers; it is still the detached
			// marker's child, so it is found through it and basketed too.
			object_Temp																= object_Temp.transform.Find("Submesh 0").gameObject;
			
			object_Temp.SetActive													(false);
				
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);
		}
		
		//--------------------------------------------------
		//-. UIButton
		//--------------------------------------------------
		//-. WeaponStore
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_WeaponStore").gameObject;
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonUtility>	());
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dButton>		());
		
		// Shop and rank sub meshes are detached and basketed the same way after their components
		// are deleted.
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_WeaponStore").Find("Submesh 0").gameObject;
		object_Temp.transform.parent												= null;
		object_Temp.SetActive														(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket								(object_Temp);
		
		//-. CharacterStore
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_CharacterStore").gameObject;
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonUtility>		());
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonAnimation>	());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dButton>			());
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_CharacterStore").Find("Submesh 0").gameObject;
		object_Temp.transform.parent												= null;
		object_Temp.SetActive														(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket								(object_Temp);
		
		//-. ItemStore
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_ItemStore").gameObject;
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonUtility>		());
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonAnimation>	());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dButton>			());
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_ItemStore").Find("Submesh 0").gameObject;
		object_Temp.transform.parent												= null;
		object_Temp.SetActive														(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket								(object_Temp);
		
		//-. Rank
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Rank").gameObject;
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonUtility>		());
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonAnimation>	());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>			());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<tk2dButton>			());
		
		object_Temp																	= go_ZoneMap.transform.Find("UI_ZoneMap_Rank").Find("Submesh 0").gameObject;
		object_Temp.transform.parent												= null;
		object_Temp.SetActive														(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket								(object_Temp);
		
		//--------------------------------------------------
		//-. ZoneMap Tutorial
		//--------------------------------------------------
		
		object_Temp																	= go_ZoneMapTutorial.transform.Find("Tutorial_Finger").gameObject;
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonUtility>	());
				
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshRenderer>		());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent				(object_Temp.GetComponent<MeshFilter>		());
		
		// The finger has a sub mesh only if its skeleton was built, which settingZoneMapSprite
		// does only while a finger tutorial remains.
		if(object_Temp.transform.childCount != 0)
		{	
			object_Temp																= object_Temp.transform.Find("Submesh 0").gameObject;
					
			object_Temp.SetActive													(false);
			object_Temp.transform.parent											= null;
				
			go_Mono.GetComponent<DeleteBasket>().AddBasket							(object_Temp);
		}
		
		GameManager.SharedGameManager.RemoveTutorialSprite();
		
		// Bundles are removed by the same zone-based names used in loadZoneMapSprite.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("ZoneMap_" + zoneIndex_.ToString() + "_Collection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("ZoneMapPointCollection_" + zoneIndex_.ToString());
		
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("ZoneMapCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("Shop_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("Inven_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("ScenarioReplay_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle				("ZoneMapStage_SkeletonData");
	}
	
	private void removeQuestAssetBundle()
	{
		// Frees quest bundles registered with the map, using the zone-indexed layout name; in this
		// class only zoneMapToWorldMap calls it, so quest and store exits keep them.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("LayoutCollection_" + zoneIndex_);
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WindowCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WeaponCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("CharacterCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ItemCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("QuestCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("QuestStart_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Arrow_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Shop_SkeletonData");
	}
	
	public void setZonePos(float posX, float posY)
	{
		// Starts a drag by recording the map's current local position and the touch point;
		// moveZone measures from both.
		zonePos_																= go_ZoneMap.transform.Find("UI_ZoneMap_Map").localPosition;
		
		posX1_																	= posX;
		posY1_																	= posY;
	}
	
	public void moveZone(float posX, float posY)
	{
		GameObject object_Temp													= null;
		
		float moveX																= 0.0f;
		float moveY																= 0.0f;
		
		// Moves the map by the touch delta from the drag start and clamps it to the pan bounds:
		// map start x 400 and a touch moving from 500 to 450 give 400 - (500 - 450) = 350. With no
		// recorded start, only the latest touch is stored; a drag beginning exactly at x 0 or y 0
		// is treated the same way.
		posX2_																	= posX;
		posY2_																	= posY;
		
		if(posX1_ == 0.0f || posY1_ == 0.0f)
		{}
		else
		{
			object_Temp															= go_ZoneMap.transform.Find("UI_ZoneMap_Map").gameObject;
		
			moveX																= zonePos_.x;
			moveX																-= posX1_ - posX2_;
			
			moveX																= Mathf.Clamp(moveX, minX_, maxX_);
			
			moveY																= zonePos_.y;
			moveY																-= posY1_ - posY2_;
			
			moveY																= Mathf.Clamp(moveY, minY_, maxY_);
		
			// z is forced to 0 on every move.
			object_Temp.transform.localPosition									= new Vector3(moveX, moveY, 0.0f);
		}
	}
	
	public void clearZonePos()
	{
		// Ends a drag by zeroing start, latest touch and saved map position; the zero start is
		// what moveZone reads as no drag.
		posX1_																	= 0.0f;
		posY1_																	= 0.0f;
		
		posX2_																	= 0.0f;
		posY2_																	= 0.0f;
		
		zonePos_																= Vector3.zero;
	}
}
