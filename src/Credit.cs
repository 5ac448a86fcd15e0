/*
 * Slides two halves of the credit window in from the sides, then shows the credit label and a back
 * button, and later slides both halves out and returns to the main menu. The steps are chained
 * through iTween oncomplete messages sent to the "Mono_Out" object, so each stage starts only
 * after the right window has finished moving. firstSettingCredit must run first, because it caches
 * both objects and hides the credit UI.
 */
using UnityEngine;
using System.Collections;

public class Credit {
	
	private GameObject go_Credit;
	private GameObject go_Mono;
	
	private const float CREDIT_ANIMATION_TIME = 0.5f;
	
	public Credit()
	{
	}
	~Credit()
	{
	}
	
	public void firstSettingCredit()
	{
		go_Credit = GameObject.Find("UI_Credit");
		go_Credit.SetActive(false);
		go_Mono = GameObject.Find("Mono_Out");
	}
	
	public void initCredit()
	{
		GameObject go = null;
		Hashtable hash = new Hashtable();
		
		go_Credit.SetActive(true);
		
		go = go_Credit.transform.FindChild("Credit_Label").gameObject;
		go.SetActive(false);

		go = go_Credit.transform.FindChild("Credit_Window_Left").gameObject;
		hash.Add("islocal", true);
		hash.Add("x", 568);
		hash.Add("time", CREDIT_ANIMATION_TIME);
		hash.Add("easetype", iTween.EaseType.easeInExpo);
		iTween.MoveTo(go, hash);
		
		go = go_Credit.transform.FindChild("Credit_Window_Right").gameObject;
		// The same hash is reused, so the right window also moves to local x 568 with the same
		// time and easing, and only this move carries the completion message.
		hash.Add("oncomplete", "InitCreditLabel");
		hash.Add("oncompletetarget", go_Mono);
		iTween.MoveTo(go, hash);
	}
	
	public void initCreditLabel()
	{
		GameObject go = null;
		
		go = go_Credit.transform.FindChild("Credit_Label").gameObject;
		go.SetActive(true);

		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickCreditBack");
		// Raises the back button's renderer to sorting order 13050, so it draws above the credit
		// windows.
		GameManager.SharedGameManager.SetBackLayer("UP2");
		GameManager.SharedGameManager.SwitchBack(true);
	}
	
	public void onClickCreditBack()
	{
		GameObject go = null;
		Hashtable hash = new Hashtable();
		// A separate hash keeps the completion message off the left window's move; the left move
		// has no easetype set.
		Hashtable hashEnd = new Hashtable();
		
		SoundManager.SharedSoundManager.PlaySFX((int)SFX_LIST.BUTTON_CLICK2, 2, 0.0f, 1.0f);
		
		go = go_Credit.transform.FindChild("Credit_Label").gameObject;
		go.SetActive(false);
		
		// The windows leave in opposite directions: the left one goes to x -568 and the right one
		// to x 1704.
		go = go_Credit.transform.FindChild("Credit_Window_Left").gameObject;
		hash.Add("islocal", true);
		hash.Add("x",-568);
		hash.Add("time", CREDIT_ANIMATION_TIME);
		iTween.MoveTo(go, hash);
		
		go = go_Credit.transform.FindChild("Credit_Window_Right").gameObject;
		hashEnd.Add("islocal", true);
		hashEnd.Add("x", 1704);
		hashEnd.Add("time", CREDIT_ANIMATION_TIME);
		hashEnd.Add("oncomplete", "CreditToMainMenu");
		hashEnd.Add("oncompletetarget", go_Mono);
		iTween.MoveTo(go, hashEnd);

		// The back button is disabled while the windows slide out; creditToMainMenu later moves it
		// off-screen.
		GameManager.SharedGameManager.SwitchBack(false);
	}
	
	public void creditToMainMenu()
	{
		go_Credit.SetActive(false);
		GameManager.SharedGameManager.HideBack();
		GameManager.SharedGameManager.InitAnotherMainMenuButton();
	}
}
