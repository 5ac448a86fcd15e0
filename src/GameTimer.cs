/*
 * Keeps one lazily created stage countdown and reports it to GameManager as a remaining fraction
 * that runs from 1 down to 0. Effective elapsed time is the level clock minus startTime, plus
 * alphaTime, minus itemTime and mahjongTime, so those last two give time back and alphaTime takes
 * it away. InitGameTimer must run before CheckTime shows anything, because the coroutine skips
 * every frame while stageTime is 0.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GameTimer {
	private static GameTimer sharedGameTimer_ = null;
	
	// Time
	private float startTime = 0;
	private float stageTime = 0;
	private float mahjongTime = 0;	// 마작으로 예상 소비시간
	private float alphaTime = 0;	// 오차에 의한 단위
	private float itemTime = 0;
	// Stop
	private bool isStop = false;
	private bool isOver = false;
	private float pastTime = 0;
	
	public GameTimer () {
		stageTime = 0.0f;		
		mahjongTime = 0.0f;	// 마작으로 예상 소비시간
		pastTime= 0.0f;
		itemTime = 0.0f;
		isStop = false;
	}
	
	/// <summary>
	/// Created on first read; nothing in this class clears the field, so state carries over until
	/// FirstSettingGameTimer or InitGameTimer resets it.
	/// </summary>
	public static GameTimer SharedGameTimer {
		get {
			if( sharedGameTimer_ == null ) {
				sharedGameTimer_ = new GameTimer();
			}
			return sharedGameTimer_;
		}
	}
	///////////////////////////////////////////////////////////////////////////////////////
	public IEnumerator CheckTime () {
		float temp = 0.0f;
		while( true ) {
			yield return null;
			// A zero stageTime both guards the division below and is how SetGameTimerOver freezes
			// the display.
			if( stageTime != 0 && !isStop) {
				temp = Time.timeSinceLevelLoad - startTime + alphaTime - itemTime - mahjongTime;
				temp = Mathf.Clamp( temp, 0, stageTime );
				temp = 1 - (temp / stageTime);
				// Game Over
				if( temp <= 0.01f && !isOver ) {
					// isOver latches so the buttons are turned off only once; with stageTime 60
					// this fires at about 59.4 effective seconds.
					isOver = true;
					GameManager.SharedGameManager.OnOffPlayInGameButton( false );
				}
				GameManager.SharedGameManager.RefreshTimer( temp );
			}
		}
	}
	
	public void initGameTimer () {
	}
	
	public void FirstSettingGameTimer () {
		this.stageTime = 0.0f;		
		this.mahjongTime = 0.0f;	
		this.alphaTime = 0.0f;	
		this.itemTime = 0.0f;	
		this.pastTime = 0.0f;
		this.isStop = false;
		this.isOver = false;
	}
	
	public void InitGameTimer () {
		this.startTime = Time.timeSinceLevelLoad;
		this.stageTime = float.Parse( GameManager.SharedGameManager.GetStageDataTable( int.Parse( GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) , int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"])) ["Time"] );
		this.mahjongTime = 0.0f;	
		this.alphaTime = 0.0f;	
		this.itemTime = 0.0f;	
		this.pastTime = 0.0f;
		this.isStop = false;
		this.isOver = false;
		
		// 장비착용 
		if (GameManager.SharedGameManager.InGamePropertyList ["Equipment1"] == "6001") {
			// Because of the else-if, carrying item 6001 in both slots still adds only 10 seconds.
			stageTime += 10;		
		}
		else if (GameManager.SharedGameManager.InGamePropertyList ["Equipment2"] == "6001") {
			stageTime += 10;		
		}
	}
	
	public void ResetGameTimer () {
		this.isStop = true;
		this.mahjongTime = 0.0f;	
		this.alphaTime = 0.0f;	
		this.itemTime = 0.0f;	
		this.pastTime = 0.0f;
		this.isOver = false;
		this.startTime = Time.timeSinceLevelLoad;
		this.isStop = false;
	}
	
	public void SetGameTime ( float value ) {
		float temp = 0;
		this.mahjongTime += value;
		temp = Time.timeSinceLevelLoad - this.startTime + this.alphaTime - this.itemTime - this.mahjongTime;
		// If the grant pushes effective elapsed time below zero, alphaTime absorbs the surplus.
		// With stageTime 60, elapsed 5 and value 8, temp is -3, alphaTime grows by 3 and elapsed
		// is back at 0, so remaining time never exceeds full.
		if( temp <= 0 ) {
			this.alphaTime += -temp;
		}
		temp = Mathf.Clamp( temp, 0, stageTime );
		temp = 1 - (temp / stageTime);
		GameManager.SharedGameManager.AddTimeEffect( temp , stageTime );
	}
	
	public void SetGameTimerRate( float rate ) {
		float temp = 0.0f;
		temp = Time.timeSinceLevelLoad - this.startTime + this.alphaTime - this.itemTime - this.mahjongTime;
		temp = 1 - (temp / stageTime);
		GameManager.SharedGameManager.AfterTimeEffect ( temp );
		
		temp = 0.0f;
		temp = Time.timeSinceLevelLoad - this.startTime + this.alphaTime - this.itemTime - this.mahjongTime;
		temp = stageTime - temp;
		// Adds rate times the remaining seconds as elapsed time: with stageTime 60, elapsed 20 and
		// rate 0.5, 40 seconds are left and alphaTime grows by 20.
		this.alphaTime += temp * rate;
	}
	
	public void SetGameTimerValue ( float value ) {
		float temp = 0;
		this.itemTime += value;
		// Uses pastTime, the raw elapsed value stored by the last StopGameTimer(1), in place of
		// the live clock.
		temp = this.pastTime + this.alphaTime - this.itemTime - this.mahjongTime;
		if( temp <= 0 ) {
			this.alphaTime += -temp;
		}
		temp = Mathf.Clamp( temp, 0, stageTime );
		temp = 1 - (temp / stageTime);
		GameManager.SharedGameManager.AddTimeEffect( temp );
	}
	
	public float GetGameTime () {
		return 0.0f;
	}
	
	public bool GetGameTimerOver () {
		return isOver;
	}
	
	// 0. time start 1. time stop
	public void StopGameTimer ( int value ) {
		switch( value ) {
		case 0:
			if( isStop ) {
				this.isStop = false;
				// Moves startTime back so raw elapsed time resumes where it paused: stopped 15
				// seconds in and resumed at level time 40, startTime becomes 25.
				this.startTime = Time.timeSinceLevelLoad - this.pastTime;
			}
			else {
			}
			break;
		case 1:
			if( !isStop ) {
				this.isStop = true;	
				this.pastTime = Time.timeSinceLevelLoad - this.startTime;
			}
			else {
			}
			break;
		}
	}
	
	public void SetGameTimerOver () {
		this.stageTime = 0.0f;
	}
}
