/*
 * Plays the vampire and lich boss cut-ins as a chain of timed stages: a panel (go_Boss) slides in,
 * then the character, 13 light strips and a name label sweep across, a skill-specific effect may
 * play, and everything slides out again. No stage calls the next one directly. Each stage gives
 * iTween an oncomplete message name and the skill string, addressed to go_Mono, so the next stage
 * starts only when a tween finishes. The init methods switch off in-game buttons and the
 * weapon-skill and item tweens through GameManager, and endVampire and endSpirit switch them back
 * on. Several stages shift children by 1136 local units, and the end methods undo those shifts, so
 * these offsets are state shared across calls.
 */
using UnityEngine;
using System.Collections;

public partial class CutIn
{
	/// <summary>
	/// Returns the cut-in to its resting layout and releases the game UI, doing the same steps as
	/// endVampire. The panel is parked at x 1136. Each light strip gets back the 1136 it lost when
	/// an action stage shifted it left, and label, background and character lose the 1136 an ending
	/// stage moved them right. The name parameter is never read.
	/// </summary>
	public void endSpirit( string name )
	{
		GameObject go_Temp = null;

		// The init methods later tween the panel from wherever it is to x 0, so from here it
		// slides 1136 units in.
		go_Boss.transform.localPosition = new Vector3( 1136.0f, 0.0f, 0.0f );

		// There must be exactly 13 strips, CutIn_Light_0 to CutIn_Light_12. FindChild returns null
		// for a missing child, and reading .gameObject on that null throws.
		for( int i=0; i<13; i++ )
		{
			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			go_Temp.transform.localPosition = (go_Temp.transform.localPosition + new Vector3( 1136.0f, 0.0f, 0.0f ));
		}

		// These subtractions must run once for each played cut-in. Each call moves the label,
		// background and character a further 1136 left, so a second call without a cut-in in
		// between would leave them displaced.
		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		go_Temp = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		// The panel is hidden only after its children are back at their base positions, so the
		// next init starts from the same layout.
		go_Boss.SetActive( false );

		// GameManager is told the cut-in finished before input and the weapon-skill and item
		// tweens are switched back on.
		GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();

		GameManager.SharedGameManager.SetWeaponSkillItween( true );

		GameManager.SharedGameManager.SetItemItween( true );

		GameManager.SharedGameManager.OnOffPlayInGameButton( true );
	}



	// VAMPIRE
	void initVampire( string name, string skill )
	{
		// Prepares the vampire cut-in and starts its first tween. The name argument picks sprites
		// by prefix: name "Vampire" gives the character and the six after-effects "CutIn_Vampire"
		// and the label "Label_Vampire". Character, lights and label start hidden so later stages
		// can reveal them, and only the background shows while the panel slides in.
		GameObject go_Temp = null;

		tk2dSprite Temp_2dSprite = null;

		Hashtable ht_Hash = new Hashtable();

		go_Boss.SetActive( true );

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		// The character rests at x 790, and actionVampire1 later brings it in from 790 + 1136 =
		// 1926.
		go_Temp.transform.localPosition = new Vector3( 790.0f, VAMPIRE_Y, 0.0f );
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
		Temp_2dSprite.SetSprite( "CutIn_" + name );
		go_Temp.SetActive( false );

		//-----------------------------------

		for( int i=0; i<6; i++ )
		{
			// All six after-effects are reset on every init: fixed position, zero rotation and
			// scale 1.2. The bat and smoke branches later grow them from scale 1 back up to this
			// 1.2.
			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_" + i.ToString() ).gameObject;
			go_Temp.transform.localPosition = new Vector3( VAMPIREALPHA_X, VAMPIREALPHA_Y, 0.0f );
			go_Temp.transform.eulerAngles   = new Vector3( 0.0f, 0.0f, 0.0f );
			go_Temp.transform.localScale    = new Vector3( 1.2f, 1.2f, 1.2f );
			Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
			Temp_2dSprite.SetSprite( "CutIn_" + name );
		}

		//-----------------------------------

		for( int i=0; i<13; i++ )
		{
			// The strips stay hidden here because the action stage shifts them and only then shows
			// them.
			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			go_Temp.SetActive( false );
		}

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
		Temp_2dSprite.SetSprite( "Label_" + name );
		go_Temp.SetActive( false );

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
		go_Temp.SetActive( true );

		//-----------------------------------

		ht_Hash.Add( "islocal",          true                    );
		// Tweens the panel's local x to 0 over ANIMATION_TIME_3 with linear easing. When it
		// finishes, iTween sends ActionVampire1 to go_Mono with the skill string as its argument.
		ht_Hash.Add( "x",                0                       );
		ht_Hash.Add( "easetype",         iTween.EaseType.linear  );
		ht_Hash.Add( "time",             ANIMATION_TIME_3        );

		ht_Hash.Add( "oncompletetarget", go_Mono                 );
		ht_Hash.Add( "oncomplete",       "ActionVampire1"        );
		ht_Hash.Add( "oncompleteparams", skill                   );

		iTween.MoveTo( go_Boss, ht_Hash );

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();

		// Input and the weapon-skill and item tweens stay off for the whole sequence. endVampire
		// turns them back on, so the UI stays locked until the chain reaches that stage.
		GameManager.SharedGameManager.OnOffPlayInGameButton( false );

		GameManager.SharedGameManager.SetWeaponSkillItween( false );

		GameManager.SharedGameManager.SetItemItween( false );
	}

	/// <summary>
	/// Second vampire stage: reveals the character, the light sweep and the label. Timeline from
	/// the call: the character slides in from 0 to 0.1 s, and strip i runs from 0.05·i to 0.05·i +
	/// 0.2 s, so strip 12 ends at 0.8 s. The label runs from 0.6 to 0.7 s, so its ActionVampire2
	/// message fires while the last strips are still moving.
	/// </summary>
	public void actionVampire1( string skill )
	{
		GameObject go_Temp = null;

		Hashtable ht_Parameter    = new Hashtable();

		Hashtable ht_Hash         = new Hashtable();

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		go_Temp.SetActive( true );

		ht_Parameter.Add( "delay", 0.0f );
		ht_Parameter.Add( "islocal",          true                    );
		// MoveFrom tweens from the given x back to the current one, so the character enters from
		// 1136 to the right: at x 790 it travels from 1926 to 790 in 0.1 s.
		ht_Parameter.Add( "x",                go_Temp.transform.localPosition.x + 1136.0f         );
		ht_Parameter.Add( "easetype",         iTween.EaseType.linear  );
		ht_Parameter.Add( "time",             0.1f        );

		iTween.MoveFrom( go_Temp, ht_Parameter );


		for( int i=0; i<13; i++ )
		{	
			// Each strip gets a fresh table because Hashtable.Add throws on a duplicate key, so
			// one table could not be refilled on the next pass.
			Hashtable ht_Temp    = new Hashtable();

			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			// Each strip is first shifted 1136 left and then tweened in from 2272 to the right of
			// that point. A strip whose base x is 0 therefore sweeps from 1136 to -1136 and stays
			// there until endVampire or endSpirit adds the 1136 back.
			go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

			go_Temp.SetActive( true );

			// The 0.05 s step staggers the strips: strip 4 starts at 0.2 s and strip 12 at 0.6 s.
			ht_Temp.Add( "delay", 0.0f + (0.05f * i) );
			ht_Temp.Add( "islocal",          true                    );
			ht_Temp.Add( "x",                go_Temp.transform.localPosition.x + 2272.0f          );
			ht_Temp.Add( "easetype",         iTween.EaseType.linear  );
			ht_Temp.Add( "time",             0.2f          );

			iTween.MoveFrom( go_Temp, ht_Temp );
		}


		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

		go_Temp.SetActive( true );

		// The label waits 0.6 s, well after the 0.1 s character entry, and then takes 0.1 s
		// itself.
		ht_Hash.Add( "delay", 0.1f + 0.5f );
		ht_Hash.Add( "islocal",          true                    );
		ht_Hash.Add( "x",                go_Temp.transform.localPosition.x + 1136.0f        );
		ht_Hash.Add( "easetype",         iTween.EaseType.linear  );
		ht_Hash.Add( "time",             0.1f        );

		ht_Hash.Add( "oncompletetarget", go_Mono                 );
		ht_Hash.Add( "oncomplete",       "ActionVampire2"        );
		ht_Hash.Add( "oncompleteparams", skill                   );


		iTween.MoveFrom( go_Temp, ht_Hash );
	}

	/// <summary>
	/// Third vampire stage, chosen by skill. DrainLifeSkill switches the character to its drain
	/// sprite at VAMPIREDRAIN_X/Y and runs a scale-from-0.9 tween delayed 0.2 s. BatSummonsSkill
	/// and SmokeSummonsSkill run identical code that launches after-effects 0 to 2 at 0.1 s
	/// intervals. Each named branch ends by sending EndingVampire. Any other skill string starts no
	/// tween and sends nothing, so no later stage follows.
	/// </summary>
	public void actionVampire2( string skill )
	{
		GameObject go_Temp = null;

		tk2dSprite Temp_2dSprite = null;

		// There are nine separate tables because each tween needs its own keys and Hashtable.Add
		// throws on a repeated key.
		Hashtable ht_Temp0 = new Hashtable();
		Hashtable ht_Temp3 = new Hashtable();
		Hashtable ht_Temp1 = new Hashtable();
		Hashtable ht_Temp4 = new Hashtable();
		Hashtable ht_Temp2 = new Hashtable();
		Hashtable ht_Temp5 = new Hashtable();
		Hashtable ht_Temp6 = new Hashtable();
		Hashtable ht_Temp7 = new Hashtable();
		Hashtable ht_Hash  = new Hashtable();

		switch( skill )
		{
		case "DrainLifeSkill":

			go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
			// The drain pose has its own position, set before the sprite changes so it never shows
			// at the old spot.
			go_Temp.transform.localPosition = new Vector3( VAMPIREDRAIN_X, VAMPIREDRAIN_Y, 0.0f );
			Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
			Temp_2dSprite.SetSprite( "CutIn_Vampire_DrainLifeSkill" );

			ht_Hash.Add( "delay", 0.0f + 0.2f );
			ht_Hash.Add( "islocal",   true                            );
			ht_Hash.Add( "scale",     new Vector3( 0.9f, 0.9f, 0.9f ) );
			ht_Hash.Add( "time",      ANIMATION_TIME_3                );

			ht_Hash.Add( "oncompletetarget", go_Mono                 );
			ht_Hash.Add( "oncomplete",       "EndingVampire"         );
			ht_Hash.Add( "oncompleteparams", skill                   );

			// EndingVampire fires 0.2 + ANIMATION_TIME_3 seconds after this call.
			iTween.ScaleFrom( go_Mono, ht_Hash );
			break;

		case "BatSummonsSkill":

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_0" ).gameObject;

			// Each after-effect gets three tweens that share one delay. It moves from the vampire
			// position at z 1.0 to its reset spot, fades from alpha 1 to the sprite's current
			// alpha, and grows from scale 1 to the 1.2 set in initVampire.
			ht_Temp0.Add( "delay",    0.0f                                  );
			ht_Temp0.Add( "islocal",  true                                  );
			ht_Temp0.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp0.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp0 );

			ht_Temp3.Add( "delay",    0.0f             );
			ht_Temp3.Add( "islocal",  true             );
			ht_Temp3.Add( "tk2dalpha",          1.0f   );
			ht_Temp3.Add( "time",     ANIMATION_TIME_3 );

			iTween.tk2dColorFrom( go_Temp, ht_Temp3 );

			ht_Temp4.Add( "delay",    0.0f                            );
			ht_Temp4.Add( "islocal",  true                            );
			ht_Temp4.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Temp4.Add( "time",     ANIMATION_TIME_3                );

			iTween.ScaleFrom( go_Temp, ht_Temp4 );

			//---------------------------------------

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_1" ).gameObject;

			// Effect 1 starts 0.1 s after effect 0 and effect 2 starts 0.2 s after it, so each
			// copy trails the one before.
			ht_Temp1.Add( "delay",    0.0f + 0.1f                           );
			ht_Temp1.Add( "islocal",  true                                  );
			ht_Temp1.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp1.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp1 );

			ht_Temp5.Add( "delay",    0.0f + 0.1f      );
			ht_Temp5.Add( "islocal",  true             );
			ht_Temp5.Add( "tk2dalpha",          1.0f   );
			ht_Temp5.Add( "time",     ANIMATION_TIME_3 );

			iTween.tk2dColorFrom( go_Temp, ht_Temp5 );

			ht_Temp6.Add( "delay",    0.0f + 0.1f                     );
			ht_Temp6.Add( "islocal",  true                            );
			ht_Temp6.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Temp6.Add( "time",     ANIMATION_TIME_3                );

			iTween.ScaleFrom( go_Temp, ht_Temp6 );

			//---------------------------------------

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_2" ).gameObject;

			ht_Temp2.Add( "delay",    0.0f + 0.2f                           );
			ht_Temp2.Add( "islocal",  true                                  );
			ht_Temp2.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp2.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp2 );

			ht_Temp7.Add( "delay",    0.0f + 0.2f      );
			ht_Temp7.Add( "islocal",  true             );
			ht_Temp7.Add( "tk2dalpha",          1.0f   );
			ht_Temp7.Add( "time",     ANIMATION_TIME_3 );


			iTween.tk2dColorFrom( go_Temp, ht_Temp7 );

			// The completion message rides on effect 2's scale tween, which starts last. All three
			// effects share ANIMATION_TIME_3, so EndingVampire fires once all of them are done, at
			// 0.2 + ANIMATION_TIME_3.
			ht_Hash.Add( "delay",    0.0f + 0.2f                     );
			ht_Hash.Add( "islocal",  true                            );
			ht_Hash.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Hash.Add( "time",     ANIMATION_TIME_3                );

			ht_Hash.Add( "oncompletetarget", go_Mono                 );
			ht_Hash.Add( "oncomplete",       "EndingVampire"         );
			ht_Hash.Add( "oncompleteparams", skill                   );

			iTween.ScaleFrom( go_Temp, ht_Hash );
			break;
		// This branch follows the same timeline as the bat branch; only the skill string passed on
		// differs.
		case "SmokeSummonsSkill":

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_0" ).gameObject;

			ht_Temp0.Add( "delay",    0.0f                                  );
			ht_Temp0.Add( "islocal",  true                                  );
			ht_Temp0.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp0.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp0 );

			ht_Temp3.Add( "delay",    0.0f             );
			ht_Temp3.Add( "islocal",  true             );
			ht_Temp3.Add( "tk2dalpha",          1.0f   );
			ht_Temp3.Add( "time",     ANIMATION_TIME_3 );

			iTween.tk2dColorFrom( go_Temp, ht_Temp3 );

			ht_Temp4.Add( "delay",    0.0f                            );
			ht_Temp4.Add( "islocal",  true                            );
			ht_Temp4.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Temp4.Add( "time",     ANIMATION_TIME_3                );

			iTween.ScaleFrom( go_Temp, ht_Temp4 );

			//---------------------------------------

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_1" ).gameObject;

			ht_Temp1.Add( "delay",    0.0f + 0.1f                           );
			ht_Temp1.Add( "islocal",  true                                  );
			ht_Temp1.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp1.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp1 );

			ht_Temp5.Add( "delay",    0.0f + 0.1f      );
			ht_Temp5.Add( "islocal",  true             );
			ht_Temp5.Add( "tk2dalpha",          1.0f   );
			ht_Temp5.Add( "time",     ANIMATION_TIME_3 );

			iTween.tk2dColorFrom( go_Temp, ht_Temp5 );

			ht_Temp6.Add( "delay",    0.0f + 0.1f                     );
			ht_Temp6.Add( "islocal",  true                            );
			ht_Temp6.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Temp6.Add( "time",     ANIMATION_TIME_3                );

			iTween.ScaleFrom( go_Temp, ht_Temp6 );

			//---------------------------------------

			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_2" ).gameObject;

			ht_Temp2.Add( "delay",    0.0f + 0.2f                           );
			ht_Temp2.Add( "islocal",  true                                  );
			ht_Temp2.Add( "position", new Vector3( VAMPIRE_X, VAMPIRE_Y, 1.0f ) );
			ht_Temp2.Add( "time",     ANIMATION_TIME_3                      );

			iTween.MoveFrom( go_Temp, ht_Temp2 );

			ht_Temp7.Add( "delay",    0.0f + 0.2f      );
			ht_Temp7.Add( "islocal",  true             );
			ht_Temp7.Add( "tk2dalpha",          1.0f   );
			ht_Temp7.Add( "time",     ANIMATION_TIME_3 );

			iTween.tk2dColorFrom( go_Temp, ht_Temp7 );


			ht_Hash.Add( "delay",    0.0f + 0.2f                     );
			ht_Hash.Add( "islocal",  true                            );
			ht_Hash.Add( "scale",    new Vector3( 1.0f, 1.0f, 1.0f ) );
			ht_Hash.Add( "time",     ANIMATION_TIME_3                );

			ht_Hash.Add( "oncompletetarget", go_Mono                 );
			ht_Hash.Add( "oncomplete",       "EndingVampire"         );
			ht_Hash.Add( "oncompleteparams", skill                   );

			iTween.ScaleFrom( go_Temp, ht_Hash );
			break;
		}
	}

	/// <summary>
	/// Exit stage. After a 1 s hold, the label, character and background each slide 1136 right over
	/// ANIMATION_TIME_3, 0.06 s apart. The background starts last, at 1.12 s, and carries the
	/// EndVampire message. The 1136 added here is exactly what endVampire later subtracts.
	/// </summary>
	public void endingVampire( string skill )
	{
		GameObject go_Temp = null;

		Hashtable ht_Temp0 = new Hashtable();
		Hashtable ht_Temp8 = new Hashtable();
		Hashtable ht_Hash  = new Hashtable();

		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

		ht_Temp0.Add( "delay",    0.0f + 1.0f      );
		ht_Temp0.Add( "islocal",  true             );
		// The target comes from the position at call time: a label at x 100 heads for 1236.
		ht_Temp0.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f      );
		ht_Temp0.Add( "time",     ANIMATION_TIME_3 );

		iTween.MoveTo( go_Temp, ht_Temp0 );

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;

		ht_Temp8.Add( "delay",    1.06f                );
		ht_Temp8.Add( "islocal",  true                 );
		ht_Temp8.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f         );
		ht_Temp8.Add( "time",     ANIMATION_TIME_3     );

		iTween.MoveTo( go_Temp, ht_Temp8 );

		go_Temp = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;

		// Because the background starts last and all three tweens last equally long, its
		// completion is the final one.
		ht_Hash.Add( "delay",    1.12f                );
		ht_Hash.Add( "islocal",  true                 );
		ht_Hash.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f         );
		ht_Hash.Add( "time",     ANIMATION_TIME_3     );

		ht_Hash.Add( "oncompletetarget", go_Mono                 );
		ht_Hash.Add( "oncomplete",       "EndVampire"            );
		ht_Hash.Add( "oncompleteparams", skill                   );

		iTween.MoveTo( go_Temp, ht_Hash );
	}

	/// <summary>
	/// Last vampire stage, doing the same reset as endSpirit. It undoes the strip shift from
	/// actionVampire1 and the +1136 exit from endingVampire, hides the panel, notifies GameManager
	/// and restores input and the weapon-skill and item tweens. The skill argument is not read.
	/// </summary>
	public void endVampire( string skill )
	{
		GameObject go_Temp = null;

		// The panel is parked at x 1136, the point the next init tween slides it in from.
		go_Boss.transform.localPosition = new Vector3( 1136.0f, 0.0f, 0.0f );

		for( int i=0; i<13; i++ )
		{
			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			go_Temp.transform.localPosition = (go_Temp.transform.localPosition + new Vector3( 1136.0f, 0.0f, 0.0f ));
		}

		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		go_Temp = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

		go_Boss.SetActive( false );

		GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();

		GameManager.SharedGameManager.SetWeaponSkillItween( true );

		GameManager.SharedGameManager.SetItemItween( true );

		GameManager.SharedGameManager.OnOffPlayInGameButton( true );
	}



	// LICH
	void initLich( string name, string skill )
	{
		// Prepares the lich cut-in the same way as initVampire, with the character at
		// LICH_X/LICH_Y. For any skill other than the three named ones, the character sprite is
		// made fully transparent so actionLich1 can fade it in. The after-effects always get the
		// CutIn_Vampire sprite, whatever name is.
		GameObject go_Temp = null;

		tk2dSprite Temp_2dSprite = null;

		Hashtable ht_Hash = new Hashtable();

		//-----------------------------------

		go_Boss.SetActive( true );

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		go_Temp.transform.localPosition = new Vector3( LICH_X, LICH_Y, 0.0f );
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
		Temp_2dSprite.SetSprite( "CutIn_" + name );
		go_Temp.SetActive( false );

		// Temp_2dSprite still holds the character sprite at this point, so this switch must stay
		// before the after-effect loop reassigns it.
		switch( skill )
		{

			case "DrainLifeSkill":

				break;

			case "BatSummonsSkill":

				break;

			case "SmokeSummonsSkill":

				break;

			default:

				// The default branch keeps the sprite's RGB and sets alpha to 0; the three named
				// skills leave the character's colour as it is.
				Temp_2dSprite.color = new Color( Temp_2dSprite.color.r,
					Temp_2dSprite.color.g,
					Temp_2dSprite.color.b,
					0.0f );

				break;
		}


		//-----------------------------------

		for( int i=0; i<6; i++ )
		{
			// These are the same after-effect resets as in initVampire: position, zero rotation
			// and scale 1.2.
			go_Temp = go_Boss.transform.FindChild( "CutIn_AfterEffect_" + i.ToString() ).gameObject;
			go_Temp.transform.localPosition = new Vector3( VAMPIREALPHA_X, VAMPIREALPHA_Y, 0.0f );
			go_Temp.transform.eulerAngles   = new Vector3( 0.0f, 0.0f, 0.0f );
			go_Temp.transform.localScale    = new Vector3( 1.2f, 1.2f, 1.2f );
			Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
			Temp_2dSprite.SetSprite( "CutIn_Vampire" );
		}

		//-----------------------------------

		for( int i=0; i<13; i++ )
		{
			// The strips stay hidden until actionLich1 shifts and shows them.
			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			go_Temp.SetActive( false );
		}

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;
		Temp_2dSprite = go_Temp.GetComponent<tk2dSprite>();
		Temp_2dSprite.SetSprite( "Label_" + name );
		// The label is hidden now and shown by actionLich1 just before it slides in.
		go_Temp.SetActive( false );

		//-----------------------------------

		go_Temp = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;
		go_Temp.SetActive( true );

		//-----------------------------------

		ht_Hash.Add( "islocal",          true                    );
		// Same panel slide to x 0 as the vampire; on completion iTween sends ActionLich1 with the
		// skill string to go_Mono.
		ht_Hash.Add( "x",                0                       );
		ht_Hash.Add( "easetype",         iTween.EaseType.linear  );
		ht_Hash.Add( "time",             ANIMATION_TIME_3        );

		ht_Hash.Add( "oncompletetarget", go_Mono                 );
		ht_Hash.Add( "oncomplete",       "ActionLich1"           );
		ht_Hash.Add( "oncompleteparams", skill                   );

		iTween.MoveTo( go_Boss, ht_Hash );

		// This is the same UI lockout as initVampire: buttons and the weapon-skill and item tweens
		// stay off while the sequence plays.
		GameManager.SharedGameManager.OnOffPlayInGameButton( false );

		GameManager.SharedGameManager.SetWeaponSkillItween( false );

		GameManager.SharedGameManager.SetItemItween( false );
	}

	/// <summary>
	/// Second lich stage. The three named skills run the same code: the character slides in from
	/// +1136 over 0.1 s, then the label from +1136 between 0.1 and 0.2 s, which sends ActionLich2.
	/// Any other skill fades the character from the alpha 0 set in initLich up to 1 while shaking
	/// it for 0.5 s. It then brings the label in between 0.6 and 0.7 s and sends EndingLich instead
	/// of ActionLich2. The light sweep after the switch runs for every skill.
	/// </summary>
	public void actionLich1( string skill )
	{
		GameObject go_Temp = null;

		Hashtable ht_Temp1 = new Hashtable();
		Hashtable ht_Temp2 = new Hashtable();

		go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		// The character is activated before any branch, so the default fade starts from an object
		// that is already visible.
		go_Temp.SetActive( true );

		switch( skill )
		{

			case "DrainLifeSkill":

				// The character tween carries no callback; only the label tween below moves the
				// chain on.
				ht_Temp1.Add( "delay",   0.0f );
				ht_Temp1.Add( "islocal", true );
				ht_Temp1.Add( "x",       go_Temp.transform.localPosition.x + 1136.0f         );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f        );

				iTween.MoveFrom( go_Temp, ht_Temp1 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				go_Temp.SetActive( true );

				ht_Temp2.Add( "delay",    0.0f + 0.1f      );
				ht_Temp2.Add( "islocal",  true             );
				ht_Temp2.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f      );
				ht_Temp2.Add( "easetype", iTween.EaseType.linear );
				ht_Temp2.Add( "time",     0.1f             );

				ht_Temp2.Add( "oncompletetarget", go_Mono                 );
				ht_Temp2.Add( "oncomplete",       "ActionLich2"           );
				ht_Temp2.Add( "oncompleteparams", skill                   );

				iTween.MoveFrom( go_Temp, ht_Temp2 );

				break;

			case "BatSummonsSkill":

				ht_Temp1.Add( "delay",   0.0f );
				ht_Temp1.Add( "islocal", true );
				ht_Temp1.Add( "x",       go_Temp.transform.localPosition.x + 1136.0f         );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f        );

				iTween.MoveFrom( go_Temp, ht_Temp1 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				go_Temp.SetActive( true );

				ht_Temp2.Add( "delay",    0.0f + 0.1f      );
				ht_Temp2.Add( "islocal",  true             );
				ht_Temp2.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f  );
				ht_Temp2.Add( "easetype", iTween.EaseType.linear );
				ht_Temp2.Add( "time",     0.1f             );

				ht_Temp2.Add( "oncompletetarget", go_Mono                 );
				ht_Temp2.Add( "oncomplete",       "ActionLich2"           );
				ht_Temp2.Add( "oncompleteparams", skill                   );

				iTween.MoveFrom( go_Temp, ht_Temp2 );

				break;

			case "SmokeSummonsSkill":

				ht_Temp1.Add( "delay",   0.0f );
				ht_Temp1.Add( "islocal", true );
				ht_Temp1.Add( "x",       go_Temp.transform.localPosition.x + 1136.0f );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f        );

				iTween.MoveFrom( go_Temp, ht_Temp1 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				go_Temp.SetActive( true );

				ht_Temp2.Add( "delay",    0.0f + 0.1f      );
				ht_Temp2.Add( "islocal",  true             );
				ht_Temp2.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f       );
				ht_Temp2.Add( "easetype", iTween.EaseType.linear );
				ht_Temp2.Add( "time",     0.1f             );

				ht_Temp2.Add( "oncompletetarget", go_Mono                 );
				ht_Temp2.Add( "oncomplete",       "ActionLich2"           );
				ht_Temp2.Add( "oncompleteparams", skill                   );

				iTween.MoveFrom( go_Temp, ht_Temp2 );

				break;

			default:

				Hashtable ht_Temp       = new Hashtable();
				Hashtable ht_Temp_Shake = new Hashtable();

				//-----------------------------------

				go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;

				// This fades alpha to 1 over 0.5 s, starting from the 0 that initLich set for this
				// same default case.
				ht_Temp.Add( "delay",      0.0f                  );
				ht_Temp.Add( "islocal",    true                  );
				ht_Temp.Add( "tk2dalpha",            1.0f        );
				ht_Temp.Add( "easetype",   iTween.EaseType.linear );
				ht_Temp.Add( "time",       0.5f                  );

				iTween.tk2dColorTo( go_Temp, ht_Temp );

				//-----------------------------------

				ht_Temp_Shake.Add( "delay",     0.0f                  );
				ht_Temp_Shake.Add( "islocal",   true                  );
				// The shake swings up to 40 units on x and y and runs for the same 0.5 s as the
				// fade.
				ht_Temp_Shake.Add( "amount",    new Vector3( 40.0f, 40.0f, 0.0f ));
				ht_Temp_Shake.Add( "time",      0.5f                  );

				iTween.ShakePosition( go_Temp, ht_Temp_Shake );

				//-----------------------------------

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				go_Temp.SetActive( true );

				// The label waits for the 0.5 s fade plus a 0.1 s gap, so it moves from 0.6 to 0.7
				// s.
				ht_Temp2.Add( "delay",     0.0f + 0.5f + 0.1f      );
				ht_Temp2.Add( "islocal",   true             );
				ht_Temp2.Add( "x",         go_Temp.transform.localPosition.x + 1136.0f        );
				ht_Temp2.Add( "easetype",  iTween.EaseType.linear );
				ht_Temp2.Add( "time",      0.1f             );

				ht_Temp2.Add( "oncompletetarget", go_Mono                 );
				ht_Temp2.Add( "oncomplete",       "EndingLich"            );
				ht_Temp2.Add( "oncompleteparams", skill                   );

				iTween.MoveFrom( go_Temp, ht_Temp2 );

				break;
		}

		// Same sweep as actionVampire1: each strip is shifted 1136 left and then tweened in from
		// 2272 beyond that, with a 0.05 s stagger. The shift stays on the strips until an end
		// stage adds the 1136 back.
		for( int i=0; i<13; i++ )
		{
			Hashtable ht_Temp    = new Hashtable();

			go_Temp = go_Boss.transform.FindChild( "CutIn_Light_" + i.ToString() ).gameObject;
			go_Temp.transform.localPosition = (go_Temp.transform.localPosition - new Vector3( 1136.0f, 0.0f, 0.0f ));

			go_Temp.SetActive( true );

			ht_Temp.Add( "delay",    (0.0f      + 0.05f * i) );
			ht_Temp.Add( "islocal",          true             );
			ht_Temp.Add( "x",                go_Temp.transform.localPosition.x + 2272.0f       );
			ht_Temp.Add( "easetype", iTween.EaseType.linear );
			ht_Temp.Add( "time",     0.2f             );

			iTween.MoveFrom( go_Temp, ht_Temp );
		}
	}

	/// <summary>
	/// Third lich stage for the three named skills, which all run the same code. After 0.1 s the
	/// character slides 1136 right over 0.1 s, then the label follows from 0.2 to 0.3 s and sends
	/// ActionLich3. Any other skill starts no tween and sends no message.
	/// </summary>
	public void actionLich2( string skill )
	{
		GameObject go_Temp = null;

		Hashtable ht_Temp0 = new Hashtable();
		Hashtable ht_Temp1 = new Hashtable();

		switch( skill )
		{

			case "DrainLifeSkill":

				go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;

				ht_Temp0.Add( "delay",    0.1f );
				ht_Temp0.Add( "islocal",  true );
				// The exit target adds 1136 to the current x: a character at 500 leaves for 1636,
				// and that offset stays on the object after the tween.
				ht_Temp0.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f  );
				ht_Temp0.Add( "easetype", iTween.EaseType.linear );
				ht_Temp0.Add( "time",     0.1f     );

				iTween.MoveTo( go_Temp, ht_Temp0 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				// The label starts only once the character's 0.1 s move has ended.
				ht_Temp1.Add( "delay",    0.1f + 0.1f      );
				ht_Temp1.Add( "islocal",  true             );
				ht_Temp1.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f     );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f             );

				ht_Temp1.Add( "oncomplete",       "ActionLich3"           );
				ht_Temp1.Add( "oncompletetarget", go_Mono                 );
				ht_Temp1.Add( "oncompleteparams", skill                   );

				iTween.MoveTo( go_Temp, ht_Temp1 );

				break;

			case "BatSummonsSkill":

				go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;

				ht_Temp0.Add( "delay",    0.1f      );
				ht_Temp0.Add( "islocal",  true      );
				ht_Temp0.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f         );
				ht_Temp0.Add( "easetype", iTween.EaseType.linear );
				ht_Temp0.Add( "time",     0.1f      );

				iTween.MoveTo( go_Temp, ht_Temp0 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				ht_Temp1.Add( "delay",    0.1f + 0.1f      );
				ht_Temp1.Add( "islocal",  true             );
				ht_Temp1.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f      );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f             );

				ht_Temp1.Add( "oncomplete",       "ActionLich3"           );
				ht_Temp1.Add( "oncompletetarget", go_Mono                 );
				ht_Temp1.Add( "oncompleteparams", skill                   );

				iTween.MoveTo( go_Temp, ht_Temp1 );

				break;

			case "SmokeSummonsSkill":

				go_Temp = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;

				ht_Temp0.Add( "delay",    0.1f       );
				ht_Temp0.Add( "islocal",  true       );
				ht_Temp0.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f         );
				ht_Temp0.Add( "easetype", iTween.EaseType.linear );
				ht_Temp0.Add( "time",     0.1f        );

				iTween.MoveTo( go_Temp, ht_Temp0 );

				go_Temp = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;

				ht_Temp1.Add( "delay",    0.1f + 0.1f      );
				ht_Temp1.Add( "islocal",  true             );
				ht_Temp1.Add( "x",        go_Temp.transform.localPosition.x + 1136.0f      );
				ht_Temp1.Add( "easetype", iTween.EaseType.linear );
				ht_Temp1.Add( "time",     0.1f             );

				ht_Temp1.Add( "oncomplete",       "ActionLich3"           );
				ht_Temp1.Add( "oncompletetarget", go_Mono                 );
				ht_Temp1.Add( "oncompleteparams", skill                   );

				iTween.MoveTo( go_Temp, ht_Temp1 );

				break;

			default:

				break;
		}


	}









}
