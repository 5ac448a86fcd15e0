/*
 * Static helpers around the GoogleAnalytics client: a one-time tracking start, a persistent
 * increasing transaction ID, and item, screen and transaction hits.
 */
using UnityEngine;

public class GoogleAnalyticsManager : MonoBehaviour {
	private static bool isInit =false;
	
	public static void Init(){
		if( !isInit ) {
			GoogleAnalytics.StartTracking();
			isInit = true;
		}
	}
		
	/// <summary>
	/// Returns the stored counter (1 when none is stored) and saves the next value, so successive
	/// calls give 1, 2, 3 across sessions.
	/// </summary>
	public static string getTransaction(){
		string returnString="";
		
		int Transaction = 1;
		Transaction = EncryptedPlayerPrefs.GetInt("ZALVANO-TransactionID", 1);
		returnString = Transaction.ToString();
		EncryptedPlayerPrefs.SetInt("ZALVANO-TransactionID", Transaction+1);
		
		return returnString;
	}
	
	public static void SendItemHit(string transactionID, string name, float price, int quantity, string category){
		
		// name fills both of the two string parameters that follow the transaction ID.
		GoogleAnalytics.Client.SendItemHit(transactionID, name, name, price, quantity, category, string.Empty);
	}
	
	public static void SendScreenHit(string sceen){
		
		GoogleAnalytics.Client.SendScreenHit(sceen);
	}
	
	public static void SendTransactionHit(string id, string affiliation, float revenue){
		
		GoogleAnalytics.Client.SendTransactionHit(id, affiliation, string.Empty, revenue, 0, 0);
	}
}
