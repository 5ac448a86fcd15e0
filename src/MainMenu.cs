/*
 * Drives the title screen: initMainMenu plays the title animation with the buttons hidden,
 * initMainMenuButton reveals and enables them, and the start button pulses by fading in and out.
 * Pressing start leads to the world map or, while tutorial 1 is not "true", to the first scenario,
 * each through a loading step that names mainMenuToWorldMap or mainMenuToScenario.
 * initAnotherMainMenu reopens the screen on return from elsewhere, and setMainMenuButton toggles
 * the buttons around most transitions.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MainMenu
{
	#region Setting
	private const float TITLE_TIME = 3.0f;
	private const float START_TIME = 1.0f;
	private static Dictionary<string, int> tu;

	private GameObject go_MainMenu;
	private GameObject go_Mono;
	#endregion
	
	#region Delegate
	public MainMenu()
	{
	}
	
	~MainMenu()
	{
	}
	
	public void firstSettingMainMenu()
	{
		go_MainMenu = GameObject.Find("UI_MainMenu");
		go_MainMenu.SetActive(false);
		go_Mono = GameObject.Find("Mono_Out");
	}
	#endregion

	#region Init
	public void initMainMenu()
	{		
		GameObject go_tmp = null;
		SkeletonAnimation spi_MainMenu = null;
			
		go_MainMenu.SetActive(true);
		
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject;
		go_tmp.SetActive(false);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Language").gameObject;
		go_tmp.SetActive(false);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_FaceBook").gameObject;
		go_tmp.SetActive(false);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_PrivacyPolicy").gameObject;
		go_tmp.SetActive(false);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_TermsOfService").gameObject;
		go_tmp.SetActive(false);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Title").gameObject;	
		spi_MainMenu = go_tmp.GetComponent<SkeletonAnimation>();
		spi_MainMenu.state.SetAnimation(0, "main title-start", false);
		spi_MainMenu.state.AddAnimation(0, "main title-loop", true, 0f);
		// The handler is added with += and is never removed here.
		spi_MainMenu.state.End += GameManager.SharedGameManager.EndOpeningTitleEvent;	
		
		GameManager.SharedGameManager.HideBack();
		
		GameManager.SharedGameManager.HideStatusBar();
	}
	
	/// <summary>
	/// Restores the five buttons that initMainMenu hid, starts the start-button pulse and enables
	/// input.
	/// </summary>
	public void initMainMenuButton()
	{
		GameObject go_tmp = null;
		
		GameManager.SharedGameManager.SetLoadingBlack();
		
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject;
		go_tmp.SetActive(true);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Language").gameObject;
		go_tmp.SetActive(true);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_FaceBook").gameObject;
		go_tmp.SetActive(true);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_PrivacyPolicy").gameObject;
		go_tmp.SetActive(true);
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_TermsOfService").gameObject;
		go_tmp.SetActive(true);
		fadeStartButton("In");
			
		setMainMenuButton(true);
	}

	/// <summary>
	/// Only "In" and "Out" start a fade; each tween passes the opposite word to FadeStartButton on
	/// Mono_Out, so the start button can cycle between alpha 1 and 0 every START_TIME (1 s).
	/// </summary>
	public void fadeStartButton(string value)
	{
		GameObject go_tmp = null;
		Hashtable hash = new Hashtable();
			
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject;
		
		switch(value)
		{
		case "In":
			hash.Add("islocal", true);
			hash.Add("tk2dalpha", 1.0f);
			hash.Add("time", START_TIME);
			hash.Add("oncomplete", "FadeStartButton");
			hash.Add("oncompletetarget", go_Mono);
			hash.Add("oncompleteparams", "Out");
			iTween.tk2dColorTo(go_tmp, hash);
			break;
		case "Out":
			hash.Add("islocal", true);
			hash.Add("tk2dalpha", 0.0f);
			hash.Add("time", START_TIME);
			hash.Add("oncomplete", "FadeStartButton");
			hash.Add("oncompletetarget", go_Mono);
			hash.Add("oncompleteparams", "In");
			iTween.tk2dColorTo(go_tmp, hash);			
			break;
		default:
			break;
		}
	}
	
	public void onClickGameStartButton()
	{
		tk2dSprite spr_tmp = null;	
		string dataName = null;
		
		// Each press lowers these three by another 3000 in sorting order; nothing here raises them
		// back.
		spr_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").GetComponent<tk2dSprite>();
		spr_tmp.SortingOrder -= 3000;
		spr_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_BG").GetComponent<tk2dSprite>();
		spr_tmp.SortingOrder -= 3000;
		go_MainMenu.transform.FindChild("UI_MainMenu_Title").GetComponentInChildren<SkeletonUtilitySubmeshRenderer>().sortingOrder -= 3000;
		go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject.SetActive(false);
		// Removing the start button's iTween ends its fade cycle.
		go_Mono.GetComponent<DeleteComponent>().DeleteItween(go_MainMenu.transform.FindChild("UI_MainMenu_Start").GetComponent<iTween>());
	
		setMainMenuButton(false);
		
		// Only the exact string "true" counts as finished; any other value sends the player into
		// scenario Start_1 instead of the world map.
		if(GameManager.SharedGameManager.GetTutorialStatus(1) == "true")
		{
			GameManager.SharedGameManager.StartLoading("MainMenuToWorldMap");
		}else  // Tutorial Strat
		{
			GameManager.SharedGameManager.SetOriginScenarioStatus("Complete_1");
			GameManager.SharedGameManager.SetScenarioStatus("Start_1");
			GameManager.SharedGameManager.StartLoadingBlack("MainMenuToScenario");
		} 

		// After the loading choice, logs the Play connection state and loads achievements.
		Debug.Log ("State : "+GooglePlayConnection.state);
		GoogleGamePlayServiceManager.LoadAchievements ();

	}
	
	#endregion
	
	#region Next Action : iTween
	public void mainMenuToWorldMap()
	{
		GameObject go_tmp = null;
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject;
		// The start button's iTween is removed again before the menu hides and the WorldMap bundle
		// loads.
		go_Mono.GetComponent<DeleteComponent>().DeleteItween(go_tmp.GetComponent<iTween>());
		go_MainMenu.SetActive(false);
		go_Mono.GetComponent<FirstLoadAssetBundle>().FirstLoadAsset("WorldMap");
	}
	
	public void mainMenuToScenario()
	{
		go_MainMenu.SetActive(false);
		go_Mono.GetComponent<FirstLoadAssetBundle>().FirstLoadAsset("Scenario");
	}
	#endregion
	
	#region Come For Other Scene
	/// <summary>
	/// Used when returning from another scene: the title skips straight to its loop, only the start
	/// button is shown again here, and the buttons stay off until EndLoading, which names
	/// InitAnotherMainMenuButton.
	/// </summary>
	public void initAnotherMainMenu()
	{
		GameObject go_tmp = null;
		SkeletonAnimation spi_MainMenu = null;
		SoundManager.SharedSoundManager.PlayBGM(0, 1);
		
		setMainMenuButton(false);
		
		go_MainMenu.SetActive(true);
		
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Start").gameObject;
		go_tmp.SetActive(true);
		
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Title").gameObject;	
		spi_MainMenu = go_tmp.GetComponent<SkeletonAnimation>();
		spi_MainMenu.state.SetAnimation(0, "main title-loop", true);
	
		fadeStartButton("In");	
		
		GameManager.SharedGameManager.HideBack();
		
		GameManager.SharedGameManager.HideStatusBar();
		
		GameManager.SharedGameManager.EndLoading("InitAnotherMainMenuButton");
	}
	
	public void initAnotherMainMenuButton()
	{
		setMainMenuButton(true);
	}
	#endregion

	#region onClick Button Event
	/// <summary>
	/// Menu buttons go off before the language panel opens; they come back through
	/// InitAnotherMainMenuButton when the panel closes.
	/// </summary>
	public void onClickLanguageButton()
	{
		setMainMenuButton(false);
		
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);
		
		GameManager.SharedGameManager.InitLanguage();
	}
		
	/// <summary>
	/// Toggles only the direct children of the menu that carry a tk2dButton.
	/// </summary>
	private void setMainMenuButton(bool value)
	{
		tk2dButton tmpButton = null;
		
		foreach(Transform  tr in go_MainMenu.transform )
		{
			tmpButton = tr.gameObject.GetComponent<tk2dButton>();
			if(tmpButton != null)
			{
				tmpButton.enabled = value;
			}
			tmpButton = null;
		}	
	}
	
	/// <summary>
	/// Applies the same toggle to the children of UI_MainMenu_Setting.
	/// </summary>
	private void setMainMenuSettingButton(bool value)
	{
		GameObject go_tmp = null;
		tk2dButton tmpButton = null;
		
		go_tmp = go_MainMenu.transform.FindChild("UI_MainMenu_Setting").gameObject;
		foreach(Transform  tr in go_tmp.transform )
		{
			tmpButton = tr.gameObject.GetComponent<tk2dButton>();
			if(tmpButton != null)
			{
				tmpButton.enabled = value;
				tmpButton = null;
			}
		}
	}
	#endregion
}
