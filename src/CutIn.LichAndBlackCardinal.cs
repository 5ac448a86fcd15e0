/*
 * Runs iTween cut-in animations on the children of go_Boss. The Lich sequence slides a character
 * and a label in, plays an effect chosen by the skill string, slides the pieces out with a stagger
 * and then resets their positions. The Black Cardinal sequence begins by resetting and hiding its
 * pieces and sliding go_Boss into place. Each step moves on only when the tween carrying its
 * completion message finishes: iTween sends that named message to go_Mono with the skill string as
 * its parameter. The steps share child objects looked up by name and rely on the positions the
 * step before left behind.
 */
using UnityEngine;
using System.Collections;

public partial class CutIn : MonoBehaviour
{
	public void actionLich3(string skill)
	{
		// Any child name that FindChild cannot resolve gives null, and reading .gameObject from it
		// throws, so the go_Boss hierarchy must contain every name used here.
		GameObject target = null;
		tk2dSprite sprite = null;
		Hashtable ht0 = new Hashtable();
		Hashtable ht1 = new Hashtable();

		// All three known skills run the same steps in this method. Any other string schedules
		// nothing, so no completion message is sent and the sequence stops here.
		if (skill == "DrainLifeSkill")
		{
			target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			// The character is placed at x 1926 and then tweened 1136 to the left, reaching x 790
			// after a 0.1 s delay and 0.1 s of linear motion.
			target.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("CutIn_Vampire");
			ht0.Add("delay", 0.1f);
			ht0.Add("islocal", true);
			ht0.Add("x", target.transform.localPosition.x - 1136f);
			ht0.Add("easetype", iTween.EaseType.linear);
			ht0.Add("time", 0.1f);
			iTween.MoveTo(target, ht0);

			// The label slides 1136 left from wherever it currently sits, so its resting x depends
			// on the reset done at the end of the previous run.
			target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("Label_SummonVampire");
			// Starting 0.1 s later than the character means the label finishes last, so its tween
			// is the one that carries the completion message.
			ht1.Add("delay", 0.2f);
			ht1.Add("islocal", true);
			ht1.Add("x", target.transform.localPosition.x - 1136f);
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			ht1.Add("oncomplete", "ActionLich4");
			ht1.Add("oncompletetarget", go_Mono);
			// The skill string is passed along so the next step can pick the matching branch.
			ht1.Add("oncompleteparams", skill);
			iTween.MoveTo(target, ht1);
		}
		else if (skill == "BatSummonsSkill")
		{
			target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			target.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("CutIn_Vampire");
			ht0.Add("delay", 0.1f);
			ht0.Add("islocal", true);
			ht0.Add("x", target.transform.localPosition.x - 1136f);
			ht0.Add("easetype", iTween.EaseType.linear);
			ht0.Add("time", 0.1f);
			iTween.MoveTo(target, ht0);
			
			target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("Label_SummonVampire");
			ht1.Add("delay", 0.2f);
			ht1.Add("islocal", true);
			ht1.Add("x", target.transform.localPosition.x - 1136f);
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			ht1.Add("oncomplete", "ActionLich4");
			ht1.Add("oncompletetarget", go_Mono);
			ht1.Add("oncompleteparams", skill);
			iTween.MoveTo(target, ht1);
		}
		else if (skill == "SmokeSummonsSkill")
		{
			target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			target.transform.localPosition = new Vector3(1926f, VAMPIRE_Y, 0f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("CutIn_Vampire");
			ht0.Add("delay", 0.1f);
			ht0.Add("islocal", true);
			ht0.Add("x", target.transform.localPosition.x - 1136f);
			ht0.Add("easetype", iTween.EaseType.linear);
			ht0.Add("time", 0.1f);
			iTween.MoveTo(target, ht0);
			
			target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SetSprite("Label_SummonVampire");
			ht1.Add("delay", 0.2f);
			ht1.Add("islocal", true);
			ht1.Add("x", target.transform.localPosition.x - 1136f);
			ht1.Add("easetype", iTween.EaseType.linear);
			ht1.Add("time", 0.1f);
			ht1.Add("oncomplete", "ActionLich4");
			ht1.Add("oncompletetarget", go_Mono);
			ht1.Add("oncompleteparams", skill);
			iTween.MoveTo(target, ht1);
		}
	}

	public void actionLich4(string skill)
	{
		GameObject target = null;
		tk2dSprite sprite = null;
		Hashtable ht0 = new Hashtable();
		Hashtable ht1 = new Hashtable();
		Hashtable ht2 = new Hashtable();
		Hashtable ht3 = new Hashtable();
		Hashtable ht4 = new Hashtable();
		Hashtable ht5 = new Hashtable();
		Hashtable ht6 = new Hashtable();
		Hashtable ht7 = new Hashtable();
		Hashtable ht8 = new Hashtable();

		// Only the three skill names below are handled. Any other skill leaves the sequence
		// without a completion message, and the pieces stay on screen.
		if (skill == "DrainLifeSkill")
		{
			target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
			target.transform.localPosition = new Vector3(VAMPIREDRAIN_X, VAMPIREDRAIN_Y, 0f);
			sprite = target.GetComponent<tk2dSprite>();
			// This swaps the character to its drain pose at a fixed position before the scale
			// effect.
			sprite.SetSprite("CutIn_Vampire_DrainLifeSkill");
			// The tween scales go_Mono up from 0.9 over ANIMATION_TIME_3 after a 0.2 s delay. Its
			// completion sends EndingLich.
			ht8.Add("delay", 0.2f);
			ht8.Add("islocal", true);
			ht8.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
			ht8.Add("time", ANIMATION_TIME_3);
			ht8.Add("oncompletetarget", go_Mono);
			ht8.Add("oncomplete", "EndingLich");
			ht8.Add("oncompleteparams", skill);
			iTween.ScaleFrom(go_Mono, ht8);
		}
		else if (skill == "BatSummonsSkill")
		{
			// The three after-effect objects play the same burst, and their delays are staggered
			// at 0, 0.1 and 0.2 s. MoveFrom, tk2dColorFrom and ScaleFrom start each object at the
			// vampire position, at full alpha and at unit scale, then tween it back to its own
			// current values.
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_0").gameObject;
			ht0.Add("delay", 0f);
			ht0.Add("islocal", true);
			ht0.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht0.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht0);
			ht3.Add("delay", 0f);
			ht3.Add("islocal", true);
			ht3.Add("tk2dalpha", 1.0f);
			ht3.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht3);
			ht6.Add("delay", 0f);
			ht6.Add("islocal", true);
			ht6.Add("scale", new Vector3(1f, 1f, 1f));
			ht6.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom(target, ht6);
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_1").gameObject;
			ht1.Add("delay", 0.1f);
			ht1.Add("islocal", true);
			ht1.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht1);
			ht4.Add("delay", 0.1f);
			ht4.Add("islocal", true);
			ht4.Add("tk2dalpha", 1.0f);
			ht4.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht4);
			ht7.Add("delay", 0.1f);
			ht7.Add("islocal", true);
			ht7.Add("scale", new Vector3(1f, 1f, 1f));
			ht7.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom(target, ht7);
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_2").gameObject;
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht2);
			ht5.Add("delay", 0.2f);
			ht5.Add("islocal", true);
			ht5.Add("tk2dalpha", 1.0f);
			ht5.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht5);
			// Every tween here lasts ANIMATION_TIME_3, so the one with the largest delay ends
			// last. That is why only this final scale tween sends EndingLich.
			ht8.Add("delay", 0.2f);
			ht8.Add("islocal", true);
			ht8.Add("scale", new Vector3(1f, 1f, 1f));
			ht8.Add("time", ANIMATION_TIME_3);
			ht8.Add("oncompletetarget", go_Mono);
			ht8.Add("oncomplete", "EndingLich");
			ht8.Add("oncompleteparams", skill);
			iTween.ScaleFrom(target, ht8);
		}
		else if (skill == "SmokeSummonsSkill")
		{
			// This branch repeats the BatSummonsSkill burst exactly, including the stagger and
			// which tween ends the step.
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_0").gameObject;
			ht0.Add("delay", 0f);
			ht0.Add("islocal", true);
			ht0.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht0.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht0);
			ht3.Add("delay", 0f);
			ht3.Add("islocal", true);
			ht3.Add("tk2dalpha", 1.0f);
			ht3.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht3);
			ht6.Add("delay", 0f);
			ht6.Add("islocal", true);
			ht6.Add("scale", new Vector3(1f, 1f, 1f));
			ht6.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom(target, ht6);
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_1").gameObject;
			ht1.Add("delay", 0.1f);
			ht1.Add("islocal", true);
			ht1.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht1);
			ht4.Add("delay", 0.1f);
			ht4.Add("islocal", true);
			ht4.Add("tk2dalpha", 1.0f);
			ht4.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht4);
			ht7.Add("delay", 0.1f);
			ht7.Add("islocal", true);
			ht7.Add("scale", new Vector3(1f, 1f, 1f));
			ht7.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom(target, ht7);
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_2").gameObject;
			ht2.Add("delay", 0.2f);
			ht2.Add("islocal", true);
			ht2.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1f));
			ht2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(target, ht2);
			ht5.Add("delay", 0.2f);
			ht5.Add("islocal", true);
			ht5.Add("tk2dalpha", 1.0f);
			ht5.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(target, ht5);
			ht8.Add("delay", 0.2f);
			ht8.Add("islocal", true);
			ht8.Add("scale", new Vector3(1f, 1f, 1f));
			ht8.Add("time", ANIMATION_TIME_3);
			ht8.Add("oncompletetarget", go_Mono);
			ht8.Add("oncomplete", "EndingLich");
			ht8.Add("oncompleteparams", skill);
			iTween.ScaleFrom(target, ht8);
		}
	}

	public void endingLich(string skill)
	{
		GameObject target = null;
		Hashtable ht0 = new Hashtable();
		Hashtable ht1 = new Hashtable();
		Hashtable ht2 = new Hashtable();

		// The pieces slide 1136 to the right, back out of view, in the order label, character,
		// background, with delays of 1, 1.06 and 1.12 s. Each move takes ANIMATION_TIME_3.
		target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
		ht0.Add("delay", 1f);
		ht0.Add("islocal", true);
		ht0.Add("x", target.transform.localPosition.x + 1136f);
		ht0.Add("time", ANIMATION_TIME_3);
		iTween.MoveTo(target, ht0);
		
		target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		ht1.Add("delay", 1.06f);
		ht1.Add("islocal", true);
		ht1.Add("x", target.transform.localPosition.x + 1136f);
		ht1.Add("time", ANIMATION_TIME_3);
		iTween.MoveTo(target, ht1);
		
		// The background starts last and runs for the same time as the others, so by the time it
		// finishes the label and character moves are done. EndLich is therefore attached here.
		target = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		ht2.Add("delay", 1.12f);
		ht2.Add("islocal", true);
		ht2.Add("x", target.transform.localPosition.x + 1136f);
		ht2.Add("time", ANIMATION_TIME_3);
		ht2.Add("oncompletetarget", go_Mono);
		ht2.Add("oncomplete", "EndLich");
		ht2.Add("oncompleteparams", skill);
		iTween.MoveTo(target, ht2);
	}

	public void endLich(string skill)
	{
		GameObject target = null;

		// go_Boss itself is parked at local x 1136. initBlackCardinal tweens it from its current x
		// to 0.
		go_Boss.transform.localPosition = new Vector3(1136f, 0, 0);
		// This shifts each of the thirteen light children 1136 further right relative to go_Boss.
		for (int i = 0; i < 13; i++)
		{
			target = go_Boss.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
			target.transform.localPosition = target.transform.localPosition + new Vector3(1136f, 0, 0);
		}
		
		// This undoes the +1136 added in endingLich. For example, a label that rested at x 0 is
		// tweened to 1136 and is put back at 0 here, so the next actionLich3 slides it in from the
		// same place.
		target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
		target.transform.localPosition = target.transform.localPosition - new Vector3(1136f, 0, 0);
		
		target = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		target.transform.localPosition = target.transform.localPosition - new Vector3(1136f, 0, 0);

		target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		target.transform.localPosition = target.transform.localPosition - new Vector3(1136f, 0, 0);

		// Deactivation comes after the repositioning, so the next activation finds the pieces
		// already reset.
		go_Boss.SetActive(false);
		// This tells the game manager the cut-in has completed, then turns weapon-skill tweens,
		// item tweens and the in-game buttons back on. It reverses the three switches made at the
		// end of initBlackCardinal.
		GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();
		GameManager.SharedGameManager.SetWeaponSkillItween(true);
		GameManager.SharedGameManager.SetItemItween(true);
		GameManager.SharedGameManager.OnOffPlayInGameButton(true);
	}
	
	/// <summary>
	/// This prepares and starts the Black Cardinal cut-in. Everything except the background is
	/// placed and hidden, and then go_Boss slides in. name chooses the "CutIn_" character sprite
	/// and the "Label_" label sprite.
	/// </summary>
	private void initBlackCardinal(string name, string skill)
	{
		GameObject target = null;
		tk2dSprite sprite = null;
		Hashtable ht = new Hashtable();

		// go_Boss must be active before its children are configured and before iTween can run on
		// it. endLich leaves it inactive.
		go_Boss.SetActive(true);

		target = go_Boss.transform.FindChild("CutIn_Character").gameObject;
		target.transform.localPosition = new Vector3(BLACKCARDINAL_X, BLACKCARDINAL_Y, 0f);
		sprite = target.GetComponent<tk2dSprite>();
		// The character is given its sprite and position, then hidden until a later step shows it.
		sprite.SetSprite("CutIn_" + name);
		target.SetActive(false);
		// This resets the five back pieces under the character to a shared position with zero
		// rotation, clearing any rotation a previous run left.
		for (int i = 0; i < 5; i++)
		{
			target.transform.FindChild("CutIn_Back_" + i.ToString()).localPosition = new Vector3(-30f, BACK_DEFAULT_Y, 0f);
			target.transform.FindChild("CutIn_Back_" + i.ToString()).eulerAngles = new Vector3(0f, 0f, 0f);
		}

		// The fifteen after-effect objects form three groups of five. Group i uses indices i*5 to
		// i*5+4; for example, i = 2 covers 10 to 14. Within a group, offset k gets sprite back_k
		// with its own position and z rotation. Every piece gets scale 1.2 and sorting order
		// 10047.
		for (int i = 0; i < 3; i++)
		{
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_" + (i * 5)).gameObject;
			target.transform.localPosition = new Vector3(BACKALPHA_0_X, BACKALPHA_0_Y, 0f);
			target.transform.eulerAngles = new Vector3(0f, 0f, BACK_0_RZ);
			target.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SortingOrder = 10047;
			sprite.SetSprite("back_0");
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_" + (i * 5 + 1)).gameObject;
			target.transform.localPosition = new Vector3(BACKALPHA_1_X, BACKALPHA_1_Y, 0f);
			target.transform.eulerAngles = new Vector3(0f, 0f, 20);
			target.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SortingOrder = 10047;
			sprite.SetSprite("back_1");
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_" + (i * 5 + 2)).gameObject;
			target.transform.localPosition = new Vector3(BACKALPHA_2_X, BACKALPHA_2_Y, 0f);
			target.transform.eulerAngles = new Vector3(0f, 0f, 20);
			target.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SortingOrder = 10047;
			sprite.SetSprite("back_2");
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_" + (i * 5 + 3)).gameObject;
			target.transform.localPosition = new Vector3(BACKALPHA_3_X, BACKALPHA_3_Y, 0f);
			target.transform.eulerAngles = new Vector3(0f, 0f, -30);
			target.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SortingOrder = 10047;
			sprite.SetSprite("back_3");
			
			target = go_Boss.transform.FindChild("CutIn_AfterEffect_" + (i * 5 + 4)).gameObject;
			target.transform.localPosition = new Vector3(BACKALPHA_4_X, BACKALPHA_4_Y, 0f);
			target.transform.eulerAngles = new Vector3(0f, 0f, BACK_4_RZ);
			target.transform.localScale = new Vector3(1.2f, 1.2f, 1.2f);
			sprite = target.GetComponent<tk2dSprite>();
			sprite.SortingOrder = 10047;
			sprite.SetSprite("back_4");
		}
		
		// All thirteen lights start hidden.
		for (int i = 0; i < 13; i++)
		{
			target = go_Boss.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
			target.SetActive(false);
		}
		
		// The label gets the name-specific sprite but stays hidden for now. The background is the
		// only piece shown during the slide-in.
		target = go_Boss.transform.FindChild("CutIn_Label").gameObject;
		sprite = target.GetComponent<tk2dSprite>();
		sprite.SetSprite("Label_" + name);
		target.SetActive(false);
		
		target = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
		target.SetActive(true);

		// go_Boss tweens linearly to local x 0 over ANIMATION_TIME_3, starting from wherever it
		// currently is. After endLich that is x 1136. On completion, ActionBlackCardinal1 is sent
		// to go_Mono with the skill string.
		ht.Add("islocal", true);
		ht.Add("x", 0);
		ht.Add("easetype", iTween.EaseType.linear);
		ht.Add("time", ANIMATION_TIME_3);
		ht.Add("oncompletetarget", go_Mono);
		ht.Add("oncomplete", "ActionBlackCardinal1");
		ht.Add("oncompleteparams", skill);
		iTween.MoveTo(go_Boss, ht);

		// In-game buttons, weapon-skill tweens and item tweens are switched off while the cut-in
		// plays.
		GameManager.SharedGameManager.OnOffPlayInGameButton(false);
		GameManager.SharedGameManager.SetWeaponSkillItween(false);
		GameManager.SharedGameManager.SetItemItween(false);
	}
}
