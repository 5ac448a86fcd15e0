/*
 * Keeps a per-device user ID in PlayerPrefs and, at start, sends one payment event as a web
 * request. The request path carries that ID, a tier, a platform index, a country index and two
 * passcodes. Start fills the fields before it launches the coroutine, because paymentRequest reads
 * them directly. makeUniqueIndex runs only when no saved ID exists yet. The result is only logged.
 */
using UnityEngine;
using System.Collections;

public class test_PaymentScript : MonoBehaviour
{

	private string User_ID;
	private int Payment_Tier;
	private int Platform_Index;
	private int Country_Index;

	private string serverURL = "http://payments.example/paymentsreceipt/index.php/main/paymentEvent/";
		private string Passcode_1 = "PASSCODE_1_PLACEHOLDER"; //결제데이터  패스코드 입니다.
	private string Passcode_2 = "PASSCODE_2_PLACEHOLDER"; //결제데이터  패스코드 입니다.

	
	void Start()
	{
		User_ID = get_UserID();
		
		Debug.Log("<color=yellow> UserID " + User_ID + "</color>");

		
		Payment_Tier = 1;
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
		{
			// The platform index is 2 on iPhone and 3 on every other platform, including the
			// editor.
			Platform_Index = 2;

		}
		else
		{
			Platform_Index = 3;

		}
		
		Country_Index = 1;

		StartCoroutine(paymentRequest());
		
	}
	
	// Update is called once per frame
	void Update()
	{
		
	}


	public void set_countryData()
	{
		
		string[] get_CountryList = { 
		//---- List -----

														"Afrikaans",
														"Arabic",
														"Basque",
														"Belarusian",
														"Bulgarian",
														"Catalan",
														"Chinese",
														"Czech",
														"Danish",
														"Dutch",
														"English",
														"Estonian",
														"Faroese",
														"Finnish",
														"French",
														"German",
														"Greek",
														"Hebrew",
														"Icelandic",
														"Indonesian",
														"Italian",
														"Japanese",
														"Korean",
														"Latvian",
														"Lithuanian",
														"Norwegian",
														"Polish",
														"Portuguese",
														"Romanian",
														"Russian",
														"SerboCroatian",
														"Slovak",
														"Slovenian",
														"Spanish",
														"Swedish",
														"Thai",
														"Turkish",
														"Ukrainian",
														"Vietnamese",
														"ChineseSimplified",
														"ChineseTraditional",
														"Unknown",
														"Hungarian",

			//----------------

		};
	}



	/// <summary>
	/// Returns the saved ID when the int flag exists. Otherwise it builds an ID from a platform
	/// prefix plus makeUniqueIndex, saves flag 1 and the string, and returns the new ID. Every
	/// non-iPhone platform gets the Android prefix.
	/// </summary>
	public string get_UserID()
	{
		string get_userID = null;
		
		
		string i_ID_KEY = "ZALVANO-UserData-ID";
		string KEY = "ZALVANO-UserData-ID-Data";
		
		
		int use_UserID = PlayerPrefs.GetInt(i_ID_KEY,-1);
		
		
		if(use_UserID == -1)
		{
			
			string get_UserID_Head = null;
			
			if(Application.platform == RuntimePlatform.IPhonePlayer)
			{
				get_UserID_Head = "IPhone";
			}
			else
			{
				get_UserID_Head = "Android";
			}
			
			
			string unique_Index = makeUniqueIndex();
			
			get_userID = get_UserID_Head+unique_Index;
			
			PlayerPrefs.SetInt(i_ID_KEY,1);
			PlayerPrefs.SetString(KEY,get_userID);
			
			
		}else{
			
			// If the flag is set but the string key is absent, the result is the literal none.
			get_userID = PlayerPrefs.GetString(KEY,"none");
			
		}
		
		return get_userID;
		
	}



	/// <summary>
	/// Joins the base URL and the fields with slashes in a fixed order: user ID, tier, platform,
	/// country, then the two passcodes.
	/// </summary>
	public IEnumerator paymentRequest()
	{
		var sb = new System.Text.StringBuilder ();
		sb.Append (serverURL);
		sb.Append (User_ID);
		sb.Append ("/");
		sb.Append (Payment_Tier.ToString());
		sb.Append ("/");
		sb.Append (Platform_Index.ToString());
		sb.Append ("/");
		sb.Append (Country_Index.ToString());
		sb.Append ("/");
		sb.Append (Passcode_1);
		sb.Append ("/");
		sb.Append (Passcode_2);

		string url = sb.ToString ();
		Debug.Log ("  " + serverURL + User_ID);
		WWW www = new WWW(url);
		// Yielding the request suspends the coroutine until it finishes. A non-null error logs the
		// failure message and any returned text; otherwise the success message is logged.
		yield return www;
		
		if (www.error != null)
		{
			
			Debug.Log("<color=red> 결제 데이터 정보 전송에 실패 했습니다. </color>");
			Debug.Log("  " + www.text);
			
		}
		else if(www.isDone)
		{
			
			Debug.Log("<color=yellow> 결제 데이터 정보 전송에 성공했습니다. </color>");
			
		}
		
		yield return null;
	}




	
	/// <summary>
	/// Mixes the current time with Unity random values into one string; its parts have no fixed
	/// width, so results vary in length.
	/// </summary>
	public string makeUniqueIndex(){
		
		string UniqueIndex = System.DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");
		// Splitting gives year, month, day, hour, minute, second, so get_sep[1] is the month,
		// get_sep[2] the day and the last element the seconds.
		string[] get_sep = UniqueIndex.Split(',');


		float getTime = System.Convert.ToSingle(get_sep[get_sep.Length-1]);
		int getMonth = System.Convert.ToInt32(get_sep[1]);
		
		// For second 7: 7*2/425*13 ≈ 0.4282353, and the dot becomes d, giving 0d4282353.
		float calc_Time = getTime*2/425*13;
		string Random_Head = calc_Time.ToString();
		Random_Head = Random_Head.Replace(".","d");
		
		
		string Min = string.Empty;
		// Zero-pads values below 10 so Min has two characters, which Min[0] and Min[1] below rely
		// on.
		if(getTime < 10)
		{
			Min = getTime.ToString();
			Min = Min.Insert(0,"0");
		}else{
			Min = getTime.ToString();
		}
		
		
		string Month = string.Empty;
		if(getMonth < 10)
		{		
			Month = getMonth.ToString();
			Month = Month.Insert(0,"0");
		}else{
			Month = getMonth.ToString();
		}
		
		
		
		string Random_Default = "bS";
		// The int overload of Range excludes its maximum, so codes 65 to 89 cast to capital
		// letters A through Y.
		int Rand_1 = UnityEngine.Random.Range(65,90);
		int Rand_2 = UnityEngine.Random.Range(65,90);
		
		char getChar_Alphabet_1 = (char)Rand_1;
		char getChar_Alphabet_2 = (char)Rand_2;
		
		Random_Default = Random_Default + getChar_Alphabet_1 + getChar_Alphabet_2 ;
		
		
		// Integer division by a second value from 1 to 99 shrinks the tail; 500 / 7 gives 71.
		int Random_Num = UnityEngine.Random.Range(1,1000);
		Random_Num = Random_Num/UnityEngine.Random.Range(1,100);
		
		string Random_Tail = Random_Num.ToString();
		
		
		
		
		// Example for March, day 15, second 07 and letters KQ: 03 + 0 + 0d4282353 + bSKQ + 7 + 15
		// + 71.
		string Check_Index = Month+Min[0]+Random_Head+Random_Default+Min[1]+get_sep[2]+Random_Tail;
		
		
		int Rand_A = UnityEngine.Random.Range(1,1000);
		int Rand_B = UnityEngine.Random.Range(1,1000);
		int Rand_C = UnityEngine.Random.Range(1,100);
		int Rand_D = UnityEngine.Random.Range(1,100);

		
		// The two leading ints are added as numbers before concatenation starts, so 5 and 300
		// contribute 305. Rand_B and Rand_C are appended as separate digit strings.
		string Final = Rand_D+Rand_A+Check_Index+Rand_B+Rand_C;
		Debug.Log("<color=olive> UniqueIndex " + Final+ "</color>");
		
		
		
		return Final;
	}
	




}
