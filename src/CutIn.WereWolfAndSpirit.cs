/*
 * Plays boss cut-in animations on the go_Boss hierarchy as chains of iTween stages. An init method
 * resets the child sprites and slides go_Boss to local x 0. The last tween of each stage then
 * sends a named completion message (ActionWereWolf1, ActionWereWolf2, EndingWereWolf, EndWereWolf,
 * or the Spirit equivalents) to go_Mono, passing the skill or name string along. The WereWolf
 * chain uses one fixed layout, while the Spirit chain branches on BOSS_1 to BOSS_4 for positions,
 * entrances and after-images. Children are looked up by name under go_Boss, so CutIn_Character,
 * CutIn_Label, CutIn_BackGround, CutIn_AfterEffect_0 to 5 and CutIn_Light_0 to 12 must all exist.
 */
using System.Collections;
using UnityEngine;

public partial class CutIn
{
	/// <summary>
	/// Prepares the werewolf cut-in, with name choosing the CutIn_ and Label_ sprites, and starts
	/// the container slide. skill is not read here but is forwarded as the completion parameter, so
	/// later stages receive it.
	/// </summary>
	private void initWereWolf (string name, string skill)
		{
			GameObject			go_Temp = null;
			tk2dSprite 			sprite;
			Hashtable			ht;

			// go_Boss is activated first so its children can be configured and tweened;
			// endWereWolf deactivates it again.
			go_Boss.SetActive (true);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			// The character is placed at its final spot now but kept hidden, because
			// actionWereWolf1 slides it in from 1136 units to the right of this position.
			go_Temp.transform.localPosition = new Vector3 (790.0f, WEREWOLF_Y, 0f);
			sprite = go_Temp.GetComponent<tk2dSprite>();
			sprite.SetSprite ("CutIn_" + name);
			go_Temp.SetActive (false);

			// All six after-image copies get the character sprite, a zeroed rotation and a 1.2
			// scale. The werewolf path animates only copies 0 to 2, scaling them from 1 back up to
			// this 1.2.
			for (int i=0; i<6; i++)
			{
				go_Temp = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + i).gameObject;
				go_Temp.transform.localPosition = new Vector3 (WEREWOLFALPHA_X, WEREWOLFALPHA_Y, 0f);
				go_Temp.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
				go_Temp.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
				sprite = go_Temp.GetComponent<tk2dSprite>();
				sprite.SetSprite ("CutIn_" + name);
			}

			// Lights start hidden; actionWereWolf1 shifts and reveals them one at a time.
			for (int i=0; i<13; i++)
			{
				go_Temp = go_Boss.transform.FindChild ("CutIn_Light_" + i).gameObject;
				go_Temp.SetActive (false);
			}

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();
			sprite.SetSprite ("Label_" + name);
			// The label is hidden until actionWereWolf1 slides it in.
			go_Temp.SetActive (false);

			go_Temp = go_Boss.transform.FindChild ("CutIn_BackGround").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();
			go_Temp.SetActive (true);


			// Slides the whole container from wherever it sits to local x 0 over ANIMATION_TIME_3.
			// endWereWolf puts it back at x 1136, so each new cut-in starts its slide from there.
			ht = new Hashtable ();
			ht.Add("islocal", true);
			ht.Add("x", 0);
			ht.Add("easetype", iTween.EaseType.linear);
			ht.Add("time", ANIMATION_TIME_3);
			// When the slide finishes, iTween sends the ActionWereWolf1 message to go_Mono with
			// skill as its argument.
			ht.Add("oncompletetarget", go_Mono);
			ht.Add("oncomplete", "ActionWereWolf1");
			ht.Add("oncompleteparams", skill);

			iTween.MoveTo (go_Boss, ht);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();

			// The play button and the weapon-skill and item tweens are turned off for the whole
			// cut-in; endWereWolf turns all three back on.
			GameManager.SharedGameManager.OnOffPlayInGameButton (false);
			GameManager.SharedGameManager.SetWeaponSkillItween (false);
			GameManager.SharedGameManager.SetItemItween (false);
		}

		/// <summary>
		/// Second werewolf stage: shows and slides in the character, sweeps the 13 lights across in
		/// a stagger, then brings in the label, whose completion continues the chain.
		/// </summary>
		public void actionWereWolf1 (string skill)
		{
			GameObject go_Temp = null;
			Hashtable ht;
			Hashtable ht1;

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			go_Temp.SetActive (true);

			ht = new Hashtable ();
			ht.Add ("delay", 0.0f);
			ht.Add ("islocal", true);
			// MoveFrom animates from the given value to the current one. The character therefore
			// starts 1136 right of the spot initWereWolf gave it and returns there in 0.1 s.
			ht.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht.Add ("easetype", iTween.EaseType.linear);
			ht.Add ("time", 0.1f);
			iTween.MoveFrom (go_Temp, ht);

			for (int i=0; i<13; i++)
			{
				ht1 = new Hashtable ();
				go_Temp = go_Boss.transform.FindChild ("CutIn_Light_" + i).gameObject;
				// Each light is first shifted 1136 left, then tweened from 2272 right of that, so
				// it ends 1136 left of where it started. Example: a light at x 0 is set to -1136,
				// then animates from 1136 to -1136. endWereWolf adds the 1136 back.
				go_Temp.transform.localPosition -= new Vector3 (1136f, 0f, 0f);;
				go_Temp.SetActive (true);

				// Light i starts after 0.05 * i s, so light 12 starts at 0.6 s and finishes at 0.8
				// s.
				ht1.Add ("delay", 0.05f * i);
				ht1.Add ("islocal", true);
				ht1.Add ("x", go_Temp.transform.localPosition.x + 1136.0f * 2);
				ht1.Add ("easetype", iTween.EaseType.linear);
				ht1.Add ("time", 0.2f);
				iTween.MoveFrom (go_Temp, ht1);
			}

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;
			go_Temp.SetActive (true);

			ht = new Hashtable ();
			// The 0.6 s delay starts the label together with the last light. It enters from 1136
			// right of its place in 0.1 s and, on finishing, sends ActionWereWolf2 with skill.
			ht.Add ("delay", 0.6f);
			ht.Add ("islocal", true);
			ht.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht.Add ("easetype", iTween.EaseType.linear);
			ht.Add ("time", 0.1f);
			ht.Add ("oncompletetarget", go_Mono);
			ht.Add ("oncomplete", "ActionWereWolf2");
			ht.Add ("oncompleteparams", skill);
			iTween.MoveFrom (go_Temp, ht);
		}

		/// <summary>
		/// Third werewolf stage: plays a sound and fires three staggered after-image bursts from
		/// copies 0 to 2, each moving, fading and scaling over 0.15 s.
		/// </summary>
		public void actionWereWolf2 (string skill)
		{
			GameObject go_Temp = null;
			GameObject go_Effect1;
			GameObject go_Effect2;
			GameObject go_Effect3;
			GameObject go_Effect4;
			GameObject go_Effect5;
			GameObject go_Effect6;
			Hashtable ht;
			Hashtable ht2;
			Hashtable ht4;
			Hashtable ht5;
			Hashtable ht7;
			Hashtable ht8;
			Hashtable ht10;
			Hashtable ht11;
			Hashtable ht12;

			SoundManager.SharedSoundManager.PlaySFX (1, 26,0f, 1f);

			go_Effect1 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			//iTween motion
			ht = new Hashtable ();
			ht.Add ("delay", 0f);
			ht.Add ("islocal", true);
			// Each copy starts offset by +10 x and -20 y from the spot initWereWolf set and moves
			// back to it. Meanwhile its tk2d alpha is tweened from 1.0 toward the sprite's current
			// value.
			ht.Add ("position", new Vector3(WEREWOLFALPHA_X+10f, WEREWOLFALPHA_Y-20f, 0.0f));
			ht.Add ("time", 0.15f);
			iTween.MoveFrom (go_Effect1, ht);
			ht2 = new Hashtable ();
			ht2.Add ("delay", 0f);
			ht2.Add ("islocal", true);
			ht2.Add ("tk2dalpha", 1.0f);
			ht2.Add ("time", 0.15f);
			iTween.tk2dColorFrom (go_Effect1, ht2);

			go_Effect2 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			//iTween motion
			ht4 = new Hashtable ();
			// Copies 1 and 2 start 0.1 s and 0.2 s after copy 0, so the bursts trail one another.
			ht4.Add ("delay", 0.1f);
			ht4.Add ("islocal", true);
			ht4.Add ("position", new Vector3(WEREWOLFALPHA_X+10f, WEREWOLFALPHA_Y-20f, 0.0f));
			ht4.Add ("time", 0.15f);
			iTween.MoveFrom (go_Effect2, ht4);
			ht5 = new Hashtable ();
			ht5.Add ("delay", 0.1f);
			ht5.Add ("islocal", true);
			ht5.Add ("tk2dalpha", 1.0f);
			ht5.Add ("time", 0.15f);
			iTween.tk2dColorFrom (go_Effect2, ht5);

			go_Effect3 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			//iTween motion
			ht7 = new Hashtable ();
			ht7.Add ("delay", 0.2f);
			ht7.Add ("islocal", true);
			ht7.Add ("position", new Vector3(WEREWOLFALPHA_X+10f, WEREWOLFALPHA_Y-20f, 0.0f));
			ht7.Add ("time", 0.15f);
			iTween.MoveFrom (go_Effect3, ht7);
			ht8 = new Hashtable ();
			ht8.Add ("delay", 0.2f);
			ht8.Add ("islocal", true);
			ht8.Add ("tk2dalpha", 1.0f);
			ht8.Add ("time", 0.15f);
			iTween.tk2dColorFrom (go_Effect3, ht8);

			// go_Effect4 to go_Effect6 are the same objects as copies 0 to 2, found again. Here
			// they grow from scale 1 to the 1.2 set in initWereWolf, using the same delays as
			// their moves.
			go_Effect4 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
			//iTween motion
			ht10 = new Hashtable ();
			ht10.Add ("delay", 0f);
			ht10.Add ("islocal", true);
			ht10.Add ("scale", new Vector3(1f, 1f, 1f));
			ht10.Add ("time", 0.15f);
			iTween.ScaleFrom (go_Effect4, ht10);

			go_Effect5 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
			//iTween motion
			ht11 = new Hashtable ();
			ht11.Add ("delay", 0.1f);
			ht11.Add ("islocal", true);
			ht11.Add ("scale", new Vector3(1f, 1f, 1f));
			ht11.Add ("time", 0.15f);
			iTween.ScaleFrom (go_Effect5, ht11);

			go_Effect6 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
			//iTween motion
			ht12 = new Hashtable ();
			ht12.Add ("delay", 0.2f);
			ht12.Add ("islocal", true);
			ht12.Add ("scale", new Vector3(1f, 1f, 1f));
			ht12.Add ("time", 0.15f);
			// Copy 2's scale tween ends last, at 0.2 + 0.15 = 0.35 s, so its completion sends
			// EndingWereWolf with skill.
			ht12.Add ("oncompletetarget", go_Mono);
			ht12.Add ("oncomplete", "EndingWereWolf");
			ht12.Add ("oncompleteparams", skill);
			iTween.ScaleFrom (go_Effect6, ht12);
		}

		/// <summary>
		/// Werewolf exit: after a 1 s hold, the label, character and background each slide 1136
		/// right in 0.15 s, starting 0.06 s apart.
		/// </summary>
		public void endingWereWolf (string skill)
		{
			GameObject go_Temp = null;
			Hashtable ht;
			Hashtable ht2;
			Hashtable ht4;

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;

			ht = new Hashtable ();
			ht.Add ("delay", 1.0f);
			ht.Add ("islocal", true);
			// Targets are relative to current positions, so each piece ends 1136 right of where it
			// was; endWereWolf subtracts that again.
			ht.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht.Add ("time", 0.15f);
			iTween.MoveTo (go_Temp, ht);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			ht2 = new Hashtable ();
			ht2.Add ("delay", 1.06f);
			ht2.Add ("islocal", true);
			ht2.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht2.Add ("time", 0.15f);
			iTween.MoveTo (go_Temp, ht2);

			go_Temp = go_Boss.transform.FindChild ("CutIn_BackGround").gameObject;
			ht4 = new Hashtable ();
			// The background starts last, at 1.12 s, and ends at 1.27 s, so its completion carries
			// EndWereWolf with skill.
			ht4.Add ("delay", 1.12f);
			ht4.Add ("islocal", true);
			ht4.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht4.Add ("time", 0.15f);
			ht4.Add ("oncompletetarget", go_Mono);
			ht4.Add ("oncomplete", "EndWereWolf");
			ht4.Add ("oncompleteparams", skill);
			iTween.MoveTo (go_Temp, ht4);
		}

		/// <summary>
		/// Final werewolf stage: restores every position the earlier stages shifted, hides the
		/// container and hands control back to GameManager.
		/// </summary>
		public void endWereWolf (string skill)
		{
			GameObject go_Temp = null;

			// Resets the container to x 1136, the point that initWereWolf's slide to x 0 starts
			// from.
			go_Boss.transform.localPosition = new Vector3(1136.0f, 0.0f, 0.0f);

			// Undoes the 1136 leftward shift each light got in actionWereWolf1; without this, the
			// lights would drift another 1136 left on every cut-in.
			for (int i=0; i<13; i++)
			{
				go_Temp = go_Boss.transform.FindChild ("CutIn_Light_" + i).gameObject;
				go_Temp.transform.localPosition = go_Temp.transform.localPosition + new Vector3(1136f, 0f, 0f);;
			}

			// The label, background and character move back 1136, undoing endingWereWolf's exit
			// slide. The label and background rely on this, while the character's position is set
			// explicitly again by init anyway.
			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;
			go_Temp.transform.localPosition = go_Temp.transform.localPosition - new Vector3(1136f, 0f, 0f);;

			go_Temp = go_Boss.transform.FindChild ("CutIn_BackGround").gameObject;
			go_Temp.transform.localPosition = go_Temp.transform.localPosition - new Vector3(1136f, 0f, 0f);;

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			go_Temp.transform.localPosition = go_Temp.transform.localPosition - new Vector3(1136f, 0f, 0f);;

			go_Boss.SetActive (false);

			// Reports completion to GameManager, then turns back on the three things initWereWolf
			// switched off.
			GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();

			GameManager.SharedGameManager.SetWeaponSkillItween (true);
			GameManager.SharedGameManager.SetItemItween (true);
			GameManager.SharedGameManager.OnOffPlayInGameButton (true);
		}

		/// <summary>
		/// Prepares a spirit cut-in for BOSS_1 to BOSS_4. Unlike the werewolf path, positions and
		/// after-image layout depend on name, and name rather than skill is carried through the
		/// chain as the completion parameter.
		/// </summary>
		private void initSpirit (string name, string skill)
		{
			GameObject			go_Temp = null;
			tk2dSprite 			sprite;
			Hashtable			ht;

			go_Boss.SetActive (true);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();
			sprite.SetSprite ("CutIn_" + name);
			go_Temp.SetActive (false);

			// BOSS_1 and BOSS_2 share one spot, BOSS_3 uses EFREET_Y and BOSS_4 uses KRAKEN_X and
			// KRAKEN_Y. Any other name leaves the character wherever it last was.
			switch (name) {
			case BOSS_1 :
				go_Temp.transform.localPosition = new Vector3 (790.0f, 262f, 0f);
				break;
			case BOSS_2 :
				go_Temp.transform.localPosition = new Vector3 (790.0f, 262f, 0f);
				break;
			case BOSS_3 :
				go_Temp.transform.localPosition = new Vector3 (790.0f, EFREET_Y, 0f);
				break;
			case BOSS_4 :
				go_Temp.transform.localPosition = new Vector3 (KRAKEN_X, KRAKEN_Y, 0f);
				break;
			default:
				break;
			}

			for (int i=0; i<6; i++)
			{
				go_Temp = go_Boss.transform.FindChild ("CutIn_AfterEffect_" + i).gameObject;
				go_Temp.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
				sprite = go_Temp.GetComponent<tk2dSprite>();
				sprite.SetSprite ("CutIn_" + name);

				// Only BOSS_2 (scale 1.4) and BOSS_3 (scale 1.2) set the copies' position and
				// scale, matching the two actionSpirit2 cases that animate them. Other names keep
				// whatever values the copies already had.
				switch (name) {
				case BOSS_2 :
					go_Temp.transform.localPosition = new Vector3 (BEHEMOTHALPHA_X, BEHEMOTHALPHA_Y, 0f);
					go_Temp.transform.localScale = new Vector3 (1.4f, 1.4f, 1.4f);
					break;
				case BOSS_3 :
					go_Temp.transform.localPosition = new Vector3 (790.0f, EFREETALPHA_Y, 0f);
					go_Temp.transform.localScale = new Vector3 (1.2f, 1.2f, 1.2f);
					break;
				default:
					break;
				}
			}

			for (int i=0; i<13; i++)
			{
				go_Temp = go_Boss.transform.FindChild ("CutIn_Light_" + i).gameObject;
				go_Temp.SetActive (false);
			}

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();
			sprite.SetSprite ("Label_" + name);
			go_Temp.SetActive (false);

			go_Temp = go_Boss.transform.FindChild ("CutIn_BackGround").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();
			go_Temp.SetActive (true);


			// This is the same container slide as initWereWolf, but the ActionSpirit1 message
			// carries name so that later stages can branch on it.
			ht = new Hashtable ();
			ht.Add("islocal", true);
			ht.Add("x", 0);
			ht.Add("easetype", iTween.EaseType.linear);
			ht.Add("time", ANIMATION_TIME_3);
			ht.Add("oncompletetarget", go_Mono);
			ht.Add("oncomplete", "ActionSpirit1");
			ht.Add("oncompleteparams", name);

			iTween.MoveTo (go_Boss, ht);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			sprite = go_Temp.GetComponent<tk2dSprite>();

			// Input and the weapon-skill and item tweens are switched off, as in initWereWolf.
			GameManager.SharedGameManager.OnOffPlayInGameButton (false);
			GameManager.SharedGameManager.SetWeaponSkillItween (false);
			GameManager.SharedGameManager.SetItemItween (false);
		}

		/// <summary>
		/// Second spirit stage: shows the character with a boss-specific entrance, then runs the
		/// same light sweep and label entry as actionWereWolf1.
		/// </summary>
		public void actionSpirit1 (string name)
		{
			GameObject go_Temp = null;
			Hashtable ht;
			Hashtable ht1;

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			go_Temp.SetActive (true);

			// Each entrance tweens from an offset to the position set in initSpirit. BOSS_1 grows
			// from scale 0 while moving from y 0 to 262, BOSS_2 enters from 1136 left and BOSS_3
			// from 640 below. Unknown names just appear with no tween.
			switch (name) {
			case BOSS_1 :
				Hashtable ht2;
				ht2 = new Hashtable ();
				ht2.Add ("delay", 0.0f);
				ht2.Add ("islocal", true);
				ht2.Add ("scale", new Vector3 (0.0f, 0.0f, 0.0f));
				ht2.Add ("easetype", iTween.EaseType.linear);
				ht2.Add ("time", 0.1f);
				iTween.ScaleFrom (go_Temp, ht2);

				ht = new Hashtable ();
				ht.Add ("delay", 0.0f);
				ht.Add ("islocal", true);
				ht.Add ("y", 0);
				ht.Add ("easetype", iTween.EaseType.linear);
				ht.Add ("time", 0.1f);
				iTween.MoveFrom (go_Temp, ht);
				break;
			case BOSS_2 :
				ht = new Hashtable ();
				ht.Add ("delay", 0.0f);
				ht.Add ("islocal", true);
				ht.Add ("x", go_Temp.transform.localPosition.x - 1136f);
				ht.Add ("easetype", iTween.EaseType.linear);
				ht.Add ("time", 0.1f);
				iTween.MoveFrom (go_Temp, ht);
				break;
			case BOSS_3 :
				ht = new Hashtable ();
				ht.Add ("delay", 0.0f);
				ht.Add ("islocal", true);
				ht.Add ("y", go_Temp.transform.localPosition.y - 640f);
				ht.Add ("easetype", iTween.EaseType.linear);
				ht.Add ("time", 0.1f);
				iTween.MoveFrom (go_Temp, ht);
				break;
			case BOSS_4 :
				ht = new Hashtable ();
				ht.Add ("delay", 0.0f);
				ht.Add ("islocal", true);
				// Subtracting (-1136, 640, 0) gives a start 1136 right and 640 below. For example,
				// a character at (100, 300) starts at (1236, -340) and arrives over 0.3 s, the
				// slowest entrance.
				ht.Add ("position", go_Temp.transform.localPosition - new Vector3(-1136.0f, 640f,0f));
				ht.Add ("easetype", iTween.EaseType.linear);
				ht.Add ("time", 0.3f);
				iTween.MoveFrom (go_Temp, ht);
				break;
			default:
				break;
			}

			// This is the same sweep as actionWereWolf1: each light ends 1136 left of where it
			// began, so that offset has to be undone after the cut-in.
			for (int i=0; i<13; i++)
			{
				ht1 = new Hashtable ();
				go_Temp = go_Boss.transform.FindChild ("CutIn_Light_" + i).gameObject;
				go_Temp.transform.localPosition -= new Vector3 (1136f, 0f, 0f);;
				go_Temp.SetActive (true);

				ht1.Add ("delay", 0.05f * i);
				ht1.Add ("islocal", true);
				ht1.Add ("x", go_Temp.transform.localPosition.x + 1136.0f * 2);
				ht1.Add ("easetype", iTween.EaseType.linear);
				ht1.Add ("time", 0.2f);
				iTween.MoveFrom (go_Temp, ht1);
			}

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;
			go_Temp.SetActive (true);

			ht = new Hashtable ();
			// The label enters at 0.6 s, and its completion sends ActionSpirit2 with name.
			ht.Add ("delay", 0.6f);
			ht.Add ("islocal", true);
			ht.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht.Add ("easetype", iTween.EaseType.linear);
			ht.Add ("time", 0.1f);
			ht.Add ("oncompletetarget", go_Mono);
			ht.Add ("oncomplete", "ActionSpirit2");
			ht.Add ("oncompleteparams", name);
			iTween.MoveFrom (go_Temp, ht);
		}

		/// <summary>
		/// Third spirit stage: runs the after-image bursts for BOSS_2 and BOSS_3, and for BOSS_1
		/// and BOSS_4 goes straight to endingSpirit.
		/// </summary>
		public void actionSpirit2 (string name)
		{
			GameObject go_Temp = null;
			GameObject go_Effect1;
			GameObject go_Effect2;
			GameObject go_Effect3;
			GameObject go_Effect4;
			GameObject go_Effect5;
			GameObject go_Effect6;
			Hashtable ht;
			Hashtable ht2;
			Hashtable ht4;
			Hashtable ht5;
			Hashtable ht7;
			Hashtable ht8;
			Hashtable ht10;
			Hashtable ht11;
			Hashtable ht12;

				// A name outside BOSS_1 to BOSS_4 starts no tween and calls nothing, so no later
				// stage is triggered from here.
				switch (name) {
				case BOSS_1 :
					// BOSS_1 and BOSS_4 have no after-images, so endingSpirit is called directly
					// in this frame rather than through a completion message.
					endingSpirit (name);
					break;
				case BOSS_2 :
					go_Effect1 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
					//iTween motion
					ht = new Hashtable ();
					ht.Add ("delay", 0f);
					ht.Add ("islocal", true);
					// The three copies move from (BEHEMOTH_X, BEHEMOTH_Y) to the BEHEMOTHALPHA
					// spot set in initSpirit, fading from alpha 1.0. They use the werewolf's 0,
					// 0.1 and 0.2 s stagger.
					ht.Add ("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
					ht.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect1, ht);
					ht2 = new Hashtable ();
					ht2.Add ("delay", 0f);
					ht2.Add ("islocal", true);
					ht2.Add ("tk2dalpha", 1.0f);
					ht2.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect1, ht2);

					go_Effect2 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
					//iTween motion
					ht4 = new Hashtable ();
					ht4.Add ("delay", 0.1f);
					ht4.Add ("islocal", true);
					ht4.Add ("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
					ht4.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect2, ht4);
					ht5 = new Hashtable ();
					ht5.Add ("delay", 0.1f);
					ht5.Add ("islocal", true);
					ht5.Add ("tk2dalpha", 1.0f);
					ht5.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect2, ht5);

					go_Effect3 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
					//iTween motion
					ht7 = new Hashtable ();
					ht7.Add ("delay", 0.2f);
					ht7.Add ("islocal", true);
					ht7.Add ("position", new Vector3(BEHEMOTH_X, BEHEMOTH_Y, 0.0f));
					ht7.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect3, ht7);
					ht8 = new Hashtable ();
					ht8.Add ("delay", 0.2f);
					ht8.Add ("islocal", true);
					ht8.Add ("tk2dalpha", 1.0f);
					ht8.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect3, ht8);

					go_Effect4 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
					//iTween motion
					ht10 = new Hashtable ();
					ht10.Add ("delay", 0f);
					ht10.Add ("islocal", true);
					// Copies scale from 1 up to the 1.4 that initSpirit gave BOSS_2. Copy 2 ends
					// last, at 0.35 s, and its completion sends EndingSpirit.
					ht10.Add ("scale", new Vector3(1f, 1f, 1f));
					ht10.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Effect4, ht10);

					go_Effect5 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
					//iTween motion
					ht11 = new Hashtable ();
					ht11.Add ("delay", 0.1f);
					ht11.Add ("islocal", true);
					ht11.Add ("scale", new Vector3(1f, 1f, 1f));
					ht11.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Effect5, ht11);

					go_Effect6 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
					//iTween motion
					ht12 = new Hashtable ();
					ht12.Add ("delay", 0.2f);
					ht12.Add ("islocal", true);
					ht12.Add ("scale", new Vector3(1f, 1f, 1f));
					ht12.Add ("time", 0.15f);
					ht12.Add ("oncompletetarget", go_Mono);
					ht12.Add ("oncomplete", "EndingSpirit");
					ht12.Add ("oncompleteparams", name);
					iTween.ScaleFrom (go_Effect6, ht12);
					break;
				// BOSS_3 uses all six copies, with copy k delayed by ANIMATION_GAP_1 * k instead
				// of fixed 0.1 s steps, each moving from (EFREET_X, EFREET_Y).
				case BOSS_3 :
					Hashtable ht13;
					Hashtable ht14;
					Hashtable ht15;
					Hashtable ht16;
					Hashtable ht17;
					Hashtable ht18;
					Hashtable ht19;
					Hashtable ht20;
					Hashtable ht21;
					Hashtable ht22;
					Hashtable ht23;
					Hashtable ht24;

					go_Effect1 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
					//iTween motion
					ht = new Hashtable ();
					ht.Add ("delay", 0f);
					ht.Add ("islocal", true);
					ht.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect1, ht);
					ht2 = new Hashtable ();
					ht2.Add ("delay", 0f);
					ht2.Add ("islocal", true);
					ht2.Add ("tk2dalpha", 1.0f);
					ht2.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect1, ht2);

					go_Effect2 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
					//iTween motion
					ht4 = new Hashtable ();
					ht4.Add ("delay", ANIMATION_GAP_1);
					ht4.Add ("islocal", true);
					ht4.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht4.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect2, ht4);
					ht5 = new Hashtable ();
					ht5.Add ("delay", ANIMATION_GAP_1);
					ht5.Add ("islocal", true);
					ht5.Add ("tk2dalpha", 1.0f);
					ht5.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect2, ht5);

					go_Effect3 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
					//iTween motion
					ht7 = new Hashtable ();
					ht7.Add ("delay", ANIMATION_GAP_1 * 2);
					ht7.Add ("islocal", true);
					ht7.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht7.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect3, ht7);
					ht8 = new Hashtable ();
					ht8.Add ("delay", ANIMATION_GAP_1 * 2);
					ht8.Add ("islocal", true);
					ht8.Add ("tk2dalpha", 1.0f);
					ht8.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect3, ht8);

					go_Effect4 = go_Boss.transform.FindChild ("CutIn_AfterEffect_3").gameObject;
					//iTween motion
					ht13 = new Hashtable ();
					ht13.Add ("delay", ANIMATION_GAP_1 * 3);
					ht13.Add ("islocal", true);
					ht13.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht13.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect4, ht13);
					ht14 = new Hashtable ();
					ht14.Add ("delay", ANIMATION_GAP_1 * 3);
					ht14.Add ("islocal", true);
					ht14.Add ("tk2dalpha", 1.0f);
					ht14.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect4, ht14);

					go_Effect5 = go_Boss.transform.FindChild ("CutIn_AfterEffect_4").gameObject;
					//iTween motion
					ht15 = new Hashtable ();
					ht15.Add ("delay", ANIMATION_GAP_1 * 4);
					ht15.Add ("islocal", true);
					ht15.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht15.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect5, ht15);
					ht16 = new Hashtable ();
					ht16.Add ("delay", ANIMATION_GAP_1 * 4);
					ht16.Add ("islocal", true);
					ht16.Add ("tk2dalpha", 1.0f);
					ht16.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect5, ht16);

					go_Effect6 = go_Boss.transform.FindChild ("CutIn_AfterEffect_5").gameObject;
					//iTween motion
					ht17 = new Hashtable ();
					ht17.Add ("delay", ANIMATION_GAP_1 * 5);
					ht17.Add ("islocal", true);
					ht17.Add ("position", new Vector3(EFREET_X, EFREET_Y, 0.0f));
					ht17.Add ("time", 0.15f);
					iTween.MoveFrom (go_Effect6, ht17);
					ht18 = new Hashtable ();
					ht18.Add ("delay", ANIMATION_GAP_1 * 5);
					ht18.Add ("islocal", true);
					ht18.Add ("tk2dalpha", 1.0f);
					ht18.Add ("time", 0.15f);
					iTween.tk2dColorFrom (go_Effect6, ht18);


					// In the scale pass, go_Effect4 to go_Effect6 are reused for copies 0 to 2 and
					// copies 3 to 5 go through go_Temp. Each copy grows from scale 1 to the 1.2
					// set in initSpirit.
					go_Effect4 = go_Boss.transform.FindChild ("CutIn_AfterEffect_0").gameObject;
					//iTween motion
					ht19 = new Hashtable ();
					ht19.Add ("delay", 0f);
					ht19.Add ("islocal", true);
					ht19.Add ("scale", new Vector3(1f, 1f, 1f));
					ht19.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Effect4, ht19);

					go_Effect5 = go_Boss.transform.FindChild ("CutIn_AfterEffect_1").gameObject;
					//iTween motion
					ht20 = new Hashtable ();
					ht20.Add ("delay", ANIMATION_GAP_1);
					ht20.Add ("islocal", true);
					ht20.Add ("scale", new Vector3(1f, 1f, 1f));
					ht20.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Effect5, ht20);

					go_Effect6 = go_Boss.transform.FindChild ("CutIn_AfterEffect_2").gameObject;
					//iTween motion
					ht21 = new Hashtable ();
					ht21.Add ("delay", ANIMATION_GAP_1 * 2);
					ht21.Add ("islocal", true);
					ht21.Add ("scale", new Vector3(1f, 1f, 1f));
					ht21.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Effect6, ht21);

					go_Temp = go_Boss.transform.FindChild ("CutIn_AfterEffect_3").gameObject;
					ht22 = new Hashtable ();
					ht22.Add ("delay", ANIMATION_GAP_1 * 3);
					ht22.Add ("islocal", true);
					ht22.Add ("scale", new Vector3(1f, 1f, 1f));
					ht22.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Temp, ht22);

					go_Temp = go_Boss.transform.FindChild ("CutIn_AfterEffect_4").gameObject;
					ht23 = new Hashtable ();
					ht23.Add ("delay", ANIMATION_GAP_1 * 4);
					ht23.Add ("islocal", true);
					ht23.Add ("scale", new Vector3(1f, 1f, 1f));
					ht23.Add ("time", 0.15f);
					iTween.ScaleFrom (go_Temp, ht23);

					go_Temp = go_Boss.transform.FindChild ("CutIn_AfterEffect_5").gameObject;
					ht24 = new Hashtable ();
					ht24.Add ("delay", ANIMATION_GAP_1 * 5);
					ht24.Add ("islocal", true);
					ht24.Add ("scale", new Vector3(1f, 1f, 1f));
					ht24.Add ("time", 0.15f);
					// Copy 5 starts last, at 5 * ANIMATION_GAP_1, and finishes 0.15 s later; that
					// completion sends EndingSpirit with name.
					ht24.Add ("oncompletetarget", go_Mono);
					ht24.Add ("oncomplete", "EndingSpirit");
					ht24.Add ("oncompleteparams", name);
					iTween.ScaleFrom (go_Temp, ht24);
					break;
				case BOSS_4 :
					endingSpirit (name);
					break;
				default:
					break;
				}
		}

		/// <summary>
		/// Spirit exit uses the same timings as endingWereWolf: the label starts at 1.0 s, the
		/// character at 1.06 s and the background at 1.12 s, each sliding 1136 right in 0.15 s.
		/// </summary>
		public void endingSpirit (string name)
		{
			GameObject go_Temp = null;
			Hashtable ht;
			Hashtable ht2;
			Hashtable ht4;

			go_Temp = go_Boss.transform.FindChild ("CutIn_Label").gameObject;

			ht = new Hashtable ();
			ht.Add ("delay", 1.0f);
			ht.Add ("islocal", true);
			ht.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht.Add ("time", 0.15f);
			iTween.MoveTo (go_Temp, ht);

			go_Temp = go_Boss.transform.FindChild ("CutIn_Character").gameObject;
			ht2 = new Hashtable ();
			ht2.Add ("delay", 1.06f);
			ht2.Add ("islocal", true);
			ht2.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht2.Add ("time", 0.15f);
			iTween.MoveTo (go_Temp, ht2);

			go_Temp = go_Boss.transform.FindChild ("CutIn_BackGround").gameObject;
			ht4 = new Hashtable ();
			ht4.Add ("delay", 1.12f);
			ht4.Add ("islocal", true);
			ht4.Add ("x", go_Temp.transform.localPosition.x + 1136.0f);
			ht4.Add ("time", 0.15f);
			ht4.Add ("oncompletetarget", go_Mono);
			// The background's tween ends last, at 1.27 s, and sends EndSpirit with name. The 1136
			// offsets left by this slide and by the light sweep are not undone in this method.
			ht4.Add ("oncomplete", "EndSpirit");
			ht4.Add ("oncompleteparams", name);
			iTween.MoveTo (go_Temp, ht4);
		}
}
