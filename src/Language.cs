/*
 * Runs the language picker: firstSettingLanguage caches the scene objects, initLanguage clones one
 * button per language key from a hidden template and highlights the current one, and
 * onClickLanguage or onClickLanguageBack close the panel. Drag input passes through
 * setLanguageOriginPos, setLanguageScroll and setLanguagePosRelease, which share the origin and
 * touch fields to move the list up and down.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Language
{
	#region Setting
	private GameObject go_Language;
	private GameObject go_LanguageList;
	private Object_Instantiate obj_Instantiate;
	private float originLanguagePos;
	private float moveLanguagePos1;
	private float moveLanguagePos2;				
	/// <summary>
	/// Rows in the two-column button grid; it limits how far the list can scroll.
	/// </summary>
	private int scrollLanguageNum;
	#endregion
	
	#region Delegate
	public Language()
	{
	}
	
	~Language()
	{
	}	
	
	/// <summary>
	/// Must run before initLanguage, the click handlers and scrolling, which use the objects found
	/// here.
	/// </summary>
	public void firstSettingLanguage()
	{
		go_Language = GameObject.Find("UI_Language");
		go_LanguageList = go_Language.transform.FindChild("Language_List").gameObject;
		go_Language.SetActive(false);
		obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>();	
		originLanguagePos = 0.0f;
		moveLanguagePos1 = 0.0f;
		moveLanguagePos2 = 0.0f;
		scrollLanguageNum = 0;
	}
	#endregion
	
	#region Init
	public void initLanguage()
	{
		GameObject go_tmp = null;
		GameObject go_languageListChild = null;
		tk2dSprite spr_Language = null;
		tk2dButton btn_Language = null;
		SkeletonAnimation spi_effect = null;
		int maxLanguage = 0;
		Dictionary<string, string> dic_Language = new Dictionary<string, string>();
		List<string> lis_Language = new List<string>();
		go_Language.SetActive(true);
		go_languageListChild = go_LanguageList.transform.FindChild("Language_List_").gameObject;
		go_languageListChild.SetActive(false);
		dic_Language = GameManager.SharedGameManager.GetTextDataTable("1");
		lis_Language =  new List<string>(dic_Language.Keys);
		// Key 0 gets no button: with 7 keys, buttons 0..5 show keys 1..6 and scrollLanguageNum is
		// 7/2 = 3.
		maxLanguage = lis_Language.Count - 1;
		scrollLanguageNum = (maxLanguage + 1) / 2;
		for(int i=0; i<maxLanguage; i++)
		{
			// A child beyond the template means a button from an earlier opening; it is detached
			// and sent to DeleteBasket, so FindChild finds only the new clone.
			if(go_LanguageList.transform.childCount > i+1)
			{
				go_tmp = go_LanguageList.transform.FindChild("Language_List_" + i.ToString()).gameObject;
				go_tmp.transform.parent = null;
				go_tmp.SetActive(false);
				obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go_tmp);
			}
			go_tmp = obj_Instantiate.GameObjectInstantiate(go_languageListChild);
			go_tmp.SetActive(true);
			go_tmp.name = go_languageListChild.name + i.ToString();
			go_tmp.transform.parent = go_languageListChild.transform.parent;
			go_tmp.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
			// Two columns 200 apart and rows 50 apart; i = 3 sits 200 across and 50 down.
			go_tmp.transform.localPosition = go_languageListChild.transform.localPosition + new Vector3((i%2) * 200, 0, 0) - new Vector3(0, (i/2) * 50, 0);
			spr_Language = go_tmp.GetComponent<tk2dSprite>();
			spr_Language.SetSprite(lis_Language[i + 1]);
			btn_Language = go_tmp.GetComponent<tk2dButton>();
			btn_Language.buttonPressedSprite = lis_Language[i + 1];
			btn_Language.buttonDownSprite = lis_Language[i + 1];
			btn_Language.buttonUpSprite = lis_Language[i + 1];
			go_tmp.transform.FindChild("Language_Effect").gameObject.SetActive(false);
		}
	
		string curlan = GameManager.SharedGameManager.GetCurrentLanguage();
		// A stored language above "0" is one more than its button index, so "3" highlights
		// Language_List_2.
		if(string.Compare(curlan, "0") != 0)
		{
			int co = System.Convert.ToInt32(curlan);
			co -= 1;
			curlan = co.ToString();
		} 
			
		go_tmp = go_LanguageList.transform.FindChild("Language_List_" + curlan).FindChild("Language_Effect").gameObject;	
		go_tmp.SetActive(true);
		spi_effect = go_tmp.GetComponent<SkeletonAnimation>();
		spi_effect.state.SetAnimation(0, "loof", true);
		
		go_LanguageList.GetComponent<Language_Mono>().InitLanguageScroll(new Rect(225.0f, 249.0f, 685.0f, 152.0f));	
		
		setLanguageButton(true);
		
		// back
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickLanguageBack");
		GameManager.SharedGameManager.SetBackLayer("UP2");
	}
	#endregion
	
	#region Click Button
	public void onClickLanguage(GameObject obj)
	{
		GameObject go_tmp = null;
		SkeletonAnimation spi_effect = null;
		Hashtable hash = new Hashtable();		

		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);	
		// The buttons stay off while the close tween runs, so a second pick cannot start.
		setLanguageButton(false);
	
		string curlan = GameManager.SharedGameManager.GetCurrentLanguage();
		if(string.Compare(curlan, "0") != 0)
		{
			int co = System.Convert.ToInt32(curlan);
			co -= 1;
			curlan = co.ToString();
		}
		
		go_tmp = go_LanguageList.transform.FindChild("Language_List_" + curlan).FindChild("Language_Effect").gameObject;	
		go_tmp.SetActive(false);
		
		// Language_List_4 splits into Language, List and 4, so "4" is stored.
		GameManager.SharedGameManager.SetCurrentLanguage(obj.name.Split('_')[2]);
		
		// The highlight moves to the picked button.
		go_tmp = go_LanguageList.transform.FindChild("Language_List_" + obj.name.Split('_')[2]).FindChild("Language_Effect").gameObject;	
		go_tmp.SetActive(true);
		spi_effect = go_tmp.GetComponent<SkeletonAnimation>();
		spi_effect.state.SetAnimation(0, "start", false);
		spi_effect.state.AddAnimation(0, "loof", false, 0f);
		
		go_LanguageList.GetComponent<Language_Mono>().StopLanguageScroll();
		
		// Scales the Mono_Out object up from 0.7 on x over 0.4 s, then sends it EndLanguage.
		hash.Add("islocal", true);
		hash.Add("x", 0.7f);
		hash.Add("time", 0.4f);
		hash.Add("oncomplete", "EndLanguage");
		hash.Add("oncompletetarget", obj_Instantiate.gameObject);
		iTween.ScaleFrom(obj_Instantiate.gameObject, hash);
	}
	
	#region Next Action : iTween
	public void endLanguage()
	{
		GameManager.SharedGameManager.InitAnotherMainMenuButton();
		go_Language.SetActive(false);
		GameManager.SharedGameManager.HideBack();
	}
	#endregion
	
	/// <summary>
	/// Closes with no tween and leaves the current language unchanged.
	/// </summary>
	public void onClickLanguageBack()
	{
		setLanguageButton(false);
		
		go_Language.SetActive(false);

		GameManager.SharedGameManager.HideBack();
		GameManager.SharedGameManager.InitAnotherMainMenuButton();
	}
	
	private void setLanguageButton(bool value)
	{
		GameObject go_tmp = null;
		tk2dButton tmpButton = null;
		
		// Only direct children with a tk2dButton are toggled, and the hidden template is one of
		// them.
		foreach(Transform  tr in go_LanguageList.transform )
		{
			tmpButton = tr.GetComponent<tk2dButton>();
			if(tmpButton == null)
				continue;
			tmpButton.enabled = value;
			tmpButton = null;
		}
		
		GameManager.SharedGameManager.SwitchBack(value);
	}
	#endregion
	
	private void settingLanguageScroll()
	{
		go_LanguageList.transform.localPosition = new Vector3(0.0f, 0.0f, 0.2f);
	}
	
	/// <summary>
	/// Call at touch start to record the list's y and the touch value.
	/// </summary>
	public void setLanguageOriginPos(float value)
	{
		originLanguagePos = go_LanguageList.transform.localPosition.y;
		moveLanguagePos1 = value;
	}
	
	public void setLanguageScroll(float value)
	{
		// Needs a non-zero drag start and more than two rows; a start of exactly 0 reads as no
		// drag.
		if(moveLanguagePos1 != 0.0f && scrollLanguageNum > 2)
		{
			moveLanguagePos2 = value;
			float  moveDis = moveLanguagePos1 - moveLanguagePos2;
			// Origin 0, start 100 and current 130 give moveDis -30 and posY 30; with 3 rows, posY
			// is clamped to 0..60.
			float posY = originLanguagePos - moveDis;
			posY = Mathf.Clamp(posY, 0.0f, (scrollLanguageNum - 2)*60);
			go_LanguageList.transform.localPosition = new Vector3(0.0f,  posY, 0.2f);
		}
	}
	
	public void setLanguagePosRelease()
	{
		// Clearing moveLanguagePos1 stops scrolling until setLanguageOriginPos runs again.
		originLanguagePos = 0.0f;
		moveLanguagePos1 = 0.0f;
		moveLanguagePos2 = 0.0f;
	}
}
