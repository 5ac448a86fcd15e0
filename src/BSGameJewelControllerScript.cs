/*
 * Talks to the payment server to get the jewel balance, buy jewel items and time potions, and
 * claim the tutorial reward. Each request is a coroutine that parses a comma-separated reply and
 * stores the balance on success. A call sets the shared busy flag and its own pending flag. The
 * coroutine writes the server code to stateCode_ and clears the busy flag, and Update then runs
 * the matching end method, which maps the code and reports it with the balance to GameManager.
 * Start fetches the balance once the user ID is known. The tutorial reward bypasses the flags.
 */
using UnityEngine;
using System.Collections;

public class BSGameJewelControllerScript : MonoBehaviour {
	
	/// <summary>
	/// Fixed item index sent as the first path segment of every time-potion purchase.
	/// </summary>
	private const int TIME_POTION_INDEX = 10;
	
	private string userID_;
	/// <summary>
	/// Busy flag shared by all three flagged requests: set when one starts, cleared when its
	/// coroutine ends, and Update waits for false before reporting.
	/// </summary>
	private bool isBSGameJewelControllerScriptWork_;
	
	/// <summary>
	/// Pending-report flags, one per request kind; Update clears each after running its end method.
	/// </summary>
	private bool isRequestJewelPaymentProduct_;
	private bool isRequestJewelPaymentLargeTimePotion_;
	private bool isGetJewelCount_;
	
	private string getJewelUrl_ = "http://payments.example/paymentsreceipt/index.php/main/getJewelCount/"; // usrID, platform, country
	private string paymentJewelItemUrl_ = "http://payments.example/paymentsreceipt/index.php/main/paymentJewelItem/"; //index usrID
	private string paymentTimePotionUrl_ = "http://payments.example/paymentsreceipt/index.php/main/paymentTimePotion/"; //index (count) usrID
	private string tutorialPaidUrl_ = "http://payments.example/paymentsreceipt/index.php/main/tutorialPaid/"; //usrID platform country
	
	private string Passcode_1 = "12345678";
	private string Passcode_2 = "123456789";
	
	/// <summary>
	/// Both start at sentinels (-1 code, -2 balance) that make the end methods refuse to report
	/// until replies have set them; verifyCode writes the code, set_JewelValue the balance.
	/// </summary>
	private int stateCode_ = -1; //error code 
	private int getJewelCount_ = -2; //jewel value
	
	// Use this for initialization
	void Start () {
		// Must be read before getJewelCount, because each request URL embeds the user ID.
		userID_ = GameManager.SharedGameManager.get_UserID();
		getJewelCount();		
	}
	
	public void getJewelCount(){
		isBSGameJewelControllerScriptWork_ = true;
		isGetJewelCount_ = true;
		
		StartCoroutine(requestGetjewelCount());
	}
	
	public void getJewelCountEndWrok(){
	
	}

	public void requestJewelPaymentProduct(int ProductIdx){
		isBSGameJewelControllerScriptWork_ = true;
		isRequestJewelPaymentProduct_ = true;
		StartCoroutine(requestPaymentjewelItem(ProductIdx));
	}
	
	public bool requestJewelPaymentProductEndWork(){
		bool returnValue = true;
		// Until both a code and a balance have arrived, nothing is reported and false is returned;
		// Update still clears the pending flag, so that result is dropped.
		if(stateCode_ == -1 || getJewelCount_ == -2){
			BS.log("쥬얼의 값이 정상적으로 초기화 되지 않았습니다.");
			return false;
		}
		int sendValue = stateCode_;
		//돈 차감이 되는 경우, 돈 차감이 되지 않는 경우를 확인.
		if(stateCode_ == 404 || stateCode_ == 406){ //돈 차감이 되지 않는 경우.
			sendValue = 405; //인터넷 에러 처리.
		}else if(stateCode_ == 405){ // 돈 부족시, 인터넷 에러로 처리
			sendValue = 404;  // 구매 불가 인터넷 에러! (다시 시도해 보시길 바랍니다.)
		}else if(stateCode_ == 101){
			sendValue = 101; //성공
		}else{
			sendValue = 405; //이외의 것들은 모두 인터넷 에러로 처리.
		}
		// On a failed purchase this is still the balance from the last successful reply, since
		// verifyCode returning false skips set_JewelValue.
		int sendiAmountValue = getJewelCount_;
		if(sendiAmountValue == -2){ // 값 이상
			sendiAmountValue = -1;
		}
		GameManager.SharedGameManager.responesJewelPaymentProduct(sendValue, sendiAmountValue);
		return returnValue;
	}
	
	public void requestJewelPaymentLargeTimePotion(int jewelCount){ 
		isBSGameJewelControllerScriptWork_ = true;
		isRequestJewelPaymentLargeTimePotion_ = true;
		StartCoroutine(requestPaymentTimePotion(jewelCount));
	}
	
	/// <summary>
	/// Same gate and code mapping as requestJewelPaymentProductEndWork, reporting through the same
	/// GameManager callback.
	/// </summary>
	public bool requestJewelPaymentLargeTimePotionEndWrok(){
		bool returnValue = true;
		if(stateCode_ == -1 || getJewelCount_ == -2){
			BS.log("쥬얼의 값이 정상적으로 초기화 되지 않았습니다.");
			return false;
		}
		int sendValue = stateCode_;
		//돈 차감이 되는 경우, 돈 차감이 되지 않는 경우를 확인.
		if(stateCode_ == 404 || stateCode_ == 406){ //돈 차감이 되지 않는 경우.
			sendValue = 405; //인터넷 에러 처리.
		}else if(stateCode_ == 405){ // 돈 부족시, 인터넷 에러로 처리
			sendValue = 404;  // 구매 불가 인터넷 에러! (다시 시도해 보시길 바랍니다.)
		}else if(stateCode_ == 101){
			sendValue = 101; //성공
		}else{
			sendValue = 405; //이외의 것들은 모두 인터넷 에러로 처리.
		}
		int sendiAmountValue = getJewelCount_;
		if(sendiAmountValue == -2){ // 값 이상
			sendiAmountValue = -1;
		}
		GameManager.SharedGameManager.responesJewelPaymentProduct(sendValue, sendiAmountValue);
		return returnValue;
	}
  
	public IEnumerator requestPaymentTimePotion(int count){
		// Path segments are TIME_POTION_INDEX, the jewel count, the user ID and both passcodes;
		// for count 30 the path after the base begins 10/30/.
		string url = paymentTimePotionUrl_+TIME_POTION_INDEX+"/"+count+"/"+userID_+"/"+Passcode_1+"/"+Passcode_2;
		
		WWW www = new WWW(url);
		yield return www;
		if(www.error == null) {
			if(www.isDone){

				string wwwResult = www.text;
				
				// Element 1 is the result code and element 2 the balance; fewer than three fields,
				// or non-numeric ones, throw here and end the coroutine before the busy flag is
				// cleared.
				string[] result = wwwResult.Split(',');
				int code = System.Convert.ToInt32(result[1]);
				int jewel = System.Convert.ToInt32(result[2]);
				
				// Only code 101 stores the balance; any other code leaves the stored balance as it
				// was.
				if(verifyCode(code, jewel))
					set_JewelValue(jewel);
			}	
		} else {
			BS.log(www.error);
			stateCode_ = -1; // the network error, as verifyCode marks it: a failed request answers nothing, not the last one's code
		}
		
		// Clearing the busy flag is what lets Update run the end method on a later frame.
		isBSGameJewelControllerScriptWork_ = false;
		yield return null;
	}
	
	public IEnumerator requestPaymentjewelItem(int index){
		// Path segments are the item index, the user ID and both passcodes.
		string url = paymentJewelItemUrl_+index+"/"+userID_+"/"+Passcode_1+"/"+Passcode_2;

		WWW www = new WWW(url);
		yield return www;
		if(www.error == null) {
			if(www.isDone){
				
				string wwwResult = www.text;
				
				//<html><body overflow:hidden>,code,jewelCount</body></html>
				
				string[] result = wwwResult.Split(',');
				int code = System.Convert.ToInt32(result[1]);
				int jewel = System.Convert.ToInt32(result[2]);
				
				if(verifyCode(code, jewel))
					set_JewelValue(jewel);
			}	
		} else {
			BS.log(www.error);
			stateCode_ = -1; // the network error, as verifyCode marks it: a failed request answers nothing, not the last one's code
		}
		
		isBSGameJewelControllerScriptWork_ = false;
		yield return null;
	}
	
	public IEnumerator requestGetjewelCount(){
		int platform_Index = -1;
		
		// Platform code is 2 on iPhone and 3 on every other runtime.
		if(Application.platform == RuntimePlatform.IPhonePlayer)
			platform_Index = 2;
		else
			platform_Index = 3;
		
		int country_Index = findCountryData(Application.systemLanguage.ToString());
		
		string url = getJewelUrl_+userID_+"/"+platform_Index+"/"+country_Index+"/"+Passcode_1+"/"+Passcode_2;
		
		WWW www = new WWW(url);
		yield return www;
		if(www.error == null) {
			if(www.isDone){
				string wwwResult = www.text;
				
				//<html><body overflow:hidden>,code,jewelCount</body></html>
				
				string[] result = wwwResult.Split(',');
				int code = System.Convert.ToInt32(result[1]);
				int jewel = System.Convert.ToInt32(result[2]);
				
				if(verifyCode(code, jewel))
					set_JewelValue(jewel);
			}	
		} else {
			BS.log(www.error);
		}
		
		// Update then only clears isGetJewelCount_, because getJewelCountEndWrok has an empty
		// body.
		isBSGameJewelControllerScriptWork_ = false;
		yield return null;
	}
	
	/// <summary>
	/// Records the code in stateCode_ and returns true only for 101; 404, 405 and 406 are logged,
	/// and any other code is stored as -1, the network-error value.
	/// </summary>
	public bool verifyCode(int code, int jewel){
		bool returnValue = false;
		switch(code){
		case 404:
			stateCode_ = code;
			BS.log("404 존재하지 않는 아이디입니다.");
			return false;
		case 405:
			stateCode_ = code;
			BS.log("405 가지고 있는 쥬얼이 부족합니다.");
			return false;
		case 406:
			stateCode_ = code;
			BS.log("406 아이템 인덱스에 문제가 있습니다.");
			return false;
		case 101:
			stateCode_ = code;
			BS.log("101은 성공적인 결과를 합니다.");
			return true;
		default:
			//NetWork Error
			stateCode_ = -1;
			return false;
		}
	}
	
	/// <summary>
	/// Persists the balance to PlayerPrefs and mirrors it in getJewelCount_, which is the value the
	/// end methods report; the log reads the stored value back.
	/// </summary>
	public void set_JewelValue(int jewelCount){
		const string keyJewel  		= "ZALVANO_StoregeHaveJewelQuantity";
		PlayerPrefs.SetInt(keyJewel,jewelCount);
		getJewelCount_ = jewelCount;
		BS.log("jewel : "+PlayerPrefs.GetInt(keyJewel,-1));
	}
	
	/// <summary>
	/// Linear search for an exact, case-sensitive match on the language name; the result is the
	/// 1-based position, so Korean (23rd) returns 23, and a name that is not listed returns 42.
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
	
	// Update is called once per frame
	void Update () {
		// Handles at most one finished request per frame, checking the balance fetch first, then
		// the product purchase, then the potion purchase.
		if(!isBSGameJewelControllerScriptWork_){
			if(isGetJewelCount_){
				getJewelCountEndWrok();
				isGetJewelCount_ = false;
				return;
			}
			
			if(isRequestJewelPaymentProduct_){
				requestJewelPaymentProductEndWork();
				isRequestJewelPaymentProduct_ = false;
				return;
			}
			
			if(isRequestJewelPaymentLargeTimePotion_){
				requestJewelPaymentLargeTimePotionEndWrok();
				isRequestJewelPaymentLargeTimePotion_ = false;
				return;
			}
		}
	}
	
	
	//튜토리얼 보상금 관련
	public void tutorialCompensationPaid(){
		// Runs outside the busy and pending flags, so Update never reports it; its only visible
		// effect is the stored balance and status bar refresh on code 101.
		StartCoroutine(requestTutorialPaid());
	}
	
	public IEnumerator requestTutorialPaid(){
		int platform_Index = -1;
		
		if(Application.platform == RuntimePlatform.IPhonePlayer)
			platform_Index = 2;
		else
			platform_Index = 3;
		
		int country_Index = findCountryData(Application.systemLanguage.ToString());
		
		string url = tutorialPaidUrl_+ "/"+userID_+"/"+platform_Index+"/"+country_Index+"/"+Passcode_1+"/"+Passcode_2;
		WWW www = new WWW(url);
		yield return www;
		if(www.error == null) {
			if(www.isDone){
				string wwwResult = www.text;
				
				//<html><body overflow:hidden>,code,jewelCount</body></html>
				
				string[] result = wwwResult.Split(',');
				int code = System.Convert.ToInt32(result[1]);
				int jewel = System.Convert.ToInt32(result[2]);
				
				BS.log("code : "+code); 
				BS.log("jewel : "+jewel); 
				
				//101(Tutorial Gift), 404(Tutorial Already done)
				if(code == 101){
					set_JewelValue(jewel);
					GameManager.SharedGameManager.UpdateStatusBarJewel();
				}else{
					BS.log(" 이미 보상을 주었거나 줄 수 없는 상태입니다.");
				}
			}	
		} else {
			BS.log(www.error);
		}
		yield return null;
	}
	
}
