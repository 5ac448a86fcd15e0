/*
 * Drives the stage-start cut-in. A player panel slides into view (in the boss variant a boss panel
 * follows), a "Ready" sign appears, then a "Go" sign, and the panels slide away before the game
 * timer starts and play is enabled. Each step is an iTween tween whose completion sends a message
 * named after the next step (ActionReadyNormal1, SetCutInReady and so on) to the Mono object. The
 * sequence runs: entry setup, action steps, setCutInReady, complete, ending, end. initSettingCutIn
 * must run first, and the isReady and completion flags hold a completion request that arrives
 * before the Ready sign shows.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class CutIn
{
	private const int STANDARD_LAYER = 10000;
	
	private const string METHOD_0 = "Item";
	private const string METHOD_1 = "Weapon";
	private const string METHOD_2 = "Character";
	private const string METHOD_3 = "Boss";
	
	private const string PLAYER_0 = "Aeas";
	private const string PLAYER_1 = "Sarah";
	private const string PLAYER_2 = "Aaron";
	
	private const string BOSS_0 = "Werewolf";
	private const string BOSS_1 = "Jinn";
	private const string BOSS_2 = "Behemoth";
	private const string BOSS_3 = "Efreet";
	private const string BOSS_4 = "Kraken";
	private const string BOSS_5 = "Vampire";
	private const string BOSS_6 = "Lich";
	private const string BOSS_7 = "BlackCardinal";
	
	/// <summary>
	/// Added to the character's x and y scale during the drop in actionReadyNormal1, so a scale of
	/// 1 grows to 1.3; actionReadyNormal2 later sets it back to exactly 1.
	/// </summary>
	private const float ANIMATION_SCALE = 0.3f;
	/// <summary>
	/// Tween durations and delays in seconds. ANIMATION_GAP_1 is used in multiples, e.g. 0.12 s and
	/// 0.18 s in endingCutInReadyNormal.
	/// </summary>
	private const float ANIMATION_TIME_0 = 0.25f;
	private const float ANIMATION_TIME_1 = 0.1f;
	private const float ANIMATION_TIME_2 = 0.1f;
	private const float ANIMATION_TIME_3 = 0.15f;
	private const float ANIMATION_GAP_0 = 0.1f;
	private const float ANIMATION_GAP_1 = 0.06f;
	
	/// <summary>
	/// Resting local positions of the cut-in character sprites. The three player pairs are slide
	/// targets in actionReadyNormal2 and initCutInReadyBoss; the WEREWOLF, SPIRIT, VAMPIRE, LICH
	/// and BLACKCARDINAL pairs are used by actionReadyBoss1.
	/// </summary>
	private const float AEAS_X = 445f;		private const float AEAS_Y = 228f;	
	private const float SARAH_X = 445f;		private const float SARAH_Y = 223f;	
	private const float AARON_X = 445f;		private const float AARON_Y = 235f;	
	private const float WEREWOLF_X = 790f;	private const float WEREWOLF_Y = 254f;	
	private const float WEREWOLFALPHA_X = 780f;	private const float WEREWOLFALPHA_Y = 274f;	
	private const float SPIRIT_X = 790f;	private const float SPIRIT_Y = 262f;	
	private const float JINN_X = 790f;		private const float JINN_Y = 262f;	
	private const float BEHEMOTH_X = 790f;	private const float BEHEMOTH_Y = 262f;	
	private const float EFREET_X = 790f;	private const float EFREET_Y = 282f;	
	private const float KRAKEN_X = 705f;	private const float KRAKEN_Y = 310f;	
	private const float BEHEMOTHALPHA_X = 720f;	private const float BEHEMOTHALPHA_Y = 335f;	
	private const float EFREETALPHA_X = 790f;	private const float EFREETALPHA_Y = 302f;	
	private const float VAMPIRE_X = 790f;	private const float VAMPIRE_Y = 273f;	
	private const float VAMPIREALPHA_X = 760f;	private const float VAMPIREALPHA_Y = 285f;	
	private const float VAMPIREDRAIN_X = 790f;	private const float VAMPIREDRAIN_Y = 235f;	
	private const float LICH_X = 782f;	private const float LICH_Y = 248f;	
	private const float BLACKCARDINAL_X = 782f;	private const float BLACKCARDINAL_Y = 256.5f;	
	
	private const float BACK_0_X = -220f;	private const float BACK_0_Y = -75f;	private const float BACK_0_RZ = 110f;	
	private const float BACKALPHA_0_X = 555f;	private const float BACKALPHA_0_Y = 180f;	
	private const float BACK_1_X = -150f;		private const float BACK_1_Y = 108f;	private const float BACK_1_RZ = 20f;	
	private const float BACKALPHA_1_X = 609f;	private const float BACKALPHA_1_Y = 412f;	
	private const float BACK_2_X = -28f;	private const float BACK_2_Y = 150f;	private const float BACK_2_RZ = 20f;	
	private const float BACKALPHA_2_X = 759f;	private const float BACKALPHA_2_Y = 444f;	
	private const float BACK_3_X = 90f;		private const float BACK_3_Y = 113f;	private const float BACK_3_RZ = -30f;	
	private const float BACKALPHA_3_X = 887f;	private const float BACKALPHA_3_Y = 404f;	
	private const float BACK_4_X = 187f;	private const float BACK_4_Y = 47f;		private const float BACK_4_RZ = -60f;	
	private const float BACKALPHA_4_X = 987f;	private const float BACKALPHA_4_Y = 314f;	
	private const float BACK_DEFAULT_X = -30f;	private const float BACK_DEFAULT_Y = -40f;
	
	/// <summary>
	/// Looked up in initSettingCutIn; the other methods dereference these without null checks, so
	/// initSettingCutIn has to run before any of them.
	/// </summary>
	private GameObject go_CutIn;
	private GameObject go_Player;
	private GameObject go_Boss;
	private GameObject go_Monster;
	/// <summary>
	/// Every oncomplete message in this class is sent here. Several ScaleFrom tweens also run on
	/// this object, animating its scale from 0.9 back to its current value, and their completion is
	/// what advances the sequence.
	/// </summary>
	private GameObject go_Mono;
	
	/// <summary>
	/// Set from methodName by initCutIn and reset to empty by initSettingCutIn.
	/// </summary>
	private string method;
	
	/// <summary>
	/// True from the start of an entry animation until setCutInReady runs; while it is true the
	/// complete methods only record the request.
	/// </summary>
	private bool isReady;
	/// <summary>
	/// Record that a completion was requested, so setCutInReady can replay it. Only
	/// initSettingCutIn clears them, so once one is set, every later setCutInReady goes straight on
	/// to the Go step until initSettingCutIn runs again.
	/// </summary>
	private bool isNormalComplete;
	private bool isBossComplete;
	
	static Dictionary<string, int> ru;
	static Dictionary<string, int> rv;
	static Dictionary<string, int> rw;
	static Dictionary<string, int> rx;
	static Dictionary<string, int> ry;
	static Dictionary<string, int> rz;
	static Dictionary<string, int> sa;
	static Dictionary<string, int> sb;
	static Dictionary<string, int> sc;
	static Dictionary<string, int> se;
	static Dictionary<string, int> sf;
	static Dictionary<string, int> sg;
	static Dictionary<string, int> sh;
	static Dictionary<string, int> si;
	static Dictionary<string, int> sj;
	static Dictionary<string, int> sk;
	static Dictionary<string, int> sl;
	static Dictionary<string, int> sm;
	static Dictionary<string, int> so;
	static Dictionary<string, int> sq;
	static Dictionary<string, int> sr;
	static Dictionary<string, int> ss;
	
	public CutIn() {}	
	~CutIn() {}	
	
	public void setCutInSprite()
	{
		settingCutInSprite();
	}
	
	public void removeCutInSprite()
	{
		removingCutInSprite();
	}
	
	/// <summary>
	/// Finds the cut-in root and its three panels, hides them and the Ready and Go signs, and
	/// clears the method string and all three flags.
	/// </summary>
	public void initSettingCutIn()
	{
		go_Mono = GameObject.Find("Mono");
		
		go_CutIn = GameObject.Find("UI_CutIn");
		
		go_CutIn.transform.FindChild("CutIn_Ready").gameObject.SetActive(false);
		go_CutIn.transform.FindChild("CutIn_Go").gameObject.SetActive(false);
		
		go_Player = go_CutIn.transform.FindChild("CutIn_Player").gameObject;
		go_Player.SetActive(false);
		
		go_Boss = go_CutIn.transform.FindChild("CutIn_Boss").gameObject;
		go_Boss.SetActive(false);
		
		go_Monster = go_CutIn.transform.FindChild("CutIn_Monster").gameObject;
		go_Monster.SetActive(false);
		
		method = string.Empty;
		isReady = false;
		isNormalComplete = false;
		isBossComplete = false;
	}
	
	
	/// <summary>
	/// Picks the setup by character name. Werewolf, Vampire, Lich and BlackCardinal each have their
	/// own method, and Jinn, Behemoth, Efreet and Kraken share initSpirit. The three player names
	/// share initPlayer. methodName is stored before the dispatch.
	/// </summary>
	public void initCutIn(string name, string skill, string methodName)
	{
		method = methodName;
		
		switch(name)
		{
		case BOSS_0:
			
			initWereWolf(name, skill);
				
			break;
		case BOSS_1:
			
			initSpirit(name, skill);

			break;	
		case BOSS_2:

			initSpirit(name, skill);

			break;	
		case BOSS_3:

			initSpirit(name, skill);

			break;
		case BOSS_4:

			initSpirit(name, skill);
			
			break;
		case BOSS_5:
			
			initVampire(name, skill);
			
			break;	
		case BOSS_6:
			
			initLich(name, skill);			

			break;
		case BOSS_7:

			initBlackCardinal(name, skill);			

			break;
		case PLAYER_0:
			
			initPlayer(name, skill);
			
			break;
		case PLAYER_1:
			
			initPlayer(name, skill);
			
			break;
		case PLAYER_2:
			
			initPlayer(name, skill);
			
			break;
		// Any name not listed above ends here, and initRush receives no skill.
		default:

			initRush(name);

			break;	
		}
	}
	
	/// <summary>
	/// Reached when an entry animation's last tween completes. Shows Ready, hides Go, then replays
	/// a held completion. The normal flag is checked first, so if both flags are set only the
	/// normal path runs.
	/// </summary>
	public void setCutInReady()
	{
		go_CutIn.transform.FindChild("CutIn_Ready").gameObject.SetActive(true);
		go_CutIn.transform.FindChild("CutIn_Go").gameObject.SetActive(false);
		
		// Cleared before the flag check because the complete methods do nothing while isReady is
		// true; with the order reversed a held request would never be played.
		isReady = false;
		
		if(isNormalComplete)
		{
			completeCutInReadyNormal();
		}
		else if(isBossComplete)
		{
			completeCutInReadyBoss();
		}
		
		// Called whether or not a completion was replayed.
		GameManager.SharedGameManager.StageControllerUIResponesStartDropAnimation();
	}
	
	
//-------------------------------------------------------------
	public void initCutInReadyNormal()
	{
		// Starts the normal entry. Shows the player panel and marks it not yet ready, then loads
		// the sprite "CutIn_" plus the PlayerName property and hides the character, lights and
		// label. The panel then slides to local x 0 over 0.15 s, after which ActionReadyNormal1 is
		// sent. On later runs the slide starts from x -1136, where endCutInReadyNormal leaves the
		// panel.
		GameObject go = null;
		tk2dSprite sp = null;
		string name = null;
		
		Hashtable ht = new Hashtable();
		
	    go_Player.SetActive(true);
		isReady = true;
		
		name = GameManager.SharedGameManager.InGamePropertyList["PlayerName"];
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		sp = go.GetComponent<tk2dSprite>();
		sp.SetSprite("CutIn_"+name);
		go.SetActive(false);
		
		// Places the hidden character at its drop spot for the three known players; any other name
		// leaves the position as it was.
		switch(name)
		{
		case PLAYER_0:
			go.transform.localPosition = new Vector3(568f, 296f, 0f);
			break;
		case PLAYER_1:
			go.transform.localPosition = new Vector3(568f, 280f, 0f);
			break;
		case PLAYER_2:
			go.transform.localPosition = new Vector3(568f, 285f, 0f);
			break;
		default:
			break;
		}
		
		// Thirteen children named CutIn_Light_0 to CutIn_Light_12 are expected; if one is absent,
		// FindChild returns null and the .gameObject access throws.
		for(int i = 0 ; i < 13 ; i++)
		{
			go = go_Player.transform.FindChild("CutIn_Light_"+i.ToString()).gameObject;
			go.SetActive(false);
		}
		
		go = go_Player.transform.FindChild("CutIn_Label").gameObject;
		go.SetActive(false);
		
		// Shown at once so it slides in together with the panel.
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		go.SetActive(true);
		
		
		ht.Add("islocal", true);
		ht.Add("x", 0);
		ht.Add("easetype", iTween.EaseType.linear);
		ht.Add("time", ANIMATION_TIME_3);
		ht.Add("oncompletetarget", go_Mono);
		ht.Add("oncomplete", "ActionReadyNormal1");
		
		iTween.MoveTo(go_Player, ht);
		
	}
	
	/// <summary>
	/// Drops the character in: MoveFrom starts it 640 units below its current y and returns it over
	/// 0.1 s while it grows by ANIMATION_SCALE; the move's completion sends ActionReadyNormal2.
	/// </summary>
	public void actionReadyNormal1()
	{
		GameObject go = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		go.SetActive(true);
		
		ht_0000.Add("islocal", true);
		ht_0000.Add("y", go.transform.localPosition.y-640f);
		ht_0000.Add("easetype", iTween.EaseType.linear);
		ht_0000.Add("time", ANIMATION_TIME_1);
		ht_0000.Add("oncompletetarget", go_Mono);
		ht_0000.Add("oncomplete", "ActionReadyNormal2");
		
		iTween.MoveFrom(go, ht_0000);
		
		ht_0001.Add("islocal", true);
		ht_0001.Add("scale", go.transform.localScale+new Vector3(ANIMATION_SCALE, ANIMATION_SCALE, 0f));
		ht_0001.Add("easetype", iTween.EaseType.linear);
		ht_0001.Add("time", ANIMATION_TIME_1);
		
		iTween.ScaleTo(go, ht_0001);
		
		// Each light is first pushed 1136 right, then MoveFrom starts it 2272 left of that (1136
		// left of where it began), so it sweeps 2272 units rightward in 0.2 s. Delays of 0.05 s
		// per index stagger them; light 12 starts at 0.6 s. endCutInReadyNormal takes the 1136
		// back off.
		for(int i = 0 ; i < 13 ; i++)
		{
			Hashtable ht = new Hashtable();
			
			go = go_Player.transform.FindChild("CutIn_Light_"+i.ToString()).gameObject;
			go.transform.localPosition = go.transform.localPosition + new Vector3(1136f, 0, 0);
			go.SetActive(true);
			
			ht.Add("delay", 0.05f*i);
			ht.Add("islocal", true);
			ht.Add("x", go.transform.localPosition.x-2272f);
			ht.Add("easetype", iTween.EaseType.linear);
			ht.Add("time", 0.2f);
			
			iTween.MoveFrom(go, ht);
		}
	}
	
	/// <summary>
	/// Moves the character from its drop spot to its resting position for the current player and
	/// returns it to scale 1, both starting after 0.1 s and lasting 0.1 s.
	/// </summary>
	public void actionReadyNormal2()
	{
		GameObject go = null;
		string name = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		Hashtable ht_0002 = new Hashtable();
		
		name = GameManager.SharedGameManager.InGamePropertyList["PlayerName"];
		
		switch(name)
		{
		case PLAYER_0:
			ht_0000.Add("position", new Vector3(AEAS_X, AEAS_Y,0f));
			break;
		case PLAYER_1:
			ht_0000.Add("position", new Vector3(SARAH_X, SARAH_Y, 0f));
			break;
		case PLAYER_2:
			ht_0000.Add("position", new Vector3(AARON_X, AARON_Y, 0f));
			break;
		default:
			break;
		}
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		
		ht_0000.Add("delay", ANIMATION_TIME_1);
		ht_0000.Add("islocal", true);
		ht_0000.Add("easetype", iTween.EaseType.linear);
		ht_0000.Add("time", ANIMATION_TIME_1);
		
		iTween.MoveTo(go, ht_0000);
		
		ht_0001.Add("delay", ANIMATION_TIME_1);
		ht_0001.Add("islocal", true);
		ht_0001.Add("scale", new Vector3(1f, 1f, 1f));
		ht_0001.Add("easetype", iTween.EaseType.linear);
		ht_0001.Add("time", ANIMATION_TIME_1);
		
		iTween.ScaleTo(go, ht_0001);
		
		// With a 0.6 s delay and 0.1 s length, SetCutInReady arrives 0.7 s after this method runs,
		// after the move and scale above have finished at 0.2 s.
		ht_0002.Add("delay", 0.6f);
		ht_0002.Add("islocal", true);
		ht_0002.Add("scale",  new Vector3(0.9f, 0.9f, 0.9f));
		ht_0002.Add("easetype", iTween.EaseType.linear);
		ht_0002.Add("time", ANIMATION_TIME_1);
		ht_0002.Add("oncompletetarget", go_Mono);
		ht_0002.Add("oncomplete", "SetCutInReady");
		
		iTween.ScaleFrom(go_Mono, ht_0002);
		
	}
	
	
	/// <summary>
	/// Records the request; unless the entry is still running, it swaps Ready for Go, notifies the
	/// stage controller, and after a 0.5 s tween on Mono sends EndingCutInReadyNormal. When isReady
	/// is true, setCutInReady calls this again later.
	/// </summary>
	public void completeCutInReadyNormal()
	{
		GameObject go = null;
		
		Hashtable ht = new Hashtable();
		
		isNormalComplete = true;
		
		if(!isReady)
		{
			go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
			go.SetActive(true);
			
			go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
			go.SetActive(false);
		
			ht.Add("islocal", true);
			ht.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
			ht.Add("easetype", iTween.EaseType.linear);
			ht.Add("time", 0.5f);
			ht.Add("oncompletetarget", go_Mono);
			ht.Add("oncomplete", "EndingCutInReadyNormal");
			
			iTween.ScaleFrom(go_Mono, ht);
			
			GameManager.SharedGameManager.StageControllerUIReponesStageGoSign();
		}
	}
	
	/// <summary>
	/// Slides the player character, then the background 0.06 s later, 1136 units left over 0.15 s
	/// each; the background finishes at 0.18 + 0.15 = 0.33 s and sends EndCutInReadyNormal.
	/// </summary>
	public void endingCutInReadyNormal()
	{
		GameObject go = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		
		go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
		go.SetActive(false);
		
		go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
		go.SetActive(false);
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		
		ht_0000.Add("delay", ANIMATION_GAP_1*2);
		ht_0000.Add("islocal", true);
		ht_0000.Add("x" , go.transform.localPosition.x-1136f);
		ht_0000.Add("time",ANIMATION_TIME_3);
		
		iTween.MoveTo(go, ht_0000);
		
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		
		ht_0001.Add("delay", ANIMATION_GAP_1*3);
		ht_0001.Add("islocal", true);
		ht_0001.Add("x" , go.transform.localPosition.x-1136f);
		ht_0001.Add("time",ANIMATION_TIME_3);
		ht_0001.Add("oncompletetarget", go_Mono);
		ht_0001.Add("oncomplete","EndCutInReadyNormal");
		
		iTween.MoveTo(go, ht_0001);
	}
	
	/// <summary>
	/// Undoes every offset from this sequence so it can run again. The panel goes back to x -1136,
	/// the lights lose the 1136 added in actionReadyNormal1, and the background and character move
	/// 1136 back right. It then hides the panel and starts play: it resets the game timer, opens
	/// the portrait, enables the in-game buttons and signals stage start.
	/// </summary>
	public void endCutInReadyNormal()
	{
		GameObject go = null;
		
		go_Player.transform.localPosition = new Vector3(-1136f, 0f , 0f);	
		
		go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
		go.SetActive(false);
		
		go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
		go.SetActive(false);
		
		for(int i = 0 ; i < 13 ; i++)
		{
			go = go_Player.transform.FindChild("CutIn_Light_"+i.ToString()).gameObject;
			go.transform.localPosition = go.transform.localPosition - new Vector3(1136f, 0, 0);
		}
		
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		go.transform.localPosition = go.transform.localPosition + new Vector3(1136f, 0, 0);
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		go.transform.localPosition = go.transform.localPosition + new Vector3(1136f, 0, 0);
		
		go_Player.SetActive(false);
		
		GameTimer.SharedGameTimer.InitGameTimer();
		
		GameManager.SharedGameManager.OpenPortrait();
		
		GameManager.SharedGameManager.OnOffPlayInGameButton(true);
		
		GameManager.SharedGameManager.StageControllerUIReponesStageStartSign();
	}
	
	
//-------------------------------------------------------------------------------	
	
	public void initCutInReadyBoss(string name)
	{
		// First half of the boss entry; the local named skill holds the PlayerName property. The
		// character is set to its resting position and moved 1136 left. It slides back after 0.15
		// s over 0.1 s while the panel moves to x 0. Completion sends ActionReadyBoss1 with the
		// boss name passed through as oncompleteparams. An unknown player name leaves the resting
		// position unchanged.
		GameObject go = null;
		tk2dSprite sp = null;
		string skill = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		
	    go_Player.SetActive(true);
		isReady = true;
		skill = GameManager.SharedGameManager.InGamePropertyList["PlayerName"];
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		sp = go.GetComponent<tk2dSprite>();
		sp.SetSprite("CutIn_"+skill);
		go.SetActive(false);
		
		switch(skill)
		{
		case PLAYER_0:
			go.transform.localPosition = new Vector3(AEAS_X, AEAS_Y, 0f);
			break;
		case PLAYER_1:
			go.transform.localPosition = new Vector3(SARAH_X, SARAH_Y, 0f);
			break;
		case PLAYER_2:
			go.transform.localPosition = new Vector3(AARON_X, AARON_Y, 0f);
			break;
		default:
			break;
		}
		
		for(int i = 0 ; i < 13 ; i++)
		{
			go = go_Player.transform.FindChild("CutIn_Light_"+i.ToString()).gameObject;
			go.SetActive(false);
		}
		
		go = go_Player.transform.FindChild("CutIn_Label").gameObject;
		go.SetActive(false);
		
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		go.SetActive(true);
		
		
		ht_0000.Add("islocal", true);
		ht_0000.Add("x", 0);
		ht_0000.Add("easetype", iTween.EaseType.linear);
		ht_0000.Add("time", ANIMATION_TIME_3);
		
		iTween.MoveTo(go_Player, ht_0000);
		
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		go.transform.localPosition = go.transform.localPosition - new Vector3(1136f, 0f, 0f);
		go.SetActive(true);
		
		ht_0001.Add("delay", ANIMATION_TIME_3);
		ht_0001.Add("islocal", true);
		ht_0001.Add("x", go.transform.localPosition.x+1136f);
		ht_0001.Add("easetype", iTween.EaseType.linear);
		ht_0001.Add("time", ANIMATION_TIME_1);
		ht_0001.Add("oncompletetarget", go_Mono);
		ht_0001.Add("oncomplete", "ActionReadyBoss1");
		ht_0001.Add("oncompleteparams", name);
		
		iTween.MoveTo(go, ht_0001);
	}
	
	/// <summary>
	/// Second half of the boss entry, given the boss name from initCutInReadyBoss. The sprite is
	/// "CutIn_" plus that name. "FourElements" uses the SPIRIT position, while Jinn, Behemoth,
	/// Efreet and Kraken match no case and keep the sprite's previous position. Lights are hidden
	/// and not animated in this path.
	/// </summary>
	public void actionReadyBoss1(string name)
	{
		GameObject go = null;
		tk2dSprite sp = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		Hashtable ht_0002 = new Hashtable();
		
		go_Boss.SetActive(true);
		
		go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		sp = go.GetComponent<tk2dSprite>();
		sp.SetSprite("CutIn_"+name);
		go.SetActive(false);
		
		switch(name)
		{
		case BOSS_0:
			go.transform.localPosition = new Vector3(WEREWOLF_X, WEREWOLF_Y, 0f);
			break;
		case "FourElements":
			go.transform.localPosition = new Vector3(SPIRIT_X, SPIRIT_Y, 0f);
			break;
		case BOSS_5:
			go.transform.localPosition = new Vector3(VAMPIRE_X, VAMPIRE_Y, 0f);
			break;
		case BOSS_6:
			go.transform.localPosition = new Vector3(LICH_X, LICH_Y, 0f);
			break;
		case BOSS_7:
			go.transform.localPosition = new Vector3(BLACKCARDINAL_X, BLACKCARDINAL_Y, 0f);
			break;
		default:
			break;
		}
		
		for(int i = 0 ; i < 13 ; i++)
		{
			go = go_Boss.transform.FindChild("CutIn_Light_"+i.ToString()).gameObject;
			go.SetActive(false);
		}
		
		go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
		go.SetActive(false);
		
		go = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		go.SetActive(true);
		
		ht_0000.Add("delay", ANIMATION_TIME_1);
		ht_0000.Add("islocal", true);
		ht_0000.Add("x", 0);
		ht_0000.Add("easetype", iTween.EaseType.linear);
		ht_0000.Add("time", ANIMATION_TIME_3);
		
		// The boss panel slides to x 0 from 0.1 to 0.25 s. The boss character, pushed 1136 right
		// below, slides back from 0.25 to 0.35 s, and the Mono tween sends SetCutInReady at 0.45
		// s.
		iTween.MoveTo(go_Boss, ht_0000);
		
		go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		go.transform.localPosition = go.transform.localPosition + new Vector3(1136f, 0f, 0f);
		go.SetActive(true);
		
		ht_0001.Add("delay", ANIMATION_TIME_0);
		ht_0001.Add("islocal", true);
		ht_0001.Add("x", go.transform.localPosition.x-1136f);
		ht_0001.Add("easetype", iTween.EaseType.linear);
		ht_0001.Add("time", ANIMATION_TIME_1);
		
		iTween.MoveTo(go, ht_0001);
		
		ht_0002.Add("delay", ANIMATION_TIME_0+ANIMATION_TIME_1);
		ht_0002.Add("islocal", true);
		ht_0002.Add("scale",  new Vector3(0.9f, 0.9f, 0.9f));
		ht_0002.Add("easetype", iTween.EaseType.linear);
		ht_0002.Add("time", ANIMATION_TIME_1);
		ht_0002.Add("oncompletetarget", go_Mono);
		ht_0002.Add("oncomplete", "SetCutInReady");
		
		iTween.ScaleFrom(go_Mono, ht_0002);
		
	}
	
	
	/// <summary>
	/// Same gate as completeCutInReadyNormal, but continues to EndingCutInReadyBoss.
	/// </summary>
	public void completeCutInReadyBoss()
	{
		GameObject go = null;
		
		Hashtable ht = new Hashtable();
		
		isBossComplete = true;
		
		if(!isReady)
		{
			go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
			go.SetActive(true);
			
			go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
			go.SetActive(false);
		
			ht.Add("islocal", true);
			ht.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
			ht.Add("easetype", iTween.EaseType.linear);
			ht.Add("time", 0.5f);
			ht.Add("oncompletetarget", go_Mono);
			ht.Add("oncomplete", "EndingCutInReadyBoss");
			
			iTween.ScaleFrom(go_Mono, ht);
			
			GameManager.SharedGameManager.StageControllerUIReponesStageGoSign();
		}
	}
	
	/// <summary>
	/// Both sides leave together after 0.06 s over 0.25 s: the player character goes 1136 left, the
	/// boss character 1136 right, and both backgrounds 640 down. EndCutInReadyBoss follows at 0.37
	/// s via the 0.31 s tween on Mono.
	/// </summary>
	public void endingCutInReadyBoss()
	{
		GameObject go = null;
		
		Hashtable ht_0000 = new Hashtable();
		Hashtable ht_0001 = new Hashtable();
		Hashtable ht_0002 = new Hashtable();
		Hashtable ht_0003 = new Hashtable();
		
		go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
		go.SetActive(false);
		
		go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
		go.SetActive(false);
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		
		ht_0000.Add("delay", ANIMATION_GAP_1);
		ht_0000.Add("islocal", true);
		ht_0000.Add("x" , go.transform.localPosition.x-1136f);
		ht_0000.Add("time",ANIMATION_TIME_0);
		
		iTween.MoveTo(go, ht_0000);
		
		go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		
		ht_0001.Add("delay", ANIMATION_GAP_1);
		ht_0001.Add("islocal", true);
		ht_0001.Add("x" , go.transform.localPosition.x+1136f);
		ht_0001.Add("time",ANIMATION_TIME_0);
		
		iTween.MoveTo(go, ht_0001);
		
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		
		ht_0002.Add("delay", ANIMATION_GAP_1);
		ht_0002.Add("islocal", true);
		ht_0002.Add("y" , go.transform.localPosition.y-640f);
		ht_0002.Add("time",ANIMATION_TIME_0);
		
		iTween.MoveTo(go, ht_0002);
		
		// ht_0002 is reused, so the boss background heads for the player background's y minus 640,
		// not its own, and both end at the same y.
		go = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		
		iTween.MoveTo(go, ht_0002);
		
		ht_0003.Add("delay", ANIMATION_GAP_1);
		ht_0003.Add("islocal", true);
		ht_0003.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
		ht_0003.Add("easetype", iTween.EaseType.linear);
		ht_0003.Add("time", ANIMATION_TIME_0+ANIMATION_GAP_1);
		ht_0003.Add("oncompletetarget", go_Mono);
		ht_0003.Add("oncomplete","EndCutInReadyBoss");
		
		
		iTween.ScaleFrom(go_Mono, ht_0003);
	}
	
	/// <summary>
	/// Sets the panels to x -1136 and x 1136 so the next entry slides each in from its own side.
	/// Then undoes the 640 and 1136 exit offsets, hides both panels and starts play as
	/// endCutInReadyNormal does.
	/// </summary>
	public void endCutInReadyBoss()
	{
		GameObject go = null;
		
		go_Player.transform.localPosition = new Vector3(-1136f, 0f , 0f);	
		
		go_Boss.transform.localPosition = new Vector3(1136f, 0f , 0f);	
		
		go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
		go.SetActive(false);
		
		go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
		go.SetActive(false);
		
		go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
		go.transform.localPosition = go.transform.localPosition+new Vector3(0f, 640f, 0f);
		
		go = go_Player.transform.FindChild("CutIn_Character").gameObject;
		go.transform.localPosition = go.transform.localPosition + new Vector3(1136f, 0, 0);
		
		go_Player.SetActive(false);
		
		go = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		go.transform.localPosition = go.transform.localPosition+new Vector3(0f, 640f, 0f);
		
		go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		go.transform.localPosition = go.transform.localPosition - new Vector3(1136f, 0, 0);
		
		go_Boss.SetActive(false);
		
		GameTimer.SharedGameTimer.InitGameTimer();
		
		GameManager.SharedGameManager.OpenPortrait();
		
		GameManager.SharedGameManager.OnOffPlayInGameButton(true);
		

		GameManager.SharedGameManager.StageControllerUIReponesStageStartSign();
	}
}
