/*
 * Runs the in-app store screen. It dresses a scene panel with tk2d sprites, Spine skeletons and
 * tk2d buttons loaded from asset bundles, shows one tab of four purchase rows (bullets, gold or
 * jewels), and strips that dressing when the player leaves. The expected order is
 * firstSettingInAppStore once, then initInAppStore to request the bundles, then
 * setInAppStoreSprite to build everything from those bundles; the build ends in
 * callBackInitInAppStore with the buttons still locked until initInAppStoreButton runs. A bullet
 * or gold click checks the new balance against a cap and opens either a notice or a yes/no prompt,
 * and Yes asks GameManager for a jewel payment whose result code is handled in
 * completeInAppStoreByJewel. Jewel rows go straight to InAppBillingManager.purchase instead. Every
 * button sends its message to the Mono_Out object, and the fields confirmState and selectNum carry
 * the pending choice from one call to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InAppStore{

	private const float SELECT_TIME = 0.2f;
	/// <summary>
	/// Sorting order for the background skeleton's sub-renderers. At -4000 it is below every other
	/// order set in this class; the lowest of the rest is -3970, used by the row frames.
	/// </summary>
	private const int STANDARD_LAYER = -4000;
	
	/// <summary>
	/// Root panel of the store, found by name. The rows InAppStore_Bullet_0..3,
	/// InAppStore_Gold_0..3 and InAppStore_Jewel_0..3 and the background InAppStore_BG are its
	/// direct children and are always looked up by name.
	/// </summary>
	private GameObject go_InApp;
	/// <summary>
	/// Confirm and notice window. Its hidden position is 640 units above its shown one:
	/// firstSettingInAppStore and each close add 640, and initInAppStoreConfirm subtracts 640.
	/// Every open must therefore be matched by exactly one close, or the window ends up out of
	/// place.
	/// </summary>
	private GameObject go_InAppConfirm;
	private GameObject go_Select;
	
	/// <summary>
	/// Scene object that receives every tk2d button message set up in settingInAppStoreSprite. It
	/// also carries the DeleteComponent and DeleteBasket helpers used during teardown.
	/// </summary>
	private GameObject go_Mono;
	
	/// <summary>
	/// Selects the visible tab. GoldShop shows the gold rows and BulletShop shows the bullet rows.
	/// Any other value, including the reset value N, shows the jewel rows. The value is also passed
	/// to the status bar.
	/// </summary>
	private string storeStatus;
	/// <summary>
	/// Screen to return to when leaving, matched in inAppStoreToBack. Only the two-argument
	/// initInAppStore sets it, so the overload without arguments reuses the previous destination.
	/// </summary>
	private string storeBack;
	/// <summary>
	/// Mode of the confirm window, set by initInAppStoreConfirm. It is read when a confirm button
	/// is pressed and when a payment result arrives. Closing the window does not clear it.
	/// </summary>
	private string confirmState;
	/// <summary>
	/// Slot 0-3 of the last bullet or gold row clicked, parsed from the row name. Jewel clicks
	/// leave it unchanged.
	/// </summary>
	private int selectNum;
	
	public InAppStore(){

	}
	
	~InAppStore(){
	
	}
	
	/// <summary>
	/// Public entry for the build step. It can only run once the bundles requested by
	/// loadInAppStoreSprite are available, because settingInAppStoreSprite reads them directly.
	/// </summary>
	public void setInAppStoreSprite(){
	
		settingInAppStoreSprite();
	}
	
	/// <summary>
	/// One-time setup. It must run before any other method here, since they all dereference
	/// go_InApp, go_InAppConfirm or go_Mono.
	/// </summary>
	public void firstSettingInAppStore(){
		// GameObject.Find only returns active objects, so the panel must be active in the scene
		// when this runs. It is deactivated right after it is found.
		go_InApp = GameObject.Find("UI_InAppStore");
		go_InApp.SetActive(false);
		
		// The panel is already inactive here, but lookups through Transform still reach inactive
		// children, unlike GameObject.Find.
		go_InAppConfirm = go_InApp.transform.FindChild("InAppStore_Confirm").gameObject;
		// Puts the window in its hidden position, 640 units up. initInAppStoreConfirm lowers it by
		// the same amount to show it.
		go_InAppConfirm.transform.localPosition += new Vector3(0f,640f,0f);
		
		go_Mono = GameObject.Find("Mono_Out");
		
		// N matches no tab name, so the jewel tab is shown until a caller supplies GoldShop or
		// BulletShop.
		storeStatus = "N";
		confirmState = string.Empty;
	}
	
	/// <summary>
	/// value1 becomes the tab and value2 the return screen. For example, ("GoldShop", "WorldMap")
	/// shows the gold rows and later returns through InitWorldMap.
	/// </summary>
	public void initInAppStore(string value1, string value2){
		storeStatus = value1;
		storeBack = value2;
		
		go_InApp.SetActive(true);
		// Only queues the bundle load; the sprites are built later, in setInAppStoreSprite.
		loadInAppStoreSprite();
	}
	
	/// <summary>
	/// Reopens with the tab and return screen left from the last call. After a visit has been torn
	/// down, storeStatus is N, so this overload shows the jewel tab.
	/// </summary>
	public void initInAppStore(){
		go_InApp.SetActive(true);
		loadInAppStoreSprite();
	}
	
	/// <summary>
	/// Last step of opening. It unlocks the buttons that callBackInitInAppStore left disabled and
	/// records a screen view with analytics.
	/// </summary>
	public void initInAppStoreButton(){
		setInAppStoreButton(true);
		GoogleAnalyticsManager.SendScreenHit("InAppStore");
	}
	
	/// <summary>
	/// Locks every store button before the loading screen starts, so no row or confirm press lands
	/// mid-transition. Loading is started with the key InAppStoreToBack; inAppStoreToBack holds the
	/// teardown.
	/// </summary>
	public void onClickInAppStoreBack(){
		setInAppStoreButton(false);
		SoundManager.SharedSoundManager.PlaySFX(2,2,0f,1f);
		GameManager.SharedGameManager.StartLoading("InAppStoreToBack");
	}
	
	public void inAppStoreToBack(){
		
		// Strips the components added by settingInAppStoreSprite, then hides the panel before the
		// previous screen is rebuilt.
		removeInAppStoreSprite();
		go_InApp.SetActive(false);
		
		// A null or unrecognised storeBack falls through to default: no screen is initialised and
		// only the hidden store remains.
		switch(storeBack){
			case "WorldMap":
				GameManager.SharedGameManager.InitWorldMap();
				break;
			case "ZoneMap":
				GameManager.SharedGameManager.InitAnotherZoneMap();
				break;
			case "ItemStore":
				GameManager.SharedGameManager.InitItemStore();
				break;
			case "WeaponStore":
				GameManager.SharedGameManager.InitWeaponStore();
				break;
			case "CharacterStore":
				GameManager.SharedGameManager.InitCharacterStore();
				break;
			case "Quest":
				GameManager.SharedGameManager.InitQuest();
				break;
			default:
				break;
		}
	}
	
	/// <summary>
	/// Handles a bullet row's Buy press. The Coin table maps slots 0-3 to keys 1, 5, 10 and 20, and
	/// the values under those keys are the amounts added. Within the allowed range the result is
	/// the PurchaseBullet prompt; above it, the result is the ClampBullet notice.
	/// </summary>
	public void onClickInAppBullet(GameObject obj){

		GameObject go_Obj = null;
		string st = string.Empty;
		Dictionary<string,string> dicData = new Dictionary<string,string>();

		dicData = GameManager.SharedGameManager.GetCashShopDataTable("Coin");
		
		// obj is the Buy child, so the slot is read from its parent's name. For example,
		// InAppStore_Bullet_2 split on underscores gives "2" at index 2.
		go_Obj = obj.transform.parent.gameObject;
		st = go_Obj.name.Split('_')[2];
		// int.Parse throws on a non-numeric part, so row names must keep the prefix_kind_number
		// form. selectNum is stored before the cap check so the confirm and payment handlers know
		// which slot to charge and credit.
		selectNum = int.Parse(st);

		
		switch(st){
		case "0":
			// Cap check on tokens. 95 tokens plus a slot worth 10 gives 105, which is over 99, so
			// ClampBullet is shown. 89 plus 10 gives exactly 99, which passes to the yes/no
			// prompt.
			if(GameManager.SharedGameManager.GetToken() + int.Parse(dicData["1"]) >  99){
				// The window's InAppStore_Mono component is initialised before every notice-type
				// window (the clamp, Jewel and NetworkError notices), but not before the yes/no
				// prompts.
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampBullet");
			}else{
				initInAppStoreConfirm("PurchaseBullet");
			}
			break;
		case "1":
			if(GameManager.SharedGameManager.GetToken() + int.Parse(dicData["5"]) >  99){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampBullet");
			}else{
				initInAppStoreConfirm("PurchaseBullet");
			}
			break;
		case "2":
			if(GameManager.SharedGameManager.GetToken() + int.Parse(dicData["10"]) >  99){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampBullet");
			}else{
				initInAppStoreConfirm("PurchaseBullet");
			}
			break;
		case "3":
			if(GameManager.SharedGameManager.GetToken() + int.Parse(dicData["20"]) >  99){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampBullet");
			}else{
				initInAppStoreConfirm("PurchaseBullet");
			}
			break;
		default:
			break;
		}		
		
	}
	
	/// <summary>
	/// Same flow as onClickInAppBullet, but for gold rows: it uses the Gold table, the player's
	/// gold and a cap of 9999999, and the result is PurchaseGold or ClampGold.
	/// </summary>
	public void onClickInAppGold(GameObject obj){
		GameObject go_Obj = null;
		string st = string.Empty;
		Dictionary<string,string> dicData = new Dictionary<string,string>();

		dicData = GameManager.SharedGameManager.GetCashShopDataTable("Gold");
		
		go_Obj = obj.transform.parent.gameObject;
		st = go_Obj.name.Split('_')[2];
		selectNum = int.Parse(st);

		
		switch(st){
		case "0":
			// For example, 9999990 gold plus a slot worth 20 gives 10000010, which is over
			// 9999999, so ClampGold is shown instead of the prompt.
			if(GameManager.SharedGameManager.GetPlayerGold() + int.Parse(dicData["1"]) >  9999999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampGold");
			}else{
				initInAppStoreConfirm("PurchaseGold");
			}
			break;
		case "1":
			if(GameManager.SharedGameManager.GetPlayerGold() + int.Parse(dicData["5"]) >  9999999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampGold");
			}else{
				initInAppStoreConfirm("PurchaseGold");
			}
			break;
		case "2":
			if(GameManager.SharedGameManager.GetPlayerGold() + int.Parse(dicData["10"]) >  9999999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampGold");
			}else{
				initInAppStoreConfirm("PurchaseGold");
			}
			break;
		case "3":
			if(GameManager.SharedGameManager.GetPlayerGold() + int.Parse(dicData["20"]) >  9999999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampGold");
			}else{
				initInAppStoreConfirm("PurchaseGold");
			}
			break;
		default:
			break;
		}	
		
	}
	
	/// <summary>
	/// Jewel rows skip the yes/no prompt. After the cap check they call
	/// InAppBillingManager.purchase directly. selectNum is not updated here, so it keeps the last
	/// bullet or gold slot.
	/// </summary>
	public void onClickInAppJewel(GameObject obj){

		
		GameObject go_Obj = null;
		string st = string.Empty;
		Dictionary<string,string> dicData = new Dictionary<string,string>();

		// Jewel amounts come from GetCashShop1DataTable, with keys 1, 5, 10 and 50 for slots 0-3,
		// and the cap is 999.
		dicData = GameManager.SharedGameManager.GetCashShop1DataTable("Diamond");


		go_Obj = obj.transform.parent.gameObject;
		st = go_Obj.name.Split('_')[2];



		switch(st){
		case "0":
			// For example, 990 jewels plus a slot worth 10 gives 1000, which is over 999, so the
			// ClampJewel notice opens.
			if(GameManager.SharedGameManager.GetJewelAmount() + int.Parse(dicData["1"]) >  999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampJewel");
			}else{
				// Product IDs per slot are jewel_5, jewel_30, jewel_62 and jewel_400 for slots
				// 0-3. These are the same counts named in the analytics in
				// completeInAppStoreJewelPurchase.
				InAppBillingManager.purchase("jewel_5");
			}
			break;
		case "1":
			if(GameManager.SharedGameManager.GetJewelAmount() + int.Parse(dicData["5"]) >  999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampJewel");
			}else{
				InAppBillingManager.purchase("jewel_30");
			}
			break;
		case "2":
			if(GameManager.SharedGameManager.GetJewelAmount() + int.Parse(dicData["10"]) >  999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampJewel");
			}else{
				InAppBillingManager.purchase("jewel_62");
			}
			break;
		case "3":
			if(GameManager.SharedGameManager.GetJewelAmount() + int.Parse(dicData["50"]) >  999){
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("ClampJewel");
			}else{
				InAppBillingManager.purchase("jewel_400");
			}
			break;
		default:
			break;
		}
	}
	
	/// <summary>
	/// Plays the click sound only; no purchase starts from here.
	/// </summary>
	public void onClickInAppPurchase(){
		SoundManager.SharedSoundManager.PlaySFX(2,2,0f,1f);
	}
	

	/// <summary>
	/// With true, it re-registers OnClickInAppStoreBack as the back handler before unlocking the
	/// buttons. With false, it only locks the buttons and leaves the back handler as it was.
	/// </summary>
	public void setInAppStorePause(bool value){
		if(value){

			GameManager.SharedGameManager.SetBack("OnClickInAppStoreBack");

		}

		setInAppStoreButton(value);
	}
	
	public void completeInAppStoreGoldPurchase(string value){
		
	}
	public void completeInAppStoreBulletPurchase(string value){
		
	}
	
	/// <summary>
	/// Handles a finished jewel purchase for slot value "0" to "3". The slot's Buy skeleton plays
	/// Click_Up once, the status bar jewel count is refreshed, and the switch sends analytics and
	/// payment data. value is concatenated into the row name, so it must name an existing slot row.
	/// </summary>
	public void completeInAppStoreJewelPurchase(string value){
		
		GameObject go_Obj = null;
		 
		SkeletonAnimation ani = null;
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + value).FindChild("InAppStore_Jewel_Buy").gameObject;
		ani = go_Obj.GetComponent<SkeletonAnimation>();
		ani.state.SetAnimation(0,"Click_Up",false);
		
		GameManager.SharedGameManager.UpdateStatusBarJewel();

		// Each slot maps to a label, a price and a payment product number. Slot 0 is 5 Jewels at
		// 0.99 and product 1, up to slot 3, which is 400 Jewels at 49.99 and product 4. Values
		// outside 0-3 skip all reporting.
		switch(value){
		case "0":
			// A fresh transaction ID is fetched for each purchase and shared by the transaction
			// hit and the item hit, so the two hits belong together.
			string fiveTransaction = GoogleAnalyticsManager.getTransaction();
			
			GoogleAnalyticsManager.SendTransactionHit(fiveTransaction, "Google Play Store InApp", 1.0f);
			GoogleAnalyticsManager.SendItemHit(fiveTransaction, "5 Jewels", 0.99f, 1, "Jewel");
			
			GameManager.SharedGameManager.StageControllerSystemDBPaymentData(1);
			break;
		case "1":
			string thirtyTransaction = GoogleAnalyticsManager.getTransaction();
			
			GoogleAnalyticsManager.SendTransactionHit(thirtyTransaction, "Google Play Store InApp", 1.0f);
			GoogleAnalyticsManager.SendItemHit(thirtyTransaction, "30 Jewels", 4.99f, 1, "Jewel");
			
			GameManager.SharedGameManager.StageControllerSystemDBPaymentData(2);
			break;
		case "2":
			string sixtyTwoTransaction = GoogleAnalyticsManager.getTransaction();
			
			GoogleAnalyticsManager.SendTransactionHit(sixtyTwoTransaction, "Google Play Store InApp", 1.0f);
			GoogleAnalyticsManager.SendItemHit(sixtyTwoTransaction, "62 Jewels", 9.99f, 1, "Jewel");
			
			GameManager.SharedGameManager.StageControllerSystemDBPaymentData(3);
			break;
		case "3":
			string fourHundredTransaction = GoogleAnalyticsManager.getTransaction();
			
			GoogleAnalyticsManager.SendTransactionHit(fourHundredTransaction, "Google Play Store InApp", 1.0f);
			GoogleAnalyticsManager.SendItemHit(fourHundredTransaction, "400 Jewels", 49.99f, 1, "Jewel");
			
			GameManager.SharedGameManager.StageControllerSystemDBPaymentData(4);
			break;
		default:
			break;
		}
	}	
	
	/// <summary>
	/// Handles the Yes or No press on the prompt. Both buttons send the same message, so the part
	/// after the first underscore in the pressed object's name tells them apart:
	/// InAppStore_ConfirmYes gives ConfirmYes, and InAppStore_ConfirmNo gives ConfirmNo.
	/// </summary>
	public void onClickInAppStoreConfirm(GameObject obj){
		GameObject go_Obj = null;
		
		SkeletonAnimation ani = null;
		
		string st = obj.name.Split('_')[1];

		SoundManager.SharedSoundManager.PlaySFX(2,2,0f,1f);
		
		// confirmState chooses the action. A state without a case here, such as the Clamp ones,
		// only gets the slide-up at the end.
		switch(confirmState){
			case "PurchaseGold":
				if(st == "ConfirmYes"){
					// Marks the purchase as coming from InAppStore before asking GameManager for
					// the jewel payment.
					GameManager.SharedGameManager.SetPurchaseState("InAppStore");			
					
					// Gold slots 0-3 map to payment products 1-4.
					switch(selectNum){
						case 0:
							GameManager.SharedGameManager.requestJewelPaymentProduct(1);
							break;
						case 1:
							GameManager.SharedGameManager.requestJewelPaymentProduct(2);
							break;
						case 2:
							GameManager.SharedGameManager.requestJewelPaymentProduct(3);
							break;
						case 3:
							GameManager.SharedGameManager.requestJewelPaymentProduct(4);
							break;
					}

				}else{
					// No re-enables the buttons that initInAppStoreConfirm locked. Yes leaves them
					// locked; completeInAppStoreByJewel unlocks them on a 101 result.
					setInAppStoreButton(true);
				}				
				break;
			case "PurchaseBullet":
				if(st == "ConfirmYes"){
					GameManager.SharedGameManager.SetPurchaseState("InAppStore");			
					
					// Bullet slots 0-3 map to payment products 5-8, after the four gold products.
					switch(selectNum){
						case 0:
							GameManager.SharedGameManager.requestJewelPaymentProduct(5);
							break;
						case 1:
							GameManager.SharedGameManager.requestJewelPaymentProduct(6);
							break;
						case 2:
							GameManager.SharedGameManager.requestJewelPaymentProduct(7);
							break;
						case 3:
							GameManager.SharedGameManager.requestJewelPaymentProduct(8);
							break;
					}

				}else{
					setInAppStoreButton(true);
				}				
			
				break;
			// After an error notice, a press here only unlocks the store buttons again.
			case "NetworkError":
				setInAppStoreButton(true);
				break;
			case "Jewel":
				setInAppStoreButton(true);
				break;
			default:
				break;
		}
		
		// The window slides back up by 640 whatever the state. confirmState itself is kept.
		go_InAppConfirm.transform.localPosition += new Vector3(0f,640f,0f);
	}
	
	/// <summary>
	/// Receives a jewel payment result. Code 101 credits the pending gold or bullet item, 404 opens
	/// the Jewel notice and 405 opens the NetworkError notice; any other code does nothing.
	/// </summary>
	public void completeInAppStoreByJewel(int error, int num){
	
		GameObject go_Obj = null;
		
		SkeletonAnimation ani = null;
		
		Dictionary<string,string> dicData = new Dictionary<string,string>();
		
		switch(error){
			case 101:
			
				// On success, the jewel count on the status bar is refreshed before the item is
				// credited.
				GameManager.SharedGameManager.UpdateStatusBarJewel();
			
				// The item kind is taken from confirmState, which still holds the prompt's state
				// because closing the window does not reset it. Any state other than PurchaseGold,
				// including an error state, takes the bullet branch.
				if(confirmState == "PurchaseGold"){
					// selectNum picks the row. For example, slot 2 looks up InAppStore_Gold_2,
					// plays Click_Up on its Buy skeleton and passes the value under key 10 to
					// SetPlayerGold.
					go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + selectNum).FindChild("InAppStore_Gold_Buy").gameObject;
					ani = go_Obj.GetComponent<SkeletonAnimation>();
					ani.state.SetAnimation(0,"Click_Up",false);
				
					dicData = GameManager.SharedGameManager.GetCashShopDataTable("Gold");
				
					switch(selectNum){
						case 0:
							GameManager.SharedGameManager.SetPlayerGold(int.Parse(dicData["1"]));
							break;
						case 1:
							GameManager.SharedGameManager.SetPlayerGold(int.Parse(dicData["5"]));
							break;
						case 2:
							GameManager.SharedGameManager.SetPlayerGold(int.Parse(dicData["10"]));
							break;
						case 3:
							GameManager.SharedGameManager.SetPlayerGold(int.Parse(dicData["20"]));
							break;
					}
					
					// The gold display is refreshed after SetPlayerGold, so it reflects the
					// credited amount.
					GameManager.SharedGameManager.UpdateStatusBarGold();
				}else{
					// The bullet branch mirrors the gold one. It uses the Coin table and
					// TokenManager.BuyToken, then refreshes the bullet count.
					go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + selectNum).FindChild("InAppStore_Bullet_Buy").gameObject;
					ani = go_Obj.GetComponent<SkeletonAnimation>();
					ani.state.SetAnimation(0,"Click_Up",false);
					
					dicData = GameManager.SharedGameManager.GetCashShopDataTable("Coin");
					
					switch(selectNum){
						case 0:
							TokenManager.SharedTokenManager.BuyToken(int.Parse(dicData["1"]));
							break;
						case 1:
							TokenManager.SharedTokenManager.BuyToken(int.Parse(dicData["5"]));
							break;
						case 2:
							TokenManager.SharedTokenManager.BuyToken(int.Parse(dicData["10"]));
							break;
						case 3:
							TokenManager.SharedTokenManager.BuyToken(int.Parse(dicData["20"]));
							break;
					}
				
					GameManager.SharedGameManager.UpdateStatusBarBullet();
				}
				
				// Only the success path unlocks the store here. Codes 404 and 405 open a notice
				// instead, and that notice's close path unlocks the store.
				setInAppStoreButton(true);
			
				break;		
			// 404 shows the Jewel notice (text 21) and 405 shows the NetworkError notice (text
			// 14). Each one lowers the window and keeps the store locked.
			case 404:
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("Jewel");
				break;
			case 405:
				go_InAppConfirm.GetComponent<InAppStore_Mono>().InitInAppStoreMono();
				initInAppStoreConfirm("NetworkError");
				break;			
			
			default:
				break;
		}
		
	
	}
	
	
	
	/// <summary>
	/// Closes the window without checking confirmState. It slides the window up 640 and resets the
	/// Yes and No skeletons by clearing their animation name and calling Reset, then unlocks the
	/// store. Like the other close, it must follow exactly one open.
	/// </summary>
	public void onClickInAppStoreConfirm(){
		
		SkeletonAnimation ani = null;
		
		go_InAppConfirm.transform.localPosition += new Vector3(0f,640f,0f);
		
		ani = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();
		
		ani = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").GetComponent<SkeletonAnimation>();
		ani.AnimationName = null;
		ani.Reset();
		
		completeInAppStoreConfirm();
	}
	
	/// <summary>
	/// Unlocks the store buttons. The parameterless close path also ends here.
	/// </summary>
	public void completeInAppStoreConfirm(){
		setInAppStoreButton(true);
	}
	
	/// <summary>
	/// Locks or unlocks all store input. The foreach covers only the panel's direct children, so
	/// the twelve Buy buttons one level deeper inside each row are toggled explicitly in the loop.
	/// It needs settingInAppStoreSprite to have added those buttons; otherwise GetComponent returns
	/// null.
	/// </summary>
	private void setInAppStoreButton(bool value){
		
		tk2dButton button = null;
		
		foreach(Transform child in go_InApp.transform){
			button = child.gameObject.GetComponent<tk2dButton>();
			if(button != null){
				button.enabled = value;
				button = null;
			}
		}
		
		// Rows of hidden tabs are toggled too, because FindChild on a Transform reaches inactive
		// children.
		for(int i = 0; i < 4; i ++){
			button = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Buy").GetComponent<tk2dButton>();
			button.enabled = value;
			
			button = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Buy").GetComponent<tk2dButton>();
			button.enabled = value;
			
			button = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Buy").GetComponent<tk2dButton>();
			button.enabled = value;
		}
		
		// Also toggles the shared back button and the status bar buttons, so the whole screen
		// locks and unlocks together.
		GameManager.SharedGameManager.SwitchBack(value);
		GameManager.SharedGameManager.SetStatusBarButton(value);
	}
	
	private void selectItem(GameObject obj){
		Hashtable ht = new Hashtable();
		
		if(go_Select.transform.localPosition == obj.transform.localPosition){
			go_Select.SetActive(true);
		}else{		
			go_Select.SetActive(true);
			
			go_Select.transform.localPosition = obj.transform.localPosition;
			
			go_Select.transform.localScale = new Vector3(0f,0f,0f);
			ht.Add("islocal",true);
			ht.Add("scale",new Vector3(1f,1f,1f));
			ht.Add("time",SELECT_TIME);
			
			iTween.ScaleTo(go_Select,ht);
		}
		
	
	}
	
	/// <summary>
	/// Second half of opening, called at the end of settingInAppStoreSprite. It starts the
	/// background animation, writes the amounts into the row labels, shows only the tab chosen by
	/// storeStatus, and sets up the status bar and back button before ending the loading screen.
	/// </summary>
	private void callBackInitInAppStore(){
		GameObject go_Obj = null;
		tk2dTextMesh mesh = null;
		Dictionary<string, string> dicData = new Dictionary<string,string>();
		
		go_InApp.SetActive(true);
		
		// Loops the background skeleton's animation on track 0.
		go_InApp.transform.FindChild("InAppStore_BG").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);
		
		// The amount labels use the same table keys as the purchase handlers: Coin and Gold use 1,
		// 5, 10 and 20 for slots 0-3, and Diamond uses 1, 5, 10 and 50. A change to a key here
		// needs the same change in the click and credit code.
		dicData = GameManager.SharedGameManager.GetCashShopDataTable("Coin");
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_0").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Bullet_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["1"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_1").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Bullet_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["5"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_2").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Bullet_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["10"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_3").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Bullet_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["20"];
		
		dicData = GameManager.SharedGameManager.GetCashShopDataTable("Gold");
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_0").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Gold_Gold").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["1"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_1").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Gold_Gold").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["5"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_2").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Gold_Gold").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["10"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_3").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Gold_Gold").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["20"];
		
		// Diamond slot 3 reads key 50, not 20 as the other tables do.
		dicData = GameManager.SharedGameManager.GetCashShop1DataTable("Diamond");
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_0").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Jewel_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["1"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_1").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Jewel_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["5"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_2").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Jewel_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["10"];
		
		go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_3").gameObject;
		mesh = go_Obj.transform.FindChild("InAppStore_Jewel_Amount").GetComponent<tk2dTextMesh>();
		mesh.text = dicData["50"];
		
		// For each of the four slots, exactly one kind of row is activated. For example,
		// BulletShop activates InAppStore_Bullet_0..3 and hides the gold and jewel rows.
		for(int i = 0; i < 4; i++){
			if(storeStatus == "GoldShop"){
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject;
				go_Obj.SetActive(true);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject;
				go_Obj.SetActive(false);
				
			}else if(storeStatus == "BulletShop"){
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject;
				go_Obj.SetActive(true);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject;
				go_Obj.SetActive(false);
				
			}else{
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject;
				go_Obj.SetActive(true);
				
			}
		}
		
		// The buttons stay locked until initInAppStoreButton unlocks them.
		setInAppStoreButton(false);
		
		List<string> ls = new List<string>();
		ls.Add("TestClick");
		ls.Add("TestClick");
		ls.Add("TestClick");		
		
		// The status bar receives the current tab name as it stands; after a reset, that name is
		// N.
		GameManager.SharedGameManager.InitStatusBar(storeStatus, -3000);
		GameManager.SharedGameManager.SetStatusBarButtonMethod(ls);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("InAppStore");
		GameManager.SharedGameManager.InitBack();
		// The back button goes on the DOWN layer and is bound to OnClickInAppStoreBack.
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		GameManager.SharedGameManager.SetBack("OnClickInAppStoreBack");

		// Ends loading with the key InitInAppStoreButton.
		GameManager.SharedGameManager.EndLoading("InitInAppStoreButton");	
	}
	
	/// <summary>
	/// Opens the window in the mode given by value and records that mode in confirmState.
	/// PurchaseGold and PurchaseBullet show Yes and No with text 7 at label height 405. The Clamp,
	/// Jewel and NetworkError notices hide both buttons and lower the label to 375. Each text is
	/// read from its text table entry and indexed by the current language value.
	/// </summary>
	private void initInAppStoreConfirm(string value){
		GameObject go_Obj = null;
		tk2dTextMesh mesh = null;
		
		confirmState = value;
		
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmLabel").gameObject;
		// The label is reset to height 405 every time, because notice modes move it to 375 and the
		// next prompt needs it back.
		go_Obj.transform.localPosition = new Vector3(568f,405f,0f);
		mesh = go_Obj.GetComponent<tk2dTextMesh>();
			
			
		// An unknown value keeps the label's previous text and the Yes/No visibility from the last
		// window, but still opens the window.
		switch(confirmState){
			
			case "PurchaseGold":
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(true);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(true);
				
				// Both purchase prompts share text 7. The kind of item comes from confirmState,
				// not from the text.
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("7")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			case "PurchaseBullet":
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(true);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(true);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("7")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			
				break;
			case "NetworkError":
				// go_Obj is still the label at this point; it is moved before go_Obj is reused for
				// the buttons.
				go_Obj.transform.localPosition = new Vector3(568f,375f,0f);
			
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(false);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("14")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			case "Jewel":
			
				go_Obj.transform.localPosition = new Vector3(568f,375f,0f);
				
			
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(false);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("21")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			// The clamp notices use text 23 for gold, 22 for bullets and 24 for jewels.
			case "ClampGold":
			
				go_Obj.transform.localPosition = new Vector3(568f,375f,0f);
			
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(false);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("23")[GameManager.SharedGameManager.GetCurrentLanguageValue()];			
				break;
			case "ClampBullet":
				go_Obj.transform.localPosition = new Vector3(568f,375f,0f);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(false);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("22")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			
				break;
			case "ClampJewel":
				go_Obj.transform.localPosition = new Vector3(568f,375f,0f);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
				go_Obj.SetActive(false);
				
				go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
				go_Obj.SetActive(false);
				
				mesh.text = GameManager.SharedGameManager.GetTextDataTable("24")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			
				break;
			default:
				break;
		}
		
		// Locks the store and slides the window down 640 into view. The close paths add the 640
		// back.
		setInAppStoreButton(false);
		go_InAppConfirm.transform.localPosition -= new Vector3(0f,640f,0f);

	}
	
	/// <summary>
	/// Requests every bundle the store build needs, under the group name InAppStore. The font
	/// bundle name is the current language value followed by _MainFont. settingInAppStoreSprite
	/// also reads Yes_SkeletonData and No_SkeletonData, which this list does not request.
	/// </summary>
	private void loadInAppStoreSprite(){
		//Get Load
		List<string> ls = new List<string>();
		ls.Add("WindowCollection");
		ls.Add("InAppStoreCollection");
		ls.Add("Buy_SkeletonData");
		ls.Add("Shop_BackGround_SkeletonData");
		ls.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		ls.Add("StoreCollection");
		ls.Add("StatusBarCollection");
		ls.Add("LifeRecharge_SkeletonData");
		ls.Add("Setting_SkeletonData");
		ls.Add("Credits_SkeletonData");
		ls.Add("Setting_Effect_SkeletonData");
		
		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("InAppStore",ls);
	}
	/// <summary>
	/// Builds the store visuals from the loaded bundles: the label fonts, tk2d sprites for row
	/// frames, boxes and icons, Spine skeletons with tk2d buttons for the twelve Buy buttons and
	/// for Yes and No, and the background skeleton. It ends by hiding the panel and calling
	/// callBackInitInAppStore. Each component added here is removed in removeInAppStoreSprite. The
	/// two lists must stay in step so that a second visit does not stack extra components.
	/// </summary>
	private void settingInAppStoreSprite(){
		GameObject go_Obj = null;
		tk2dSprite sp = null;
		tk2dButton button = null;
		tk2dTextMesh mesh = null;
		AssetBundle bundle = null;
		
		// The panel is activated for the build and deactivated again at the end.
		go_InApp.SetActive(true);
		
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		// Sorting orders, with higher values drawn on top: background -4000, row frames -3970,
		// boxes and Buy skeletons -3960, icons -3950, labels and x marks -3940, confirm background
		// -3910, confirm window -3900, confirm label and Yes/No -3890. New elements should be
		// placed within this sequence.
		for(int i = 0; i < 4; i++){
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Dollar").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			// Each row label gets the language font, a 16-character capacity and the
			// BlendVertexColor shader.
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Amount").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

				
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Dollar").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Gold").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Dollar").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Amount").gameObject;
			mesh = go_Obj.GetComponent<tk2dTextMesh>();
			mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			mesh.maxChars = 16;
			mesh.SortingOrder = -3940;
			go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		}
		
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmLabel").gameObject;
		mesh = go_Obj.GetComponent<tk2dTextMesh>();
		mesh.font = ((GameObject)bundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		// The confirm label allows 100 characters for the longer message texts.
		mesh.maxChars = 100;		
		mesh.SortingOrder = -3890;
		go_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmWindow").gameObject;
		go_Obj.AddComponent<tk2dSprite>();
		sp = go_Obj.GetComponent<tk2dSprite>();
		sp.Collection = ((GameObject)bundle.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>();
		sp.SetSprite("Window_Question");
		sp.SortingOrder = -3900;
		sp.Build();
		
		
		// This sprite already exists in the scene, so only its order is changed and it is rebuilt.
		// removeInAppStoreSprite leaves it in place.
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_BG").gameObject;
		sp = go_Obj.GetComponent<tk2dSprite>();
		sp.SortingOrder = -3910;
		sp.Build();
		
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("InAppStoreCollection");
		// Within slot i, the icon art follows the slot: Bullet_i and Gold_i pick slot-specific
		// sprites, while every jewel row uses Diamond and shows a money icon as its price mark.
		for(int i = 0; i < 4; i++){
			//Bullet
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_LineBox");
			sp.SortingOrder = -3970;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_X").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("x");
			sp.SortingOrder = -3940;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Box").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Gold_Bar");
			sp.SortingOrder = -3960;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_BulletBox").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_Item_Box");
			sp.SortingOrder = -3960;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_BulletIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Bullet_" + i);
			sp.SortingOrder = -3950;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_DollarIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("SmallDiamond");
			sp.SortingOrder = -3950;
			sp.Build();
			
			//Gold
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_LineBox");
			sp.SortingOrder = -3970;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Box").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Gold_Bar");
			sp.SortingOrder = -3960;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_GoldIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Gold_" + i);
			sp.SortingOrder = -3950;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_DollarIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("SmallDiamond");
			sp.SortingOrder = -3950;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_GoldBox").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_Item_Box");
			sp.SortingOrder = -3960;
			sp.Build();
			
			//Jewel
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_LineBox");
			sp.SortingOrder = -3970;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_X").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("x");
			sp.SortingOrder = -3940;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Box").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Gold_Bar");
			sp.SortingOrder = -3960;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_JewelBox").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Shop_Item_Box");
			sp.SortingOrder = -3960;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_JewelIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("Diamond");
			sp.SortingOrder = -3950;
			sp.Build();
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_DollarIcon").gameObject;
			go_Obj.AddComponent<tk2dSprite>();
			sp = go_Obj.GetComponent<tk2dSprite>();
			sp.Collection = ((GameObject)bundle.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sp.SetSprite("money");
			sp.SortingOrder = -3950;
			sp.Build();
			
		}
		
		// The background skeleton spawns its sub-renderers at STANDARD_LAYER, which puts it behind
		// everything else in the store.
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");
		go_Obj = go_InApp.transform.FindChild("InAppStore_BG").gameObject;
		go_Obj.AddComponent<SkeletonAnimation>();
		go_Obj.AddComponent<SkeletonUtility>();
		go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Shop_BackGround_SkeletonData");
		go_Obj.GetComponent<SkeletonRenderer>().Reset();
		go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);
		
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Buy_SkeletonData");
			
		// Each row is activated while its Buy components are added, and all twelve rows are
		// deactivated afterward. callBackInitInAppStore then shows only the chosen tab.
		for(int i = 0; i < 4; i++){
			
			go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject.SetActive(true);
			go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject.SetActive(true);
			go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject.SetActive(true);

			
			// Every Buy object gets the same Buy_SkeletonData, with sub-renderers at -3960,
			// followed by a tk2d button.
			go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Buy").gameObject;
			go_Obj.AddComponent<SkeletonAnimation>();
			go_Obj.AddComponent<SkeletonUtility>();
			go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Buy_SkeletonData");
			go_Obj.GetComponent<SkeletonRenderer>().Reset();
			go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
			
	
			// The button forwards clicks to go_Mono as OnClickInAppBullet. A targetScale of 1 with
			// a scaleTime of 0 keeps the button from scaling when pressed.
			go_Obj.AddComponent<tk2dButton>();
			button = go_Obj.GetComponent<tk2dButton>();
			button.targetObject = go_Mono;
			button.messageName = "OnClickInAppBullet";
			button.targetScale = 1f;
			button.scaleTime = 0f;
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Buy").gameObject;
			go_Obj.AddComponent<SkeletonAnimation>();
			go_Obj.AddComponent<SkeletonUtility>();
			go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Buy_SkeletonData");
			go_Obj.GetComponent<SkeletonRenderer>().Reset();
			go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
			
			go_Obj.AddComponent<tk2dButton>();
			button = go_Obj.GetComponent<tk2dButton>();
			button.targetObject = go_Mono;
			button.messageName = "OnClickInAppGold";
			button.targetScale = 1f;
			button.scaleTime = 0f;
			
			go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Buy").gameObject;
			go_Obj.AddComponent<SkeletonAnimation>();
			go_Obj.AddComponent<SkeletonUtility>();
			go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("Buy_SkeletonData");
			go_Obj.GetComponent<SkeletonRenderer>().Reset();
			go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
			
			go_Obj.AddComponent<tk2dButton>();
			button = go_Obj.GetComponent<tk2dButton>();
			button.targetObject = go_Mono;
			button.messageName = "OnClickInAppJewel";
			button.targetScale = 1f;
			button.scaleTime = 0f;

			go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject.SetActive(false);
			go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject.SetActive(false);
			go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject.SetActive(false);	

		}
		
		// Yes and No are made active here; initInAppStoreConfirm later hides them for notices.
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
		go_Obj.SetActive(true);
		go_Obj.AddComponent<SkeletonAnimation>();
		go_Obj.AddComponent<SkeletonUtility>();
		go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("yes_SkeletonData");
		go_Obj.GetComponent<SkeletonRenderer>().Reset();
		go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3890);
		
		go_Obj.AddComponent<tk2dButton>();
		button = go_Obj.GetComponent<tk2dButton>();
		button.targetObject = go_Mono;
		// Yes and No share one message name; onClickInAppStoreConfirm tells them apart by object
		// name.
		button.messageName = "OnClickInAppStoreConfirm";
		button.targetScale = 1f;
		button.scaleTime = 0f;
		
		bundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
		go_Obj.SetActive(true);
		go_Obj.AddComponent<SkeletonAnimation>();
		go_Obj.AddComponent<SkeletonUtility>();
		go_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle.Load("no_SkeletonData");
		go_Obj.GetComponent<SkeletonRenderer>().Reset();
		go_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3890);

		
		go_Obj.AddComponent<tk2dButton>();
		button = go_Obj.GetComponent<tk2dButton>();
		button.targetObject = go_Mono;
		button.messageName = "OnClickInAppStoreConfirm";
		button.targetScale = 1f;
		button.scaleTime = 0f;
		
		// The panel is hidden again before callBackInitInAppStore, which reactivates it and sets
		// which rows show.
		go_InApp.SetActive(false);
		
		
		// Status bar sprites are set before callBackInitInAppStore initialises the status bar.
		GameManager.SharedGameManager.SetStatusBarSprite();
		callBackInitInAppStore();
		
		
	
	}
	
	/// <summary>
	/// Undoes settingInAppStoreSprite through go_Mono's DeleteComponent. Sprite objects lose their
	/// tk2dSprite, MeshRenderer and MeshFilter. Skeleton objects lose their SkeletonUtility,
	/// SkeletonAnimation, MeshRenderer and MeshFilter, plus tk2dButton where one was added, and
	/// their Submesh 0 child is moved to DeleteBasket. Label fonts and the confirm background
	/// sprite are left as they are.
	/// </summary>
	private void removeInAppStoreSprite(){
	
		GameObject go_Obj = null;
		
		for(int i = 0; i < 4; i++){
			
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).gameObject;
				// Each row root loses its Shop_LineBox sprite together with the mesh components on
				// it.
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_X").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Box").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_BulletBox").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_BulletIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_DollarIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Box").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_GoldIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_DollarIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_GoldBox").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				// Buy objects also lose their tk2dButton, so setInAppStoreButton must not run
				// between this teardown and the next build.
				go_Obj = go_InApp.transform.FindChild("InAppStore_Bullet_" + i).FindChild("InAppStore_Bullet_Buy").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dButton>());
				
				// The Submesh 0 child is deactivated, so it stops rendering, and unparented, so it
				// leaves the row's hierarchy, before it is handed to DeleteBasket.
				go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
				go_Obj.SetActive(false);
				go_Obj.transform.parent = null;
				go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Gold_" + i).FindChild("InAppStore_Gold_Buy").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dButton>());
				go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
				go_Obj.SetActive(false);
				go_Obj.transform.parent = null;
				go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_X").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Box").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_JewelBox").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_JewelIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_DollarIcon").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				
				go_Obj = go_InApp.transform.FindChild("InAppStore_Jewel_" + i).FindChild("InAppStore_Jewel_Buy").gameObject;
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
				go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dButton>());
				go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
				go_Obj.SetActive(false);
				go_Obj.transform.parent = null;
				go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);
				
		}
		
		

		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
		
		// The background skeleton is stripped the same way as the Buy objects, except that it has
		// no button.
		go_Obj = go_InApp.transform.FindChild("InAppStore_BG").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
		go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
		go_Obj.SetActive(false);
		go_Obj.transform.parent = null;
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);
		
		
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmYes").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
		
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dButton>());
		
		go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
		go_Obj.SetActive(false);
		go_Obj.transform.parent = null;
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);
		
		go_Obj = go_InAppConfirm.transform.FindChild("InAppStore_ConfirmNo").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<MeshFilter>());
		
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Obj.GetComponent<tk2dButton>());
		
		go_Obj = go_Obj.transform.FindChild("Submesh 0").gameObject;
		go_Obj.SetActive(false);
		go_Obj.transform.parent = null;
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Obj);


		
		// Only InAppStoreCollection and Buy_SkeletonData are released here. The other bundles
		// requested by loadInAppStoreSprite are not removed by this method.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("InAppStoreCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Buy_SkeletonData");
		
		// Resets the tab, so a later call to initInAppStore without arguments opens the jewel tab.
		storeStatus = "N";
	}

}
