/*
 * Drives an in-game time gauge built from tk2d clipped sprites and Spine animations, along with a
 * red warning overlay and a time-over sequence. initSettingTimer must run first, because it looks
 * up the scene objects that every other method reads. setTimerSprite then attaches sprites and
 * skeletons from asset bundles, and removeTimerSprite strips them again. During play the caller
 * passes refreshTimer a fill fraction, which clips the gauges and moves through the warning states
 * held in isTimer, isAni and isEnd. iTween sends completion messages such as TimeOverEffect and
 * EndAddTimeEffect to the Mono object. The UP and DOWN pulse steps each pass the other's name as
 * that message's parameter.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Timer
{
	/// <summary>
	/// Fill fractions at which refreshTimer changes warning stage. The same value is stored in
	/// overTime_ and used as the seconds per fade of the red pulse, so the pulse speeds up from 0.5
	/// s to 0.35 s to 0.2 s as the gauge empties.
	/// </summary>
	const float GRADATIONBUST_1 = 0.5f;
	const float GRADATIONBUST_2 = 0.35f;
	const float GRADATIONBUST_3 = 0.2f;
	const float GRADATIONBUST_4 = 0f;

	/// <summary>
	/// Seconds the DEAD step takes to bring the red edge overlays to full opacity.
	/// </summary>
	const float DELAY = 1.5f;

	const float DELAYGAP = 0.2f;

	/// <summary>
	/// Bounds for endTimeOverEffect's random placement of the three time-over sprites. A point is
	/// drawn in 0..MAX, compared with HALF to pick a region, and shifted by MIN into local space.
	/// </summary>
	const float TIMEOVERMAXX = 620;
	const float TIMEOVERMINX = 290;
	const float TIMEOVERHALFX = 311;
	
	const float TIMEOVERMAXY = 270;
	const float TIMEOVERMINY = 150;
	const float TIMEOVERHALFY = 136;

	/// <summary>
	/// Receives the iTween start and completion messages: TimeOverEffect, EndAddTimeEffect,
	/// EndTimeOver and PlayTimeOverSound.
	/// </summary>
	GameObject go_Mono;

	/// <summary>
	/// Root of the gauge UI. Gauge children are looked up under it by name on each use rather than
	/// cached.
	/// </summary>
	GameObject go_Timer;

	/// <summary>
	/// Marker that slides along the gauge during an add-time effect and is hidden otherwise.
	/// </summary>
	GameObject go_Light;

	/// <summary>
	/// Parent of the red edge overlays, the three pop-up time-over sprites and the time-over label.
	/// </summary>
	GameObject go_TimeOver;

	/// <summary>
	/// Duration of each pulse fade, set by refreshTimer to one of the thresholds. It is zero right
	/// after initSettingTimer, which makes the INIT fades immediate.
	/// </summary>
	float overTime_;

	/// <summary>
	/// True while the gauge is in the warning stage. Cleared when the fill rises above 0.51 or once
	/// DEAD fires.
	/// </summary>
	bool isTimer;

	/// <summary>
	/// When true, the UP step stops restarting the pulse, so the loop ends after its current
	/// fade-out.
	/// </summary>
	bool isEnd;

	/// <summary>
	/// True from entering the warning stage until the fill recovers. While false, a pending UP or
	/// DOWN step zeroes the overlays' alpha instead of fading.
	/// </summary>
	bool isAni;

	/// <summary>
	/// Set while the two-argument addTimeEffect tween owns Timer_AfterGage. While set, refreshTimer
	/// leaves that sprite alone and further calls to that overload are ignored.
	/// </summary>
	bool isPlus;

	static Dictionary<string, int> tf;

	public Timer() { }
	~Timer() { }

	public void setTimerSprite()
	{
		settingTimerSprite();
	}

	public void removeTimerSprite()
	{
		removingTimerSprite();
	}

	/// <summary>
	/// Resets all warning and add-time state and caches the scene objects. It must run before any
	/// other method, since each of them dereferences these fields.
	/// </summary>
	public void initSettingTimer()
	{
		overTime_ = 0f;

		isTimer = false;

		isEnd = false;

		isAni = false;

		isPlus = false;

		go_Timer = GameObject.Find("UI_Timer");

		go_Mono = GameObject.Find("Mono");

		go_TimeOver = go_Timer.transform.FindChild("Timer_GameOver").gameObject;

		go_Light = go_Timer.transform.FindChild("Timer_Light").gameObject;
		
		go_Light.SetActive(false);
	}

	public void offTimer()
	{
		go_Timer.SetActive(false);

		go_TimeOver.SetActive(false);
	}

	/// <summary>
	/// Sets isEnd. True stops the pulse at the next UP step without interrupting the current fade.
	/// </summary>
	public void setTimeEffect(bool value)
	{
		isEnd = value;
	}

	/// <summary>
	/// Takes the remaining time as a 0..1 fill fraction, advances the warning state, then clips the
	/// gauges to that width. Between 0.5 and 0.51 no state changes, so a fill hovering near 0.5
	/// does not restart the pulse repeatedly.
	/// </summary>
	public void refreshTimer(float value)
	{
		tk2dClippedSprite clip_Sprite = null;

		// On recovery above 0.51 the warning is dropped. The pending pulse message then finds
		// isAni false and clears the overlay alpha.
		if(value > 0.51f && isTimer)
		{
			overTime_ = 0f;

			isTimer = false;

			isAni = false;
		}

		// At zero or below, the in-game buttons are turned off on every call. DEAD fires only if
		// the warning stage had been entered, and only once, since isTimer is cleared after it.
		if(value <= 0f)
		{
			GameManager.SharedGameManager.OnOffPlayInGameButton(false);

			if(isTimer)
			{
				timeOverEffect("DEAD");
			
				isTimer = false;
			}
		}
		else if(value <= GRADATIONBUST_3 && isTimer)
		{
			// The faster stages require isTimer, so a big drop is taken in two calls. For example,
			// a fill falling from 0.6 straight to 0.15 skips both of these branches and lands in
			// the 0.5 branch, starting the pulse at 0.5 s. The next call at 0.2 or below then sets
			// 0.2.
			overTime_ = GRADATIONBUST_3;

			go_TimeOver.SetActive(true);
		}
		else if(value <= GRADATIONBUST_2 && isTimer)
		{
			overTime_ = GRADATIONBUST_2;
			
			go_TimeOver.SetActive(true);
		}
		else if(value <= GRADATIONBUST_1 && !isTimer)
		{
			// First crossing of 0.5 turns the warning on, shows the overlay group and starts the
			// pulse loop at its DOWN step.
			overTime_ = GRADATIONBUST_1;

			isTimer = true;

			isAni = true;
			
			go_TimeOver.SetActive(true);

			timeOverEffect("DOWN");
		}

		clip_Sprite = null;
		
		clip_Sprite = go_Timer.transform.FindChild("Timer_Gage").GetComponent<tk2dClippedSprite>();
		
		// Returns early when the clipped sprite has not been attached yet, as happens before
		// setTimerSprite runs.
		if(clip_Sprite == null) return;
		
		clip_Sprite.ClipRect = new Rect(0f, 0f, value, 1f);

		// While the two-argument add-time tween runs, the after-gauge is left to it. The first
		// call after endAddTimeEffect clears isPlus snaps it to the fill.
		if(isPlus) return;
		
		clip_Sprite = go_Timer.transform.FindChild("Timer_AfterGage").GetComponent<tk2dClippedSprite>();
		
		clip_Sprite.ClipRect = new Rect(0f, 0f, value, 1f);
	}

	/// <summary>
	/// Sets Timer_MinusGage to the given width, then shrinks it to zero at a constant rate of one
	/// full width per 6 s. For example, a width of 0.5 takes 3 s.
	/// </summary>
	public void afterTimeEffect(float value)
	{
		GameObject go_AfterGage = null;

		tk2dClippedSprite clip_Sprite = null;

		Hashtable ht_Args = new Hashtable();
		
		go_AfterGage = go_Timer.transform.FindChild("Timer_MinusGage").gameObject;
		
		clip_Sprite = go_AfterGage.GetComponent<tk2dClippedSprite>();
		
		clip_Sprite.ClipRect = new Rect(0f, 0f, value, 1f);
		
		ht_Args.Add("tk2dwidth", 0f);
		
		ht_Args.Add("easetype", iTween.EaseType.linear);
		
		ht_Args.Add("time", 6f*value);
		
		iTween.tk2dClippedTo(go_AfterGage, ht_Args);
	}

	/// <summary>
	/// Jumps Timer_Gage to the new fill at once, then tweens Timer_AfterGage to it over 2.5 -
	/// 2*value seconds, so a higher target finishes sooner: 0.5 takes 1.5 s and 1.0 takes 0.5 s.
	/// This overload does not set isPlus, so refreshTimer calls made during the tween also write
	/// Timer_AfterGage's clip.
	/// </summary>
	public void addTimeEffect(float value)
	{
		GameObject go_AfterGage = null;
		
		tk2dClippedSprite clip_Sprite = null;

		Hashtable ht_Args = new Hashtable();

		Hashtable ht_Move = new Hashtable();

		SkeletonAnimation ske_Ani = null;

		go_AfterGage = go_Timer.transform.FindChild("Timer_Gage").gameObject;

		clip_Sprite = go_AfterGage.GetComponent<tk2dClippedSprite>();
		
		clip_Sprite.ClipRect = new Rect(0f, 0f, value, 1f);

		go_AfterGage = go_Timer.transform.FindChild("Timer_AfterGage").gameObject;
		
		clip_Sprite = go_AfterGage.GetComponent<tk2dClippedSprite>();

		ht_Args.Add("islocal", true);

		ht_Args.Add("tk2dwidth", value);

		ht_Args.Add("easetype", iTween.EaseType.linear);

		ht_Args.Add("time", 2.5f - (value*2f));

		ht_Args.Add("oncomplete", "EndAddTimeEffect");

		ht_Args.Add("oncompletetarget", go_Mono);

		iTween.tk2dClippedTo(go_AfterGage, ht_Args);

		// Places the light at the after-gauge's current right edge, 12 units below it. That edge
		// is the sprite's local x minus half its bounds width, plus the bounds width times the
		// clip fraction.
		go_Light.transform.localPosition = new Vector3(go_AfterGage.transform.localPosition.x - clip_Sprite.CurrentSprite.GetBounds().size.x/2+clip_Sprite.CurrentSprite.GetBounds().size.x*(clip_Sprite.ClipRect.width),
		                                               go_AfterGage.transform.localPosition.y-12f, 0f);

		go_Light.SetActive(true);

		ske_Ani = go_Light.GetComponent<SkeletonAnimation>();

		ske_Ani.state.SetAnimation(0, "Start", false);

		ske_Ani.state.AddAnimation(0, "Wait", true, 0f);

		// Targets the edge position at the new fill, with the same duration as the clip tween, so
		// the light and the gauge end together.
		ht_Move.Add("islocal", true);

		ht_Move.Add("x", (go_AfterGage.transform.localPosition.x - clip_Sprite.CurrentSprite.GetBounds().size.x/2)+clip_Sprite.CurrentSprite.GetBounds().size.x*value);
		
		ht_Move.Add("easetype", iTween.EaseType.linear);

		ht_Move.Add("time", 2.5f - (value*2f));

		iTween.MoveTo(go_Light, ht_Move);
		
		// The gauge window plays Light_Start then Light_Wait. endAddTimeEffect replaces these with
		// Light_End.
		go_AfterGage = go_Timer.transform.FindChild("Timer_GageWindow").gameObject;

		ske_Ani = go_AfterGage.GetComponent<SkeletonAnimation>();

		ske_Ani.state.SetAnimation(0, "Light_Start", false);

		ske_Ani.state.AddAnimation(0, "Light_Wait", false, 0f);
	}

	/// <summary>
	/// Tweens Timer_AfterGage only 80% of the way from its current width toward value, over a time
	/// proportional to the gap scaled by max. For example, current 0.4, value 0.6 and max 10 give a
	/// gap of 0.2, a target of 0.56 and a time of 0.4 s. Timer_Gage is not touched here.
	/// </summary>
	public void addTimeEffect(float value, float max)
	{
		GameObject go_AfterGage = null;
		
		tk2dClippedSprite clip_Sprite = null;

		SkeletonAnimation ske_Ani = null;

		float width_Gap = 0f;

		Hashtable ht_Args = new Hashtable();
		
		Hashtable ht_Move = new Hashtable();

		// Only one of these tweens runs at a time. isPlus stays set until endAddTimeEffect clears
		// it.
		if(isPlus) return;

		isPlus = true;

		go_AfterGage = go_Timer.transform.FindChild("Timer_AfterGage").gameObject;
		
		clip_Sprite = go_AfterGage.GetComponent<tk2dClippedSprite>();

		width_Gap = value-clip_Sprite.ClipRect.width;
		
		ht_Args.Add("islocal", true);
		
		ht_Args.Add("tk2dwidth", clip_Sprite.ClipRect.width + width_Gap*0.8f);
		
		ht_Args.Add("easetype", iTween.EaseType.linear);
		
		ht_Args.Add("time", max*width_Gap*0.2f);

		ht_Args.Add("oncomplete", "EndAddTimeEffect");
		
		ht_Args.Add("oncompletetarget", go_Mono);
		
		iTween.tk2dClippedTo(go_AfterGage, ht_Args);
		
		go_Light.transform.localPosition = new Vector3(go_AfterGage.transform.localPosition.x - clip_Sprite.CurrentSprite.GetBounds().size.x/2+clip_Sprite.CurrentSprite.GetBounds().size.x*(clip_Sprite.ClipRect.width),
		                                               go_AfterGage.transform.localPosition.y-12f, 0f);
		
		go_Light.SetActive(true);
		                       
		ske_Ani = go_Light.GetComponent<SkeletonAnimation>();
		
		ske_Ani.state.SetAnimation(0, "Start", false);
		
		ske_Ani.state.AddAnimation(0, "Wait", true, 0f);
		
		ht_Move.Add("islocal", true);
		
		// Moves the light from the current edge by the same 80% of the gap, measured in sprite
		// bounds width, so it ends on the tween's final edge.
		ht_Move.Add("x", go_Light.transform.localPosition.x + clip_Sprite.CurrentSprite.GetBounds().size.x*(width_Gap*0.8f));
		
		ht_Move.Add("easetype", iTween.EaseType.linear);
		
		ht_Move.Add("time", max*width_Gap*0.2f);
		
		iTween.MoveTo(go_Light, ht_Move);
		
		go_AfterGage = go_Timer.transform.FindChild("Timer_GageWindow").gameObject;
		
		ske_Ani = go_AfterGage.GetComponent<SkeletonAnimation>();
		
		ske_Ani.state.SetAnimation(0, "Light_Start", false);
		
		ske_Ani.state.AddAnimation(0, "Light_Wait", false, 0f);
	}

	/// <summary>
	/// Clears isPlus so refreshTimer resumes writing the after-gauge, and plays the end animations
	/// on the window and the light. The light object itself stays active.
	/// </summary>
	public void endAddTimeEffect()
	{
		SkeletonAnimation ske_Ani = null;

		isPlus = false;

		ske_Ani = go_Timer.transform.FindChild("Timer_GageWindow").GetComponent<SkeletonAnimation>();
		
		ske_Ani.state.SetAnimation(0, "Light_End", false);

		ske_Ani = go_Light.GetComponent<SkeletonAnimation>();

		ske_Ani.state.SetAnimation(0, "End", false);
	}

	/// <summary>
	/// Dispatches on a step name. INIT hides the overlays, and UP and DOWN form a loop in which
	/// each fade's completion message names the other step. DEAD starts the final fade, and END
	/// does nothing.
	/// </summary>
	public void timeOverEffect(string value)
	{
		Hashtable ht_Args = new Hashtable();

		Hashtable ht_Scale = new Hashtable();

		GameObject go_TimeEffectWindow = null;

		switch(value)
		{
		case "INIT":
			// Fades all three edge overlays and time-over sprites to transparent and scales the
			// time-over sprites to zero. This takes overTime_ seconds, which is 0 right after
			// initSettingTimer.
			ht_Args.Add("tk2dalpha", 0f);

			ht_Args.Add("time", overTime_);

			ht_Scale.Add("scale", new Vector3(0f, 0f, 0f));
			
			ht_Scale.Add("time", overTime_);

			for(int i=0; i < 3; i++)
			{
				go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;

				iTween.tk2dColorTo(go_TimeEffectWindow, ht_Args);

				go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeOver_"+i.ToString()).gameObject;

				iTween.tk2dColorTo(go_TimeEffectWindow, ht_Args);

				iTween.ScaleTo(go_TimeEffectWindow, ht_Scale);
			}
			break;

		case "UP":
			// Fades the edge overlays in, then asks for DOWN. It needs the warning on, isEnd
			// unset, and isAni still true.
			if(isTimer && !isEnd && isAni)
			{
				ht_Args.Add("tk2dalpha", 1f);
				
				ht_Args.Add("time", overTime_);
				
				ht_Args.Add("oncomplete", "TimeOverEffect");
				
				ht_Args.Add("oncompletetarget", go_Mono);
				
				ht_Args.Add("oncompleteparams", "DOWN");

				for(int i=0; i < 3; i++)
				{
					go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;
					
					iTween.tk2dColorTo(go_TimeEffectWindow, ht_Args);
				}
			}

			// After a recovery the loop stops here, and the overlays are made transparent at once
			// rather than by a fade.
			if(!isAni)
			{
				tk2dSprite spr_Effect = null;

				for(int i=0; i < 3; i++)
				{
					go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;

					spr_Effect = go_TimeEffectWindow.GetComponent<tk2dSprite>();

					spr_Effect.color = new Color(spr_Effect.color.r, spr_Effect.color.g, spr_Effect.color.b, 0f);
				}
			}

			break;

		case "DOWN":
			// Fades the overlays out, then asks for UP. It does not check isEnd, so
			// setTimeEffect(true) lets the current fade-out finish before UP halts the loop.
			if(isTimer)
			{
				ht_Args.Add("tk2dalpha", 0f);
				
				ht_Args.Add("time", overTime_);
				
				ht_Args.Add("oncomplete", "TimeOverEffect");
				
				ht_Args.Add("oncompletetarget", go_Mono);
				
				ht_Args.Add("oncompleteparams", "UP");

				for(int i=0; i < 3; i++)
				{
					go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;
					
					iTween.tk2dColorTo(go_TimeEffectWindow, ht_Args);
				}
			}

			if(!isAni)
			{
				tk2dSprite spr_Effect = null;

				for(int i=0; i < 3; i++)
				{
					go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;

					spr_Effect = go_TimeEffectWindow.GetComponent<tk2dSprite>();

					spr_Effect.color = new Color(spr_Effect.color.r, spr_Effect.color.g, spr_Effect.color.b, 0f);
				}
			}

			break;

		// Calls the game manager's time-over handler, disables the buttons and brings the edge
		// overlays to full opacity over DELAY. These tweens carry no completion message, and the
		// END step it then runs returns at once.
		case "DEAD":
			Debug.Log("Dead");

			GameManager.SharedGameManager.StageControllerUIReponesTimeOver();
			
			GameManager.SharedGameManager.OnOffPlayInGameButton(false);

			ht_Args.Add("tk2dalpha", 1f);
			
			ht_Args.Add("time", DELAY);

			for(int i=0; i < 3; i++)
			{
				go_TimeEffectWindow = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i.ToString()).gameObject;
				
				iTween.tk2dColorTo(go_TimeEffectWindow, ht_Args);
			}
			
			timeOverEffect("END");

			break;
		case "END":
			break;
		}
	}
	
	/// <summary>
	/// Switches the background music, scatters the three time-over sprites at random spots and pops
	/// them in one after another. It then fades in the label and plays the red animation on the
	/// gauge window. The label's EndTimeOver message closes the sequence.
	/// </summary>
	public void endTimeOverEffect()
	{
		float x = 0f;

		float y = 0f;

		int pos = 0;

		GameObject go_TimeOverEffect = null;

		SkeletonAnimation ske_Effect = null;

		Hashtable ht_Outro = new Hashtable();

		SoundManager.SharedSoundManager.PlayBGM(0, 7);

		x = Random.Range(0, TIMEOVERMAXX);

		y = Random.Range(0, TIMEOVERMAXY);

		// pos counts how many of the two coordinates reach their half mark. x/311 and y/136 each
		// truncate to 0 or 1 because the ranges stop at 620 and 270, so pos is 0, 1 or 2. For
		// example, x 400 and y 100 give 1 + 0 = 1.
		pos = (int)(x/TIMEOVERHALFX) + (int)(y/TIMEOVERHALFY);

		// When the first sprite is past both half marks, the second is kept below both and the
		// third may go anywhere.
		if(pos == 2)
		{
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_0").gameObject;

			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(0, TIMEOVERHALFX);
			
			y = Random.Range(0, TIMEOVERHALFY);

			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_1").gameObject;

			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(0, TIMEOVERMAXX);
			
			y = Random.Range(0, TIMEOVERMAXY);

			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_2").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
		}
		else if(pos == 1)
		{
			// With one coordinate past its half mark, the second sprite is drawn from the high-x,
			// high-y range and the third from the low range.
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_0").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(TIMEOVERHALFX, TIMEOVERMAXX);
			
			y = Random.Range(TIMEOVERHALFY, TIMEOVERMAXY);
			
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_1").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(0, TIMEOVERHALFX);
			
			y = Random.Range(0, TIMEOVERHALFY);
			
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_2").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
		}
		else
		{
			// With neither coordinate past its half mark, the second sprite goes to the high range
			// and the third anywhere.
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_0").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(TIMEOVERHALFX, TIMEOVERMAXX);
			
			y = Random.Range(TIMEOVERHALFY, TIMEOVERMAXY);
			
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_1").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
			
			x = Random.Range(0, TIMEOVERMAXX);
			
			y = Random.Range(0, TIMEOVERMAXY);
			
			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_2").gameObject;
			
			go_TimeOverEffect.transform.localPosition = new Vector3(x+TIMEOVERMINX, y+TIMEOVERMINY, 0f);
		}

		// Each sprite scales to full size and fades in over 0.2 s, starting 0.2 s after the
		// previous one, at 0, 0.2 and 0.4 s. Its index is passed as the onstart parameter of
		// PlayTimeOverSound.
		for(int i=0; i < 3; i++)
		{
			Hashtable ht_Args = new Hashtable();

			Hashtable ht_Scale = new Hashtable();

			go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_"+i.ToString()).gameObject;

			ht_Scale.Add("scale", new Vector3(1f, 1f, 1f));

			ht_Scale.Add("delay", 0.2f*i);

			ht_Scale.Add("time", 0.2f);

			ht_Args.Add("tk2dalpha", 1f);
			
			ht_Args.Add("delay", 0.2f*i);
			
			ht_Args.Add("time", 0.2f);

			ht_Args.Add("onstart", "PlayTimeOverSound");

			ht_Args.Add("onstarttarget", go_Mono);

			ht_Args.Add("onstartparams", i);

			iTween.ScaleTo(go_TimeOverEffect, ht_Scale);

			iTween.tk2dColorTo(go_TimeOverEffect, ht_Args);
		}

		// The label starts fading in at 0.6 s, when the third sprite's pop has finished, and the
		// fade takes 3 s.
		go_TimeOverEffect = go_TimeOver.transform.FindChild("Timer_TimeOver_Label").gameObject;

		ht_Outro.Add("tk2dalpha", 1f);

		ht_Outro.Add("delay", 0.6f);

		ht_Outro.Add("time", 3f);

		ht_Outro.Add("oncomplete", "EndTimeOver");

		ht_Outro.Add("oncompletetarget", go_Mono);
		
		iTween.tk2dColorTo(go_TimeOverEffect, ht_Outro);

		// The gauge window plays Red_Start once, then queues Red_Wait.
		go_TimeOverEffect = go_Timer.transform.FindChild("Timer_GageWindow").gameObject;

		ske_Effect = go_TimeOverEffect.GetComponent<SkeletonAnimation>();
		
		ske_Effect.state.SetAnimation(0, "Red_Start", false);
		
		ske_Effect.state.AddAnimation(0, "Red_Wait", false, 0f);
	}

	public void endTimeOver()
	{
		GameManager.SharedGameManager.StageControllerUIReponesGameTimeOver();
	}

	/// <summary>
	/// Chooses the sound by sprite index. Index 2, the last of the three, uses a different effect
	/// from 0 and 1.
	/// </summary>
	public void playTimeOverSound(int value)
	{
		if(value == 2)
		{
			SoundManager.SharedSoundManager.PlaySFX(1, 45, 0f, 1f);
		}
		else
		{
			SoundManager.SharedSoundManager.PlaySFX(1, 44, 0f, 1f);
		}
	}

	public void hideTimeOver()
	{
		go_TimeOver.SetActive(false);
	}

	/// <summary>
	/// Adds and configures the components that the other methods drive. Tk2d sprites from the
	/// EffectCollection bundle go on the label and overlays. Clipped gauge sprites and Spine
	/// skeletons come from the HP_SkeletonData bundle. Each object gets a newly added component,
	/// and go_Timer and go_TimeOver must already be set by initSettingTimer.
	/// </summary>
	void settingTimerSprite()
	{
		GameObject go_Setting = null;

		tk2dSprite spr_Effect = null;;
		
		tk2dClippedSprite ck_Sprite = null;
		
		AssetBundle ab_Effect = null;

		ab_Effect = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("EffectCollection");

		go_Setting = go_TimeOver.transform.FindChild("Timer_TimeOver_Label").gameObject;

		go_Setting.AddComponent<tk2dSprite>();

		spr_Effect = go_Setting.GetComponent<tk2dSprite>();
		
		spr_Effect.Collection = ((GameObject)ab_Effect.Load("EffectCollection")).GetComponent<tk2dSpriteCollectionData>();
		
		// The label starts fully transparent, and endTimeOverEffect fades it in.
		spr_Effect.SetSprite("time over");
		
		spr_Effect.SortingOrder = 4100;
		
		spr_Effect.color = new Color(spr_Effect.color.r, spr_Effect.color.g, spr_Effect.color.b, 0f);
		
		spr_Effect.Build();

		for(int i=0; i < 3; i++)
		{
			go_Setting = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i).gameObject;

			go_Setting.AddComponent<tk2dSprite>();

			spr_Effect = go_Setting.GetComponent<tk2dSprite>();
			
			spr_Effect.Collection = ((GameObject)ab_Effect.Load("EffectCollection")).GetComponent<tk2dSpriteCollectionData>();
			
			spr_Effect.SetSprite("red gradation-"+(i+1));
			
			// Edge overlays sort at -1500, below the time-over sprites at 4000 and the label at
			// 4100, so the pop-up sprites and label draw above them.
			spr_Effect.SortingOrder = -1500;
			
			spr_Effect.Build();

			go_Setting = go_TimeOver.transform.FindChild("Timer_TimeOver_"+i).gameObject;
			
			go_Setting.AddComponent<tk2dSprite>();
			
			spr_Effect = go_Setting.GetComponent<tk2dSprite>();
			
			spr_Effect.Collection = ((GameObject)ab_Effect.Load("EffectCollection")).GetComponent<tk2dSpriteCollectionData>();
			
			spr_Effect.SetSprite("red gradation-4");
			
			spr_Effect.SortingOrder = 4000;
			
			spr_Effect.Build();
		}
		
		ab_Effect = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("HP_SkeletonData");
		
		go_Setting = go_Timer.transform.FindChild("Timer_MinusGage").gameObject;
		
		go_Setting.AddComponent<tk2dClippedSprite>();
		
		ck_Sprite = go_Setting.GetComponent<tk2dClippedSprite>();
		
		ck_Sprite.Collection = ((GameObject)ab_Effect.Load("HPCollection")).GetComponent<tk2dSpriteCollectionData>();
		
		ck_Sprite.SetSprite("time-gage");
		
		ck_Sprite.SortingOrder = -4790;
		
		// The minus gauge is half transparent and starts with zero width until afterTimeEffect
		// widens it.
		ck_Sprite.color = new Color(ck_Sprite.color.r, ck_Sprite.color.g, ck_Sprite.color.b, 0.5f);
		
		ck_Sprite.ClipRect = new Rect(0f, 0f, 0f, 1f);

		ck_Sprite.Build();
		
		go_Setting = go_Timer.transform.FindChild("Timer_Gage").gameObject;
		
		go_Setting.AddComponent<tk2dClippedSprite>();
		
		ck_Sprite = go_Setting.GetComponent<tk2dClippedSprite>();
		
		ck_Sprite.Collection = ((GameObject)ab_Effect.Load("HPCollection")).GetComponent<tk2dSpriteCollectionData>();
		
		ck_Sprite.SetSprite("time-gage-light");
		
		// Timer_Gage sorts at -4800, under the after-gauge and minus gauge at -4790. Its sprite
		// therefore shows only where the fill extends past the after-gauge, as during
		// addTimeEffect.
		ck_Sprite.SortingOrder = -4800;
		
		ck_Sprite.Build();
		
		go_Setting = go_Timer.transform.FindChild("Timer_AfterGage").gameObject;
		
		go_Setting.AddComponent<tk2dClippedSprite>();
		
		ck_Sprite = go_Setting.GetComponent<tk2dClippedSprite>();
		
		ck_Sprite.Collection = ((GameObject)ab_Effect.Load("HPCollection")).GetComponent<tk2dSpriteCollectionData>();
		
		ck_Sprite.SetSprite("time-gage");
		
		ck_Sprite.SortingOrder = -4790;
		
		ck_Sprite.Build();
		
		go_Setting = go_Timer.transform.FindChild("Timer_GageWindow").gameObject;
		
		go_Setting.AddComponent<SkeletonAnimation>();
		
		go_Setting.AddComponent<SkeletonUtility>();
		
		go_Setting.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Effect.Load("Hpbar_Bar_SkeletonData");
		
		go_Setting.GetComponent<SkeletonRenderer>().Reset();
		
		// The window's sub-renderers use order -4810, beneath all the gauge sprites.
		go_Setting.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4810);

		go_Setting = go_Timer.transform.FindChild("Timer_Light").gameObject;

		// The light is active while its skeleton components are added and reset, then hidden again
		// until an add-time effect shows it.
		go_Setting.SetActive(true);
		
		go_Setting.AddComponent<SkeletonAnimation>();
		
		go_Setting.AddComponent<SkeletonUtility>();
		
		go_Setting.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)ab_Effect.Load("Hpbar_Light_SkeletonData");
		
		go_Setting.GetComponent<SkeletonRenderer>().Reset();
		
		go_Setting.GetComponent<SkeletonAnimation>().AnimationName = "Wait";
		
		go_Setting.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4780);

		go_Setting.SetActive(false);

		// Runs the INIT step to hide the overlays and shrink the time-over sprites. This step
		// needs the sprites added above.
		timeOverEffect("INIT");
	}

	/// <summary>
	/// Removes the components that settingTimerSprite added, plus each object's MeshRenderer and
	/// MeshFilter. It does this through the DeleteComponent on the game manager's Mono object.
	/// </summary>
	void removingTimerSprite()
	{
		GameObject go_Setting = null;

		go_Setting = go_TimeOver.transform.FindChild("Timer_TimeOver_Label").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dSprite>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		
		for(int i=0; i < 3; i++)
		{
			go_Setting = go_TimeOver.transform.FindChild("Timer_TimeEffect_"+i).gameObject;
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dSprite>());
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
			
			go_Setting = go_TimeOver.transform.FindChild("Timer_TimeOver_"+i).gameObject;
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dSprite>());
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
			
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		}
		
		go_Setting = go_Timer.transform.FindChild("Timer_MinusGage").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dClippedSprite>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		
		go_Setting = go_Timer.transform.FindChild("Timer_Gage").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dClippedSprite>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		
		go_Setting = go_Timer.transform.FindChild("Timer_AfterGage").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<tk2dClippedSprite>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		
		go_Setting = go_Timer.transform.FindChild("Timer_GageWindow").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<SkeletonUtility>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<SkeletonAnimation>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());
		
		// The skeleton's child named Submesh 0 is hidden and detached from its parent before being
		// passed to the DeleteBasket.
		go_Setting = go_Setting.transform.FindChild("Submesh 0").gameObject;
		
		go_Setting.SetActive(false);
		
		go_Setting.transform.parent = null;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Setting);

		go_Setting = go_Timer.transform.FindChild("Timer_Light").gameObject;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<SkeletonUtility>());

		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<SkeletonAnimation>());

		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshRenderer>());
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(go_Setting.GetComponent<MeshFilter>());

		go_Setting = go_Setting.transform.FindChild("Submesh 0").gameObject;

		go_Setting.SetActive(false);
		
		go_Setting.transform.parent = null;
		
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(go_Setting);
	}
}
