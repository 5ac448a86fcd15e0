/*
 * Saves stage progress as strings through EncryptedPlayerPrefs: the last played stage, a state per
 * stage under "Stage_<n>", and a history per stage under "Stage_History<stage>" in the form
 * "success_<s>_fail_<f>_BestScore_<b>". The history methods split that string on '_' so the counts
 * sit at indexes 1, 3 and 5, and each writer rebuilds the whole string while keeping the fields it
 * does not change. The constructor writes "200" to "Stage_Number" each time an instance is
 * created, and the in/out and reload accessors store nothing and return 0.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

public class GameStageData {

	public GameStageData()
	{
		EncryptedPlayerPrefs.SetString( "Stage_Number", "200");
	}
	
	~GameStageData()
	{
	}

	public void setLastPlayStage(string value)
	{
		EncryptedPlayerPrefs.SetString("LastPlayStage", value);
	}
	
	public string getLastPlayStage()
	{
		return EncryptedPlayerPrefs.GetString("LastPlayStage", "N_N");
	}
	
	public void setStage(int stageNum, int value)
	{
		EncryptedPlayerPrefs.SetString("Stage_"+stageNum.ToString(), value.ToString());
	}
	
	public int getStage(int stageNum)
	{
		string strStage = EncryptedPlayerPrefs.GetString("Stage_"+stageNum.ToString(), "0");
		// A stage that was never set reads as 0.
		return int.Parse(strStage);
	}

	public int getClearStageNum()
	{
		int returnValue = 0;
		List<int> listStage = getAllStage();
		
		for(int i=0; i<listStage.Count; i++)
		{
			if (listStage[i] == (int)StageState.CLEAR)
			{
				// Keeps the highest index whose state is CLEAR, so the states [CLEAR, other,
				// CLEAR] give 2; with the empty list from getAllStage the result is 0.
				returnValue = Mathf.Max(returnValue, i);
			}
		}
		
		return returnValue;
	}

	public List<int> getAllStage()
	{
		List<int> list = new List<int>();
		
		return list;
	}
	
	public void setStageBestScore( string stage, int score )
	{
		string valueString = EncryptedPlayerPrefs.GetString( "Stage_History"+stage.ToString(), "success_0_fail_0_BestScore_0" );
		string[] arrayList = valueString.Split( '_' );

		if(arrayList[3]  == "fail")
			arrayList[3] = "0";


		// Only the score is replaced; the success and fail counts are copied from indexes 1 and 3.
		EncryptedPlayerPrefs.SetString( "Stage_History"+stage.ToString(), "success_"+arrayList[1]+"_fail_"+arrayList[3]+"_BestScore_"+score.ToString() );
	}

	public void setStageHistory( string stage, int value )
	{
		int success = 0;
		int fail = 0;

		string valueString = EncryptedPlayerPrefs.GetString( "Stage_History"+stage.ToString(), "success_0_fail_0_BestScore_0" );
		string[] arrayList = valueString.Split( '_' );

		// Only 0 counts as a failure, and any other value counts as a success; value 0 turns
		// "success_2_fail_1_BestScore_50" into "success_2_fail_2_BestScore_50".
		if( value == 0 )// fail
		{
			success = int.Parse(arrayList[1]);
			fail = int.Parse(arrayList[3]);
			fail++;
		}
		else
		{
			success = int.Parse(arrayList[1]);
			fail = int.Parse(arrayList[3]);
			success++;
		}

		EncryptedPlayerPrefs.SetString( "Stage_History"+stage.ToString(), "success_"+success.ToString()+"_fail_"+fail.ToString()+"_BestScore_"+arrayList[5] );
	}
	
	public Dictionary<string, int> getStageHistory( string stage )
	{
		Dictionary<string, int> dic = new Dictionary<string, int>();

		string valueString = EncryptedPlayerPrefs.GetString( "Stage_History"+stage.ToString(), "success_0_fail_0_BestScore_0" );
		string[] arrayList = valueString.Split( '_' );

		// A stored string that splits into five parts is replaced by the default, so all three
		// counts read as 0.
		if( arrayList.Length == 5 )
		{
			valueString = "success_0_fail_0_BestScore_0";
			arrayList = valueString.Split( '_' );
		}

		// The keys come from the string itself: "success", "fail" and "BestScore".
		dic.Add( arrayList[0], int.Parse( arrayList[1] ));

		dic.Add( arrayList[2], int.Parse( arrayList[3] ));
		dic.Add( arrayList[4], int.Parse( arrayList[5] ));

		return dic;
	}

	public void setStageInOut(int value)
	{
	}
	
	public int getStageInOut()
	{
		return 0;
	}

	public void setStageReload(int value)
	{
	}
	
	public int getStageReload()
	{
		return 0;
	}
}
