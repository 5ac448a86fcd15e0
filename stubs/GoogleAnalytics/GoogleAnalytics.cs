// Stand-in for the Google Analytics plug-in: hits are kept in a list and printed as log lines.
using System.Collections.Generic;
using UnityEngine;

public static class GoogleAnalytics
{
	public static readonly GoogleAnalyticsClient Client = new GoogleAnalyticsClient();

	public static void StartTracking() { Debug.Log("Analytics: tracking started"); }
}

public class GoogleAnalyticsClient
{
	public readonly List<string> Hits = new List<string>();

	void Hit(string hit)
	{
		Hits.Add(hit);
		Debug.Log("Analytics: " + hit);
	}

	/// <summary>
	/// Hits are only stored and logged. Nothing is sent to Google Analytics, unlike the real
	/// client.
	/// </summary>
	public void SendScreenHit(string screenName) { Hit("screen " + screenName); }

	public void SendItemHit(string transactionId, string name, string sku, float price, int quantity, string category, string currency)
	{
		Hit("item " + transactionId + " " + name + " " + sku + " " + price + " x" + quantity + " " + category + " " + currency);
	}

	public void SendTransactionHit(string transactionId, string affiliation, string currency, float revenue, float tax, float shipping)
	{
		Hit("transaction " + transactionId + " " + affiliation + " " + currency + " " + revenue + " " + tax + " " + shipping);
	}
}
