using System.Collections;
using System.Collections.Generic;
using Spine;
using UnityEngine;

public class Result
{
	// Standard Layer Z
	private const int STANDARD_LAYER = 10000;

	// Declare - Result GameObject
	private GameObject go_Result;	// #NOTE Result's Parent GameObject
	private GameObject go_ResultFail;	// #NOTE FailedResult's Parent GameObject
	private GameObject go_ResultFailConfirm;	// #NOTE Result's ExitConfirm's Parent GameObject
	private GameObject go_Clear;	// #NOTE ClearQuest's Parent GameObject
	private GameObject go_BG;
	private GameObject go_Mono;

	// Declare - Result's Values
	private string resultStatus;


	public Result()
	{
	}

	~Result()
	{
	}


	/**
	@date 2013-07-01 (ì›”) 10:23
	@brief A function that prepares a result screen Sprite.
	@param None
	@return None
	*/
	public void setResultSprite()
	{
		settingResultSprite();
	}

	/**
	@date 2013-07-01 (ì›”) 10:44
	@brief A function that remove a result screen Sprite.
	@param None
	@return None
	*/
	public void removeResultSprite()
	{
		removingResultSprite();
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief ê²°ê³¼ì°½ ì„¸íŒ….
	@param None
	@return None
	*/
	public void initSettingResult()
	{
		// Find
		go_Result = GameObject.Find("UI_Result");
		go_ResultFail = GameObject.Find("UI_ResultFail");
		go_ResultFailConfirm = GameObject.Find("UI_ResultFail_Confirm");
		go_ResultFailConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
		go_Clear = GameObject.Find("UI_Clear");
		go_BG = GameObject.Find("UI_BG");
		go_BG.SetActive(false);
		go_Mono = GameObject.Find("Mono");
		// Value
		resultStatus = "N";
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief ê²°ê³¼ì°½ ë„ê¸°
	@param None
	@return None
	*/
	public void offResult()
	{
		go_Result.SetActive(false);
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Bootstrap result screen.
	@param None
	@return None
	*/
	public void initResult(Dictionary<string, int> dic_Clone)
	{
		GameObject go_Result_Sub = null;
		tk2dTextMesh tt_Sub = null;

		int tInt = 0;
		string tStr = string.Empty;
		Hashtable ht_Move = new Hashtable();
		Hashtable ht_Scale = new Hashtable();

		// Off
		GameManager.SharedGameManager.OffInGameUI();

		// On
		go_Result.SetActive(true);

		// Event Time Off
		GameManager.SharedGameManager.SetTimeEffect(false);

		// Best Score
		tInt = GameManager.SharedGameManager.GetStageHistory(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + "_" + GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"])["BestScore"];
		go_Result_Sub = go_Result.transform.FindChild("Result_BestScore").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = tInt.ToString();

		if (dic_Clone["Point"] > tInt)
		{
			// Set Score
			int tTotal = 0;	// #IMPORTANT Reset Value
			tt_Sub.text = dic_Clone["Point"].ToString();
			GameManager.SharedGameManager.SetStageBestScore(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + "_" + GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"], dic_Clone["Point"]);

			// Get Total Score
			tInt = GameManager.SharedGameManager.GetZoneDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])).Count;
			for (int i = 0; i < tInt; ++i)
			{
				tTotal += GameManager.SharedGameManager.GetStageHistory(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + "_" + (i + 1))["BestScore"];
			}
			BS.log ("New Total Score : " + tTotal);

			// Send Score
			switch(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])
			{
				// Zone 1
				case "1":
				#if (UNITY_ANDROID)
				{
					GoogleGamePlayServiceManager.SubmitScore("YOUR_LEADERBOARD_ID_ZONE_1", tTotal);
				}
				#endif
				break;

				// Zone 2
				case "2":
				#if (UNITY_ANDROID)
				{
					GoogleGamePlayServiceManager.SubmitScore("YOUR_LEADERBOARD_ID_ZONE_2", tTotal);
				}
				#endif
				break;

				// Zone 3
				case "3":
				#if (UNITY_ANDROID)
				{
					GoogleGamePlayServiceManager.SubmitScore("YOUR_LEADERBOARD_ID_ZONE_3", tTotal);
				}
				#endif
				break;

				// Zone 4
				case "4":
				#if (UNITY_ANDROID)
				{
					GoogleGamePlayServiceManager.SubmitScore("YOUR_LEADERBOARD_ID_ZONE_4", tTotal);
				}
				#endif
				break;

				// Zone 5
				case "5":
				#if (UNITY_ANDROID)
				{
					GoogleGamePlayServiceManager.SubmitScore("YOUR_LEADERBOARD_ID_ZONE_5", tTotal);
				}
				#endif
				break;
			}
		}

		// Get Material
		// MyThicRare Material Amount
		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialAmount_0").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["MythicRare"].ToString();

		// Rare Material Amount
		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialAmount_1").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["Rare"].ToString();

		// UnCommon Material Amount
		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialAmount_2").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["UnCommon"].ToString();

		// Common Material Amount
		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialAmount_3").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["Common"].ToString();

		// Get Score
		go_Result_Sub = go_Result.transform.FindChild("Result_Score").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["Point"].ToString();

		// Get Gold
		go_Result_Sub = go_Result.transform.FindChild("Result_Gold").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.text = dic_Clone["Gold"].ToString();
		GameManager.SharedGameManager.SetPlayerGold(dic_Clone["Gold"]);


		// 내가 클리어한 스테이지 구 보상이 max clear와 같을때
		// 다음 스테이지를 언락
		// 만약 다음 스테이지가 보스라면
		// 클리어 씬에서 보스이벤트씬이 나오지않는다.
		tInt = int.Parse(GameManager.SharedGameManager.GetStageZone(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1)["Clear"]);
		if (GameManager.SharedGameManager.GetGameStatus() == "Play")
		{
			GameManager.SharedGameManager.SetGameStatus("None");
		}
		else
		{
			BS.log ("Game Status : " + GameManager.SharedGameManager.GetGameStatus());
		}
		if (GameManager.SharedGameManager.GetGameStatus() == "None")
		{
			if (tInt == int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]) - 1)
			{
				// Set Zone Clear Status
				GameManager.SharedGameManager.SetClearStageZone(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]));

				// Boss Stage Check
				tInt = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]),
																						  int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"]);
				BS.log ("#1 type : " + tInt);

				// Equipment Item Message
				if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1")
				{
					// Zone 1
					if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3")
					{
						// Testube
						GameManager.SharedGameManager.SetEquipItemSlotStatus(0, "Lock");
					}
					else if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "19")
					{
						// 21000 * 50%
						GameManager.SharedGameManager.SetEquipmentSlotStatus(0, "Open");
					}
				}
				else if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "2")
				{
					// Zone 2
					if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "29")
					{
						// MedicalBag
						GameManager.SharedGameManager.SetEquipItemSlotStatus(1, "Lock");
					}
				}
				else if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "3")
				{
					// Zone 3
					if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "39")
					{
						// 75000 * 50%
						GameManager.SharedGameManager.SetEquipmentSlotStatus(1, "Open");
					}
				}
				else if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "4")
				{
					// Zone 4
					if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "39")
					{
						// Useful Box
						GameManager.SharedGameManager.SetEquipItemSlotStatus(2, "Lock");
					}
				}

				if (tInt == 2)
				{
					// Reward 1st Shuffle
					switch(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])
					{
						// Equipment - TestTube
						case "1":
						BS.log ("Zone 1 reward");
						GameManager.SharedGameManager.SetUnlockEquipment(0);
						GameManager.SharedGameManager.SetPurchaseEquipment(0);
						tStr = " UnLockEquipment-0";
						break;

						// Character - StatusHandler's WifeDog
						case "2":
						BS.log ("Zone 2 reward");
						GameManager.SharedGameManager.SetUnlockCharacter(1);	// Event Message
						GameManager.SharedGameManager.SetCharacterStoreStatus("Get-5002");	// #CheckPoint
						tStr = " UnLockCharacter-1";
						break;

						// Equipment - Meidcal Bag
						case "3":
						GameManager.SharedGameManager.SetUnlockEquipment(1);
						GameManager.SharedGameManager.SetPurchaseEquipment(1);
						tStr = " UnLockEquipment-1";
						break;

						// Equipment - Useful Box
						case "4":
						GameManager.SharedGameManager.SetUnlockEquipment(2);
						GameManager.SharedGameManager.SetPurchaseEquipment(2);
						tStr = " UnLockEquipment-2";
						break;

						case "5":
						// Character - FallenSoldier
						GameManager.SharedGameManager.SetUnlockCharacter(2);	// Event Message
						if (GameManager.SharedGameManager.GetCharacterStoreStatus() == "N")
						{
							GameManager.SharedGameManager.SetCharacterStoreStatus("Get-5003");	// #CheckPoint
						}
						else
						{
							GameManager.SharedGameManager.SetCharacterStoreStatus(GameManager.SharedGameManager.GetCharacterStoreStatus() + "_Get-5003");	// #CheckPoint
						}
						tStr = " UnLockCharacter-2";
						break;
					}

					// Off Shuffle Reward
					go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleReward").gameObject;
					go_Result_Sub.SetActive(false);
					resultStatus = "Play";
					GameManager.SharedGameManager.SetGameStatus(resultStatus);

					// 업적 체크
					AchievementManager.SharedAchievementManager.SetAchievementHiddenStage();
				}
				// 보스 보상
				else if (tInt == 1)
				{
					BS.log ("#2 set Boss");
					resultStatus = "Clear-Boss";
					// Unlock
					GameManager.SharedGameManager.SetUnLockStageZone(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) + 1);
					// Scenario
					BS.log ("#1 go Out boss");
					tInt = int.Parse(GameManager.SharedGameManager.GetScenarioStatus().Split('_')[1]);
					if (tInt == int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]))
					{
						GameManager.SharedGameManager.SetScenarioStatus("Start_" + (tInt + 1));
					}
					BS.log ("#2 go Out boss");
					// Resource Sync
					GameManager.SharedGameManager.SetGameStatus(resultStatus);
				}
				else
				{
					resultStatus = "Clear-Normal";
					GameManager.SharedGameManager.SetGameStatus(resultStatus);
				}
			}
		}
		else
		{
			resultStatus = GameManager.SharedGameManager.GetGameStatus();
		}

		// Get BluePrint
		if (dic_Clone["Goblin"] == 0)
		{
			BS.log ("Goblin : " + dic_Clone["Goblin"]);
		}
		else
		{
			BS.log ("Get Goblin : " + dic_Clone["Goblin"]);

			// 랜덤으로 블루 프린트 지급&지급
			tInt = GameManager.SharedGameManager.GetBluePrintList().Count;
			if (tInt == 0)
			{
				BS.log ("Goblin Count Zero");
			}
			else
			{
				tInt = UnityEngine.Random.Range(0, GameManager.SharedGameManager.GetBluePrintList().Count);					
				for (int i = 0; i < GameManager.SharedGameManager.GetBluePrintNum(); ++i)
				{
					if (GameManager.SharedGameManager.GetBluePrint(i)["index"] == GameManager.SharedGameManager.GetBluePrintList()[tInt])
					{
						// Set BluePrint Status
						GameManager.SharedGameManager.SetGetBluePrint(i);
						tStr = " GetBluePrint-" + GameManager.SharedGameManager.GetBluePrint(i)["index"];
						BS.log ("GetBluePrint-" + GameManager.SharedGameManager.GetBluePrint(i)["index"]);
						break;
					}
				}
			}
		}
		resultStatus += tStr;

		// Shffule
		if (dic_Clone["Shuffle"] == 1)
		{
			go_Result.SetActive(false);
			GameManager.SharedGameManager.StartLoadingBlack("InitQuestClear");
		}
		// Normal
		else
		{
			// BG On
			go_BG.SetActive(true);

			// UI Start - Result Off
			setResultButton(false);

			// Shuffle Icon Off
			go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
			go_Result_Sub.SetActive(false);

			// Tween - MoveFrom
			ht_Move.Add("islocal", true);
			ht_Move.Add("position", new Vector3(568.0f, 320.0f, 0.0f));
			ht_Move.Add("time", 1.0f);
			iTween.MoveFrom(go_Result, ht_Move);

			// Tween - ScaleFrom
			ht_Scale.Add("islocal", true);
			ht_Scale.Add("scale", new Vector3(0.0f, 0.0f, 0.0f));
			ht_Scale.Add("time", 1.0f);
			ht_Scale.Add("oncomplete", "InitResultButton");
			ht_Scale.Add("oncompletetarget", go_Mono);
			iTween.ScaleFrom(go_Result, ht_Scale);
		}

		// Google Analytics Send Screen Hit		
		tInt = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]),
																				  int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"]);
		switch(tInt)
		{
			case 0:
			GoogleAnalyticsManager.SendScreenHit("Zone " + GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + " Clear");
			break;

			case 1:
			GoogleAnalyticsManager.SendScreenHit("Zone " + GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + " Boss Clear");
			break;

			case 2:
			break;
		}
	}

	/**
	@date 2014-06-25 (Wed) 11:21
	@brief Bootstrap shuffle result screen.
	@param None
	@return None
	*/
	public void initResultReward(string reward)
	{
		GameObject go_Result_Sub = null;
		tk2dSprite ts_Sub = null;
		tk2dTextMesh tt_Sub = null;
		string[] tStrArray = null;
		Hashtable ht_Move = new Hashtable();
		Hashtable ht_Scale = new Hashtable();
		List<string> tStrList = new List<string>();

		Dictionary<string, Dictionary<string, string>> tDicTable = new Dictionary<string, Dictionary<string, string>>();

		// Off
		GameManager.SharedGameManager.OffInGameUI();

		// BG On
		go_BG.SetActive(true);

		// On
		go_Result.SetActive(true);

		// Event Time Off
		GameManager.SharedGameManager.SetTimeEffect(false);

		tStrArray = reward.Split(' ');
		if (tStrArray[1] == "N")
		{
			// No Reward
			if (tStrArray[0] == "N")
			{
				go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
				go_Result_Sub.SetActive(false);
			}
			// Item
			else
			{
				go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
				ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
				ts_Sub.SetSprite(tStrArray[0]);
				tDicTable = GameManager.SharedGameManager.GetAllItemDataTable();
				tStrList = new List<string>(tDicTable.Keys);
				for (int i = 0; i < tStrList.Count; ++i)
				{
					if ("Item_" + tDicTable[tStrList[i]]["Name"] == tStrArray[0])
					{
						GameManager.SharedGameManager.SetItem(tDicTable[tStrList[i]]["Index"], 1);
						break;
					}
				}
			}
		}
		else
		{
			// Reward Icon
			go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
			ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
			ts_Sub.SetSprite(tStrArray[0]);

			// Reward Text
			go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleReward").gameObject;
			tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
			tt_Sub.text = tStrArray[1];

			switch(tStrArray[0])
			{
				// Gold
				case "money-big":
				GameManager.SharedGameManager.SetPlayerGold(int.Parse(tStrArray[1]));
				break;

				// Gun Magazine
				case "bullet-small":
				TokenManager.SharedTokenManager.BuyToken(int.Parse(tStrArray[1]));
				break;
			}
		}

		// UI Start - Result Off
		setResultButton(false);

		// Tween - MoveFrom
		ht_Move.Add("islocal", true);
		ht_Move.Add("position", new Vector3(568.0f, 320.0f, 0.0f));
		ht_Move.Add("time", 1.0f);
		iTween.MoveFrom(go_Result, ht_Move);

		// Tween - ScaleFrom
		ht_Scale.Add("islocal", true);
		ht_Scale.Add("scale", new Vector3(0.0f, 0.0f, 0.0f));
		ht_Scale.Add("time", 1.0f);
		ht_Scale.Add("oncomplete", "InitResultButton");
		ht_Scale.Add("oncompletetarget", go_Mono);
		iTween.ScaleFrom(go_Result, ht_Scale);
	}

	/**
	@date 2014-06-25 (Wed) 11:21
	@brief Bootstrap result screen's components.
	@param None
	@return None
	*/
	public void initResultButton()
	{
		// Result's Component UnLock
		setResultButton(true);
		setResultFailButton(true);

		// Play Aurora
		go_Result.transform.FindChild("Result_Window").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "aurora", true);
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Bootstrap failed screen.
	@param None
	@return None
	*/
	public void initResultFail()
	{
		GameObject go_ResultFail_Sub = null;
		int tInt = 0;
		Hashtable ht_Move = new Hashtable();
		Hashtable ht_Scale = new Hashtable();

		// Off
		GameManager.SharedGameManager.OffInGameUI();

		// UI Start - Result Off
		setResultFailButton(false);

		// On
		go_ResultFail.SetActive(true);

		// Event Time Off
		GameManager.SharedGameManager.SetTimeEffect(false);

		// Tween - MoveFrom
		ht_Move.Add("islocal", true);
		ht_Move.Add("position", new Vector3(568.0f, 320.0f, 0.0f));
		ht_Move.Add("time", 1.0f);
		iTween.MoveFrom(go_ResultFail, ht_Move);

		// Tween - ScaleFrom
		ht_Scale.Add("islocal", true);
		ht_Scale.Add("scale", new Vector3(0.0f, 0.0f, 0.0f));
		ht_Scale.Add("time", 1.0f);
		ht_Scale.Add("oncomplete", "InitResultButton");
		ht_Scale.Add("oncompletetarget", go_Mono);
		iTween.ScaleFrom(go_ResultFail, ht_Scale);

		resultStatus = "Play";
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Result panel's continue Button.
	@param None
	@return None
	*/
	public void onClickResultContinue()
	{
		// Event Components UnLock - Result Off
		setResultButton(false);
		setResultFailButton(false);
		setResultFailConfirmButton(false);

		// Sound
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// Time Pause Off
		GameTimer.SharedGameTimer.StopGameTimer(0);

		// Start
		GameManager.SharedGameManager.StartLoading("ResultToOutGame");
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Quest Clear Screen - Quest Clear Text slide
	@param None
	@return None
	*/
	public void initQuestClear()
	{
		GameObject go_Clear_Sub = null;
		SkeletonAnimation ks_Sub = null;

		// On
		go_Clear.SetActive(true);

		// BGM - Battle
		SoundManager.SharedSoundManager.PlayBGM (1, 10);

		// Clear Animation
		go_Clear_Sub = go_Clear.transform.FindChild("Clear_Effect").gameObject;
		ks_Sub = go_Clear_Sub.GetComponent<SkeletonAnimation>();
		ks_Sub.state.SetAnimation(0, "quest clear", false);
		ks_Sub.state.Event += GameManager.SharedGameManager.EndQuestClearEffectEvent;
	}

	public void clearToShuffle()
	{
		// Off
		go_Clear.SetActive(false);
		GameManager.SharedGameManager.InitShuffle();
	}

	public void resultToOutGame()
	{
		int tInt = 0;
		switch(resultStatus)
		{
			// 보스 클리어
			case "Clear-Boss":
			BS.log ("#1 go Out boss");
			tInt = int.Parse(GameManager.SharedGameManager.GetScenarioStatus().Split('_')[1]);
			if (tInt == int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]))
			{
				GameManager.SharedGameManager.SetScenarioStatus("Start_" + (tInt + 1));
			}
			BS.log ("#2 go Out boss");
			// Resource Sync
			GameManager.SharedGameManager.SetGameStatus("Clear-Boss");
			break;

			// 일반 클리어
			case "Clear-Normal":
			GameManager.SharedGameManager.SetGameStatus("Clear-Normal");
			break;

			// 블루프린트 획득시
			default:
			tInt = resultStatus.Split(' ').Length;
			if (tInt == 2)
			{
				BS.log ("resultStatus : " + resultStatus);
				GameManager.SharedGameManager.SetGameStatus(resultStatus);
			}
			else
			{
				// 둘다 못 얻었단 얘기
				GameManager.SharedGameManager.SetGameStatus("Play");
			}
			break;
		}


		// To OutGame
		GameManager.SharedGameManager.RemoveInGameSprite();
		GameManager.SharedGameManager.SetLoadingBlack();
		Application.LoadLevel("OutGameScene");
	}

	public void onClickResultFailRetry()
	{
		tk2dTextMesh tt_Sub = null;

		// Event Components UnLock - Result Off
		setResultButton(false);
		setResultFailButton(false);

		// Sound
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

		// Time Pause Off
		GameTimer.SharedGameTimer.StopGameTimer(0);

		// Not Enough Token
		if (TokenManager.SharedTokenManager.GetToken() <= 0)
		{
			go_ResultFailConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);
			tt_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmLabel").GetComponent<tk2dTextMesh>(); // #IMPORTANT Label 출력 코드
			tt_Sub.text = GameManager.SharedGameManager.GetTextDataTable("9")[GameManager.SharedGameManager.GetCurrentLanguageValue()] + "\n" + GameManager.SharedGameManager.GetTextDataTable("10")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
		}
		// Enough Token
		else
		{
			// Spend Token
			TokenManager.SharedTokenManager.UseToken();

			// Start
			GameManager.SharedGameManager.StartLoading("ResultToInGame");
		}
	}

	public void resultToInGame()
	{
		// To InGame
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.RemoveInGameSprite();
		Application.LoadLevel(Application.loadedLevelName);
	}

	public void onClickResultFailConfirm(GameObject obj)
	{
		GameObject go_ResultFailConfirm_Sub = null;
		SkeletonAnimation ks_Sub = null;

		string tStr = obj.name.Split('_')[1];
		if (tStr == "ConfirmYes")
		{
			// Event Components UnLock - Result Off
			setResultFailConfirmButton(false);

			// To InAppStore
			GameManager.SharedGameManager.StartLoading("ResultToInAppStore");
		}
		else
		{
			// Event Components UnLock - Result Off
			setResultFailButton(true);

			// Off
			go_ResultFailConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);

			// Initi
			go_ResultFailConfirm_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmYes").gameObject;
			ks_Sub = go_ResultFailConfirm_Sub.GetComponent<SkeletonAnimation>();
			ks_Sub.AnimationName = null;
			ks_Sub.Reset();
			go_ResultFailConfirm_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmNo").gameObject;
			ks_Sub = go_ResultFailConfirm_Sub.GetComponent<SkeletonAnimation>();
			ks_Sub.AnimationName = null;
			ks_Sub.Reset();
		}
	}

	public void resultToInAppStore()
	{
		// Set Result Status
		GameManager.SharedGameManager.SetGameStatus("ToInAppStore");

		// To OutGame
		GameManager.SharedGameManager.SetLoadingBlack();
		Application.LoadLevel("OutGameScene");
	}


	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Result's component Lock & UnLock Function.
	@param True or False
	@return None
	*/
	private void setResultButton(bool value)
	{
		tk2dButton tb_Sub = null;

		foreach (Transform transform in go_Result.transform)
		{
			tb_Sub = transform.gameObject.GetComponent<tk2dButton>();
			if (tb_Sub != null)
			{
				tb_Sub.enabled = value;
				tb_Sub = null;
			}
		}
	}

	private void setResultFailButton(bool value)
	{
		tk2dButton tb_Sub = null;

		foreach (Transform transform in go_ResultFail.transform)
		{
			tb_Sub = transform.gameObject.GetComponent<tk2dButton>();
			if (tb_Sub != null)
			{
				tb_Sub.enabled = value;
				tb_Sub = null;
			}
		}
	}

	private void setResultFailConfirmButton(bool value)
	{
		tk2dButton tb_Sub = null;

		tb_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmYes").GetComponent<tk2dButton>();
		tb_Sub.enabled = value;
		tb_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmNo").GetComponent<tk2dButton>();
		tb_Sub.enabled = value;
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Result's Sprite Function.
	@param None
	@return None
	*/
	private void settingResultSprite()
	{
		GameObject go_Result_Sub = null;

		tk2dSprite ts_Sub = null;
		tk2dButton tb_Sub = null;
		tk2dTextMesh tt_Sub = null;

		AssetBundle tAB = null;

		// 언어 리소스 로딩
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

		go_Result_Sub = go_Result.transform.FindChild("Result_BestScore").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
		tt_Sub.maxChars = 16;
		tt_Sub.SortingOrder = 10020;
		go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Result_Sub = go_Result.transform.FindChild("Result_Gold").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
		tt_Sub.maxChars = 8;
		tt_Sub.SortingOrder = 10020;
		go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Result_Sub = go_Result.transform.FindChild("Result_Score").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
		tt_Sub.maxChars = 16;
		tt_Sub.SortingOrder = 10020;
		go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleReward").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
		tt_Sub.maxChars = 16;
		tt_Sub.SortingOrder = 10020;
		go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		for (int i = 0; i < 4; ++i)
		{
			go_Result_Sub = go_Result.transform.FindChild("Result_MaterialAmount_" + i).gameObject;
			tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
			tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
			tt_Sub.maxChars = 3;
			tt_Sub.SortingOrder = 10030;
			go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		}

		go_Result_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmLabel").gameObject;
		tt_Sub = go_Result_Sub.GetComponent<tk2dTextMesh>();
		tt_Sub.font = ((GameObject)tAB.Load("MainFontData")).GetComponent<tk2dFontData>();
		tt_Sub.maxChars = 77;
		tt_Sub.SortingOrder = 10110;
		go_Result_Sub.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		// Result Sprite
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ResultCollection");

		go_Result_Sub = go_Result.transform.FindChild("Result_GoldIcon").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("money-small");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialIcon_0").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("mythicrare-mini");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialIcon_1").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("rare-mini");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialIcon_2").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("uncommon-mini");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialIcon_3").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("common-mini");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_GoldWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("gold_bar");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("MaterialsAcquired_Window");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_BestScoreWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("blue_small_Window");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_BestScoreLabel").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_bestscore");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_RewardWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("shufflereward_window");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_ScoreWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("red_small_Window");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_ScoreLabel").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_score");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_RewardLabel").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_shufflereward");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialLabel").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_MaterialsAcquired");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialLabel_0").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_mythicrare");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialLabel_1").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_rare");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialLabel_2").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_uncommon");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_MaterialLabel_3").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("txt_common");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		go_Result_Sub = go_Result.transform.FindChild("Result_QuestClear").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("questclear");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();


		// Shuffle
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ShuffleCollection");
		go_Result_Sub = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ShuffleCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		// Signboard_Switch Object's Components Renew
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Retry_SkeletonData");
		// Retry <- Scene Retry Button
		go_Result_Sub = go_Result.transform.FindChild("Result_Retry").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("retry_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10010);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultFailRetry";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Continue
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Continue_SkeletonData");
		// Result <- Scene Continue Button
		go_Result_Sub = go_Result.transform.FindChild("Result_Continue").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("Continue_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10010);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultContinue";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ResultCollection");
		// Fail Text
		go_Result_Sub = go_ResultFail.transform.FindChild("ResultFail_Fail").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("ResultCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("failed");
		ts_Sub.SortingOrder = 10020;
		ts_Sub.Build();

		// Effect Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("EffectCollection");
		// Effect
		go_Result_Sub = go_ResultFail.transform.FindChild("ResultFail_Effect").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("EffectCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("red gradation-4");
		ts_Sub.SortingOrder = 10010;
		ts_Sub.Build();


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Retry_SkeletonData");
		// Retry
		go_Result_Sub = go_ResultFail.transform.FindChild("ResultFail_Retry").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("retry_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10010);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultFailRetry";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ExitQuest_SkeletonData");
		// ExitQuest
		go_Result_Sub = go_ResultFail.transform.FindChild("ResultFail_ExitQuest").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("exitquest_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10010);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultContinue";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");
		// Window ConfirmQuestion
		go_Result_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmWindow").gameObject;
		go_Result_Sub.AddComponent<tk2dSprite>();
		ts_Sub = go_Result_Sub.GetComponent<tk2dSprite>();
		ts_Sub.Collection = (tk2dSpriteCollectionData)(((GameObject)tAB.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>());
		ts_Sub.SetSprite("Window_Question");
		ts_Sub.SortingOrder = 10100;
		ts_Sub.Build();


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");
		// Confirm InAppStore -> Yes or No
		// Yes
		go_Result_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmYes").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("yes_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10110);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultFailConfirm";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Result Fail Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");
		// Confirm InAppStore -> Yes or No
		// No
		go_Result_Sub = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmNo").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("no_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10110);
		go_Result_Sub.AddComponent<tk2dButton>();
		tb_Sub = go_Result_Sub.GetComponent<tk2dButton>();
		tb_Sub.targetObject = go_Mono;
		tb_Sub.messageName = "OnClickResultContinue";
		tb_Sub.targetScale = 1.0f;
		tb_Sub.scaleTime = 0.0f;


		// Clear Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("QuestClear_SkeletonData");
		go_Result_Sub = go_Clear.transform.FindChild("Clear_Effect").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("QuestClear_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(10100);


		// Aurora Resouce Load
		tAB = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Aurora_SkeletonData");
		// Aurora
		go_Result_Sub = go_Result.transform.FindChild("Result_Window").gameObject;
		go_Result_Sub.AddComponent<SkeletonAnimation>();
		go_Result_Sub.AddComponent<SkeletonUtility>();
		go_Result_Sub.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tAB.Load("aurora_SkeletonData");
		go_Result_Sub.GetComponent<SkeletonRenderer>().Reset();
		go_Result_Sub.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);


		// Initi
		go_Result.SetActive(false);
		go_ResultFail.SetActive(false);
		go_Clear.SetActive(false);
	}

	/**
	@date 2014-06-25 (Wed) 11:20
	@brief Result's Sprite Function.
	@param None
	@return None
	*/
	private void removingResultSprite()
	{
		GameObject tGO = null;
		// 1. Result
		// Result - Sprite Delete
		tGO = go_Result.transform.FindChild("Result_GoldWindow").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_RewardWindow").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialIcon_0").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialIcon_1").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialIcon_2").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialIcon_3").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialWindow").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_ScoreLabel").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_BestScoreLabel").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_RewardLabel").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_ScoreWindow").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialLabel").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_BestScoreWindow").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_GoldIcon").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_ShuffleIcon").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialLabel_0").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialLabel_1").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialLabel_2").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_MaterialLabel_3").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_Result.transform.FindChild("Result_QuestClear").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		// Result_Window <- Aurora
		tGO = go_Result.transform.FindChild("Result_Window").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);

		// Result_Retry <- Scene Retry Button
		tGO = go_Result.transform.FindChild("Result_Retry").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);

		// Result_Continue <- Scene Continue Button
		tGO = go_Result.transform.FindChild("Result_Continue").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);


		// 2. ResultFail
		// Result_Fail <- ResultFail_Fail 실패텍스트					
		tGO = go_ResultFail.transform.FindChild("ResultFail_Fail").gameObject;	
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		// Effect - ResultFail_Effect 배경 이펙트
		tGO = go_ResultFail.transform.FindChild("ResultFail_Effect").gameObject;	
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		tGO = go_ResultFail.transform.FindChild("ResultFail_Window").gameObject;	
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		// Retry <- ResultFail_Retry 신호판 퀘스트 재시도버튼
		tGO = go_ResultFail.transform.FindChild("ResultFail_Retry").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);

		// ExitQuest <- ResultFail_ExitQuest 신호판 퀘스트 포기버튼
		tGO = go_ResultFail.transform.FindChild("ResultFail_ExitQuest").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);


		// 3. ResultConfirm
		// Window <- ResultFail_ConfirmWindow 결제창
		tGO = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmWindow").gameObject;	
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dSprite>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());

		// Yes <- ResultFail_ConfirmYes 확인 yes버튼
		tGO = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmYes").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);

		// No <- ResultFail_ConfirmNo 확인 no버튼
		tGO = go_ResultFailConfirm.transform.FindChild("ResultFail_ConfirmNo").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<tk2dButton>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);


		// Clear
		// Clear_Effect <- Clear Effect & Text
		tGO = go_Clear.transform.FindChild("Clear_Effect").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonUtility>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<SkeletonAnimation>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshRenderer>());
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(tGO.GetComponent<MeshFilter>());
		tGO = tGO.transform.FindChild("Submesh 0").gameObject;
		tGO.SetActive(false);
		tGO.transform.parent = null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(tGO);
	}
}
