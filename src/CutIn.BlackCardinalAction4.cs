/*
 * Animates a boss cut-in by driving afterimage sprites that are children of go_Boss, with the
 * skill name choosing the branch. Each named skill places three or six afterimage children, gives
 * them a sprite and then starts staggered iTween move, alpha and scale tweens. These tweens begin
 * at fixed values and ease back to the placement just set. In every branch exactly one tween, the
 * scale tween launched last, carries an oncomplete that sends EndingBlackCardinal with the skill
 * name to go_Mono. DrainLifeSkill instead scales go_Mono itself, and any other skill fades and
 * scales fifteen afterimages in three staggered groups of five.
 */
using UnityEngine;
using System.Collections;

public partial class CutIn
{
	/// <summary>
	/// Dispatches on skill by exact, case-sensitive string comparison, so a null or unrecognised
	/// skill falls through to the final else branch. Nothing is returned: the method only schedules
	/// tweens and returns at once. The cut-in's end is signalled later, when iTween calls
	/// EndingBlackCardinal on go_Mono.
	/// </summary>
	public void actionBlackCardinal4(string skill){
		// Scratch references reassigned for each afterimage in turn. Every iTween call binds to
		// the object passed at that moment, so reassigning wk_go afterwards does not retarget
		// earlier tweens.
		GameObject wk_go;
		tk2dSprite	wk_tk2dsprite;

		// GrayMahjongOverRapSkill shows three werewolf afterimages that slide from WEREWOLF_X/Y to
		// WEREWOLFALPHA_X/Y, each starting 0.1 s after the one before.
		if (skill == "GrayMahjongOverRapSkill") {
			// Each tween gets its own Hashtable. Refilling one table for the next call would make
			// Hashtable.Add throw ArgumentException on the repeated "delay" key.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();

			// FindChild returns null if go_Boss has no direct child of that name, and reading
			// .gameObject then throws NullReferenceException. The branch's later tweens, including
			// its EndingBlackCardinal callback, would then never be scheduled.
			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			// The resting spot must be set before MoveFrom below, because MoveFrom takes the
			// object's current local position as the point it returns to. Moving this line after
			// the tween would change where the afterimage ends up.
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			// Zeroing eulerAngles sets the world rotation, so the afterimage ends upright whatever
			// rotation go_Boss or earlier use of this shared child had.
			wk_go.transform.eulerAngles = Vector3.zero;
			// GetComponent returns null if the child has no tk2dSprite, in which case SetSprite
			// throws and the rest of the branch is skipped.
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			// The same afterimage children are reskinned by every branch, so each branch must set
			// its own sprite rather than rely on the last one used.
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			// The first afterimage starts at once; the delays 0, 0.1 and 0.2 are what spread the
			// three copies into a trail.
			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			// MoveFrom puts the object at this point immediately and eases it back to the
			// localPosition set above over ANIMATION_TIME_3 once the delay has passed. islocal
			// makes this start point local to go_Boss, like that localPosition.
			hashtableTranslate.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			// Gives the fade a start alpha of 1.0, using the same From form as the move and scale
			// tweens, so all three run together on this child.
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			// ScaleFrom starts at (1,1,1) and eases to the scale the child has now. This branch
			// does not set localScale, so the end scale is whatever the child already holds; the
			// EarthQuakeSkill and FireAttackSkill branches set 1.4 and 1.2 on these same children.
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			// The second afterimage repeats the first placement exactly; only its 0.1 s delay
			// differs, which makes it trail behind the first.
			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			hashtableTranslate1.Add("delay", 0.1f);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", 0.1f);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", 0.1f);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			// The third afterimage, delayed 0.2 s, starts last and therefore carries the
			// completion callback.
			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			hashtableTranslate2.Add("delay", 0.2f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.2f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.2f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			// All tweens last ANIMATION_TIME_3, so this one ends last, at 0.2 + ANIMATION_TIME_3
			// s, which is 0.1 s after the second afterimage. iTween then sends EndingBlackCardinal
			// to go_Mono with the skill name as its argument.
			hashtableScale2.Add("oncompletetarget", go_Mono);
			hashtableScale2.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale2.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale2);
	
		} else if (skill == "WolfSummonsSkill") {
			// WolfSummonsSkill plays the same werewolf sequence as GrayMahjongOverRapSkill step
			// for step; only the skill string forwarded to EndingBlackCardinal differs, so keep
			// the two in step when editing either.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			hashtableTranslate.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			hashtableTranslate1.Add("delay", 0.1f);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", 0.1f);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", 0.1f);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Werewolf");

			hashtableTranslate2.Add("delay", 0.2f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(WEREWOLF_X, WEREWOLF_Y, 0.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.2f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.2f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			// As in the other branches, only the 0.2 s afterimage's scale tween carries the
			// callback. Its move and fade share the same delay and duration, so they end at the
			// same moment.
			hashtableScale2.Add("oncompletetarget", go_Mono);
			hashtableScale2.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale2.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale2);

		} else if (skill == "EarthQuakeSkill") {
			// EarthQuakeSkill uses the behemoth sprite. It differs from the werewolf branches by
			// also fixing each afterimage's end scale at 1.4 before the tweens start.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			// Behemoth afterimages rest at BEHEMOTHALPHA_X/Y; the slide below starts from
			// BEHEMOTH_X/Y.
			wk_go.transform.localPosition = new Vector3 (BEHEMOTHALPHA_X, BEHEMOTHALPHA_Y, 0);
			// Set before ScaleFrom so that 1.4 becomes the tween's end value: each behemoth
			// afterimage grows from (1,1,1) to (1.4,1.4,1) over ANIMATION_TIME_3. The z scale is 1
			// at both ends, so z does not change.
			wk_go.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Behemoth");

			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			// The slide starts at y 262, BEHEMOTH_Y rather than the BEHEMOTHALPHA_Y used for the
			// end point. Each afterimage therefore also moves vertically from 262 to
			// BEHEMOTHALPHA_Y.
			hashtableTranslate.Add("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			// The second behemoth afterimage, identical to the first apart from its 0.1 s delay.
			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			wk_go.transform.localPosition = new Vector3 (BEHEMOTHALPHA_X, BEHEMOTHALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Behemoth");

			hashtableTranslate1.Add("delay", 0.1f);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", 0.1f);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", 0.1f);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (BEHEMOTHALPHA_X, BEHEMOTHALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.4f, 1.4f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Behemoth");

			hashtableTranslate2.Add("delay", 0.2f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.2f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.2f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			// The 0.2 s afterimage finishes last, so its scale tween hands off to
			// EndingBlackCardinal on go_Mono with the skill name.
			hashtableScale2.Add("oncompletetarget", go_Mono);
			hashtableScale2.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale2.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale2);

		} else if (skill == "FireAttackSkill") {
			// FireAttackSkill runs six efreet afterimages instead of three, using children
			// CutIn_AfterEffect_0 to _5, so go_Boss needs at least six such children for this
			// branch to reach its callback.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableTranslate3 = new Hashtable();
			Hashtable hashtableTranslate4 = new Hashtable();
			Hashtable hashtableTranslate5 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableAlpha3 = new Hashtable();
			Hashtable hashtableAlpha4 = new Hashtable();
			Hashtable hashtableAlpha5 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();
			Hashtable hashtableScale3 = new Hashtable();
			Hashtable hashtableScale4 = new Hashtable();
			Hashtable hashtableScale5 = new Hashtable();

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			// Efreet afterimages rest at EFREETALPHA_X/Y and slide in from EFREET_X/Y.
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			// The end scale of 1.2 is set before ScaleFrom, so each efreet afterimage grows from
			// 1.0 to 1.2.
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			hashtableTranslate.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			// Only this afterimage takes its delay from ANIMATION_GAP_1; the rest use literals, so
			// changing that constant moves the second afterimage alone.
			hashtableTranslate1.Add("delay", ANIMATION_GAP_1);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", ANIMATION_GAP_1);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", ANIMATION_GAP_1);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			// From here the delays rise by about 0.06 s per afterimage: 0.12, 0.18, 0.24 and 0.30.
			hashtableTranslate2.Add("delay", 0.12f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.12f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.12f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale2);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_3").gameObject;
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			// 0.17999999f is a float literal equal to about 0.18 s, continuing the 0.06 s step; it
			// is used for all three tweens of this child so they stay in sync.
			hashtableTranslate3.Add("delay", 0.17999999f);
			hashtableTranslate3.Add("islocal", true);
			hashtableTranslate3.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate3.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate3);
			hashtableAlpha3.Add("delay", 0.17999999f);
			hashtableAlpha3.Add("islocal", true);
			hashtableAlpha3.Add("tk2dalpha", 1.0f);
			hashtableAlpha3.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha3);
			hashtableScale3.Add("delay", 0.17999999f);
			hashtableScale3.Add("islocal", true);
			hashtableScale3.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale3.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale3);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_4").gameObject;
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			hashtableTranslate4.Add("delay", 0.24f);
			hashtableTranslate4.Add("islocal", true);
			hashtableTranslate4.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate4.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate4);
			hashtableAlpha4.Add("delay", 0.24f);
			hashtableAlpha4.Add("islocal", true);
			hashtableAlpha4.Add("tk2dalpha", 1.0f);
			hashtableAlpha4.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha4);
			hashtableScale4.Add("delay", 0.24f);
			hashtableScale4.Add("islocal", true);
			hashtableScale4.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale4.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale4);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_5").gameObject;
			wk_go.transform.localPosition = new Vector3 (EFREETALPHA_X, EFREETALPHA_Y, 0);
			wk_go.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Efreet");

			// This is the largest literal delay in the branch. The sixth afterimage ends at
			// 0.29999998 + ANIMATION_TIME_3 s, and it is the one that carries the callback.
			hashtableTranslate5.Add("delay", 0.29999998f);
			hashtableTranslate5.Add("islocal", true);
			hashtableTranslate5.Add("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
			hashtableTranslate5.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate5);
			hashtableAlpha5.Add("delay", 0.29999998f);
			hashtableAlpha5.Add("islocal", true);
			hashtableAlpha5.Add("tk2dalpha", 1.0f);
			hashtableAlpha5.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha5);
			hashtableScale5.Add("delay", 0.29999998f);
			hashtableScale5.Add("islocal", true);
			hashtableScale5.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale5.Add("time", ANIMATION_TIME_3);
			// The callback sits on the sixth afterimage here, not the third as in the three-image
			// branches, because this child starts latest among the literal delays.
			hashtableScale5.Add("oncompletetarget", go_Mono);
			hashtableScale5.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale5.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale5);

		} else if (skill == "BatSummonsSkill") {
			// BatSummonsSkill shows three vampire afterimages. Unlike EarthQuakeSkill and
			// FireAttackSkill, it sets no localScale.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			// Vampire afterimages rest at VAMPIREALPHA_X/Y with z 0; the start point below has a
			// different z.
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			// The start point has z 1.0 while the resting localPosition has z 0. Each vampire
			// afterimage therefore also moves from z 1 to z 0 during the slide.
			hashtableTranslate.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			// No localScale is set in this branch, so ScaleFrom ends at the scale the child
			// already has.
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate1.Add("delay", 0.1f);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", 0.1f);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", 0.1f);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate2.Add("delay", 0.2f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.2f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.2f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			// The third vampire afterimage ends at 0.2 + ANIMATION_TIME_3 s, after the other two,
			// so the callback goes here.
			hashtableScale2.Add("oncompletetarget", go_Mono);
			hashtableScale2.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale2.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale2);

		} else if (skill == "SmokeSummonsSkill") {
			// SmokeSummonsSkill repeats the BatSummonsSkill vampire sequence step for step; only
			// the skill string forwarded to EndingBlackCardinal tells the two apart.
			Hashtable hashtableTranslate = new Hashtable();
			Hashtable hashtableTranslate1 = new Hashtable();
			Hashtable hashtableTranslate2 = new Hashtable();
			Hashtable hashtableAlpha = new Hashtable();
			Hashtable hashtableAlpha1 = new Hashtable();
			Hashtable hashtableAlpha2 = new Hashtable();
			Hashtable hashtableScale = new Hashtable();
			Hashtable hashtableScale1 = new Hashtable();
			Hashtable hashtableScale2 = new Hashtable();

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate.Add("delay", 0.0f);
			hashtableTranslate.Add("islocal", true);
			hashtableTranslate.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate);
			hashtableAlpha.Add("delay", 0.0f);
			hashtableAlpha.Add("islocal", true);
			hashtableAlpha.Add("tk2dalpha", 1.0f);
			hashtableAlpha.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha);
			hashtableScale.Add("delay", 0.0f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate1.Add("delay", 0.1f);
			hashtableTranslate1.Add("islocal", true);
			hashtableTranslate1.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate1.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate1);
			hashtableAlpha1.Add("delay", 0.1f);
			hashtableAlpha1.Add("islocal", true);
			hashtableAlpha1.Add("tk2dalpha", 1.0f);
			hashtableAlpha1.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha1);
			hashtableScale1.Add("delay", 0.1f);
			hashtableScale1.Add("islocal", true);
			hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale1.Add("time", ANIMATION_TIME_3);
			iTween.ScaleFrom (wk_go, hashtableScale1);

			wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			wk_go.transform.localPosition = new Vector3 (VAMPIREALPHA_X, VAMPIREALPHA_Y, 0);
			wk_go.transform.eulerAngles = Vector3.zero;
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire");

			hashtableTranslate2.Add("delay", 0.2f);
			hashtableTranslate2.Add("islocal", true);
			hashtableTranslate2.Add("position", new Vector3(VAMPIRE_X, VAMPIRE_Y, 1.0f));
			hashtableTranslate2.Add("time", ANIMATION_TIME_3);
			iTween.MoveFrom(wk_go, hashtableTranslate2);
			hashtableAlpha2.Add("delay", 0.2f);
			hashtableAlpha2.Add("islocal", true);
			hashtableAlpha2.Add("tk2dalpha", 1.0f);
			hashtableAlpha2.Add("time", ANIMATION_TIME_3);
			iTween.tk2dColorFrom(wk_go, hashtableAlpha2);
			hashtableScale2.Add("delay", 0.2f);
			hashtableScale2.Add("islocal", true);
			hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
			hashtableScale2.Add("time", ANIMATION_TIME_3);
			hashtableScale2.Add("oncompletetarget", go_Mono);
			hashtableScale2.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale2.Add("oncompleteparams", skill);
			iTween.ScaleFrom (wk_go, hashtableScale2);

		} else if (skill == "DrainLifeSkill") {
			// DrainLifeSkill uses no afterimages. It swaps the main character sprite and schedules
			// a single scale tween, which also carries the callback.
			Hashtable hashtableScale = new Hashtable();

			// Unlike the other branches, this child is CutIn_Character, and its rotation is left
			// unchanged.
			wk_go = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			// The position and sprite change take effect at once, before the delayed tween starts.
			wk_go.transform.localPosition = new Vector3 (VAMPIREDRAIN_X, VAMPIREDRAIN_Y, 0);
			wk_tk2dsprite	= wk_go.GetComponent<tk2dSprite>();
			wk_tk2dsprite.SetSprite ("CutIn_Vampire_DrainLifeSkill");

			// With the 0.2 s delay, the callback fires at 0.2 + ANIMATION_TIME_3 s, the same end
			// time as the three-afterimage branches.
			hashtableScale.Add("delay", 0.2f);
			hashtableScale.Add("islocal", true);
			hashtableScale.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
			hashtableScale.Add("time", ANIMATION_TIME_3);
			hashtableScale.Add("oncompletetarget", go_Mono);
			hashtableScale.Add("oncomplete", "EndingBlackCardinal");
			hashtableScale.Add("oncompleteparams", skill);
			// The tween targets go_Mono, not wk_go, so go_Mono itself is set to 0.9 scale and
			// eased back to its current scale while CutIn_Character keeps its scale. go_Mono is
			// also the object that receives EndingBlackCardinal.
			iTween.ScaleFrom (go_Mono, hashtableScale);

		} else {
			// Any other skill, null included, lands here. Pass i uses children i*5 to i*5+4 with a
			// delay of 0.1*i: i=0 gives _0 to _4 at 0 s, i=1 gives _5 to _9 at 0.1 s, and i=2
			// gives _10 to _14 at 0.2 s. No sprite, position or rotation is set, so each child
			// keeps its current ones.
			for (int i = 0; i < 3; i++) {
				// The tables are created inside the loop so each pass gets fresh ones. Declaring
				// them outside would make the second pass's Add calls throw on duplicate keys.
				Hashtable hashtableTranslate = new Hashtable();
				Hashtable hashtableTranslate1 = new Hashtable();
				Hashtable hashtableTranslate2 = new Hashtable();
				Hashtable hashtableTranslate3 = new Hashtable();
				Hashtable hashtableTranslate4 = new Hashtable();
				Hashtable hashtableScale = new Hashtable();
				Hashtable hashtableScale1 = new Hashtable();
				Hashtable hashtableScale2 = new Hashtable();
				Hashtable hashtableScale3 = new Hashtable();
				Hashtable hashtableScale4 = new Hashtable();

				// i * 5 binds tighter than +, so the name is built from the product; for example,
				// i = 2 gives CutIn_AfterEffect_10.
				wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + i * 5).gameObject;
				hashtableTranslate.Add("delay", 0.1f*i);
				hashtableTranslate.Add("islocal", true);
				// Despite the hashtableTranslate names, these tables drive only the fade; this
				// branch has no move tweens.
				hashtableTranslate.Add("tk2dalpha", 1.0f);
				hashtableTranslate.Add("time", ANIMATION_TIME_3);
				// All five children of a group start their fade and scale with the same delay, so
				// they appear together and the groups follow each other 0.1 s apart.
				iTween.tk2dColorFrom(wk_go, hashtableTranslate);
				hashtableScale.Add("delay", 0.1f*i);
				hashtableScale.Add("islocal", true);
				hashtableScale.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
				hashtableScale.Add("time", ANIMATION_TIME_3);
				iTween.ScaleFrom (wk_go, hashtableScale);

				// The parentheses are needed: without them the concatenation runs left to right,
				// and i = 1 would give CutIn_AfterEffect_51 instead of CutIn_AfterEffect_6.
				wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + (i * 5 + 1)).gameObject;
				hashtableTranslate1.Add("delay", 0.1f*i);
				hashtableTranslate1.Add("islocal", true);
				hashtableTranslate1.Add("tk2dalpha", 1.0f);
				hashtableTranslate1.Add("time", ANIMATION_TIME_3);
				iTween.tk2dColorFrom(wk_go, hashtableTranslate1);
				hashtableScale1.Add("delay", 0.1f*i);
				hashtableScale1.Add("islocal", true);
				hashtableScale1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
				hashtableScale1.Add("time", ANIMATION_TIME_3);
				iTween.ScaleFrom (wk_go, hashtableScale1);

				wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + (i * 5 + 2)).gameObject;
				hashtableTranslate2.Add("delay", 0.1f*i);
				hashtableTranslate2.Add("islocal", true);
				hashtableTranslate2.Add("tk2dalpha", 1.0f);
				hashtableTranslate2.Add("time", ANIMATION_TIME_3);
				iTween.tk2dColorFrom(wk_go, hashtableTranslate2);
				hashtableScale2.Add("delay", 0.1f*i);
				hashtableScale2.Add("islocal", true);
				hashtableScale2.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
				hashtableScale2.Add("time", ANIMATION_TIME_3);
				iTween.ScaleFrom (wk_go, hashtableScale2);

				wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + (i * 5 + 3)).gameObject;
				hashtableTranslate3.Add("delay", 0.1f*i);
				hashtableTranslate3.Add("islocal", true);
				hashtableTranslate3.Add("tk2dalpha", 1.0f);
				hashtableTranslate3.Add("time", ANIMATION_TIME_3);
				iTween.tk2dColorFrom(wk_go, hashtableTranslate3);
				hashtableScale3.Add("delay", 0.1f*i);
				hashtableScale3.Add("islocal", true);
				hashtableScale3.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
				hashtableScale3.Add("time", ANIMATION_TIME_3);
				iTween.ScaleFrom (wk_go, hashtableScale3);

				// The fifth child of each group; its scale table is the only one that may carry
				// the callback.
				wk_go = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + (i * 5 + 4)).gameObject;
				hashtableTranslate4.Add("delay", 0.1f*i);
				hashtableTranslate4.Add("islocal", true);
				hashtableTranslate4.Add("tk2dalpha", 1.0f);
				hashtableTranslate4.Add("time", ANIMATION_TIME_3);
				iTween.tk2dColorFrom(wk_go, hashtableTranslate4);
				hashtableScale4.Add("delay", 0.1f*i);
				hashtableScale4.Add("islocal", true);
				hashtableScale4.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
				hashtableScale4.Add("time", ANIMATION_TIME_3);
				// Only the last pass adds the callback, so EndingBlackCardinal fires once, when
				// child 14 finishes at 0.2 + ANIMATION_TIME_3 s. Adding it on every pass would
				// call it three times.
				if (i == 2) {
					hashtableScale4.Add("oncomplete", "EndingBlackCardinal");
					hashtableScale4.Add("oncompletetarget", go_Mono);
					hashtableScale4.Add("oncompleteparams", skill);
				}
				iTween.ScaleFrom (wk_go, hashtableScale4);
			}
		}
	}
}
