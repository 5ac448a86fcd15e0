/*
 * Keeps the player's token count and regenerates one token per 300 seconds while fewer than 10 are
 * held, with persistence delegated to GameManager. A single lazily created instance caches the
 * count. TokenTimeCheck runs as a per-frame coroutine: it compares the clock with a stored charge
 * start, adds whole periods, and drives the status bar gauge and counter while isToken is set.
 * UseToken and BuyToken change the count and write it back at once.
 */
using UnityEngine;
using System.Collections;
using System;

public class TokenManager
{
	const int CON_TOKEN_CHARGETIME_ = 300; // charge time unit : sec
	private static TokenManager sharedTokenManager_;
	private int gameToken_;
	private bool isStart;
	private bool isToken;
	
	public TokenManager()
	{
		// GameManager must exist before the first SharedTokenManager access, because the count is
		// read here.
		gameToken_=GameManager.SharedGameManager.GetToken();
		isStart = false;
		isToken = false;
	}
	
	public static TokenManager SharedTokenManager
	{
		get
		{
			if(sharedTokenManager_==null)
			{
				sharedTokenManager_=new TokenManager();
			}
			
			return sharedTokenManager_;
		}
	}
	
	public IEnumerator TokenTimeCheck()
	{
		// isStart stops a second call from starting another loop while one runs; it is cleared
		// only through SetIsToken(false).
		if(isStart)
		{
			yield break;
		}
		else
		{
			isStart = true;
		}
		string startChargeTime_ = GameManager.SharedGameManager.GetChargeTime();
		
		// A charge time containing N counts as unset and is replaced with now, in the form
		// year,dayOfYear,secondsOfDay.
		if(startChargeTime_.Contains("N"))
		{
			startChargeTime_ = DateTime.Now.Year.ToString()
							+","+DateTime.Now.DayOfYear.ToString()
								+","+((int)DateTime.Now.TimeOfDay.TotalSeconds).ToString();
			
			GameManager.SharedGameManager.SetChargeTime(startChargeTime_);
		}
		
		string[] timeStr_ = startChargeTime_.Split(new char[] { ',' });
		
		// Converts the stored form to seconds: 1 January of the year plus dayOfYear-1 days, then
		// the seconds of day; e.g. day 32 at 3600 s is 1 February 01:00.
		long startTime_ = new DateTime(Int32.Parse(timeStr_[0]),1,1).AddDays(Int32.Parse(timeStr_[1])-1).Ticks/TimeSpan.TicksPerSecond;
		startTime_ += Int32.Parse(timeStr_[2]);
				
		long compareTime = 0;
		
		while(true)
		{
			yield return null;
			compareTime = DateTime.Now.Date.Ticks/TimeSpan.TicksPerSecond;
			compareTime += Int32.Parse(((int)DateTime.Now.TimeOfDay.TotalSeconds).ToString());
			if(gameToken_<10)
			{
				// Reread every frame, since UseToken can reset the charge time while this loop
				// runs.
				startChargeTime_ = GameManager.SharedGameManager.GetChargeTime();
				
				timeStr_ = startChargeTime_.Split(new char[] { ',' });
				
				startTime_ = new DateTime(Int32.Parse(timeStr_[0]),1,1).AddDays(Int32.Parse(timeStr_[1])-1).Ticks/TimeSpan.TicksPerSecond;
				startTime_ += Int32.Parse(timeStr_[2]);
				
				float temp=compareTime-startTime_;
				// Fraction of the current period elapsed, shown on the gauge; e.g. 150 s elapsed
				// gives 0.5.
				float value=temp/CON_TOKEN_CHARGETIME_;
				
				if(isToken)
				{
					GameManager.SharedGameManager.UpdateStatusBarBulletGage(value);
				}
				
				// Whole periods become tokens and the remainder is dropped by restarting the clock
				// at now: 700 s elapsed adds 2 tokens and discards 100 s, with the count capped at
				// 10.
				if(compareTime-startTime_>CON_TOKEN_CHARGETIME_)	
				{
					gameToken_+=(int)((compareTime-startTime_)/CON_TOKEN_CHARGETIME_);
					gameToken_=Mathf.Clamp(gameToken_, 0, 10);
					startTime_=compareTime;
					
					gameToken_=Mathf.Clamp(gameToken_, 0, 10);
					
					GameManager.SharedGameManager.SetToken(gameToken_);
					
					if(isToken)
					{
						GameManager.SharedGameManager.UpdateStatusBarBullet();
					}
					
					startChargeTime_ = DateTime.Now.Year.ToString()
							+","+DateTime.Now.DayOfYear.ToString()
								+","+((int)DateTime.Now.TimeOfDay.TotalSeconds).ToString();
			
					GameManager.SharedGameManager.SetChargeTime(startChargeTime_);
				}
				
			}
			else
			{
				// At 10 or more tokens the gauge is shown full once, then isToken is cleared so
				// the status bar is not updated again.
				if(isToken)
				{
					GameManager.SharedGameManager.UpdateStatusBarBulletGage(1);
					GameManager.SharedGameManager.UpdateStatusBarBullet();
					isToken = false;
				}
			}
		}
	}
	
	public void UseToken()
	{
		// At exactly 10 the clock was idle, so spending a token starts a fresh charge period.
		if(gameToken_==10)
		{
			GameManager.SharedGameManager.SetChargeTime(DateTime.Now.Year.ToString()
							+","+DateTime.Now.DayOfYear.ToString()
							+","+((int)DateTime.Now.TimeOfDay.TotalSeconds).ToString());
		}
		else
		{
			//u다른 기기서 소모했을 경우에 대비
			gameToken_ = GameManager.SharedGameManager.GetToken();
		}
		gameToken_--;
		
		GameManager.SharedGameManager.SetToken(gameToken_);
	}
	
	public void BuyToken(int value)
	{
		gameToken_ += value;
		// Purchases can raise the count past the regeneration cap of 10, up to 99; the timer loop
		// does not regenerate above 10.
		gameToken_=Mathf.Clamp(gameToken_, 0, 99);
		
		GameManager.SharedGameManager.SetToken(gameToken_);
	}
	
	public int GetToken()
	{
		// Cached value; a change made on another device is picked up only by UseToken.
		return gameToken_;
	}
	
	public void SetIsToken(bool value)
	{
		isToken = value;
		// Cleared when the timer's scene is left for a stage (Quest.questToInGame), so that the
		// next status bar starts the timer again.
		isStart = isStart && value;
	}
	
	public bool GetIsToken()
	{
		return isToken;
	}
}
