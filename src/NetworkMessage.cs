/*
 * Drives one modal panel, the scene object UI_NetworkMessage, which shows a localized network
 * message with optional Yes/No button pairs. The panel is shown by moving it to the local origin
 * and hidden by moving it back to y 640, and the constructor starts it hidden. initNetworkMessage
 * or initNetworkFileMessage fills and shows it. onClickNetworkMessageTrue and
 * onClickNetworkMessageFalse disable the buttons, pass the answer to GameManager and hide the
 * panel again. Every child is looked up by name on each call, so those child names must exist
 * under the panel.
 */
using UnityEngine;
using System;

public class NetworkMessage {

	/// <summary>
	/// Panel root, found once by the constructor; all other members search its children by name.
	/// </summary>
	GameObject go_Network;

	public NetworkMessage( )
	{
		// If no object has this name, Find returns null and the next line throws.
		go_Network = GameObject.Find( "UI_NetworkMessage" );

		go_Network.transform.localPosition = new Vector3( 0f, 640f, 0f );
	}

	~NetworkMessage( )
	{}

	public void initNetworkMessage( int messageIndex, int buttonIndex )
	{
		GameObject	go	=	null;
		tk2dTextMesh	textMesh	=	null;

		go_Network.transform.localPosition = new Vector3( 0f, 0f, 0f );

		go = go_Network.transform.FindChild( "NetworkMessage_BG" ).gameObject;
		go.SetActive( true );

		string currentLanguage = GameManager.SharedGameManager.GetCurrentLanguage( );

		// The language code is parsed as an integer and, unless zero, lowered by one to give the
		// font index: "2" selects font 1, while both "0" and "1" select font 0.
		int convertLanguage = Convert.ToInt32( currentLanguage );
		
		if( convertLanguage != 0 ){ convertLanguage -= 1; }
		string currentLanguageString = convertLanguage.ToString( );


		go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
		// Default message height for layouts with buttons; buttonIndex -1 lowers it to y 330
		// further down.
		go.transform.localPosition = new Vector3( 568f, 350f, 0f );
		textMesh = go.GetComponent<tk2dTextMesh>( );
		textMesh.font = GameManager.SharedGameManager.GetMono( ).GetComponent<FontData>( ).GetFontData( int.Parse( currentLanguageString ) );
		go.SetActive( true );

		// Both Yes/No pairs start hidden, so only the pair chosen by buttonIndex below ends up
		// visible.
		for( int i = 0; i < 2; i++ )
		{
			go = go_Network.transform.FindChild( "NetworkMessage_Yes_" + i ).gameObject;
			go.SetActive( false );
			go = go_Network.transform.FindChild( "NetworkMessage_No_" + i ).gameObject;
			go.SetActive( false );
		}

		// messageIndex 1 to 4 picks text table entries 17, 15, 13 and 16; any other value keeps
		// whatever text the message already had.
		switch( messageIndex )
		{
		case 1:
			go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
			textMesh = go.GetComponent<tk2dTextMesh>( );
			textMesh.text = GameManager.SharedGameManager.GetTextDataTable( "17" )[GameManager.SharedGameManager.GetCurrentLanguageValue( )];
			break;

		case 2:
			go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
			textMesh = go.GetComponent<tk2dTextMesh>( );
			textMesh.text = GameManager.SharedGameManager.GetTextDataTable( "15" )[GameManager.SharedGameManager.GetCurrentLanguageValue( )];
			break;

		case 3:
			go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
			textMesh = go.GetComponent<tk2dTextMesh>( );
			textMesh.text = GameManager.SharedGameManager.GetTextDataTable( "13" )[GameManager.SharedGameManager.GetCurrentLanguageValue( )];
			break;

		case 4:
			go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
			textMesh = go.GetComponent<tk2dTextMesh>( );
			textMesh.text = GameManager.SharedGameManager.GetTextDataTable( "16" )[GameManager.SharedGameManager.GetCurrentLanguageValue( )];
			break;
			
		default:
			break;
		}

		// buttonIndex -1 means no buttons and a lower message; 1 and 2 show pair 0 or pair 1; any
		// other value shows no buttons at the default height.
		switch( buttonIndex )
		{
		case -1:
			go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
			go.transform.localPosition = new Vector3( 568f, 330f, 0f );
			break;
			
		case 1:
			go = go_Network.transform.FindChild( "NetworkMessage_Yes_0" ).gameObject;
			go.SetActive( true );
			go = go_Network.transform.FindChild( "NetworkMessage_No_0" ).gameObject;
			go.SetActive( true );
			break;
			
		case 2:
			go = go_Network.transform.FindChild( "NetworkMessage_Yes_1" ).gameObject;
			go.SetActive( true );
			go = go_Network.transform.FindChild( "NetworkMessage_No_1" ).gameObject;
			go.SetActive( true );
			break;
			
		default:
			break;
		}

		// Enables the tk2dButton on all four buttons, including the pair that stays hidden.
		setNetworkMessageButton( true );
	}

	/// <summary>
	/// Shows a progress message with no buttons, built from text entry 17 with a counter appended:
	/// fileIndex 3 and fileMaxIndex 10 give " (3/10)". Unlike initNetworkMessage, it leaves the
	/// buttons' enabled state as it was.
	/// </summary>
	public void initNetworkFileMessage( int fileIndex, int fileMaxIndex )
	{
		GameObject	go	=	null;
		tk2dTextMesh	textMesh	=	null;
		
		go_Network.transform.localPosition = new Vector3( 0f, 0f, 0f );
		
		go = go_Network.transform.FindChild( "NetworkMessage_BG" ).gameObject;
		go.SetActive( true );
		
		string currentLanguage = GameManager.SharedGameManager.GetCurrentLanguage( );
		
		int convertLanguage = Convert.ToInt32( currentLanguage );
		
		if( convertLanguage != 0 ){ convertLanguage -= 1; }
		string currentLanguageString = convertLanguage.ToString( );
		
		
		go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
		go.transform.localPosition = new Vector3( 568f, 350f, 0f );
		textMesh = go.GetComponent<tk2dTextMesh>( );
		textMesh.font = GameManager.SharedGameManager.GetMono( ).GetComponent<FontData>( ).GetFontData( int.Parse( currentLanguageString ) );
		go.SetActive( true );
		
		for( int i = 0; i < 2; i++ )
		{
			go = go_Network.transform.FindChild( "NetworkMessage_Yes_" + i ).gameObject;
			go.SetActive( false );
			go = go_Network.transform.FindChild( "NetworkMessage_No_" + i ).gameObject;
			go.SetActive( false );
		}

		go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
		textMesh = go.GetComponent<tk2dTextMesh>( );
		textMesh.text = GameManager.SharedGameManager.GetTextDataTable( "17" )[GameManager.SharedGameManager.GetCurrentLanguageValue( )] + " (" + fileIndex + "/" + fileMaxIndex + ")";
		
		go = go_Network.transform.FindChild( "NetworkMessage_Message" ).gameObject;
		go.transform.localPosition = new Vector3( 568f, 330f, 0f );
	}

	/// <summary>
	/// The buttons are disabled before the result is reported, and afterwards the panel is moved
	/// back to its hidden position.
	/// </summary>
	public void onClickNetworkMessageTrue( )
	{
		Debug.Log( "Click True" );
		setNetworkMessageButton( false );
		GameManager.SharedGameManager.ResponesNetWorkButtonResult( true );
		completeNetworkMessage( );
	}

	public void onClickNetworkMessageFalse( )
	{
		Debug.Log( "Click False" );
		setNetworkMessageButton( false );
		GameManager.SharedGameManager.ResponesNetWorkButtonResult( false );
		completeNetworkMessage( );
	}

	/// <summary>
	/// Hides the panel by restoring the constructor's y 640; the children's active states are left
	/// as they are.
	/// </summary>
	public void completeNetworkMessage( )
	{
		go_Network.transform.localPosition = new Vector3( 0f, 640f, 0f );
	}

	/// <summary>
	/// Toggles only the tk2dButton components, not whether the objects are active, for both pair
	/// indices 0 and 1.
	/// </summary>
	void setNetworkMessageButton( bool value )
	{
		GameObject	go	=	null;
		tk2dButton	touch	=	null;

		for( int i = 0; i < 2; i++ )
		{
			go = go_Network.transform.FindChild( "NetworkMessage_Yes_" + i ).gameObject;
			touch = go.GetComponent<tk2dButton>( );
			touch.enabled = value;

			go = go_Network.transform.FindChild( "NetworkMessage_No_" + i ).gameObject;
			touch = go.GetComponent<tk2dButton>( );
			touch.enabled = value;
		}
	}
}
