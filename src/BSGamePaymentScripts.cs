/*
 * Sends a payment-event request for the chosen tier and, when the server answers 101, stores the
 * returned jewel balance and refreshes the status bar. Start caches the user ID, platform code and
 * country code that paymentRequest places in the URL, so requestPayment must not run before Start.
 * A failed request, or any code other than 101, leaves the stored balance unchanged.
 */
using UnityEngine;
using System.Collections;
using System.Text;

public class BSGamePaymentScripts : MonoBehaviour {
	
	private string User_ID; //findID
	private int Payment_Tier; // 1,50 ,5 ,10 ,20 
	private int Platform_Index; // 1p,g 2i0, 3aos
	/// <summary>
	/// Set once in Start: 2 on iPhone, 3 elsewhere.
	/// </summary>
	private int Country_Index; // index.
	
	private bool isBSGameJewelControllerScriptWork_;
	private bool isPaymentRequest_;
	
	private string serverURL = "http://payments.example/paymentsreceipt/index.php/main/paymentEvent/";
	
	private string Passcode_1 = "12345678";
	private string Passcode_2 = "123456789";
	
	/// <summary>
	/// The tier is stored first because paymentRequest reads Payment_Tier, not an argument, when it
	/// builds the URL during StartCoroutine.
	/// </summary>
	public void requestPayment(int index){
		Payment_Tier = index;
		
		isBSGameJewelControllerScriptWork_ = true;
		isPaymentRequest_ = true;
		StartCoroutine(paymentRequest());
		
	}
	
	// Use this for initialization
	void Start () {
		User_ID = GameManager.SharedGameManager.StageControllerSystemRequestGameUserID(false);
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
			Platform_Index = 2;
		else
			Platform_Index = 3;
		
		Country_Index = findCountryData(Application.systemLanguage.ToString());
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// Same lookup as in BSGameJewelControllerScript: the 1-based position of the exact name, or 42
	/// when it is absent.
	/// </summary>
	public int findCountryData(string lan){
		string []lanData ={"Afrikaans","Arabic","Basque","Belarusian","Bulgarian","Catalan","Chinese","Czech","Danish","Dutch","English",
			"Estonian","Faroese","Finnish","French","German","Greek","Hebrew","Icelandic","Indonesian","Italian","Japanese","Korean",
			"Latvian","Lithuanian","Norwegian","Polish","Portuguese","Romanian","Russian","SerboCroatian","Slovak","Slovenian","Spanish",
			"Swedish","Thai","Turkish","Ukrainian","Vietnamese","ChineseSimplified","ChineseTraditional","Unknown", "Hungarian"};
		bool isOther = true;
		int returnLanData = 42; // in Srever : 42 other
		for(int i=0; i<lanData.Length; ++i){
			string checkData = lanData[i];
			if(string.Compare(checkData, lan)==0){
				returnLanData = i+1; // in Server : 1~42
				isOther = false;
				break;
			}
		}
		if(isOther)
			returnLanData = 42;
		
		return returnLanData;
	}
	
	public IEnumerator paymentRequest(){
		
		// Path segments in order are the user ID, tier, platform, country and both passcodes,
		// separated by slashes.
		StringBuilder sb = new StringBuilder ();
		sb.Append(serverURL);
		sb.Append(User_ID);
		sb.Append("/");
		sb.Append(Payment_Tier.ToString());
		sb.Append("/");
		sb.Append(Platform_Index.ToString());
		sb.Append("/");
		sb.Append(Country_Index.ToString());
		sb.Append("/");
		sb.Append(Passcode_1);
		sb.Append("/");
		sb.Append(Passcode_2);
		string url = sb.ToString();
		
		WWW www = new WWW(url);
		yield return www;
		if(www.error != null) {
			// A transport error goes through verifyCode as code 405, which only logs and returns
			// false, so nothing is stored.
			verifyCode(405, -1); // -1은 인터넷 오류
		} else {
			if(www.isDone){
				string wwwResult = www.text;
				
				//<html><body overflow:hidden>,code,jewelCount</body></html>
				
				string[] result = wwwResult.Split(',');
				int code = System.Convert.ToInt32(result[1]);
				int jewel = System.Convert.ToInt32(result[2]);
				if(verifyCode(code, jewel))
					set_JewelValue(jewel);
			}
		}
		
		isBSGameJewelControllerScriptWork_ = false;
		yield return null;
	}
	
	/// <summary>
	/// Only 101 returns true; 405 is logged, and every other code returns false without logging.
	/// </summary>
	public bool verifyCode(int code, int jewel){
		bool returnValue = false;
		switch(code){
		case 405:
			BS.log("405 NetWork Error!!");
			return false;
		case 101:
			BS.log("101은 성공적인 결과를 합니다.");
			return true;
		default:
			return false;
		}
	}
	
	/// <summary>
	/// Keeps no in-memory copy of the balance and refreshes the status bar immediately.
	/// </summary>
	public void set_JewelValue(int jewelCount){
		
		const string keyJewel  = "ZALVANO_StoregeHaveJewelQuantity";
		PlayerPrefs.SetInt(keyJewel,jewelCount);
		GameManager.SharedGameManager.UpdateStatusBarJewel();
		
	}
	
}
