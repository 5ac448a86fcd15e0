/*
 * Runs the skill slot UI for the weapon skill and the character skill: it builds the sprite,
 * button and skeleton components at runtime, fills them from the equipped weapon and character
 * data, and removes them again. The weapon skill is a small state machine kept in weaponGage_: 0
 * means spent, 1 means a cooldown tween is running, and weaponMax_ means ready. The cooldown is
 * shown as a radial wipe: two "Empty" halves rotate over two "Gage" halves, and their sorting
 * orders are swapped at the halfway point. Button clicks and tween callbacks are sent by message
 * name to the go_Mono object, so the calls must come in order: initSettingSkill, then
 * setSkillSprite, then initSkill. After that come the click, cooldown and end calls, and
 * removeSkillSprite undoes the setup.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Skill
{
	/// <summary>
	/// Base sorting order for the weapon gauge pieces; every layout below stacks the four pieces at
	/// +0, +10, +20 and +30 above it.
	/// </summary>
	private const int EMPTY_BOTTOM									= -4900;
	private const int EMPTY_LEFT									= -4700;
	private const int EMPTY_RIGHT									= -4400;
	/// <summary>
	/// Base sorting order for the sprites built in settingSkillSprite; the buttons sit at +100 and
	/// the icons at +90, above the gauge pieces.
	/// </summary>
	private const int SKILL_BOTTOM									= -4900;
	private const float ANIMATION_RELOAD							= 0.3f;
	
    /// <summary>
    /// Root "UI_Skill" object; every FindChild below looks under its transform, so it must be set
    /// by initSettingSkill before any other call.
    /// </summary>
    private GameObject go_Skill										= null;
	/// <summary>
	/// Tutorial overlay under go_Skill; it stays inactive except while setSkillTutorial shows it.
	/// </summary>
	private GameObject go_SkillTutorial								= null;
	/// <summary>
	/// Object that receives the button messages and the iTween update and complete callbacks by
	/// name.
	/// </summary>
	private GameObject go_Mono										= null;
	private int characterGage_										= 0;
	/// <summary>
	/// Weapon skill state: 0 = spent, 1 = reloading (set in startWeaponSkillCoolTime), weaponMax_ =
	/// ready. getWeaponSkillStatus and getWeaponSkillAble read it.
	/// </summary>
	private int weaponGage_											= 0;
	private int characterMax_										= 0;
	/// <summary>
	/// Cooldown length from the weapon table's "Time" column; it also sets the tween speed, so a
	/// full turn takes weaponMax_ seconds.
	/// </summary>
	private int weaponMax_											= 0;
	
	/// <summary>
	/// Set once the rotating halves pass 180 degrees, so the sorting-order swap in
	/// updateWeaponSkillCoolTime happens only once per cooldown.
	/// </summary>
	private bool isWeaponHalf										= false;
	/// <summary>
	/// True when the stage starts with a loaded weapon; the first use after that skips the item
	/// deduction in onClickWeaponSkill.
	/// </summary>
	private bool isFirst											= false;
	
	/// <summary>
	/// Global on/off switch for the weapon skill; when false, clicks are ignored and setSkillButton
	/// keeps every button disabled.
	/// </summary>
	private bool isWeaponSkillOnOff									= true;
	
	public Skill()
	{
	}
	
	~Skill()
	{
		
    }
	
	/// <summary>
	/// Public entry that builds the runtime components; go_Skill, go_SkillTutorial and go_Mono must
	/// already be set by initSettingSkill.
	/// </summary>
	public void setSkillSprite()
	{
		settingSkillSprite();
	}
	
	/// <summary>
	/// Public entry that tears down what setSkillSprite built; it expects those components and the
	/// skeleton "Submesh 0" children to exist.
	/// </summary>
	public void removeSkillSprite()
	{
		removingSkillSprite();
	}
	
	/// <summary>
	/// Finds the UI roots and zeroes the gauge values. It leaves weaponGage_ and weaponMax_ both 0,
	/// so getWeaponSkillAble returns true until initSkill sets a real maximum.
	/// </summary>
	public void initSettingSkill(){
		go_Skill				 		= GameObject.Find ("UI_Skill");
		// The tutorial child is looked up once here and hidden at once; settingSkillSprite and
		// setSkillTutorial turn it on only when they need it.
		go_SkillTutorial				= go_Skill.transform.FindChild("Skill_Tutorial").gameObject;
		go_SkillTutorial.SetActive(false);
		
		go_Mono							= GameObject.Find ("Mono");
		
		//skill
		characterGage_					= 0;
		characterMax_					= 0;
		weaponGage_						= 0;
		weaponMax_						= 0;
		
		isWeaponSkillOnOff				= true;
	}
	
	public void offSkill()
	{
		go_Skill.SetActive(false);
	}
	
	
	/// <summary>
	/// Sets the slot for the equipped weapon and character. A weapon whose "skill1" is "N" has all
	/// its slot parts hidden. Otherwise the method sets the cooldown length, picks a full or an
	/// empty gauge from the saved reload flag, and sets the skill icon.
	/// </summary>
	public void initSkill(){
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		SkeletonAnimation animation		= null;
		string st						= string.Empty;
		int equipInventory 				= 0;
		
		Dictionary<string, string> data	= new Dictionary<string, string>();
		
		isFirst							= false;
		
		// The equip index is both the inventory lookup key here and the key for the reload flag
		// read further down.
		equipInventory				 	= GameManager.SharedGameManager.GetEquipIndex();
		data 							= GameManager.SharedGameManager.GetInventoryData( equipInventory );
				
		go_Skill.SetActive(true);
		
		//무기 스킬 세팅
		st 								= data["skill1"];
		// "N" marks a weapon with no skill; each weapon part is deactivated and the button is also
		// disabled, so no click can reach onClickWeaponSkill.
		if ( st.CompareTo("N") == 0 )
		{
			go 					        = go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
			go.SetActive ( false );
			skillButton					= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 		= false;
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_SkillIcon").gameObject;
			go.SetActive ( false );
			
		    go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
			go.SetActive ( false );
			
		    go 		 				    = go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
			go.SetActive ( false );
		}
		else
		{
			// The upgrade step picks the time column: upgrade "0" reads "Time1", upgrade "2" reads
			// "Time3".
			int step 					= int.Parse( data["upgrade"] );
			Dictionary<string, string> weaponData 
										= GameManager.SharedGameManager.GetWeaponDataTable( int.Parse( data["index"] ) );
			
			go							= go_Skill.transform.FindChild ("Skill_Weapon_Close").gameObject;
			animation					= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			
			weaponMax_					= int.Parse(weaponData["Time" + (step+1).ToString()]);
			
			// The reload flag is stored per inventory slot as the strings "true" or "false".
			// endWeaponSkillCoolTime writes "true" and onClickWeaponSkill writes "false", so the
			// loaded state carries over between stages.
			string weaponReloadFlag = GameManager.SharedGameManager.GetReloadInventory(GameManager.SharedGameManager.GetEquipIndex());
			
			// Loaded weapon: the gauge starts full and the cover opens. isFirst makes the next use
			// skip the item deduction.
			if ( weaponReloadFlag == "true" ) {
				isFirst					= true;
				weaponGage_				= weaponMax_;

				animation.state.SetAnimation(0, "Open", false );

				// In zone 1, while tutorial 13 is still "false", stages 1 to 3 force the empty
				// state even for a loaded weapon. setSkillButton applies the same rule when
				// buttons are toggled.
				if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1" && GameManager.SharedGameManager.GetTutorialStatus(13) == "false") {
					if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "1" || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "2" || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3") {
						isFirst					= false;
						weaponGage_				= 0;
						animation.state.SetAnimation(0, "Close_Wait", false );
						animation.AnimationName = "Close_Wait";
						animation.Reset();
					}
					
					// Stage 4 of the tutorial zone only shows the closed cover; weaponGage_ stays
					// at weaponMax_, so the skill still counts as ready.
					if ( GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "4" && GameManager.SharedGameManager.GetTutorialStatus(13) == "false") {
						animation.state.SetAnimation(0, "Close_Wait", false );
						animation.AnimationName = "Close_Wait";
						animation.Reset();
					}
				}
			}
			else {
				// Unloaded weapon: the gauge is 0 and the pieces get the empty layout, with
				// Gage_Left at the bottom and Empty_Right on top. This is the same layout used
				// after a click.
				isFirst					= false;
				weaponGage_				= 0;
				setWeaponSkillReload();
				
				go 		 				= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
				sprite					= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder		= EMPTY_BOTTOM+10;
				
				go 		 				= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
				sprite					= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder		= EMPTY_BOTTOM+30;
				
				go 		 				= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
				sprite					= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder		= EMPTY_BOTTOM;
				
				go 		 				= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
				sprite					= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder		= EMPTY_BOTTOM+20;
				
				animation.state.SetAnimation(0, "Close_Wait", false );
				animation.AnimationName = "Close_Wait";
				animation.Reset();
			}
			
			// The button is shown but left disabled here; it is enabled only by
			// endWeaponSkillCoolTime, weaponSkillOn or setSkillButton.
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
			go.SetActive ( true );
			skillButton					= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 		= false;
			
			// st still holds the "skill1" value here; it is parsed as a skill index and replaced
			// by that skill's name.
			st 							= GameManager.SharedGameManager.GetSkillIndexDataTable( int.Parse(st) )["Name"];
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_SkillIcon").gameObject;
			sprite						= go.GetComponent ("tk2dSprite") as tk2dSprite;
			// The icon sprite is the skill name plus "_2"; endWeaponSkillCoolTime later rebuilds
			// this name from its first two '_' parts.
			sprite.SetSprite( st + "_2" );
			
		    go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
			animation					= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			// The reload animation is set to "End", so no reload loop shows at stage start.
			animation.state.SetAnimation(0, "End", false );
		}
		
		//필살기 스킬 세팅
		equipInventory				 	= GameManager.SharedGameManager.GetEquipCharacterIndex();
		// The equipped character slot is first mapped to the character's table index, which then
		// selects the data row.
		equipInventory					= int.Parse ( GameManager.SharedGameManager.GetCharacter(equipInventory)["index"] );
		data 							= GameManager.SharedGameManager.GetCharacterDataTable( equipInventory );
		
		st 								= data["Reverse"];
		// "N" in the "Reverse" column means the character has no skill, so all the character slot
		// parts are hidden.
		if ( st.CompareTo("N") == 0 )
		{
			go 					        = go_Skill.transform.FindChild("Skill_Character_SkillButton").gameObject;
			go.SetActive ( false );
			skillButton					= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 		= false;
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Character_Empty_Left").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Character_Empty_Right").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Character_Gage_Left").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Character_Gage_Right").gameObject;
			go.SetActive ( false );
			
			go 		 				    = go_Skill.transform.FindChild("Skill_Character_SkillIcon").gameObject;
			go.SetActive ( false );
		}
		else
		{
		}
	}
	
	/// <summary>
	/// Fires the weapon skill. Unless the timer is over or the skill is switched off, it empties
	/// the gauge, saves the unloaded flag, and uses up one of the weapon's items (except on the
	/// first use of a loaded weapon). It then resets the gauge to the empty layout and notifies
	/// GameManager.
	/// </summary>
	public void onClickWeaponSkill () {
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		SkeletonAnimation animation		= null;
		
		// Once the game timer is over, a click changes nothing: no item use and no state change.
		if (GameTimer.SharedGameTimer.GetGameTimerOver()) {
			return;
		}
		
		if (isWeaponSkillOnOff)
		{
			weaponGage_					= 0;
			
			// Saves "false" for this slot, so a later initSkill starts the weapon unloaded.
			GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "false");
			
			// The first use after a loaded start does not call SetItem; each later use passes -1
			// for the weapon's "Item" entry.
			if ( isFirst )
			{
				isFirst					= false;
			}
			else
			{
				// The chain goes from equip index to inventory "index" to the weapon table, and
				// reads that weapon's "Item" key.
				GameManager.SharedGameManager.SetItem ( GameManager.SharedGameManager.GetWeaponDataTable( int.Parse( GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex())["index"] ) )["Item"], -1 );
			}
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
			skillButton					= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 		= false;
					
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+10;
	
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+30;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+20;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
			animation					= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			// "Close" plays on the cover; startWeaponSkillCoolTime later plays "Open" on the same
			// object.
			animation.state.SetAnimation(0, "Close", false );
			
			GameManager.SharedGameManager.SetBulletItem ();
			GameManager.SharedGameManager.StageControllerUIResponesWeaponButtonClick();
		}
	}
	
	public void onClickCharacterSkill () {
	}
	
	public void onWeaponSkillCoolTime(){
	}
	
	/// <summary>
	/// Puts the gauge into the empty state and starts the reload animation. It uses the same
	/// sorting layout as a click, but it does not touch items or the reload flag.
	/// </summary>
	public void setWeaponSkillCoolTime()
	{
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		SkeletonAnimation animation		= null;
		
		weaponGage_						= 0;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
		skillButton						= go.GetComponent("tk2dButton") as tk2dButton;
		skillButton.enabled 			= false;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+10;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+30;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+20;
		
	    go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
		animation						= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
		animation.state.SetAnimation(0, "Start", false );
		// "Wait" is queued to loop after "Start" ends; startWeaponSkillCoolTime stops it by
		// setting "End".
		animation.state.AddAnimation(0, "Wait", true, 0.0f);
	}
	
	public void setWeaponSkillReload()
	{
	}
	
	/// <summary>
	/// Ready only when the gauge equals its maximum. For example, with weaponMax_ 10, a gauge of 0
	/// or 1 returns false.
	/// </summary>
	public bool getWeaponSkillAble()
	{
		bool isAble						= false;
		
		if ( weaponGage_ == weaponMax_ )
		{
			isAble						= true;
		}
		
		return isAble;
	}
	
	/// <summary>
	/// Starts the cooldown. It marks the gauge as reloading (1), stops the reload loop, opens the
	/// cover and spins both Empty halves one full turn backwards. Only the right half's tween
	/// reports progress and completion to go_Mono.
	/// </summary>
	public void startWeaponSkillCoolTime()
	{
		GameObject go					= null;
		tk2dSprite sprite				= null;
		SkeletonAnimation animation		= null;
		
		Hashtable args 					= new Hashtable();
		Hashtable argsLeft				= new Hashtable();
		
		// 1 is the "reloading" state that getWeaponSkillStatus reports.
		weaponGage_						= 1;
		// Cleared so that updateWeaponSkillCoolTime can make its halfway swap once again in this
		// cooldown.
		isWeaponHalf					= false;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
		animation						= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
		animation.state.SetAnimation(0, "End", false );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
		animation						= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
		animation.state.SetAnimation(0, "Open", false );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+30;
		
		
		
		args.Add("islocal", true);
		// iTween RotateBy scales the amount by 360, so -1 on z is one full turn of -360 degrees.
		args.Add("amount", new Vector3(0.0f, 0.0f, -1.0f ));
		// The speed is in degrees per second, so the turn lasts weaponMax_ seconds. For example,
		// weaponMax_ 10 gives 36 degrees per second, and 360 / 36 = 10 seconds.
		args.Add("speed", 360.0f/weaponMax_);
		args.Add("easetype", iTween.EaseType.linear);
		// The callbacks are sent by name to go_Mono, not to this class; go_Mono must handle
		// "UpdateWeaponSkillCoolTime" and "EndWeaponSkillCoolTime".
		args.Add("onupdate", "UpdateWeaponSkillCoolTime");
		args.Add("onupdatetarget", go_Mono);
		args.Add("oncomplete", "EndWeaponSkillCoolTime");
		args.Add("oncompletetarget", go_Mono);
		
		iTween.RotateBy(go, args);
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+10;
		
		// The left half gets the same speed but no callbacks, so the right half's tween alone
		// drives the updates and the end of the cooldown.
		argsLeft.Add("islocal", true);
		argsLeft.Add("amount", new Vector3(0.0f, 0.0f, -1.0f ));
		argsLeft.Add("speed", 360.0f/weaponMax_);
		argsLeft.Add("easetype", iTween.EaseType.linear);
		
		iTween.RotateBy(go, argsLeft);
	}
	
	/// <summary>
	/// Called on each tween update. When the right half passes the halfway point, the method sets
	/// both halves' rotation to zero and re-stacks the four pieces. After the swap, the
	/// bottom-to-top order is Empty_Right, Gage_Left, Empty_Left, Gage_Right.
	/// </summary>
	public void updateWeaponSkillCoolTime()
	{
		GameObject go					= null;
		tk2dSprite sprite				= null;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		
		// localEulerAngles.z is reported in 0 to 360, so a backward spin goes 0, 359, 358 and so
		// on. The value is 180 or less only after half a turn.
		if ( go.transform.localEulerAngles.z <= 180.0f ) {
			// The > 1 test skips the starting frame, where z is still 0. For example, z = 0 does
			// not swap, z = 300 fails the first test, and z = 179 swaps once and then sets
			// isWeaponHalf.
			if ( go.transform.localEulerAngles.z > 1.0f && !isWeaponHalf )
			{
				isWeaponHalf					= true;
				
				go.transform.localEulerAngles 	= Vector3.zero;
				sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder				= EMPTY_BOTTOM;
				
				go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
				
				go.transform.localEulerAngles 	= Vector3.zero;
				sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder				= EMPTY_BOTTOM+20;
				
				go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
				sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder				= EMPTY_BOTTOM+10;
				
				go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
				sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
				sprite.SortingOrder				= EMPTY_BOTTOM+30;
				
			}
		}
	}
	
	/// <summary>
	/// Ends the cooldown. It marks the gauge full, turns the skill on, saves "true" for the slot,
	/// enables the button, puts the pieces in the full layout and refreshes the icon. Then it
	/// notifies GameManager.
	/// </summary>
	public void endWeaponSkillCoolTime()
	{
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		string st						= string.Empty;
		tk2dSpriteDefinition spriteDefinition = null;
		
		weaponGage_						= weaponMax_;
		
		// Reaching full also switches the skill back on, whatever setWeaponSkillOnOff set before.
		isWeaponSkillOnOff				= true;
		
		// With "true" saved, the next initSkill for this slot starts loaded and sets isFirst.
		GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "true");
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
		skillButton						= go.GetComponent("tk2dButton") as tk2dButton;
		skillButton.enabled 			= true;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		
		go.transform.localEulerAngles 	= Vector3.zero;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
		
		go.transform.localEulerAngles 	= Vector3.zero;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		// In the full layout both Empty halves share the lowest order, and both Gage halves share
		// +10 above them.
		sprite.SortingOrder				= EMPTY_BOTTOM;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+10;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.SortingOrder				= EMPTY_BOTTOM+10;
		
	    go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillIcon").gameObject;
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		
		spriteDefinition 				= go.GetComponent<tk2dSprite>().CurrentSprite;
		// The current sprite's name is the one initSkill set: the skill name plus "_2".
		st 								= spriteDefinition.name;
		
		// Keeps the first two '_' parts and appends "_2". For example, "x_y_2" gives "x_y_2"
		// again. The name must contain at least one '_', or the [1] index throws.
		sprite.SetSprite ( st.Split('_')[0] + "_" + st.Split('_')[1] + "_2" );
		
		GameManager.SharedGameManager.SetBulletItem ();
		GameManager.SharedGameManager.StageControllerResponesReloadComplete();
	}
	
	/// <summary>
	/// Public wrapper for setSkillButton.
	/// </summary>
	public void onOffSkillButton( bool value ){
		//SkillButton on/off만 처리....
		setSkillButton( value );
		
	}
	
	/// <summary>
	/// "SkillLight" shows the tutorial, opens the weapon cover and loops the "Light" highlight. Any
	/// other value hides the tutorial and clears the highlight animation.
	/// </summary>
	public void setSkillTutorial(string value)
	{
		GameObject goButton			= null;
		SkeletonAnimation animation = null;
		
		// The overlay is turned on before the switch; the default case turns it off again.
		go_SkillTutorial.SetActive(true);
		
		switch ( value )
		{
		case "SkillLight" :
			
			goButton 				= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
			animation				= goButton.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			animation.state.SetAnimation(0, "Open", false );
			
			goButton 				= go_SkillTutorial.transform.FindChild("Tutorial_WeaponSkill").gameObject;
			animation				= goButton.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			animation.state.SetAnimation(0, "Light", true );
			
			break;
		
		default :
			go_SkillTutorial.SetActive(false);
			
			goButton 				= go_SkillTutorial.transform.FindChild("Tutorial_WeaponSkill").gameObject;
			animation				= goButton.GetComponent("SkeletonAnimation") as SkeletonAnimation;
			animation.AnimationName	= null;
			animation.Reset();
			break;
		}
	}
	
	/// <summary>
	/// Stores the new on/off value; a repeated value returns at once. The cover animation and
	/// buttons change only when the gauge is full, and during a cooldown only the flag changes.
	/// </summary>
	public void setWeaponSkillOnOff( bool value )
	{
		GameObject go					= null;
		SkeletonAnimation animation		= null;
		
		if (isWeaponSkillOnOff == value) {
			return;
		}
		
		isWeaponSkillOnOff				= value;
		
		if ( weaponGage_ == weaponMax_)
		{
			Debug.Log("Skill On");
			
			if ( isWeaponSkillOnOff )
			{
				go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
				animation					= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
				animation.state.SetAnimation(0, "Open", false );
			}
			else
			{
				go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
				animation					= go.GetComponent("SkeletonAnimation") as SkeletonAnimation;
				animation.state.SetAnimation(0, "Close", false );
			}
			
			// setSkillButton reads isWeaponSkillOnOff, which is why that field is set before this
			// call.
			setSkillButton ( isWeaponSkillOnOff );
		}
	}
	
	/// <summary>
	/// Pauses (false) or resumes (true) the cooldown tweens on both Empty halves. A half that has
	/// no running iTween component is skipped.
	/// </summary>
	public void setWeaponSkillItween( bool value )
	{
		GameObject go					= null;
		iTween component				= null;

		if ( value )
		{
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
			component					= go.GetComponent("iTween") as iTween;			
			
			if ( component != null)
			{
				iTween.Resume ( go );
			}
			
			component 					= null;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			component					= go.GetComponent("iTween") as iTween;
			
			if ( component != null)
			{
				iTween.Resume ( go );
			}
			
			component 					= null;
		}
		else
		{
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
			component					= go.GetComponent("iTween") as iTween;			
			
			if ( component != null)
			{
				iTween.Pause ( go );
			}
			
			component 					= null;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			component					= go.GetComponent("iTween") as iTween;
			
			if ( component != null)
			{
				iTween.Pause ( go );
			}

			component 					= null;
		}
	}
	
	/// <summary>
	/// Maps the gauge to "unable" (0) or "reloading" (1). Any other value, including the full value
	/// weaponMax_, gives "able".
	/// </summary>
	public string getWeaponSkillStatus()
	{
		string sendValue				= string.Empty;
		switch(weaponGage_){
		case 0:
			sendValue					= "unable";
			break;
			
		case 1:
			sendValue					= "reloading";
			break;
			
		default:
			sendValue					= "able";
			break;
		}
		
		return sendValue;
	}
	
	/// <summary>
	/// Enables or disables every tk2dButton on a direct child of go_Skill, which covers both the
	/// weapon and the character buttons. When the skill is off, all of them are disabled. When
	/// value and the on flag are both true, weaponSkillOn then sets the weapon layout.
	/// </summary>
	private void setSkillButton ( bool value )
	{
		tk2dButton component			= null;
		
		// Iterating a Transform visits only its direct children, not deeper ones.
		foreach(Transform item in go_Skill.transform){
			component					= item.gameObject.GetComponent("tk2dButton") as tk2dButton;
			
			if ( component != null )
			{
				if(isWeaponSkillOnOff)
				{
					component.enabled 		= value;
				}
				else
				{
					component.enabled 		= false;
				}
				
				// The same tutorial rule as initSkill: in zone 1 stages 1 to 3, with tutorial 13
				// still "false", the buttons stay disabled and the gauge is set to 0. That makes
				// weaponSkillOn below show the empty layout.
				if ( GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1" && GameManager.SharedGameManager.GetTutorialStatus(13) == "false" )
				{
					if ( GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "1" || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "2"  || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3"  )
					{
						component.enabled 		= false;
						weaponGage_				= 0;
					}
				}
				
				component 				= null;
			}
		}
		
		if(value && isWeaponSkillOnOff)
		{
			weaponSkillOn();
		}
	}
	
	/// <summary>
	/// Shows the full layout and enables the weapon button when the gauge equals its maximum;
	/// otherwise it shows the empty layout and disables the button.
	/// </summary>
	private void weaponSkillOn () {
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		
		if ( weaponMax_ == weaponGage_ ) {
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		
			go.transform.localEulerAngles 	= Vector3.zero;
			sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder				= EMPTY_BOTTOM;
			
			go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			
			go.transform.localEulerAngles 	= Vector3.zero;
			sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder				= EMPTY_BOTTOM;
			
			go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
			sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder				= EMPTY_BOTTOM+10;
			
			go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
			sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder				= EMPTY_BOTTOM+10;
			
			go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
			skillButton						= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 			= true;
		}else {
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+10;
	
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+30;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
			sprite						= go.GetComponent("tk2dSprite") as tk2dSprite;
			sprite.SortingOrder			= EMPTY_BOTTOM+20;
			
			go 		 					= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
			skillButton					= go.GetComponent("tk2dButton") as tk2dButton;
			skillButton.enabled 		= false;
		}
	}
	
	/// <summary>
	/// Adds the sprites, buttons and skeletons that the rest of the class expects, loading each
	/// from its asset bundle by name. Because it uses AddComponent, it must run only once between
	/// removals, and removingSkillSprite takes the same components off.
	/// </summary>
	private void settingSkillSprite()
	{
		GameObject go					= null;
		tk2dSprite sprite				= null;
		tk2dButton skillButton			= null;
		AssetBundle assetBundle			= null;
		
		//characterSkill
		assetBundle						= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("SkillSlotCollection");
		go 		 						= go_Skill.transform.FindChild("Skill_Character_SkillButton").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		// The collection asset is loaded from the bundle again for each sprite; every gauge piece
		// and button uses the "SkillSlotCollection" data.
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite( "skillbutton-1" );
		sprite.SortingOrder				= SKILL_BOTTOM+100;
		sprite.Build();
		
		// The button is added after the sprite on the same object and swaps between
		// "skillbutton-1" and "skillbutton-6" when pressed.
		go.AddComponent<tk2dButton>();
		skillButton						= go.GetComponent("tk2dButton") as tk2dButton;
		skillButton.buttonPressedSprite	= "skillbutton-1";
		skillButton.buttonDownSprite	= "skillbutton-6";
		skillButton.buttonUpSprite		= "skillbutton-1";
		
		// A click sends "OnClickCharacterSkill" to go_Mono.
		skillButton.targetObject		= go_Mono;
		skillButton.messageName			= "OnClickCharacterSkill";
		skillButton.targetScale			= 1.0f;
		skillButton.scaleTime			= 0.0f;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Empty_Left").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-4");
		sprite.SortingOrder				= SKILL_BOTTOM+10;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Empty_Right").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-5");
		sprite.SortingOrder				= SKILL_BOTTOM+30;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Gage_Left").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite( "skillbutton-2" );
		sprite.SortingOrder				= SKILL_BOTTOM;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Gage_Right").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-3");
		sprite.SortingOrder				= SKILL_BOTTOM+20;
		sprite.Build();
		
		
		//weaponSkill
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite( "skillbutton-1" );
		sprite.SortingOrder				= SKILL_BOTTOM+100;
		sprite.Build();
		
		go.AddComponent<tk2dButton>();
		skillButton						= go.GetComponent("tk2dButton") as tk2dButton;
		skillButton.buttonPressedSprite	= "skillbutton-1";
		skillButton.buttonDownSprite	= "skillbutton-6";
		skillButton.buttonUpSprite		= "skillbutton-1";
		
		skillButton.targetObject		= go_Mono;
		// A click sends "OnClickWeaponSkill" to go_Mono.
		skillButton.messageName			= "OnClickWeaponSkill";
		skillButton.targetScale			= 1.0f;
		skillButton.scaleTime			= 0.0f;
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-4");
		sprite.SortingOrder				= SKILL_BOTTOM+10;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-5");
		sprite.SortingOrder				= SKILL_BOTTOM+30;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite( "skillbutton-2" );
		sprite.SortingOrder				= SKILL_BOTTOM;
		sprite.Build();
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillSlotCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("skillbutton-3");
		sprite.SortingOrder				= SKILL_BOTTOM+20;
		sprite.Build();
		
		// The icons use a second bundle; they get no sprite here, and initSkill sets the weapon
		// icon's sprite.
		assetBundle						= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("SkillCollection");
		go 		 						= go_Skill.transform.FindChild("Skill_Character_SkillIcon").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder				= SKILL_BOTTOM+90;
		sprite.Build();
	    
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillIcon").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite							= go.GetComponent("tk2dSprite") as tk2dSprite;
		sprite.Collection				= ((GameObject)assetBundle.Load("SkillCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder				= SKILL_BOTTOM+90;
		sprite.Build();
		
		assetBundle						= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("SkillSlot_SkeletonData");
		
	    go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility>();
		// Each skeleton object gets SkeletonAnimation and SkeletonUtility; the data asset is
		// assigned through SkeletonRenderer and then Reset so the skeleton is rebuilt from it.
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Skill_Button_SkeletonData");
		
		go.GetComponent<SkeletonRenderer>().Reset();
		// SpawnSubRenderers takes a sorting base, which places the cover's sub renderers among the
		// gauge pieces. removingSkillSprite later detaches the "Submesh 0" child.
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4805);
		
	    go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility>();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Skill_Reload_SkeletonData");
		
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4740);
		
		// The tutorial highlight skeleton is built only while tutorial 13 is "false". The overlay
		// is active only during this setup and is then deactivated.
		if ( GameManager.SharedGameManager.GetTutorialStatus(13) == "false" )
		{
			go_SkillTutorial.SetActive(true);
			
			assetBundle						= AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("TutorialCollection_6");
			
		    go 		 						= go_SkillTutorial.transform.FindChild("Tutorial_WeaponSkill").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility>();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Ingame_Skill_Slot_Light_SkeletonData");
			
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4910);
			
			go_SkillTutorial.SetActive(false);
		}
	}
	
	/// <summary>
	/// Removes the components that settingSkillSprite added, each through the DeleteComponent on
	/// GameManager's mono object. Each skeleton's "Submesh 0" child is deactivated, unparented and
	/// handed to DeleteBasket.
	/// </summary>
	private void removingSkillSprite()
	{
		GameObject go					= null;
		
		//characterSkill
		go 		 						= go_Skill.transform.FindChild("Skill_Character_SkillButton").gameObject;
		// For each sprite object the removal order is the sprite, then its MeshRenderer and
		// MeshFilter, then the button when there is one.
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dButton") as tk2dButton );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Empty_Left").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );

		go 		 						= go_Skill.transform.FindChild("Skill_Character_Empty_Right").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_Gage_Left").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );

		go 		 						= go_Skill.transform.FindChild("Skill_Character_Gage_Right").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
			
		
		//weaponSkill
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillButton").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dButton") as tk2dButton );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Left").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Empty_Right").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Left").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Gage_Right").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		
		go 		 						= go_Skill.transform.FindChild("Skill_Character_SkillIcon").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
			
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_SkillIcon").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("tk2dSprite") as tk2dSprite );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
	    go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Close").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonUtility") as SkeletonUtility );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonAnimation") as SkeletonAnimation );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		// This lookup has no null check, so the cover must have been set up with its sub renderer
		// before this runs.
		go 				   				= go.transform.FindChild ("Submesh 0").gameObject;
		go.SetActive(false);
		// The submesh is unparented before it goes to DeleteBasket, so it no longer sits in the UI
		// hierarchy.
		go.transform.parent				= null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket> ().AddBasket ( go );
		
		go 		 						= go_Skill.transform.FindChild("Skill_Weapon_Reload").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonUtility") as SkeletonUtility );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonAnimation") as SkeletonAnimation );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		go 				   				= go.transform.FindChild ("Submesh 0").gameObject;
		go.SetActive(false);
		go.transform.parent				= null;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket> ().AddBasket ( go );
		
		go 		 						= go_SkillTutorial.transform.FindChild("Tutorial_WeaponSkill").gameObject;
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonUtility") as SkeletonUtility );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("SkeletonAnimation") as SkeletonAnimation );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshRenderer") as MeshRenderer );
		GameManager.SharedGameManager.GetMono ().GetComponent<DeleteComponent> ().DeleteObjectComponent ( go.GetComponent("MeshFilter") as MeshFilter );
		
		// The tutorial skeleton exists only when settingSkillSprite built it (tutorial 13
		// "false"), so the submesh step is guarded by the child count.
		if ( go.transform.childCount != 0 )
		{
			
			go 		 						= go.transform.FindChild("Submesh 0").gameObject;
			go.SetActive(false);
			go.transform.parent				= null;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket> ().AddBasket ( go );
		}
		
		
	}
}
