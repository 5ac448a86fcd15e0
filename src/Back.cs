/*
 * Moves the scene object "UI_Back" on-screen (local y 40) and off-screen (local y 680), sets which
 * message its tk2dButton sends, turns that button on or off, sets a child renderer's sorting order
 * and plays an iTween scale on it. firstSettingBack must run first because it caches the object
 * that the other methods use; only switchBack looks the object up again when it is missing.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Back {
	
	private GameObject go_Back;
	
	private const int LAYER_UP = 11000;
	private const int LAYER_DOWN = 8000;

	private static Dictionary<string, int> tk;
	
	public Back()
	{
	}
	~Back()
	{
	}

	public void firstSettingBack()
	{
		go_Back = GameObject.Find("UI_Back");
		go_Back.transform.localPosition = new Vector3(go_Back.transform.localPosition.x, 680, 0);
	}
		
	public void initBack()
	{
		go_Back.transform.localPosition = new Vector3(go_Back.transform.localPosition.x, 40, 0);
	}
	
	public void hideBack()
	{
		go_Back.transform.localPosition = new Vector3(go_Back.transform.localPosition.x, 680, 0);
	}
	
	public void setBack( string method )
	{
		tk2dButton tk = null;
		tk = go_Back.GetComponent<tk2dButton>();
		
		// messageName is the name of the method the button calls on click; Credit sets it to
		// "OnClickCreditBack".
		tk.messageName = method ;
	}
	
	public void switchBack(bool value)
	{
		tk2dButton tk = null;
		
		if(go_Back == null){
			go_Back = GameObject.Find("UI_Back");
		}
		
		tk = go_Back.GetComponent<tk2dButton>();
		
		if(tk != null){
			tk.enabled = value;
		}
	}

	public void setBackLayer( string value )
	{
		SkeletonUtilitySubmeshRenderer su = null;
		su = go_Back.GetComponentInChildren<SkeletonUtilitySubmeshRenderer>();
		
		// Any other string leaves sortingOrder unchanged; "UP2" gives 13050, which is above both
		// LAYER_UP (11000) and LAYER_DOWN (8000).
		switch( value )
		{
		case "UP" :
			su.sortingOrder = LAYER_UP;
			break;
		case "UP2" :
			su.sortingOrder = 13050;
			break;
		case "DOWN" :
			su.sortingOrder = LAYER_DOWN;
			break;
		default : break;
		}
	}

	public void scaleBack( Hashtable hash )
	{
		iTween.ScaleFrom( go_Back , hash );
	}
}
