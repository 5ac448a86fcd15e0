/*
 * Connects the game to Android in-app billing: Init registers seven SKUs, hooks purchase, consume
 * and setup events, then opens the store. When setup succeeds, product details are requested, and
 * only when that succeeds does isInited turn true. A successful purchase is consumed by SKU, and
 * only the consume callback grants the item through GameManager, so rewards flow purchase, then
 * consume, then grant. A failed purchase still consumes the SKU if the inventory already holds it,
 * so an owned but unconsumed item can reach the grant step.
 */
using UnityEngine;
using System.Collections.Generic;

public class InAppBillingManager : MonoBehaviour {
	/// <summary>
	/// SKUs are passed to the billing plugin as-is and matched by exact string equality in both
	/// processing methods.
	/// </summary>
	public const string JEWEL_5			=	"jewel_5";
	public const string JEWEL_30		=	"jewel_30";
	public const string JEWEL_62		=	"jewel_62";
	public const string JEWEL_400		=	"jewel_400";
	public const string SALEPACK_1		=	"bmln_salepack1";
	public const string SALEPACK_2		=	"bmln_salepack2";
	public const string SALEPACK_3		=	"bmln_salepack3";

	public const string base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_LICENSE_PUBLIC_KEY";

	private static Dictionary<string, int> productIndexMap;
	private static Dictionary<string, int> salePackIndexMap;

	private int salePackIndex_ = -1;
    private static bool _isInited = false;

	/// <summary>
	/// The guard only blocks repeat setup once products have loaded, since _isInited is set in
	/// OnRetrieveProductsFinised rather than here.
	/// </summary>
	public static void Init() {
		Debug.Log("In App Billing Init!!");

        if (_isInited) {
            Debug.Log("Already Init");
            return ;
        }

		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(JEWEL_5);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(JEWEL_30);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(JEWEL_62);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(JEWEL_400);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(SALEPACK_1);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(SALEPACK_2);
		SA_Singleton<AndroidInAppPurchaseManager>.instance.addProduct(SALEPACK_3);

		//subscribe for billing Event		
		AndroidInAppPurchaseManager.ActionProductPurchased += OnProductPurchased;
		AndroidInAppPurchaseManager.ActionProductConsumed += OnProductConsumed;

		// service
		AndroidInAppPurchaseManager.ActionBillingSetupFinished += OnBillingConnected;	
		
		//init store
		SA_Singleton<AndroidInAppPurchaseManager>.instance.loadStore(base64EncodedPublicKey);
	}

	/// <summary>
	/// The outcome is delivered to OnProductPurchased rather than returned.
	/// </summary>
	public static void purchase(string SKU) {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.purchase (SKU);
	}

	public static void consume(string SKU) {
		SA_Singleton<AndroidInAppPurchaseManager>.instance.consume(SKU);
	}

    public static bool isInited {
        get { return _isInited; }
    }

	/// <summary>
	/// Consumes the purchased SKU instead of granting it; a SKU outside the seven is ignored and
	/// left unconsumed.
	/// </summary>
	private static void OnProcessingPurchasedProduct(GooglePurchaseTemplate purchase) {
		if (purchase.SKU == JEWEL_5) {
			consume(InAppBillingManager.JEWEL_5);
		}

		else if (purchase.SKU == JEWEL_30) {
			consume (InAppBillingManager.JEWEL_30);
		}

		else if (purchase.SKU == JEWEL_62) {
			consume (InAppBillingManager.JEWEL_62);
		}

		else if (purchase.SKU == JEWEL_400) {
			consume (InAppBillingManager.JEWEL_400);
		}

		else if (purchase.SKU == SALEPACK_1) {
			consume (InAppBillingManager.SALEPACK_1);
		}

		else if (purchase.SKU == SALEPACK_2) {
			consume (InAppBillingManager.SALEPACK_2);
		}

		else if (purchase.SKU == SALEPACK_3) {
			consume (InAppBillingManager.SALEPACK_3);
		}
	}

	/// <summary>
	/// Grants only after a successful consume. Jewel SKUs map to string indices by size, e.g.
	/// jewel_30 gives "1"; sale packs map to 1-based ints, e.g. bmln_salepack2 gives 2.
	/// </summary>
	private static void OnProcessingConsumeProduct(GooglePurchaseTemplate purchase) {
		if (purchase.SKU == JEWEL_5) {
            GameManager.SharedGameManager.CompleteInAppStoreJewelPurchase("0");
		}
        
		else if (purchase.SKU == JEWEL_30) {
            GameManager.SharedGameManager.CompleteInAppStoreJewelPurchase("1");
		}
        
		else if (purchase.SKU == JEWEL_62) {
            GameManager.SharedGameManager.CompleteInAppStoreJewelPurchase("2");
		}
        
		else if (purchase.SKU == JEWEL_400) {
            GameManager.SharedGameManager.CompleteInAppStoreJewelPurchase("3");
		}
        
		else if (purchase.SKU == SALEPACK_1) {
            GameManager.SharedGameManager.WebServiceBuySaleItem(1);
		}
        
		else if (purchase.SKU == SALEPACK_2) {
            GameManager.SharedGameManager.WebServiceBuySaleItem(2);
		}
        
		else if (purchase.SKU == SALEPACK_3) {
            GameManager.SharedGameManager.WebServiceBuySaleItem(3);
		}
	}

	//--------------------------------------
	// Event Handlers
	//--------------------------------------

	private static void OnProductPurchased(BillingResult result) {
        if (result.isSuccess) {
            Debug.Log("Success Purchased Responce: " + result.response.ToString() + " " + result.message);
            Debug.Log(result.purchase.originalJson);

            OnProcessingPurchasedProduct(result.purchase);
        } else {
            Debug.Log("Failed Purchased Responce: " + result.response.ToString() + " " + result.message);
            Debug.Log(result.purchase.originalJson);

            // Runs on every failed purchase, before the ownership check, so it also runs when the
            // item below is then consumed and granted.
            GameManager.SharedGameManager.AndriodWebServiceBuySaleItemFail();

            // An already owned SKU is consumed here, which routes it through OnProductConsumed and
            // grants it.
            if (SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.IsProductPurchased(result.purchase.SKU) == true) {
                Debug.Log("Already Done : " + result.purchase.SKU);

                consume (result.purchase.SKU);
            }
        }
	}

	private static void OnProductConsumed(BillingResult result) {
		if(result.isSuccess) {
			// On failure nothing is granted and the item stays owned, so a later failed purchase
			// of it can still reach the consume step.
			OnProcessingConsumeProduct(result.purchase);
        } else {
            // Error
        }

        Debug.Log("Cousume Responce: " + result.response.ToString() + " " + result.message);
	}

	private static void OnBillingConnected(BillingResult result) {
		//unsubscribe for further events
		AndroidInAppPurchaseManager.ActionBillingSetupFinished -= OnBillingConnected;

		if(result.isSuccess) {
			//Store connection is Successful. Next we loading product and customer purchasing details
			SA_Singleton<AndroidInAppPurchaseManager>.instance.retrieveProducDetails();
			AndroidInAppPurchaseManager.ActionRetrieveProducsFinished += OnRetrieveProductsFinised;
		}

        Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
	}


	private static void OnRetrieveProductsFinised(BillingResult result) {
		//unsubscribe for further events
		AndroidInAppPurchaseManager.ActionRetrieveProducsFinished -= OnRetrieveProductsFinised;

		if(result.isSuccess) {
            // Set only after both setup and product retrieval succeed; on any failure isInited
            // stays false and Init is not blocked.
            _isInited = true;

			Debug.Log ("Loaded products names");
			foreach (GoogleProductTemplate product in SA_Singleton<AndroidInAppPurchaseManager>.instance.inventory.products) {
				Debug.Log (product.title);
				Debug.Log (product.originalJson);
			}

		} else {
			// Error
		}

        Debug.Log("Connection Responce: " + result.response.ToString() + " " + result.message);
	}

	
}
