/*
 * Manages a scrolling loading-screen tip: a text object and its background under UI_Loading, plus
 * a separate UI_TipMask object. initTip shows them, picks a random tip of Type "0" in the current
 * language and starts an iTween move. When that move completes, MoveTip is called on the Mono_Out
 * object with the tip's table key. endTip removes any running tween, hides the tip and returns the
 * mask to its resting position. setTipLayer changes the text's sorting order, and settingTipText
 * reloads the font from an asset bundle.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Tip {

	/// <summary>
	/// Sorting orders used by setTipLayer; its "UP2" case uses 12990 directly.
	/// </summary>
	const int LAYER_UP = 10990;
	const int LAYER_DOWN = 7990;
	/// <summary>
	/// Seconds the scroll takes, starting after ANIMATION_DELAY seconds.
	/// </summary>
	const float ANIMATION_TIME = 20f;
	const float ANIMATION_DELAY = 3f;

	GameObject go_Tip;
	GameObject go_TipBG;
	GameObject go_TipMask;
	GameObject go_Mono;
	bool isBack;

	/// <summary>
	/// Table key of the tip currently shown; passed as the completion parameter of the move.
	/// </summary>
	int textIndex;

	List<string> tipList;
	
	public Tip( )
	{
		this.go_Tip = GameObject.Find( "UI_Loading" ).transform.FindChild( "UI_Tip" ).gameObject;
		this.go_TipBG = GameObject.Find( "UI_Loading" ).transform.FindChild( "UI_Tip_BG" ).gameObject;
		this.go_Tip.SetActive( false );
		this.go_TipBG.SetActive( false );

		// The mask gets DontDestroy and is detached from its parent. It rests at y 1, z 10, and
		// initTip moves it to y -1, z 0 while a tip is shown.
		this.go_TipMask = GameObject.Find( "UI_TipMask" );
		this.go_TipMask.AddComponent<DontDestroy>( );

		this.go_TipMask.transform.parent = null;
		this.go_TipMask.transform.localPosition = new Vector3( go_TipMask.transform.localPosition.x, 1f, 10f );
		this.go_Mono = GameObject.Find( "Mono_Out" );


	}

	~Tip( )
	{}

	public void setTipText( )
	{	
		settingTipText( );
	}

	public void initTip( )
	{

		tk2dTextMesh	textMesh	=	null;
		int			ran_Index	=	0;
		List<string>	index		=	null;

		Dictionary<string,Dictionary<string,string>> data = new Dictionary<string, Dictionary<string, string>>();

		go_Tip.SetActive( true );
		go_TipBG.SetActive( true );



		tipList = new List<string>( );
		

		go_TipMask.transform.localPosition = new Vector3( go_TipMask.transform.localPosition.x, -1f, 0f );

		textMesh = go_Tip.GetComponent<tk2dTextMesh>( );

		string currentLanguage = GameManager.SharedGameManager.GetCurrentLanguage( );
		
		// Same font index rule as elsewhere: a nonzero code is lowered by one, so "2" becomes 1.
		int convertLanguage = Convert.ToInt32( currentLanguage );
		
		if( convertLanguage != 0 ){ convertLanguage -= 1; }
		string currentLanguageString = convertLanguage.ToString( );

		textMesh = go_Tip.GetComponent<tk2dTextMesh>( );
		textMesh.font = GameManager.SharedGameManager.GetMono( ).GetComponent<FontData>( ).GetFontData( int.Parse( currentLanguageString ) );
		textMesh.maxChars = 400;

		data = GameManager.SharedGameManager.GetAllTipDataTable( );
		
		// Only rows whose Type is "0" are candidates, and the text column is picked by the derived
		// index, for example "Text1".
		index = new List<string>( data.Keys );
		for( int i = 0; i < index.Count; i++ )
		{
			if( data[index[i]]["Type"] == "0" )
			{
				tipList.Add( data[index[i]]["Text" + currentLanguageString] );

			}
		}
		
		ran_Index = UnityEngine.Random.Range( 0, tipList.Count );
		textMesh.text = tipList[ran_Index];

		// Recovers the chosen tip's key by comparing texts. If two rows share a text, the first
		// key in the dictionary's enumeration order is used.
		for( int i = 0; i < index.Count; i++ )
		{
			if( data[index[i]]["Text" + currentLanguageString] == textMesh.text )
			{
				textIndex = int.Parse( index[i] );
				BS.log( "textIndex : " + textIndex );
				break;
			}
		}
		moveTip( textIndex );

	}

	public void initTip( int index, bool back )
	{

	}

	/// <summary>
	/// Restarts the scroll from (-480, -260, 11). After 3 s it moves linearly to x -1700 over 20 s,
	/// then iTween calls MoveTip on go_Mono with textIndex.
	/// </summary>
	public void moveTip( int index )
	{
		Hashtable move = new Hashtable();
		go_Tip.transform.localPosition = new Vector3( -480f, -260f, 11f );
		move.Add( "delay", ANIMATION_DELAY );
		move.Add( "islocal", true );
		move.Add( "x", -1700f );
		move.Add( "time", ANIMATION_TIME );
		move.Add( "easetype", iTween.EaseType.linear );
		move.Add( "oncomplete", "MoveTip" );
		move.Add( "oncompletetarget", go_Mono );
		move.Add( "oncompleteparams", textIndex );
		iTween.MoveTo( go_Tip, move );

	}

	public void setTipLayer( string value )
	{
		tk2dTextMesh	mesh	=	null;

		mesh = go_Tip.GetComponent<tk2dTextMesh>( );

		// Unknown values leave the sorting order unchanged.
		switch( value )
		{
		case "UP":
			mesh.SortingOrder = LAYER_UP;
			break;

		case "UP2":
			mesh.SortingOrder = 12990;
			break;
			
		case "DOWN":
			mesh.SortingOrder = LAYER_DOWN;
			break;
			
		default:
			break;
		}
	}

	public void endTip( )
	{
		iTween	tween	=	null;

		tween = go_Tip.GetComponent<iTween>( );
		// A tween still attached to the tip is handed to the DeleteComponent on go_Mono for
		// removal.
		if( tween == null )
		{}
		else
		{
			go_Mono.GetComponent<DeleteComponent>( ).DeleteItween( tween );
		}
		
		go_Tip.SetActive( false );
		go_TipBG.SetActive( false );
		go_TipMask.transform.localPosition = new Vector3( go_TipMask.transform.localPosition.x, 1f, 10f );
	}

	void settingTipText( )
	{
		tk2dTextMesh			textMesh		=	null;
		AssetBundle				fontBundle		=	null;

		// The bundle name is the current language value followed by "_MainFont". The font comes
		// from its MainFontData object, and the text is then given the PackedTextMesh shader.
		fontBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle( GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont" );

		textMesh = go_Tip.GetComponent<tk2dTextMesh>( );
		textMesh.font = ((GameObject)fontBundle.Load( "MainFontData" )).GetComponent<tk2dFontData>( );
		textMesh.maxChars = 400;

		go_Tip.GetComponent<MeshRenderer>( ).material.shader = Shader.Find( "tk2d/Goodies/PackedTextMesh" );
	}

}
