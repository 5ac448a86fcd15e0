/*
 * Plays one step of a boss cut-in chain: the skill string picks a summoned-creature sprite for the
 * boss's character object, places it, and starts short iTween moves, scales, fades or shakes on
 * it. Every case except the default hides the character's five back and two smoke children, which
 * only the default case animates. Each case then slides the label or rotates the last back piece,
 * and that tween's oncomplete callback names the next step, ActionBlackCardinal4 or
 * EndingBlackCardinal, on go_Mono with the same skill string. The character tweens carry no
 * callback, so the timing of that final tween decides when the chain moves on. Shared state is
 * go_Boss, go_Mono and the position constants; the child names must exist, because a missing child
 * gives null from FindChild and the following .gameObject throws.
 */
using UnityEngine;
using System.Collections;

public partial class CutIn {

	/// <summary>
	/// Each branch configures its tweens once, and the tweens then run on their own over later
	/// frames. iTween reads each Hashtable as the argument list for one call. The method returns
	/// before any motion finishes, and the callback on the final tween carries control on to the
	/// next step.
	/// </summary>
	public void actionBlackCardinal3(string skill){
		GameObject go;
		tk2dSprite sp;
		// There are eleven tables so that no table gets the same key twice: Hashtable.Add throws
		// ArgumentException on a duplicate key. Each branch uses only a subset, and ht1, ht2 and
		// ht5 mean different tweens in different branches.
		Hashtable ht0 = new Hashtable();
		Hashtable ht1 = new Hashtable();
		Hashtable ht2 = new Hashtable();
		Hashtable ht3 = new Hashtable();
		Hashtable ht4 = new Hashtable();
		Hashtable ht5 = new Hashtable();
		Hashtable ht6 = new Hashtable();
		Hashtable ht7 = new Hashtable();
		Hashtable ht8 = new Hashtable();
		Hashtable ht9 = new Hashtable();
		Hashtable ht10 = new Hashtable();

		switch (skill) {
		case "GrayMahjongOverRapSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			// The character starts at local x 1926 and tweens to 1926 - 1136 = 790, a slide in
			// from the right.
			go.transform.localPosition = new Vector3(1926f, WEREWOLF_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Werewolf");
			
			// The tween waits 0.1 s, then runs linearly for 0.1 s, so the character is in place at
			// 0.2 s after the call.
			ht1.Add("delay", 0.1f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			// go still refers to the character here. These children belong to the character
			// object, and hiding them clears any back and smoke pieces from the default case's
			// animation.
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			// From here on, go is the label object, a separate child of go_Boss.
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonWerewolf");
			
			// The label's target is its own current local x minus 1136, read at call time. It
			// starts at 0.2 s and lands at 0.3 s, after the character has stopped.
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			// Only the label tween carries the callback. When it ends, iTween sends
			// ActionBlackCardinal4 to the go_Mono object, passing skill so the next step can
			// branch on the same name.
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		// This case has the same body as GrayMahjongOverRapSkill: the same sprite, positions,
		// timings and next step.
		case "WolfSummonsSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(1926f, WEREWOLF_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Werewolf");
			
			ht1.Add("delay", 0.1f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonWerewolf");
			
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "PhantomSummonsSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			// The creature is placed directly at its resting spot, and the two "From" tweens below
			// animate toward it.
			go.transform.localPosition = new Vector3(JINN_X, JINN_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Jinn");
			
			// ScaleFrom snaps the sprite to zero scale and grows it back to its current scale over
			// 0.1 s.
			ht5.Add("delay", 0f);
			ht5.Add("islocal", true);
			ht5.Add("scale", new Vector3(0f, 0f, 0f));
			ht5.Add("easetype", iTween.EaseType.linear);
			ht5.Add("time", 0.1f);
			iTween.ScaleFrom(go, ht5);
			
			// MoveFrom with y 0 snaps the sprite to local y 0 and moves it back to JINN_Y, in
			// parallel with the grow.
			ht6.Add("delay", 0f);
			ht6.Add("islocal", true);
			ht6.Add("y", 0);
			ht6.Add("easetype", iTween.EaseType.linear);
			ht6.Add("time", 0.1f);
			iTween.MoveFrom(go, ht6);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonJinn");
			
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			// Jinn, Kraken and DarkArmy end the chain here with EndingBlackCardinal instead of
			// going to ActionBlackCardinal4.
			ht2.Add("oncomplete", "EndingBlackCardinal");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "EarthQuakeSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			// Behemoth uses a literal y of 262 instead of a named constant, and its slide has no
			// delay.
			go.transform.localPosition = new Vector3(1926f, 262f, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Behemoth");
			
			ht1.Add("delay", 0f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonBehemoth");
			
			// With no delay on the character, the label moves 0.1 s earlier than in the werewolf
			// case and lands at 0.2 s.
			ht2.Add("delay", 0.1f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "FireAttackSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(EFREET_X, EFREET_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Efreet");
			
			ht5.Add("delay", 0f);
			ht5.Add("islocal", true);
			// MoveFrom snaps the sprite 640 below EFREET_Y and lets it rise back up over 0.1 s.
			ht5.Add("y", (go.transform.localPosition.y - 640f));
			ht5.Add("easetype", iTween.EaseType.linear);
			ht5.Add("time", 0.1f);
			iTween.MoveFrom(go, ht5);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonEfreet");
			
			ht2.Add("delay", 0.1f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "KrakenAttackSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(KRAKEN_X, KRAKEN_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Kraken");
			
			ht5.Add("delay", 0f);
			ht5.Add("islocal", true);
			// Subtracting (-1136, 640, 0) gives a start at (KRAKEN_X + 1136, KRAKEN_Y - 640). The
			// sprite enters diagonally from the lower right over 0.2 s.
			ht5.Add("position", go.transform.localPosition - new Vector3(-1136f, 640f, 0f));
			ht5.Add("easetype", iTween.EaseType.linear);
			ht5.Add("time", 0.2f);
			iTween.MoveFrom(go, ht5);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonKraken");
			
			// The 0.2 s delay lines the label up with the end of the 0.2 s Kraken entrance, so the
			// callback fires at 0.3 s.
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "EndingBlackCardinal");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		// BatSummons, SmokeSummons and DrainLife all produce the same vampire sequence and all
		// continue to ActionBlackCardinal4.
		case "BatSummonsSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Vampire");
			
			ht1.Add("delay", 0f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonVampire");
			
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "SmokeSummonsSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Vampire");
			
			ht1.Add("delay", 0f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonVampire");
			
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "DrainLifeSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("CutIn_Vampire");
			
			ht1.Add("delay", 0f);
			ht1.Add("islocal", true);
			ht1.Add("x", (go.transform.localPosition.x - 1136f));
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			iTween.MoveTo(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonVampire");
			
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncomplete", "ActionBlackCardinal4");
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		case "DarkArmySummonsSkill":
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			go.transform.localPosition = new Vector3(LICH_X, LICH_Y, 0f);
			sp = go.GetComponent<tk2dSprite>();
			// Alpha is zeroed before the sprite swap so the lich never shows at full opacity.
			// tk2dColorTo below brings it from 0 to 1 over 0.5 s.
			sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, 0f);
			sp.SetSprite("CutIn_Lich");
			
			ht0.Add("delay", 0f);
			ht0.Add("islocal", true);
			ht0.Add("tk2dalpha", 1f);
			ht0.Add("easetype", iTween.EaseType.linear);
			ht0.Add("time", 0.5f);
			iTween.tk2dColorTo(go, ht0);
			
			// The shake runs alongside the fade, with an amplitude of up to 40 units in x and y
			// for the same 0.5 s.
			ht1.Add("delay", 0f);
			ht1.Add("islocal", true);
			ht1.Add("amount", new Vector3(40f,40f,0f));
			ht1.Add("time", 0.5f);
			iTween.ShakePosition(go, ht1);
			
			go.transform.FindChild("CutIn_Back_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_1").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_2").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_3").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Back_4").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
			go.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(false);
			
			go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sp = go.GetComponent<tk2dSprite>();
			sp.SetSprite("Label_SummonLich");
			
			// A 0.4 s delay plus 0.1 s of travel means the label lands, and EndingBlackCardinal
			// fires, at 0.5 s, just as the fade and shake finish. The key order in the table does
			// not affect iTween.
			ht2.Add("delay", 0.4f);
			ht2.Add("islocal", true);
			ht2.Add("x", (go.transform.localPosition.x - 1136f));
			ht2.Add("easetype", iTween.EaseType.linear);
			ht2.Add("time", 0.1f);
			ht2.Add("oncompletetarget", go_Mono);
			ht2.Add("oncomplete", "EndingBlackCardinal");
			ht2.Add("oncompleteparams", skill);
			iTween.MoveTo(go, ht2);
			break;
		// Any skill name not listed above lands here, including an unknown name. This path leaves
		// the character's sprite and position alone and drives its five back pieces and two smoke
		// pieces instead.
		default:
			go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			
			// All five back pieces move to fixed local positions over 0.5 s with easeInExpo, which
			// starts slow and finishes fast. None of them has a delay.
			ht5.Add("islocal", true);
			ht5.Add("position", new Vector3(BACK_0_X, BACK_0_Y, 0f));
			ht5.Add("easetype", iTween.EaseType.easeInExpo);
			ht5.Add("time", 0.5f);
			iTween.MoveTo(go.transform.FindChild("CutIn_Back_0").gameObject, ht5);
			
			ht6.Add("islocal", true);
			// Each rotation target is the piece's current eulerAngles.z plus an offset. For
			// example, a piece at 10° with +20 turns to 30°. Backs 1 and 2 add 20, Back 3 adds
			// -30, and Backs 0 and 4 use the BACK_0_RZ and BACK_4_RZ constants.
			ht6.Add("z", (go.transform.FindChild("CutIn_Back_0").gameObject.transform.eulerAngles.z + BACK_0_RZ));
			ht6.Add("easetype", iTween.EaseType.easeInExpo);
			ht6.Add("time", 0.5f);
			iTween.RotateTo(go.transform.FindChild("CutIn_Back_0").gameObject, ht6);
			
			ht1.Add("islocal", true);
			ht1.Add("position", new Vector3(BACK_1_X, BACK_1_Y, 0f));
			ht1.Add("easetype", iTween.EaseType.easeInExpo);
			ht1.Add("time", 0.5f);
			iTween.MoveTo(go.transform.FindChild("CutIn_Back_1").gameObject, ht1);
			
			ht7.Add("islocal", true);
			ht7.Add("z", (go.transform.FindChild("CutIn_Back_1").gameObject.transform.eulerAngles.z + 20f));
			ht7.Add("easetype", iTween.EaseType.easeInExpo);
			ht7.Add("time", 0.5f);
			iTween.RotateTo(go.transform.FindChild("CutIn_Back_1").gameObject, ht7);

			ht2.Add("islocal", true);
			ht2.Add("position", new Vector3(BACK_2_X, BACK_2_Y, 0f));
			ht2.Add("easetype", iTween.EaseType.easeInExpo);
			ht2.Add("time", 0.5f);
			iTween.MoveTo(go.transform.FindChild("CutIn_Back_2").gameObject, ht2);
			
			ht8.Add("islocal", true);
			ht8.Add("z", (go.transform.FindChild("CutIn_Back_2").gameObject.transform.eulerAngles.z + 20f));
			ht8.Add("easetype", iTween.EaseType.easeInExpo);
			ht8.Add("time", 0.5f);
			iTween.RotateTo(go.transform.FindChild("CutIn_Back_2").gameObject, ht8);
			
			ht3.Add("islocal", true);
			ht3.Add("position", new Vector3(BACK_3_X, BACK_3_Y, 0f));
			ht3.Add("easetype", iTween.EaseType.easeInExpo);
			ht3.Add("time", 0.5f);
			iTween.MoveTo(go.transform.FindChild("CutIn_Back_3").gameObject, ht3);
			
			ht9.Add("islocal", true);
			ht9.Add("z", (go.transform.FindChild("CutIn_Back_3").gameObject.transform.eulerAngles.z + -30f));
			ht9.Add("easetype", iTween.EaseType.easeInExpo);
			ht9.Add("time", 0.5f);
			iTween.RotateTo(go.transform.FindChild("CutIn_Back_3").gameObject, ht9);
			
			ht4.Add("islocal", true);
			ht4.Add("position", new Vector3(BACK_4_X, BACK_4_Y, 0f));
			ht4.Add("easetype", iTween.EaseType.easeInExpo);
			ht4.Add("time", 0.5f);
			iTween.MoveTo(go.transform.FindChild("CutIn_Back_4").gameObject, ht4);
			
			ht10.Add("islocal", true);
			ht10.Add("z", (go.transform.FindChild("CutIn_Back_4").gameObject.transform.eulerAngles.z + BACK_4_RZ));
			ht10.Add("easetype", iTween.EaseType.easeInExpo);
			ht10.Add("time", 0.5f);
			// All ten back tweens share the 0.5 s length with no delay, so the single callback on
			// Back_4's rotation fires when the whole set ends.
			ht10.Add("oncomplete", "ActionBlackCardinal4");
			ht10.Add("oncompletetarget", go_Mono);
			ht10.Add("oncompleteparams", skill);
			iTween.RotateTo(go.transform.FindChild("CutIn_Back_4").gameObject, ht10);
			
			// One table drives both smoke fades. That works because iTween only reads it and no
			// key is added a second time.
			ht0.Add("islocal", true);
			ht0.Add("tk2dalpha", 1f);
			ht0.Add("easetype", iTween.EaseType.linear);
			ht0.Add("time", 1f);
			
			sp = go.transform.FindChild("CutIn_Smoke_0").gameObject.GetComponent<tk2dSprite>();
			// Alpha is set to 0 before SetActive(true), so the smoke appears invisible and fades
			// in over 1 s. The fade outlasts the 0.5 s callback, so it keeps running after
			// ActionBlackCardinal4 is called.
			sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, 0f);
			sp.gameObject.SetActive(true);
			iTween.tk2dColorTo(go.transform.FindChild("CutIn_Smoke_0").gameObject, ht0);
			
			// This is the same zero-alpha, activate, then fade sequence for the second smoke
			// piece, which starts at the same moment as the first.
			sp = go.transform.FindChild("CutIn_Smoke_1").gameObject.GetComponent<tk2dSprite>();
			sp.color = new Color(sp.color.r, sp.color.g, sp.color.b, 0f);
			sp.gameObject.SetActive(true);
			iTween.tk2dColorTo(go.transform.FindChild("CutIn_Smoke_1").gameObject, ht0);
			break;
		}
	}
}
