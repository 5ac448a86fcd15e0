/*
 * Connects the game to Google Play Games services and exposes static wrappers for leaderboards and
 * achievements. Init registers static handlers on GooglePlayConnection.instance and
 * GooglePlayManager.instance, using both string-named events and C# delegate events. It then
 * toggles the connection. Each public static method forwards to a private static twin that calls
 * the plugin singleton. Loading leaderboards or achievements adds a one-shot listener that its
 * handler removes when the result arrives. The constants pair achievement display names with
 * achievement IDs and give one leaderboard ID per zone, for callers to pass to ReportAchievement,
 * SubmitScore and ShowLeaderBoard.
 */
using UnityEngine;
using System.Collections.Generic;
using UnionAssets.FLE;

public class GoogleGamePlayServiceManager : MonoBehaviour {			

	void Start () {
	}

	/// <summary>
	/// Static, so it can run without a component in the scene. Every listener and delegate is
	/// attached before ConncetButtonPress, so results raised by the connect call find their
	/// handlers already in place.
	/// </summary>
	public static void Init() {
		Debug.Log ("Init Google Play!!");
		//Init Google Play
		GooglePlayConnection.instance.addEventListener("player_connected", OnPlayerConnected);
		GooglePlayConnection.instance.addEventListener("player_disconnected", OnPlayerDisconnected);
		
		//Set Delegate for Connection Result
		GooglePlayConnection.ActionConnectionResultReceived += ActionConnectionResultReceived;	

		GooglePlayManager.instance.addEventListener("achievement_updated", OnAchievementUpdated);
		GooglePlayManager.instance.addEventListener("score_submited", OnScoreSubmited);
		GooglePlayManager.instance.addEventListener("score_request_received", OnScoreUpdated);
	
		
		GooglePlayManager.ActionGameRequestsAccepted += OnGameRequestAccepted;

		GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
		GooglePlayManager.ActionAvailableDeviceAccountsLoaded += ActionAvailableDeviceAccountsLoaded;

		GooglePlayManager.instance.addEventListener("achievements_loaded", OnAchievmnetsLoadedInfoListner);
		
	
		
		
		
		//Getting Current Connection State
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			OnPlayerConnected();
		} 
		// This call toggles rather than only connecting. With state STATE_CONNECTED, the line
		// above logs OnPlayerConnected and this call then disconnects. With any other state it
		// calls connect.
		ConncetButtonPress();
	}
	
	
	
	/// <summary>
	/// Unity calls this when the component is destroyed. It detaches handlers, and these are
	/// static, so they may have been attached by Init without any instance of this class.
	/// </summary>
	void OnDestroy() {
		
		// Each singleton is touched only while its IsDestroyed flag is false, because during
		// shutdown the plugin objects may already be gone.
		if(!GooglePlayConnection.IsDestroyed) {
			//removing all liseners	
			GooglePlayConnection.instance.removeEventListener ("player_connected", OnPlayerConnected);
			GooglePlayConnection.instance.removeEventListener ("player_disconnected", OnPlayerDisconnected);
			
			GooglePlayConnection.ActionConnectionResultReceived -= ActionConnectionResultReceived;	
		}
		if(!GooglePlayManager.IsDestroyed) {
			
			//Delegates
			GooglePlayManager.instance.removeEventListener ("achievement_updated", OnAchievementUpdated);
			GooglePlayManager.instance.removeEventListener ("score_submited", OnScoreSubmited);
			// Removing a delegate that was never added is a no-op in C#, so these -= lines have no
			// effect when no matching += ran.
			GooglePlayManager.ActionSendGiftResultReceived -= OnGiftResult;
			GooglePlayManager.ActionPendingGameRequestsDetected -= OnPendingGiftsDetected;
			GooglePlayManager.ActionGameRequestsAccepted -= OnGameRequestAccepted;
			GooglePlayManager.ActionAvailableDeviceAccountsLoaded -= ActionAvailableDeviceAccountsLoaded;
			GooglePlayManager.ActionOAuthTokenLoaded -= ActionOAuthTokenLoaded;
		
			GooglePlayManager.instance.removeEventListener ("achievements_loaded", OnAchievmnetsLoadedInfoListner);
		}
	}
	
	
	/// <summary>
	/// Logs the current state first, then picks the opposite action: disconnect when connected,
	/// connect in every other state.
	/// </summary>
	private static void ConncetButtonPress() {
	
		Debug.Log("GooglePlayManager State  : " + GooglePlayConnection.state.ToString()); 
		
		if(GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
			Debug.Log("Disconnecting from Play Service"); 
			GooglePlayConnection.instance.disconnect();
		} else {
			Debug.Log("Connecting to Play Service"); 
			GooglePlayConnection.instance.connect();
		}
	}

	/// <summary>
	/// The account list is not returned here; it arrives later through
	/// ActionAvailableDeviceAccountsLoaded, which Init subscribes.
	/// </summary>
	private void GetAccs() {
		GooglePlayManager.instance.RetrieveDeviceGoogleAccounts();
	}

	/// <summary>
	/// The token arrives asynchronously through ActionOAuthTokenLoaded, which Init subscribes.
	/// </summary>
	private void RetrieveToken() {
		GooglePlayManager.instance.LoadToken();
	}

    /// <summary>
    /// Each *_NAME constant pairs with the *_ID below it. Only the ID form is meant for the plugin
    /// calls such as ReportAchievement; the NAME is text and is not passed to any call here.
    /// </summary>
    public const string CLEARQUEST1_NAME = "There is a newbie in town"; // CLEAR BEGINER QUEST
    public const string CLEARQUEST1_ID = "YOUR_ACHIEVEMENT_ID_CLEARQUEST1";

    public const string CLEARZONE1_NAME = "Beginner"; // CLEAR ZONE_1
    public const string CLEARZONE1_ID = "YOUR_ACHIEVEMENT_ID_CLEARZONE1";

    public const string CLEARZONE2_NAME = "Hunter!"; // CLEAR ZONE_2
    public const string CLEARZONE2_ID = "YOUR_ACHIEVEMENT_ID_CLEARZONE2";

    public const string CLEARZONE3_NAME = "Let them come!"; // CLEAR ZONE_3
    public const string CLEARZONE3_ID = "YOUR_ACHIEVEMENT_ID_CLEARZONE3";

    public const string CLEARZONE4_NAME = "You Rock!"; // CLEAR ZONE_4
    public const string CLEARZONE4_ID = "YOUR_ACHIEVEMENT_ID_CLEARZONE4";

    public const string CLEARZONE5_NAME = "Master!"; // CLEAR ZONE_5
    public const string CLEARZONE5_ID = "YOUR_ACHIEVEMENT_ID_CLEARZONE5";

    public const string ERASESKELETON_NAME = "Bone Collector"; // ERASE SKELETON
    public const string ERASESKELETON_ID = "YOUR_ACHIEVEMENT_ID_ERASESKELETON";

    public const string ERASESUCCUBUS_NAME = "I don't have nightmare"; // ERASE SUCCUBUS
    public const string ERASESUCCUBUS_ID = "YOUR_ACHIEVEMENT_ID_ERASESUCCUBUS";

    public const string ERASEWEREWOLF_NAME = "Full Moon Hater"; // ERASE WEREWOLF
    public const string ERASEWEREWOLF_ID = "YOUR_ACHIEVEMENT_ID_ERASEWEREWOLF";

    public const string ERASEDULLAHAN_NAME = "Looking for your head?"; // ERASE DULLAHAN
    public const string ERASEDULLAHAN_ID = "YOUR_ACHIEVEMENT_ID_ERASEDULLAHAN";

    public const string ERASEGARGOYLE_NAME = "Church Builder"; // ERASE GARGOYLE
    public const string ERASEGARGOYLE_ID = "YOUR_ACHIEVEMENT_ID_ERASEGARGOYLE";

    public const string ERASEVAMPIRE_NAME = "Van Helsing!"; // ERASE VAMPIRE
    public const string ERASEVAMPIRE_ID = "YOUR_ACHIEVEMENT_ID_ERASEVAMPIRE";

    public const string ERASEELEMENTS_NAME = "I need fifth element"; // ERASE ELEMENTS
    public const string ERASEELEMENTS_ID = "YOUR_ACHIEVEMENT_ID_ERASEELEMENTS";

    public const string ERASEKERBEROS_NAME = "Hellgate Open!"; // ERASE KERBEROS
    public const string ERASEKERBEROS_ID = "YOUR_ACHIEVEMENT_ID_ERASEKERBEROS";

    public const string ERASEWERERAT_NAME = "The Pied Piper"; // ERASE WERERAT
    public const string ERASEWERERAT_ID = "YOUR_ACHIEVEMENT_ID_ERASEWERERAT";

    public const string ERASEZOMBIE_NAME = "Walking Dead"; // ERASE ZOMBIE
    public const string ERASEZOMBIE_ID = "YOUR_ACHIEVEMENT_ID_ERASEZOMBIE";

    public const string ERASEWITCH_NAME = "Witch Hunt"; // ERASE WITCH
    public const string ERASEWITCH_ID = "YOUR_ACHIEVEMENT_ID_ERASEWITCH";

    public const string ERASEBLACKTEMPLAR_NAME = "The Crusade!"; // ERASE BLACK_TEMPLAR
    public const string ERASEBLACKTEMPLAR_ID = "YOUR_ACHIEVEMENT_ID_ERASEBLACKTEMPLAR";

    public const string ERASEBLACKMAGICIAN_NAME = "Magician Hunt"; // ERASE BLACK_MAGICIAN
    public const string ERASEBLACKMAGICIAN_ID = "YOUR_ACHIEVEMENT_ID_ERASEBLACKMAGICIAN";

    public const string ERASEBLACKCLERIC_NAME = "Martydom?"; // ERASE BLACK_CLERIC
    public const string ERASEBLACKCLERIC_ID = "YOUR_ACHIEVEMENT_ID_ERASEBLACKCLERIC";

    public const string ERASEBLACKCARDINAL_NAME = "Slaughter"; // ERASE BLACK_CARDINAL
    public const string ERASEBLACKCARDINAL_ID = "YOUR_ACHIEVEMENT_ID_ERASEBLACKCARDINAL";

    public const string COLLECTCHARACTER_NAME = "All for One!"; // COLLECT ALL CHARACTER
    public const string COLLECTCHARACTER_ID = "YOUR_ACHIEVEMENT_ID_COLLECTCHARACTER";

    public const string CLEARALLHIDDEN_NAME = "Hidden Catch!"; // CLEAR ALL HIDDEN
    public const string CLEARALLHIDDEN_ID = "YOUR_ACHIEVEMENT_ID_CLEARALLHIDDEN";

    public const string COLLECTREVOLVER_NAME = "Revolver Mania"; // COLLECT REVOLVER
    public const string COLLECTREVOLVER_ID = "YOUR_ACHIEVEMENT_ID_COLLECTREVOLVER";

    public const string COLLECTSHOTGUN_NAME = "Shotgun Mania"; // COLLECT SHOTGUN
    public const string COLLECTSHOTGUN_ID = "YOUR_ACHIEVEMENT_ID_COLLECTSHOTGUN";

    public const string COLLECTRIFLE_NAME = "Rifle Mania"; // COLLECT RIFGLE
    public const string COLLECTRIFLE_ID = "YOUR_ACHIEVEMENT_ID_COLLECTRIFLE";

    public const string COLLECTMACHINE_NAME = "Machine Mania"; // COLLECT MACHINE
    public const string COLLECTMACHINE_ID = "YOUR_ACHIEVEMENT_ID_COLLECTMACHINE";

    public const string COLLECTWEAPON_NAME = "You have an armory!"; // COLLECT ALL WEAPONS
    public const string COLLECTWEAPON_ID = "YOUR_ACHIEVEMENT_ID_COLLECTWEAPON";

    /// <summary>
    /// Leaderboard IDs, one per zone. Pass one to SubmitScore or ShowLeaderBoard.
    /// </summary>
    public const string ZONE_1_HIGH_SCORE = "YOUR_LEADERBOARD_ID_ZONE_1";
    public const string ZONE_2_HIGH_SCORE = "YOUR_LEADERBOARD_ID_ZONE_2";
    public const string ZONE_3_HIGH_SCORE = "YOUR_LEADERBOARD_ID_ZONE_3";
    public const string ZONE_4_HIGH_SCORE = "YOUR_LEADERBOARD_ID_ZONE_4";
    public const string ZONE_5_HIGH_SCORE = "YOUR_LEADERBOARD_ID_ZONE_5";

	// LOAD LEADER BOARDS
	public static void LoadLeaderBoards(){
		loadLeaderBoards ();
	}
	
	/// <summary>
	/// The listener is attached before the load request so the reply cannot be missed.
	/// OnLeaderBoardsLoaded detaches it, so each call gets a single callback.
	/// </summary>
	private static void loadLeaderBoards() {
		
		//Subscribe to events
		GooglePlayManager.instance.addEventListener("leaderboards_loaded", OnLeaderBoardsLoaded);	
		GooglePlayManager.instance.LoadLeaderBoards();
	}

	// Show LeaderBoard
	public static void ShowLeaderBoard(string id){
		showLeaderBoard (id);
	}

	private static void showLeaderBoard(string id) {
		// The id should be one of the ZONE_*_HIGH_SCORE constants.
		GooglePlayManager.instance.ShowLeaderBoardById(id);
	}

	// Submit Score
	public static void SubmitScore(string id,int score){
		submitScore (id, score);
	}
	
	private static void submitScore(string id,int score) {
		// Sends the raw int score. The outcome is reported through the score_submited listener
		// attached in Init.
		GooglePlayManager.instance.SubmitScoreById (id, score);
	}

	// Show Achievements UI
	public static void ShowAchievementsUI(){
		showAchievementsUI ();
	}

	private static void showAchievementsUI() {
		Debug.Log ("Showing Achievement UI");
		GooglePlayManager.instance.ShowAchievementsUI();
	}

	// Load Achievements
	public static void LoadAchievements(){
		loadAchievements ();
	}

	/// <summary>
	/// Same one-shot pattern as loadLeaderBoards. The OnAchievmnetsLoadedInfoListner listener
	/// attached in Init stays subscribed, so it also receives this achievements_loaded event.
	/// </summary>
	private static void loadAchievements() {
		Debug.Log ("Loading Achievement Data");
		GooglePlayManager.instance.addEventListener("achievements_loaded", OnAchievementsLoaded);
		
		GooglePlayManager.instance.LoadAchievements();
	}

	// ReportAchievements
	public static void ReportAchievement(string value){
		reportAchievement (value);
	}


	
	private static void reportAchievement(string value) {
		Debug.Log ("Reporting achievement_prime");
		// Expects one of the *_ID constants. The plugin reports the result through
		// achievement_updated, handled by OnAchievementUpdated.
		GooglePlayManager.instance.reportAchievementById(value);
	}

	public static void IncrementAchievement(){
		incrementAchievement ();
	}

	private static void incrementAchievement() {
		Debug.Log ("Increamenting achievement_bored");
	}
	
	private void revealAchievement() {
		Debug.Log ("Revealing achievement_humble");
		
		// Uses a fixed literal ID rather than one of the constants above.
		GooglePlayManager.instance.RevealAchievement("achievement_hidden_achievement_example");
	}
	
	private void ResetAchievement() {
	}
	
	private void ResetAllAchievements() {
		// Asks the plugin to reset every achievement, not a single one.
		GooglePlayManager.instance.ResetAllAchievements();
	}

	public void clearDefaultAccount() {
		// Goes through GooglePlusAPI rather than GooglePlayManager, so it does not touch the
		// connection state tracked above.
		GooglePlusAPI.instance.ClearDefaultAccount();
	}
	
	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------
	
	private static void OnAchievmnetsLoadedInfoListner() {
	}
	
	
	//--------------------------------------
	//  EVENTS
	//--------------------------------------
	
	private static void OnAchievementsLoaded(CEvent e) {
		// Detaches first, so a later LoadAchievements adds one fresh listener instead of stacking
		// a second one.
		GooglePlayManager.instance.removeEventListener("achievements_loaded", OnAchievementsLoaded);
		
		
		GooglePlayResult result = e.data as GooglePlayResult;
		
		if(result.isSuccess) {
			// On success the count is read from the manager's cached achievements list, not from
			// the event data.
			Debug.Log("Total Achievement : " + GooglePlayManager.instance.achievements.Count.ToString());
		} else {
			Debug.Log("OnAchievementsLoaded : " + result.message);
		}
		
		
	}

	private static void OnAchievementUpdated(CEvent e) {
		// The event data is cast to GP_GamesResult, which carries the achievement ID along with
		// the status message.
		GP_GamesResult res = e.data as GP_GamesResult;
		Debug.Log("Achievement Updated : Id : " + res.achievementId + "\n status : "  + res.message);
	}

	private static void OnLeaderBoardsLoaded(CEvent e) {
		// Detaches before checking the result, so failed loads are also one-shot. UpdateBoardInfo
		// runs on success and on failure alike.
		GooglePlayManager.instance.removeEventListener("leaderboards_loaded", OnLeaderBoardsLoaded);
		GooglePlayResult result = e.data as GooglePlayResult;
		if(result.isSuccess) {
		}
		
		UpdateBoardInfo();
	}
	
	private static void UpdateBoardInfo() {
		
	}
	
	//Events
	private static void OnScoreSubmited(CEvent e) {
		GooglePlayResult res = e.data as GooglePlayResult;
		Debug.Log("OnScoreSubmit : " + res.message);
	}
	
	/// <summary>
	/// Attached in Init to score_request_received. It takes no event argument and only refreshes
	/// board info.
	/// </summary>
	private static void OnScoreUpdated() {
		UpdateBoardInfo();
	}
	
	private static void OnPlayerDisconnected() {
		Debug.Log("OnPlayerDisconnected");
	}
	
	private static void OnPlayerConnected() {
		Debug.Log("OnPlayerConnected");
	}
	

	

	
	/// <summary>
	/// Raised through the static delegate attached in Init. The numeric code is logged only when
	/// the connection attempt fails.
	/// </summary>
	private static void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
		if(result.IsSuccess) {
			Debug.Log("Connected!");
		} else {
			Debug.Log("Connected failed with code: " + result.code.ToString());
		}	
		
		// A banner line that marks the end of each connection result in the log.
		Debug.Log("@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@@");
	}
	
	
	//-------------------------------------
	//  Gifts
	//-------------------------------------
	
	private void OnGiftResult(GooglePlayGiftRequestResult result) {
		
	}
	
	private void OnPendingGiftsDetected(List<GPGameRequest> gifts) {
	}
	
	
	private void OnPromtGiftDialogClose(AndroidDialogResult res) {
	}
	
	/// <summary>
	/// Attached in Init and detached in OnDestroy. It receives the list of accepted game requests.
	/// </summary>
	private static void OnGameRequestAccepted(List<GPGameRequest> gifts) {
	}
	
	
	
	/// <summary>
	/// Receives the device account names requested by GetAccs.
	/// </summary>
	private static void ActionAvailableDeviceAccountsLoaded(List<string>accounts) {
		
	}
	
	private void SighDialogComplete(AndroidDialogResult res) {
	}
	
	/// <summary>
	/// Receives the OAuth token string requested by RetrieveToken.
	/// </summary>
	private static void ActionOAuthTokenLoaded(string token) {
	}
}
