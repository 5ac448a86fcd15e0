/*
 * Keeps a charge time string, a token count and a gold token total in EncryptedPlayerPrefs.
 * getToken grants 30 tokens once: when no "Token" is stored it stores 30, and when tokens exist
 * but the one-time flag key is unset it adds 30, setting the flag in both cases.
 */
using UnityEngine;

using System.Security.Cryptography;
using System.Text;

public class TokenData {
	
	public TokenData()
	{
		
	}
	
	~TokenData()
	{
	}
	
	public void setChargeTime(string value)
	{
		EncryptedPlayerPrefs.SetString("ChargeTokenTime", value);
	}
	
	public string getChargeTime()
	{
		// Returns "N" when no charge time has been stored.
		string chargeTime = EncryptedPlayerPrefs.GetString("ChargeTokenTime", "N");
		return chargeTime;
	}
	
	public void setToken(int value)
	{
		int preValue = 0;
		preValue = EncryptedPlayerPrefs.GetInt("Token", 5);
		preValue += value;
		
		// The stored value is the argument clamped to 0..99; if 80 tokens are stored and the flag
		// is unset, getToken returns 110 but stores 99.
		value = Mathf.Clamp(value, 0, 99);
		
		BS.log("set token value : " + value);
		
		EncryptedPlayerPrefs.SetInt("Token", value);
	}
	
	public int getToken()
	{
		int value = EncryptedPlayerPrefs.GetInt("Token", -1);
		int updateValue = EncryptedPlayerPrefs.GetInt("BS-ZALVANO-UPDATE-1-2" , -1);
		
		if( value == -1 )
		{
			value = 30;
			EncryptedPlayerPrefs.SetInt( "BS-ZALVANO-UPDATE-1-2" , 1);
			setToken( value );
			
		}else if( value > -1 && updateValue == -1 ){

			value += 30;
			EncryptedPlayerPrefs.SetInt( "BS-ZALVANO-UPDATE-1-2" , 1);
			setToken( value );
		}
		

		BS.log("get token value : " + value);
		return value;
	}
	
	public void setGoldToken(int value)
	{
		int preValue = 0;
		preValue = getGoldToken();
		// Adds the argument to the current total, so negative values subtract from it.
		EncryptedPlayerPrefs.SetInt("GoldToken", value+preValue);
	}
	
	public int getGoldToken()
	{
		int value = EncryptedPlayerPrefs.GetInt("GoldToken", 0);
		
		return value;
	}
}
