/*
 * Drives a scripted tutorial overlay built from three children of the "UI_Tutorial" object: a
 * character skeleton, a message-window skeleton and a text mesh. settingTutorialSprite loads the
 * font and Spine skeleton data from asset bundles and attaches the animation components.
 * initTutorial collects the localized lines for one tutorial number from the GameManager table and
 * plays the window's opening animation. Each later continueTutorial call shows the next line,
 * toggles the three parts and tells GameManager which screen element the step points at; after the
 * last line endingTutorial plays the closing animation. endTutorial then records completion and
 * usually strips the skeleton components again, with tutorialIndex, messageList and isSetting
 * carrying state between these calls.
 */
using UnityEngine;
using System.Collections.Generic;
using Spine;

/// <summary>
/// Plain class, not a MonoBehaviour, so it cannot run coroutines or receive Update itself; it
/// reaches the scene through the objects found in its constructor and the singletons it calls.
/// </summary>
public class Tutorial
{
	/// <summary>
	/// Local Y of the message text in its lower position; continueTutorial sets it at step "13_8"
	/// to undo the raised position set at "13_2".
	/// </summary>
	private const float MESSAGE_DOWN = 90.0f;
	/// <summary>
	/// Local Y of the message text in its raised position, applied at step "13_2" with X fixed at
	/// 50.
	/// </summary>
	private const float MESSAGE_UP = 340.0f;
	/// <summary>
	/// Local Y of the message window in its lower position, paired with MESSAGE_DOWN at step "13_8"
	/// (X fixed at 565).
	/// </summary>
	private const float MESSAGEWINDOW_DOWN = 320.0f;
	/// <summary>
	/// Local Y of the message window in its raised position, paired with MESSAGE_UP at step "13_2".
	/// </summary>
	private const float MESSAGEWINDOW_UP = 570.0f;
	/// <summary>
	/// Root of the overlay; every child lookup in this class goes through this object's transform
	/// by child name.
	/// </summary>
	private GameObject go_Tutorial;
	/// <summary>
	/// Scene object carrying Tutorial_Mono, DeleteComponent and DeleteBasket, which this class uses
	/// for the continue flag and for disposing components and submeshes.
	/// </summary>
	private GameObject go_Mono;
	/// <summary>
	/// Current position as "&lt;tutorial&gt;_&lt;step&gt;", for example "2_5"; the part before the
	/// underscore selects the completion call in endTutorial and the full string selects the branch
	/// in continueTutorial.
	/// </summary>
	private string tutorialIndex;
	/// <summary>
	/// True while the skeleton components added by settingTutorialSprite are present; it stops a
	/// second setup from adding duplicate components.
	/// </summary>
	private bool isSetting;
	/// <summary>
	/// Localized lines of the running tutorial, indexed by step number minus one.
	/// </summary>
	private List<string> messageList;

	public Tutorial ()
	{
		// GameObject.Find only returns active objects, so "UI_Tutorial" and "Mono_Out" must be
		// active when this constructor runs or the following member accesses throw.
		go_Tutorial = GameObject.Find ("UI_Tutorial");
		go_Tutorial.AddComponent<DontDestroy>();
		// Detaching from its parent makes the overlay a root object of the scene.
		go_Tutorial.transform.parent = null;

		go_Mono = GameObject.Find ("Mono_Out");

		isSetting = false;
	}

	~Tutorial ()
	{

	}

	/// <summary>
	/// Public entry for settingTutorialSprite; repeated calls do nothing until the sprites have
	/// been removed again.
	/// </summary>
	public void setTutorialSprite ()
	{
		settingTutorialSprite ();
	}

	/// <summary>
	/// Public entry for removingTutorialSprite, the same teardown endTutorial runs for most
	/// tutorials.
	/// </summary>
	public void removeTutorialSprite ()
	{
		removingTutorialSprite ();
	}

	/// <summary>
	/// Starts tutorial number index at its first step. It reads the SkeletonAnimation components
	/// added by settingTutorialSprite, so setTutorialSprite must run first, and it must run before
	/// continueTutorial because it fills messageList and resets tutorialIndex.
	/// </summary>
	public void initTutorial (int index)
	{
		GameObject go_Target = null;
		SkeletonAnimation sa_Target = null;

		List<string> tempKeys = null;
		Dictionary<string, Dictionary<string, string>> tutorialTempDataDictionary = new Dictionary<string, Dictionary<string, string>>();

		// A fresh list each start, so lines from a previous tutorial never mix in.
		messageList = new List<string>();

		// Step numbers start at 1, so tutorial 5 begins as "5_1"; continueTutorial parses this
		// suffix.
		tutorialIndex = index.ToString () + "_1";

		// Lowers the overlay by 2 units; endTutorial adds the same 2 back, so each initTutorial
		// must be matched by one endTutorial or the offset accumulates.
		go_Tutorial.transform.localPosition -= new Vector3(0.0f, 2.0f, 0.0f);

		tutorialTempDataDictionary = GameManager.SharedGameManager.GetAllTutorialDataTable();
		tempKeys = new List<string>(tutorialTempDataDictionary.Keys);

		// Scans every row of the tutorial table and keeps those whose "Tutorial" column equals
		// index; lines are appended in the order the dictionary enumerates its keys.
		for(int i = 0; i < tempKeys.Count; i++)
		{
			if(tutorialTempDataDictionary[tempKeys[i]]["Tutorial"] == index.ToString ())
			{
				string langStr = GameManager.SharedGameManager.GetCurrentLanguage();

				// The language setting is stored as a numeric string; Convert.ToInt32 throws on a
				// non-numeric value and yields 0 for null.
				int langInt = System.Convert.ToInt32 (langStr);

				// Language 0 and language 1 both read column "Text0"; higher values shift down by
				// one, so language 2 reads "Text1" and language 3 reads "Text2".
				if(langInt != 0)
				{
					langInt--;
				}

				string langValue = langInt.ToString ();

				messageList.Add (tutorialTempDataDictionary[tempKeys[i]]["Text" + langValue]);
			}
		}

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
		// Text stays hidden while the window's opening animation plays; continueTutorial turns it
		// on when the first line is shown.
		go_Target.SetActive (false);

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
		sa_Target = go_Target.GetComponent<SkeletonAnimation>();
		// Looping idle animation for the character on track 0.
		sa_Target.state.SetAnimation(0, "ashley-2", true);

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
		sa_Target = go_Target.GetComponent<SkeletonAnimation>();
		// Plays once; the GameManager handler subscribed below is attached to this state's Event
		// so it can react to events the animation raises.
		sa_Target.state.SetAnimation(0, "message window-big-start", false);
		// Both handlers are removed before one is added, so calling initTutorial repeatedly or
		// after endingTutorial never leaves more than one handler on the window state.
		sa_Target.state.Event -= GameManager.SharedGameManager.EndEndingTutorialEvent;
		sa_Target.state.Event -= GameManager.SharedGameManager.EndInitTutorialEvent;
		sa_Target.state.Event += GameManager.SharedGameManager.EndInitTutorialEvent;
	}

	/// <summary>
	/// Closes the tutorial visually: hides the text and plays the window's one-shot closing
	/// animation. It is reached from continueTutorial once the step passes the last line.
	/// </summary>
	public void endingTutorial ()
	{
		GameObject go_Target = null;
		SkeletonAnimation sa_Target = null;

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
		go_Target.SetActive (false);

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
		sa_Target = go_Target.GetComponent<SkeletonAnimation>();
		sa_Target.state.SetAnimation(0, "message window-big-end", false);
		// Same unsubscribe-then-subscribe pattern as in initTutorial, swapping the opening handler
		// for the closing one and preventing duplicate subscriptions.
		sa_Target.state.Event -= GameManager.SharedGameManager.EndInitTutorialEvent;
		sa_Target.state.Event -= GameManager.SharedGameManager.EndEndingTutorialEvent;
		sa_Target.state.Event += GameManager.SharedGameManager.EndEndingTutorialEvent;
	}

	/// <summary>
	/// Final step after the closing animation: undoes the 2-unit offset from initTutorial, resets
	/// the window skeleton, records completion for the tutorial number and, in most cases, tears
	/// the sprites down.
	/// </summary>
	public void endTutorial ()
	{
		go_Tutorial.transform.localPosition += new Vector3(0.0f, 2.0f, 0.0f);

		// Clearing the animation name before Reset leaves the window skeleton without a current
		// animation.
		go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").GetComponent<SkeletonAnimation>().AnimationName = null;
		go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").GetComponent<SkeletonAnimation>().Reset();

		// Only the tutorial number matters here, for example "13_9" gives "13".
		string tutorialKey = tutorialIndex.Split ('_')[0];

		// Numbers without a case, such as 5, record no completion through this method.
		switch(tutorialKey)
		{
		case "1":
			GameManager.SharedGameManager.CompleteScenarioTutorial();
			break;

		case "2":
			GameManager.SharedGameManager.CompleteWorldMapTutorial();
			break;

		case "6":
			GameManager.SharedGameManager.CompleteTutorial3();
			break;

		case "7":
			GameManager.SharedGameManager.CompleteShuffleTutorial();
			break;

		case "9":
			GameManager.SharedGameManager.CompleteTutorial4();
			break;

		case "11":
			GameManager.SharedGameManager.CompleteTutorial5();
			break;

		case "13":
			// Tutorial 13 opens equipment slot 0 before marking itself complete.
			GameManager.SharedGameManager.SetEquipItemSlotStatus(0, "Open");
			GameManager.SharedGameManager.CompleteTutorial6();
			break;

		case "14":
			GameManager.SharedGameManager.CompleteZoneMapEncounterTutorial();
			break;

		case "15":
			// For tutorial 15 the compensation call runs before the quest tutorial is marked
			// complete.
			GameManager.SharedGameManager.TutorialCompensationPaid();
			GameManager.SharedGameManager.CompleteQuestTutorial();
			break;

		case "16":
			GameManager.SharedGameManager.CompleteZoneMapBossStageTutorial();
			break;

		case "17":
			GameManager.SharedGameManager.CompleteZoneMapHiddenStageTutorial();
			break;

		case "18":
			GameManager.SharedGameManager.CompleteItemStoreTutorial();
			break;

		case "19":
			GameManager.SharedGameManager.CompleteWeaponStoreTutorial();
			break;

		case "20":
			GameManager.SharedGameManager.CompleteCharacterStoreTutorial();
			break;
		default:
			break;
		}

		// Tutorials 6 and 14 keep their skeleton components loaded; isSetting then stays true, so
		// a following setTutorialSprite call does nothing and the existing components are reused.
		if(tutorialKey == "6" ||
		   tutorialKey == "14")
		{

		}
		else
		{
			removingTutorialSprite();
		}
	}

	/// <summary>
	/// Advances one step. It parses the step from tutorialIndex, ends the tutorial when the step is
	/// one past the last line, otherwise shows line step-1, applies any per-step layout in the
	/// switch, and stores step+1. With three lines, steps 1 to 3 show messageList[0] to
	/// messageList[2] and the call at "x_4" goes to endingTutorial.
	/// </summary>
	public void continueTutorial ()
	{
		GameObject go_Target = null;
		tk2dTextMesh tm_Target;

		int tempCurrentMessageNumber = 1;

		// Throws if tutorialIndex has no underscore or a non-numeric suffix, which cannot happen
		// when it was set by initTutorial or this method.
		tempCurrentMessageNumber = int.Parse (tutorialIndex.Split ('_')[1]);

		// The continue flag on Tutorial_Mono is cleared for the duration of this step and set
		// again at the end; on the ending path it stays false because of the early return.
		go_Mono.GetComponent<Tutorial_Mono>().setTutorialContinue (false);

		// An empty messageList ends immediately: step 1 equals 0 + 1.
		if(tempCurrentMessageNumber == (messageList.Count + 1))
		{
			endingTutorial ();
			return;
		}

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
		tm_Target = go_Target.GetComponent<tk2dTextMesh> ();

		// The text is assigned even for steps whose branch below hides the message, so the line is
		// already in place when a later step reactivates it.
		tm_Target.text = messageList[tempCurrentMessageNumber - 1];

		go_Target.SetActive (true);

		// Branches on the step just shown, before the increment below. Steps that hide all three
		// parts hand the screen to a GameManager highlight named by the string; steps that show
		// the text and window with the character hidden explain that element; steps that show all
		// three usually return to the normal layout. Steps without a case keep the previous
		// visibility with the text turned on.
		switch(tutorialIndex)
		{
		// First step of world-map tutorial 2 that clears the overlay entirely and points
		// GameManager at "GoldBar".
		case "2_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWorldMapTutorial ("GoldBar");
			break;
		}

		// Brings the text and window back with the character still hidden, right after the
		// "GoldBar" step.
		case "2_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "2_7":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWorldMapTutorial ("BulletBar");
			break;
		}

		case "2_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "2_9":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWorldMapTutorial ("ItemStore");
			break;
		}

		case "2_10":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "2_12":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWorldMapTutorial ("WeaponStore");
			break;
		}

		case "2_13":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		// Restores the character as well, ending the run of highlight steps for this part of
		// tutorial 2.
		case "2_15":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "2_21":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWorldMapTutorial ("CharacterStore");
			break;
		}

		case "2_22":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "2_23":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			// "default" is passed after the last world-map highlight, with all three overlay parts
			// visible.
			GameManager.SharedGameManager.SetWorldMapTutorial ("default");
			break;
		}

		// Hides only the character; the text and window stay visible while the quest layout is
		// pointed at.
		case "5_3":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			GameManager.SharedGameManager.SetQuestTutorial ("Layout");
			break;
		}

		case "5_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("ItemListSlot");
			break;
		}

		case "5_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "5_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("CharacterSlot");
			break;
		}

		case "5_7":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "5_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("WeaponSlot");
			break;
		}

		case "5_9":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "5_10":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.SetQuestTutorial ("default");
			break;
		}

		case "5_11":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("Finger1");
			break;
		}

		// Tutorials 6, 9 and 11 pair StageControllerResponesTutorialActionStart on a step that
		// hides the overlay with StageControllerResponesTutorialActionEnd on a later step that
		// shows it again.
		case "6_2":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetTutorial3 ("InGameUI");
			break;
		}

		case "6_3":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.SetTutorial3 ("default");
			break;
		}

		case "6_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);

			GameManager.SharedGameManager.StageControllerResponesTutorialActionStart ();
			break;
		}

		case "6_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "6_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.StageControllerResponesTutorialActionEnd ();
			break;
		}

		case "7_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetShuffleTutorial("ShuffleBar");
			break;
		}

		case "7_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.SetShuffleTutorial("default");
			break;
		}
	
		case "9_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.StageControllerResponesTutorialActionStart ();
			break;
		}
			
		case "9_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			break;
		}

		case "9_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.StageControllerResponesTutorialActionEnd ();
			break;
		}

		case "11_3":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);

			GameManager.SharedGameManager.StageControllerResponesTutorialActionStart ();
			break;
		}
	
		case "11_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			break;
		}
		
		case "11_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.StageControllerResponesTutorialActionEnd ();
			break;
		}

		// Tutorial 13 moves the text and window to the raised positions instead of hiding them, so
		// both stay visible while "SkillLight" is pointed at.
		case "13_2":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.transform.localPosition = new Vector3(50.0f, MESSAGE_UP, 0.0f);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.transform.localPosition = new Vector3(565.0f, MESSAGEWINDOW_UP, 0.0f);
			
			GameManager.SharedGameManager.SetTutorial6 ("SkillLight");
			break;
		}

		// Only the character is hidden here; the text and window keep the raised positions set at
		// "13_2".
		case "13_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);

			GameManager.SharedGameManager.SetTutorial6 ("OpenItem");

			break;
		}
			
		// Puts the text and window back to the lower positions; this is the only place that undoes
		// "13_2".
		case "13_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.transform.localPosition = new Vector3(50.0f, MESSAGE_DOWN, 0.0f);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.transform.localPosition = new Vector3(565.0f, MESSAGEWINDOW_DOWN, 0.0f);

			// "OriginItem" is sent before "default", in that order, on the same step.
			GameManager.SharedGameManager.SetTutorial6 ("OriginItem");
			GameManager.SharedGameManager.SetTutorial6 ("default");
			break;
		}

		// Tutorial 15 reuses the quest-tutorial highlight calls with its own element names,
		// alternating hidden and fully visible steps.
		case "15_2":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("ItemSlot");
			break;
		}

		case "15_3":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);

			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			break;
		}

		case "15_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);

			GameManager.SharedGameManager.SetQuestTutorial ("ItemList");
			break;
		}
			
		case "15_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			break;
		}

		case "15_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetQuestTutorial ("Finger2");
			break;
		}

		case "15_7":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}

		// Item-store tutorial 18 alternates a hidden step naming the element with a fully visible
		// explanation step, ending with "default" at "18_11".
		case "18_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetItemStoreTutorial("List");
			break;
		}
		
		case "18_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}

		case "18_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetItemStoreTutorial("Information");
			break;
		}
			
		case "18_7":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}

		case "18_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetItemStoreTutorial("GoldBar");
			break;
		}
			
		case "18_9":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}

		case "18_10":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetItemStoreTutorial("Produce");

			break;
		}
			
		case "18_11":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);

			GameManager.SharedGameManager.SetItemStoreTutorial("default");

			break;
		}

		// Weapon-store tutorial 19 follows the same alternation and ends with "default" at
		// "19_12".
		case "19_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWeaponStoreTutorial("List");
			break;
		}
		
		case "19_6":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}
			
		case "19_7":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWeaponStoreTutorial("Upgrade");
			break;
		}
			
		case "19_8":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}
			
		case "19_9":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWeaponStoreTutorial("Info");
			break;
		}
			
		case "19_10":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}
			
		case "19_11":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetWeaponStoreTutorial("Information");
			break;
		}
			
		case "19_12":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			GameManager.SharedGameManager.SetWeaponStoreTutorial("default");
			
			break;
		}

		// Character-store tutorial 20 follows the same alternation and ends with "default" at
		// "20_5".
		case "20_2":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetCharacterStoreTutorial("List");
			break;
		}
		
		case "20_3":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			break;
		}
			
		case "20_4":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (false);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (false);
			
			GameManager.SharedGameManager.SetCharacterStoreTutorial("Information");
			break;
		}
			
		case "20_5":
		{
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
			go_Target.SetActive (true);
			
			go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
			go_Target.SetActive (true);
			
			GameManager.SharedGameManager.SetCharacterStoreTutorial("default");
			
			break;
		}
		default:
			break;
		}

		// Stores the next step, for example "2_5" becomes "2_6", keeping the tutorial number
		// unchanged.
		tempCurrentMessageNumber++;
		tutorialIndex = tutorialIndex.Split ('_')[0] + "_" + tempCurrentMessageNumber.ToString ();

		go_Mono.GetComponent<Tutorial_Mono>().setTutorialContinue (true);
	}

	/// <summary>
	/// Prepares the overlay for use: assigns the language-specific font to the text and builds
	/// Spine skeletons on the character and window objects. The isSetting guard makes it a no-op
	/// until removingTutorialSprite has run.
	/// </summary>
	private void settingTutorialSprite ()
	{
		if(isSetting)
		{
			return;
		}

		GameObject go_Target = null;
		tk2dTextMesh tm_Target;
		AssetBundle ab_Target = null;
		
		// Activated first so the FindChild calls and component additions below act on an active
		// hierarchy.
		go_Tutorial.SetActive (true);
		// The font bundle name is the current language value followed by "_MainFont".
		ab_Target = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle (GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Message").gameObject;
		tm_Target = go_Target.GetComponent<tk2dTextMesh> ();
		tm_Target.font = ((GameObject)ab_Target.Load ("MainFontData")).GetComponent<tk2dFontData>();
		tm_Target.maxChars = 1000;
		tm_Target.formatting = true;
		tm_Target.wordWrapWidth = 1000;
		// The text's sorting order 11130 is higher than the values 11110 and 11120 passed to
		// SpawnSubRenderers for the character and window.
		tm_Target.SortingOrder = 11130;
		
		ab_Target = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("Ashley_SkeletonData");

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
		go_Target.SetActive (true);
		// SkeletonAnimation derives from SkeletonRenderer, so the GetComponent<SkeletonRenderer>
		// calls below find this component.
		go_Target.AddComponent<SkeletonAnimation> ();
		go_Target.AddComponent<SkeletonUtility> ();
		go_Target.GetComponent<SkeletonRenderer> ().skeletonDataAsset = (SkeletonDataAsset)ab_Target.Load ("Ashley_SkeletonData");
		// Reset runs after the data asset is assigned so the skeleton is built from that asset,
		// and before SpawnSubRenderers, which works on the built renderer.
		go_Target.GetComponent<SkeletonRenderer> ().Reset ();
		go_Target.GetComponent<SkeletonUtility> ().SpawnSubRenderers (11110);

		ab_Target = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ("MessageWindow_SkeletonData");

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
		go_Target.SetActive (true);
		go_Target.AddComponent<SkeletonAnimation> ();
		go_Target.AddComponent<SkeletonUtility> ();
		go_Target.GetComponent<SkeletonRenderer> ().skeletonDataAsset = (SkeletonDataAsset)ab_Target.Load ("MessageWindow_SkeletonData");
		go_Target.GetComponent<SkeletonRenderer> ().Reset ();
		go_Target.GetComponent<SkeletonUtility> ().SpawnSubRenderers (11120);

		// Set only after both skeletons are built; removingTutorialSprite clears it.
		isSetting = true;
	}

	/// <summary>
	/// Undoes settingTutorialSprite for both skeleton objects: it hands the animation and mesh
	/// components to DeleteComponent, parks any spawned "Submesh 0" child in DeleteBasket and
	/// releases the two skeleton bundles. The text mesh and its font are left in place.
	/// </summary>
	private void removingTutorialSprite ()
	{
		GameObject go_Target = null;

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_Character").gameObject;
		// The same four components are passed for each skeleton object, with SkeletonUtility
		// handed over before SkeletonAnimation.
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<SkeletonUtility> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<SkeletonAnimation> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<MeshRenderer> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<MeshFilter> ());

		// Children exist only after SpawnSubRenderers has run; the submesh is hidden and detached
		// before it is passed to DeleteBasket.
		if(go_Target.transform.childCount != 0)
		{
			go_Target = go_Target.transform.FindChild ("Submesh 0").gameObject;
			go_Target.SetActive(false);
			go_Target.transform.parent = null;
			go_Mono.GetComponent<DeleteBasket> ().AddBasket (go_Target);
		}

		go_Target = go_Tutorial.transform.FindChild ("Tutorial_MessageWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<SkeletonUtility> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<SkeletonAnimation> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<MeshRenderer> ());
		go_Mono.GetComponent<DeleteComponent> ().DeleteObjectComponent (go_Target.GetComponent<MeshFilter> ());

		if(go_Target.transform.childCount != 0)
		{
			go_Target = go_Target.transform.FindChild ("Submesh 0").gameObject;
			go_Target.SetActive(false);
			go_Target.transform.parent = null;
			go_Mono.GetComponent<DeleteBasket> ().AddBasket (go_Target);
		}

		// Cleared before the bundles are released so the next setTutorialSprite call rebuilds
		// everything.
		isSetting = false;

		// Only the two skeleton bundles are removed here; the font bundle fetched in
		// settingTutorialSprite is not.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle ("Ashley_SkeletonData");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle ("MessageWindow_SkeletonData");
	}
}
