/*
 * Shows up to three one-time sale-pack offer panels and runs their purchase flow.
 * localEventController tests each offer's conditions, queues the eligible indexes in
 * localEventPool_ and shows the first one through localEvent. localEvent hides the quest and
 * status-bar buttons, fills the panel's icons and wires its Buy and Exit buttons to handler
 * methods by name. Buy runs the matching _Ok method, which locks the panel's buttons, records
 * salepackIndex_ and starts the store purchase; the _Respones method grants the pack on success,
 * while _Cancel or a false response just closes the panel. Every close path restores the quest
 * buttons, and a success or a cancel stores a BS-LocalEvent-Index flag in EncryptedPlayerPrefs
 * (unless isTest), after which localEventCheck no longer offers that pack.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class BSWebServiceEventController : MonoBehaviour
{
	/// <summary>
	/// Offers are numbered 1 to MAX_EVENT, and localEventController checks every index in that
	/// range.
	/// </summary>
	private const int MAX_EVENT = 3;
	
	/// <summary>
	/// Buy and Exit buttons send their message names to this object, so a component on it must have
	/// public methods with exactly those names.
	/// </summary>
	private GameObject go_WebServiceController_;
	/// <summary>
	/// The panel roots are looked up by scene name in localOfferEventSetup, and again whenever a
	/// reference is found null, so values set in the Inspector are replaced.
	/// </summary>
	public GameObject LocalOfferEvent;
	public GameObject LocalOfferEvent_Index_1;
	public GameObject LocalOfferEvent_Index_2;
	public GameObject LocalOfferEvent_Index_3;
    /// <summary>
    /// Parents of the buttons that disableQuestButton and enableQuestButton toggle; Start and both
    /// of those methods look them up under UIPanel.
    /// </summary>
    public GameObject UI_Quest;
    public GameObject UI_StatusBar;
	
	/// <summary>
	/// When true, the per-offer BS-LocalEvent-Index flags are not written, so the offers stay
	/// eligible; Start sets it to false.
	/// </summary>
	private bool isTest;
	/// <summary>
	/// Queue of eligible offer indexes, consumed from the front by localEventPool.
	/// </summary>
	private List<int> localEventPool_ = new List<int>();
	
	/// <summary>
	/// Pack whose purchase was last started (1 to 3), read by cancelController to pick a response
	/// handler; stays -1 until a Buy is pressed.
	/// </summary>
	private int salepackIndex_ = -1;
	
	
	// Use this for initialization
	void Start ()
	{
		GameManager.SharedGameManager.IsWebServiceEvent = true;
		
		this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
        // Transform.FindChild returns null for a missing child, so reading .gameObject throws if
        // UIPanel has no UI_Quest or UI_StatusBar.
        UI_Quest = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_Quest").gameObject;
        UI_StatusBar = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_StatusBar").gameObject;
		
		webServiceSetup();
		localOfferEventSetup();
		
		this.isTest = false;
	}
	
	public void webServiceSetup()
	{
		
	}
	
	/// <summary>
	/// Resolves the three panel children under UI_LocalOfferEvent; GameObject.Find only returns
	/// active objects, so that root must be active when this runs.
	/// </summary>
	public void localOfferEventSetup()
	{
		LocalOfferEvent  = GameObject.Find("UI_LocalOfferEvent");
		LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
        LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
        LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
		
		// All three panels start hidden and become visible only through localEvent.
		this.LocalOfferEvent_Index_1.SetActive(false);
		this.LocalOfferEvent_Index_2.SetActive(false);
		this.LocalOfferEvent_Index_3.SetActive(false);
	}
	
    /// <summary>
    /// Routes the pending purchase to its pack's response handler with false, which re-enables the
    /// buttons, hides the panel and grants nothing. A false response writes no flag, so that pack
    /// can be offered again. With salepackIndex_ still -1, nothing happens.
    /// </summary>
    public void cancelController()
    {
        switch (salepackIndex_)
        {
            case 1:
                onClickLocalEvent_Index_1_Respones(false);
                break;
            case 2:
                onClickLocalEvent_Index_2_Respones(false);
                break;
            case 3:
                onClickLocalEvent_Index_3_Respones(false);
                break;
        }
    }

	// Update is called once per frame
	void Update () {
	
	}
	
	public void onClickLocalEvent_Index_1_Ok()
	{
		// Buy and Exit are disabled before the purchase starts, so presses are ignored while the
		// store request is pending.
		disableBuyButton(1);
        // Recorded so that cancelController can send a failed purchase to
        // onClickLocalEvent_Index_1_Respones(false).
        salepackIndex_ = 1;
		InAppBillingManager.purchase("bmln_salepack1");
	}

	/// <summary>
	/// Result of a pack-1 purchase: re-enables the panel buttons, grants the pack on success, and
	/// closes the panel in either case.
	/// </summary>
	public void onClickLocalEvent_Index_1_Respones(bool isGood)
	{

        enableBuyButton(1);

        if (isGood == true)
		{
			int coin = GameManager.SharedGameManager.GetToken();
			// Adds 50 to the current token count; for example, 12 tokens become 62.
			EncryptedPlayerPrefs.SetInt("Token", coin + 50);
			if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-1", 1);
			
			// Reports the sale to Google Analytics under a new transaction ID with revenue 1.0;
			// packs 2 and 3 report 3.0 and 2.0.
			string transactionID = GoogleAnalyticsManager.getTransaction();
			GoogleAnalyticsManager.SendTransactionHit(transactionID, "Google Play Store InApp", 1.0f);
			GoogleAnalyticsManager.SendItemHit(transactionID, "Sale Pack 1", 1.0f, 1, "Sale Pack");
		}
		
		
		this.LocalOfferEvent_Index_1.SetActive(false);
		
		this.enableQuestButton();
	}
	
	/// <summary>
	/// Exit on pack 1 closes the panel without a purchase and stores the flag, so the offer is not
	/// queued again.
	/// </summary>
	public void onClickLocalEvent_Index_1_Cancel()
	{
		enableBuyButton(1);
		
		BS.log("onClickLocalEvent_Index_1_Cancel Call !");
		
		this.LocalOfferEvent_Index_1.SetActive(false);
		
		this.enableQuestButton();
		// The flag is written after the quest buttons return, which is the same end state as a
		// successful purchase.
		if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-1", 1);
	}
	
	public void onClickLocalEvent_Index_2_Ok()
	{
        disableBuyButton(2);
        salepackIndex_ = 2;
		InAppBillingManager.purchase("bmln_salepack2");
	}
	
	public void onClickLocalEvent_Index_2_Respones(bool isGood)
	{
        enableBuyButton(2);

        if (isGood == true)
		{
			// Pack 2 grants the same 50 tokens as pack 1, plus 50 of item "4005".
			int coin = GameManager.SharedGameManager.GetToken();
			EncryptedPlayerPrefs.SetInt("Token", coin + 50);
			GameManager.SharedGameManager.SetItem("4005", 50);
			if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-2", 1);
			
			string transactionID = GoogleAnalyticsManager.getTransaction();
			GoogleAnalyticsManager.SendTransactionHit(transactionID, "Google Play Store InApp", 3.0f);
			GoogleAnalyticsManager.SendItemHit(transactionID, "Sale Pack 2", 3.0f, 1, "Sale Pack");
		}
		
		
		this.LocalOfferEvent_Index_2.SetActive(false);
		this.enableQuestButton();
	}
	
	public void onClickLocalEvent_Index_2_Cancel()
	{
		enableBuyButton(2);
		
		BS.log("onClickLocalEvent_Index_2_Cancel Call !");
		
		this.LocalOfferEvent_Index_2.SetActive(false);
		this.enableQuestButton();
		if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-2", 1);
	}
	
	public void onClickLocalEvent_Index_3_Ok()
	{
        disableBuyButton(3);
        salepackIndex_ = 3;
		InAppBillingManager.purchase("bmln_salepack3");
	}
	
	public void onClickLocalEvent_Index_3_Respones(bool isGood)
	{
		enableBuyButton(3);
		
		if (isGood == true)
		{
			// Pack 3 grants nothing directly here; it passes 5 to
			// GameManager.StageControllerSystemDBPaymentData.
			GameManager.SharedGameManager.StageControllerSystemDBPaymentData(5);
			if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-3", 1);
			
			string transactionID = GoogleAnalyticsManager.getTransaction();
			GoogleAnalyticsManager.SendTransactionHit(transactionID, "Google Play Store InApp", 2.0f);
			GoogleAnalyticsManager.SendItemHit(transactionID, "Sale Pack 3", 2.0f, 1, "Sale Pack");
		}
		
		
		this.LocalOfferEvent_Index_3.SetActive(false);
		this.enableQuestButton();
	}
	
	public void onClickLocalEvent_Index_3_Cancel()
	{
		enableBuyButton(3);
		
		BS.log("onClickLocalEvent_Index_3_Cancel Call !");
		
		this.LocalOfferEvent_Index_3.SetActive(false);
		this.enableQuestButton();
		if(this.isTest == false) EncryptedPlayerPrefs.SetInt("BS-LocalEvent-Index-3", 1);
	}
	
	/// <summary>
	/// Shows one queued offer per call: the front index goes to localEvent and is then removed, and
	/// the rest wait for later calls. An empty queue does nothing.
	/// </summary>
	public void localEventPool()
	{
		if(localEventPool_.Count == 0)
		{
			return;
		}
		
		localEvent(localEventPool_[0]);
		// Removal comes after display, so if localEvent throws, the index stays at the front.
		localEventPool_.RemoveAt(0);
		
		
		BS.log("Current localEventPool Count " + localEventPool_.Count);
	}
	
	/// <summary>
	/// Displays offer panel index: it hides the quest and status-bar buttons, shows the panel,
	/// loads its icon sprites from asset bundles and wires its buttons through makeSkeButton.
	/// </summary>
	public void localEvent(int index)
	{
		// Any index other than 1 to 3 still hides these buttons but shows no panel.
		disableQuestButton();
		
		switch(index)
		{
		case 1:
			// All panel references are re-resolved when this one is null, for example when the
			// object found earlier has been destroyed.
			if(LocalOfferEvent_Index_1 == null) {
                this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
                LocalOfferEvent = GameObject.Find("UI_LocalOfferEvent");
                LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
                LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
                LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
            }

			this.LocalOfferEvent_Index_1.SetActive(true);
			
			AssetBundle inAppStoreCollection = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("InAppStoreCollection");
			
			// The icon takes its sprite collection from the InAppStoreCollection prefab in the
			// bundle; Build applies the sprite name, position and sorting order 14011 that are set
			// just before it.
			tk2dSprite sprite_InAppStoreCollection_index_1 = LocalOfferEvent_Index_1.transform.FindChild("LocalOfferEvent_Index_1_Icon").GetComponent<tk2dSprite>();
			sprite_InAppStoreCollection_index_1.Collection = ((GameObject)inAppStoreCollection.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite_InAppStoreCollection_index_1.SetSprite("Bullet_3");
			sprite_InAppStoreCollection_index_1.gameObject.transform.localPosition = new Vector3(-0.2f, 0.121f, 0.0f);
			sprite_InAppStoreCollection_index_1.SortingOrder = 14011;
			sprite_InAppStoreCollection_index_1.Build();
			
			// The handler names must match this class's public method names exactly; renaming a
			// handler leaves its button without a receiver.
			makeSkeButton(LocalOfferEvent_Index_1, "onClickLocalEvent_Index_1_Ok", "onClickLocalEvent_Index_1_Cancel", index);
				
			break;
		case 2:
			if(LocalOfferEvent_Index_2 == null) {
                this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
                LocalOfferEvent = GameObject.Find("UI_LocalOfferEvent");
                LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
                LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
                LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
            }

			this.LocalOfferEvent_Index_2.SetActive(true);
			
			AssetBundle inAppStoreCollection2 = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("InAppStoreCollection");
			
			tk2dSprite sprite_InAppStoreCollection_index_2 = LocalOfferEvent_Index_2.transform.FindChild("LocalOfferEvent_Index_2_Icon").GetComponent<tk2dSprite>();
			sprite_InAppStoreCollection_index_2.Collection = ((GameObject)inAppStoreCollection2.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite_InAppStoreCollection_index_2.SetSprite("Bullet_3");
			sprite_InAppStoreCollection_index_2.gameObject.transform.localPosition = new Vector3(-0.34f, 0.142f, 0.0f);
			sprite_InAppStoreCollection_index_2.SortingOrder = 14011;
			sprite_InAppStoreCollection_index_2.Build();
			
			AssetBundle itemCollectionBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");
			
			// Pack 2 shows a second icon, taken from the ItemCollection bundle, beside the first.
			tk2dSprite sprite_ItemCollection_index_2 = LocalOfferEvent_Index_2.transform.FindChild("LocalOfferEvent_Index_2_Icon-2").GetComponent<tk2dSprite>();
			sprite_ItemCollection_index_2.Collection = ((GameObject)itemCollectionBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite_ItemCollection_index_2.SetSprite("Item_Medium_Time_Potion");
			sprite_ItemCollection_index_2.gameObject.transform.localPosition = new Vector3(0.242f, 0.163f, 0.0f);
			sprite_ItemCollection_index_2.SortingOrder = 14011;
			sprite_ItemCollection_index_2.Build();
			
			makeSkeButton(LocalOfferEvent_Index_2, "onClickLocalEvent_Index_2_Ok", "onClickLocalEvent_Index_2_Cancel", index);
			
			break;
		case 3:
			if(LocalOfferEvent_Index_3 == null) {
                this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
                LocalOfferEvent = GameObject.Find("UI_LocalOfferEvent");
                LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
                LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
                LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
            }

			
			this.LocalOfferEvent_Index_3.SetActive(true);
			
			AssetBundle inAppStoreCollection3 = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("InAppStoreCollection");
			
			tk2dSprite sprite_InAppStoreCollection_index_3 = LocalOfferEvent_Index_3.transform.FindChild("LocalOfferEvent_Index_3_Icon").GetComponent<tk2dSprite>();
			sprite_InAppStoreCollection_index_3.Collection = ((GameObject)inAppStoreCollection3.Load("InAppStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite_InAppStoreCollection_index_3.SetSprite("Diamond");
			sprite_InAppStoreCollection_index_3.gameObject.transform.localPosition = new Vector3(-0.195f, 0.162f, 0.0f);
			// Only pack 3's icon is rescaled, and each axis gets its own factor.
			sprite_InAppStoreCollection_index_3.gameObject.transform.localScale = new Vector3(0.0009125f, 0.000925f, 0.002125f);
			sprite_InAppStoreCollection_index_3.SortingOrder = 14011;
			sprite_InAppStoreCollection_index_3.Build();
			
			makeSkeButton(LocalOfferEvent_Index_3, "onClickLocalEvent_Index_3_Ok", "onClickLocalEvent_Index_3_Cancel", index);	
			
			break;
		}
	}
	
	/// <summary>
	/// Hides the quest and status-bar buttons while an offer panel is up by deactivating their
	/// GameObjects; it looks the parents up again if either reference is null.
	/// </summary>
	public void disableQuestButton()
	{
        if (UI_StatusBar == null || UI_Quest == null)
        {
            UI_Quest = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_Quest").gameObject;
            UI_StatusBar = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_StatusBar").gameObject;
        }
        GameObject go_QuestStart = UI_Quest.transform.FindChild("Quest_QuestStart").gameObject;
        tk2dButton btn_QuestStart = go_QuestStart.GetComponent<tk2dButton>();
        btn_QuestStart.gameObject.SetActive(false);
		
		GameObject go_PreviousWeapon = UI_Quest.transform.FindChild("Quest_PreviousWeapon").gameObject;
        tk2dButton btn_PreviousWeapon = go_PreviousWeapon.GetComponent<tk2dButton>();
        btn_PreviousWeapon.gameObject.SetActive(false);
		
		GameObject go_NextWeapon = UI_Quest.transform.FindChild("Quest_NextWeapon").gameObject;
        tk2dButton btn_NextWeapon = go_NextWeapon.GetComponent<tk2dButton>();
        btn_NextWeapon.gameObject.SetActive(false);
		
		GameObject go_NextCharacter = UI_Quest.transform.FindChild("Quest_NextCharacter").gameObject;
        tk2dButton btn_NextCharacter = go_NextCharacter.GetComponent<tk2dButton>();
        btn_NextCharacter.gameObject.SetActive(false);
		
		GameObject go_StatusBar_GoldRecharge = UI_StatusBar.transform.FindChild("StatusBar_GoldRecharge").gameObject;
        tk2dButton btn_StatusBar_GoldRecharge = go_StatusBar_GoldRecharge.GetComponent<tk2dButton>();
        btn_StatusBar_GoldRecharge.gameObject.SetActive(false);
		
		GameObject go_StatusBar_Recharge = UI_StatusBar.transform.FindChild("StatusBar_Recharge").gameObject;
        tk2dButton btn_StatusBar_Recharge = go_StatusBar_Recharge.GetComponent<tk2dButton>();
        btn_StatusBar_Recharge.gameObject.SetActive(false);
		
		GameObject go_StatusBar_SettingButton = UI_StatusBar.transform.FindChild("StatusBar_SettingButton").gameObject;
        tk2dButton btn_StatusBar_SettingButton = go_StatusBar_SettingButton.GetComponent<tk2dButton>();
        btn_StatusBar_SettingButton.gameObject.SetActive(false);
		
		GameObject go_StatusBar_JewelRecharge = UI_StatusBar.transform.FindChild("StatusBar_JewelRecharge").gameObject;
        tk2dButton btn_StatusBar_JewelRecharge = go_StatusBar_JewelRecharge.GetComponent<tk2dButton>();
        btn_StatusBar_JewelRecharge.gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Reverses disableQuestButton with the same lookups. Every response and cancel handler calls
	/// it when its panel closes.
	/// </summary>
	public void enableQuestButton()
	{
        if (UI_StatusBar == null || UI_Quest == null)
        {
            UI_Quest = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_Quest").gameObject;
            UI_StatusBar = GameObject.Find("UIPanel").gameObject.transform.FindChild("UI_StatusBar").gameObject;
        }

        GameObject go_QuestStart = UI_Quest.transform.FindChild("Quest_QuestStart").gameObject;
        tk2dButton btn_QuestStart = go_QuestStart.GetComponent<tk2dButton>();
        btn_QuestStart.gameObject.SetActive(true);
		
		GameObject go_PreviousWeapon = UI_Quest.transform.FindChild("Quest_PreviousWeapon").gameObject;
        tk2dButton btn_PreviousWeapon = go_PreviousWeapon.GetComponent<tk2dButton>();
        btn_PreviousWeapon.gameObject.SetActive(true);
		
		GameObject go_NextWeapon = UI_Quest.transform.FindChild("Quest_NextWeapon").gameObject;
        tk2dButton btn_NextWeapon = go_NextWeapon.GetComponent<tk2dButton>();
        btn_NextWeapon.gameObject.SetActive(true);
		
		GameObject go_NextCharacter = UI_Quest.transform.FindChild("Quest_NextCharacter").gameObject;
        tk2dButton btn_NextCharacter = go_NextCharacter.GetComponent<tk2dButton>();
        btn_NextCharacter.gameObject.SetActive(true);
		
		GameObject go_StatusBar_GoldRecharge = UI_StatusBar.transform.FindChild("StatusBar_GoldRecharge").gameObject;
        tk2dButton btn_StatusBar_GoldRecharge = go_StatusBar_GoldRecharge.GetComponent<tk2dButton>();
        btn_StatusBar_GoldRecharge.gameObject.SetActive(true);
		
		GameObject go_StatusBar_Recharge = UI_StatusBar.transform.FindChild("StatusBar_Recharge").gameObject;
        tk2dButton btn_StatusBar_Recharge = go_StatusBar_Recharge.GetComponent<tk2dButton>();
        btn_StatusBar_Recharge.gameObject.SetActive(true);
		
		GameObject go_StatusBar_SettingButton = UI_StatusBar.transform.FindChild("StatusBar_SettingButton").gameObject;
        tk2dButton btn_StatusBar_SettingButton = go_StatusBar_SettingButton.GetComponent<tk2dButton>();
        btn_StatusBar_SettingButton.gameObject.SetActive(true);
		
		GameObject go_StatusBar_JewelRecharge = UI_StatusBar.transform.FindChild("StatusBar_JewelRecharge").gameObject;
        tk2dButton btn_StatusBar_JewelRecharge = go_StatusBar_JewelRecharge.GetComponent<tk2dButton>();
        btn_StatusBar_JewelRecharge.gameObject.SetActive(true);
	}
	
	/// <summary>
	/// Turns the panel child named LocalOfferEvent_Index_&lt;index&gt;_Buy into an animated
	/// tk2dButton that sends buy to go_WebServiceController_, and points the existing Exit button
	/// at cancel. For example, index 2 uses LocalOfferEvent_Index_2_Buy and
	/// LocalOfferEvent_Index_2_Exit.
	/// </summary>
	public void makeSkeButton(GameObject go, string buy, string cancel, int index)
	{
		AssetBundle buyButtonSkeletonDataBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Buy_SkeletonData");
			
		// Loads the Buy_SkeletonData bundle on demand when it is not already held, then fetches it
		// again from the manager.
		if(buyButtonSkeletonDataBundle == null)
		{
			List<string> bundleNames = new List<string>();
			bundleNames.Add("Buy_SkeletonData");
			
			AssetBundleManager.SharedAssetBundleManager.AddAssetBundle(null, bundleNames);
			
			buyButtonSkeletonDataBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Buy_SkeletonData");
		}	
		
		GameObject go_Buy = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Buy").gameObject;
        // In Spine, SkeletonAnimation is a SkeletonRenderer, so the GetComponent<SkeletonRenderer>
        // below finds the component added here.
        go_Buy.AddComponent<SkeletonAnimation>();
        go_Buy.AddComponent<SkeletonUtility>();
        go_Buy.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)buyButtonSkeletonDataBundle.Load("Buy_SkeletonData");
        go_Buy.GetComponent<SkeletonRenderer>().Reset();
        // 14015 is above the 14011 sorting order given to the icon sprites in localEvent.
        go_Buy.GetComponent<SkeletonUtility>().SpawnSubRenderers(14015);
		
        go_Buy.AddComponent<tk2dButton>();
        tk2dButton btn_Buy = go_Buy.GetComponent<tk2dButton>();
        btn_Buy.targetObject = go_WebServiceController_;
        btn_Buy.messageName = buy;
        // A targetScale of 1.0 and a scaleTime of 0 keep the button at its size when pressed.
        btn_Buy.targetScale = 1.0f;
        btn_Buy.scaleTime = 0.0f;
		
		// Exit must already carry SkeletonRenderer, SkeletonUtility and tk2dButton; only Buy gets
		// components added here.
		GameObject go_Exit = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Exit").gameObject;
        go_Exit.GetComponent<SkeletonRenderer>().Reset();
        go_Exit.GetComponent<SkeletonUtility>().SpawnSubRenderers(14015);
		
        tk2dButton btn_Exit = go_Exit.GetComponent<tk2dButton>();
        btn_Exit.targetObject = go_WebServiceController_;
        btn_Exit.messageName = cancel;
        btn_Exit.targetScale = 1.0f;
        btn_Exit.scaleTime = 0.0f;
	}
	
	/// <summary>
	/// Stops the Buy and Exit buttons of panel index from reacting; it is called by each _Ok method
	/// before a purchase starts.
	/// </summary>
	public void disableBuyButton(int index)
	{
		GameObject go = null;
		
		// Re-resolves all three panels if any reference is null; if a scene object is missing, the
		// lookup throws.
		if(LocalOfferEvent_Index_1 == null || LocalOfferEvent_Index_2 == null || LocalOfferEvent_Index_3 == null)
		{
			this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
			
			LocalOfferEvent  = GameObject.Find("UI_LocalOfferEvent");
			LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
	        LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
	        LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
		}
		
		// An index outside 1 to 3 leaves go null, and the lookup below throws.
		switch(index)
		{
			case 1:
				go = LocalOfferEvent_Index_1;
			break;
			
			case 2:
				go = LocalOfferEvent_Index_2;
			break;
			
			case 3:
				go = LocalOfferEvent_Index_3;
			break;
		}
		
		GameObject go_Buy = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Buy").gameObject;
        tk2dButton btn_Buy = go_Buy.GetComponent<tk2dButton>();
        // Disabling the tk2dButton component leaves the button visible but stops it reacting to
        // presses.
        btn_Buy.enabled = false;
		
		GameObject go_Exit = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Exit").gameObject;
        tk2dButton btn_Exit = go_Exit.GetComponent<tk2dButton>();
        btn_Exit.enabled = false;
	}
	
	/// <summary>
	/// Reverses disableBuyButton. Every response and cancel handler calls it first, so the panel's
	/// buttons work the next time it is shown.
	/// </summary>
	public void enableBuyButton(int index)
	{
		GameObject go = null;
		
		if(LocalOfferEvent_Index_1 == null || LocalOfferEvent_Index_2 == null || LocalOfferEvent_Index_3 == null)
		{
			this.go_WebServiceController_ = GameObject.Find("UI_WebServiceController");
			
			LocalOfferEvent  = GameObject.Find("UI_LocalOfferEvent");
			LocalOfferEvent_Index_1 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_1").gameObject;
	        LocalOfferEvent_Index_2 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_2").gameObject;
	        LocalOfferEvent_Index_3 = this.LocalOfferEvent.transform.FindChild("LocalOfferEvent_Index_3").gameObject;
		}
		
		switch(index)
		{
			case 1:
				go = LocalOfferEvent_Index_1;
			break;
			
			case 2:
				go = LocalOfferEvent_Index_2;
			break;
			
			case 3:
				go = LocalOfferEvent_Index_3;
			break;
		}
		
		GameObject go_Buy = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Buy").gameObject;
        tk2dButton btn_Buy = go_Buy.GetComponent<tk2dButton>();
        btn_Buy.enabled = true;
		
		GameObject go_Exit = go.transform.FindChild("LocalOfferEvent_Index_"+ index.ToString() + "_Exit").gameObject;
        tk2dButton btn_Exit = go_Exit.GetComponent<tk2dButton>();
        btn_Exit.enabled = true;
	}
	
	/// <summary>
	/// Returns whether offer index is eligible now, using live GameManager values and the stored
	/// flags; GetInt returns -1 for a flag that was never written.
	/// </summary>
	public bool localEventCheck(int index)
	{
		bool value = false;
		
		switch(index)
		{
		
			case 1:
			{
				int d_Stage = GameManager.SharedGameManager.GetToken();
				int d_LocalEventValue = EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-1", -1);
				// Pack 1 needs a token count of at most 15 and no stored flag; for example, 10
				// tokens on a fresh install gives true, and 16 tokens gives false.
				if((d_Stage <= 15) && (d_LocalEventValue == -1))
				{
					return true;
				}
				
			}
			break;
			case 2:
			{
				int d_Stage = GameManager.SharedGameManager.LocalEventZoneValue;
				int d_Token = GameManager.SharedGameManager.GetToken();
				int d_LocalEventValue = EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-1", -1);
				int d_LocalEventValue2 = EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-2", -1);
				// Pack 2 needs a zone value above 1, fewer than 5 tokens, pack 1's flag set and
				// its own flag unset; for example, zone 2, 3 tokens and flags 1 and -1 give true.
				if((d_Stage > 1) && (d_Token < 5) && (d_LocalEventValue != -1) && (d_LocalEventValue2 == -1))
				{
					return true;
				}
			}
			break;
			
			case 3:
			{
				int d_Zone = GameManager.SharedGameManager.LocalEventZoneValue;
				int d_Stage = GameManager.SharedGameManager.LocalEventStageValue;
				int d_LocalEventValue = EncryptedPlayerPrefs.GetInt("BS-LocalEvent-Index-3", -1);
				// Pack 3 appears only when both the zone and stage values equal 2 and its flag is
				// unset.
				if((d_Zone != -1) && (d_Zone == 2) && (d_Stage != -1) && (d_Stage == 2) && (d_LocalEventValue == -1))
				{
					return true;
				}
			}
			break;
		}
		
		// Indexes outside 1 to 3 return false.
		return value;
	}
	
	/// <summary>
	/// Appends every offer that is eligible now, in index order 1 to 3, then shows the first queued
	/// one. An index that is still eligible on a later call is appended again, because its flag is
	/// written only when its panel closes.
	/// </summary>
	public bool localEventController()
	{
		bool value = false;
		
		for(int i = 1; i < (MAX_EVENT+1); i++)
		{
			if(localEventCheck(i))
			{
				localEventPool_.Add(i);
			}
		}
		
		localEventPool();
		
		return value;
	}
}
