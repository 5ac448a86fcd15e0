/*
 * Shows the logo with a short scale-in and sound, then hands over to the main menu: the tween's
 * completion names EndLogo, endLogo starts a black loading step naming LogoToMainMenu, and
 * logoToMainMenu hides the logo and opens the main menu.
 */
using UnityEngine;
using System.Collections;

public class Logo
{
	#region Setting
	private const float LOGO_ANIMAION_TIME = 3.0f;
	
	private GameObject go_Logo;
	private GameObject go_Mono;
	#endregion
	
	#region Delegate
	public Logo()
	{
	}
	
	~Logo()
	{
	}
	
	public void firstSettingLogo()
	{
		go_Logo = GameObject.Find("UI_Logo");
		go_Logo.SetActive(false);
		go_Mono = GameObject.Find("Mono_Out");
		go_Logo.transform.FindChild("UI_Logo_ForGame").gameObject.SetActive(false);
	}
	#endregion
	
	#region Init
	public void initLogo()
	{
		GameObject go_tmp = null;
		Hashtable ht_simpleFadeIn = new Hashtable();
		Hashtable ht_logo = new Hashtable();
		
		SoundManager.SharedSoundManager.PlaySFX(1, 1, 0f, 0.5f);
		SoundManager.SharedSoundManager.PlayBGM(0, 1);
		
		go_Logo.SetActive(true);
		go_tmp = go_Logo.transform.FindChild("UI_Logo_Original").gameObject;
		// The tween targets Mono_Out, growing it from 0.9 over 0.3 s, and sends EndLogo to it when
		// done.
		ht_logo.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
		ht_logo.Add("time", 0.3f);
		ht_logo.Add("oncompletetarget", go_Mono);
		ht_logo.Add("oncomplete", "EndLogo");
		iTween.ScaleFrom(go_Mono, ht_logo);
		
		GoogleAnalyticsManager.SendScreenHit("Title");
	}
	#endregion
	
	#region Next Action : iTween
	public void endLogo()
	{
		GameManager.SharedGameManager.StartLoadingBlack("LogoToMainMenu");
	}
	
	
	public void logoToMainMenu()
	{
		go_Logo.SetActive(false);
		GameManager.SharedGameManager.InitMainMenu();
	}
	#endregion
}
