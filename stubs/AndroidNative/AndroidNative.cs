// Stand-in for Stan's Android Native plug-in: Google Play games sign-in that connects, kept and logged achievements and scores, and billing that answers unpaid.
using System;
using System.Collections.Generic;
using UnionAssets.FLE;
using UnityEngine;

/// The one instance lives on a kept scene object named after the class, made when first asked for.
public class SA_Singleton<T> : EventDispatcher where T : MonoBehaviour
{
	static T _instance;

	public static T instance
	{
		get
		{
			if (_instance == null)
			{
				GameObject go = new GameObject(typeof(T).Name);
				DontDestroyOnLoad(go);
				_instance = go.AddComponent<T>();
			}
			return _instance;
		}
	}

	public static bool IsDestroyed { get { return (object)_instance != null && _instance == null; } }
}

public class GooglePlayResult
{
	public bool isSuccess = true;
	public string message = "OK";
}

public class GP_GamesResult : GooglePlayResult
{
	public string achievementId;
}

public class GooglePlayConnectionResult
{
	public bool IsSuccess = true;
	public int code;
}

public class GPGameRequest { }

public class GooglePlayGiftRequestResult { }

public class GPAchievement
{
	public string id;
	public bool unlocked;
}

public class GooglePlayConnection : SA_Singleton<GooglePlayConnection>
{
	public static Action<GooglePlayConnectionResult> ActionConnectionResultReceived;
	// Kept by the instance, so a restart (a new kept object) starts disconnected.
	int connectionState = 1;

	/// The game's GPConnectionState (declared in the game assembly, so looked up by name).
	public static dynamic state
	{
		get
		{
			foreach (System.Reflection.Assembly a in AppDomain.CurrentDomain.GetAssemblies())
			{
				Type t = a.GetType("GPConnectionState");
				if (t != null) return Enum.ToObject(t, instance.connectionState);
			}
			return instance.connectionState;
		}
	}

	public void connect()
	{
		// Connects at once, with a success result and no sign-in. The real plug-in signs in
		// through Google Play services and reports the result later.
		connectionState = 3;
		Debug.Log("GooglePlay: connected");
		if (ActionConnectionResultReceived != null) ActionConnectionResultReceived(new GooglePlayConnectionResult());
		dispatch("player_connected");
	}

	public void disconnect()
	{
		connectionState = 1;
		Debug.Log("GooglePlay: disconnected");
		dispatch("player_disconnected");
	}
}

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
	public static Action<GooglePlayGiftRequestResult> ActionSendGiftResultReceived;
	public static Action<List<GPGameRequest>> ActionGameRequestsAccepted;
	public static Action<List<GPGameRequest>> ActionPendingGameRequestsDetected;
	public static Action<List<string>> ActionAvailableDeviceAccountsLoaded;
	public static Action<string> ActionOAuthTokenLoaded;

	public List<GPAchievement> achievements = new List<GPAchievement>();
	public Dictionary<string, long> scores = new Dictionary<string, long>();

	GPAchievement Achievement(string id)
	{
		GPAchievement a = achievements.Find(x => x.id == id);
		if (a == null) achievements.Add(a = new GPAchievement { id = id });
		return a;
	}

	public void reportAchievementById(string id)
	{
		Achievement(id).unlocked = true;
		Debug.Log("GooglePlay: achievement unlocked " + id);
		dispatch("achievement_updated", new GP_GamesResult { achievementId = id });
	}

	public void RevealAchievement(string id)
	{
		Achievement(id);
		Debug.Log("GooglePlay: achievement revealed " + id);
	}

	public void ResetAllAchievements()
	{
		achievements.Clear();
		Debug.Log("GooglePlay: achievements reset");
	}

	public void LoadAchievements() { dispatch("achievements_loaded", new GooglePlayResult()); }

	/// <summary>
	/// This only logs. No Google Play achievements screen opens here, unlike the real call.
	/// </summary>
	public void ShowAchievementsUI() { Debug.Log("GooglePlay: achievements UI (" + achievements.Count + " achievements)"); }

	public void SubmitScoreById(string leaderboardId, long score)
	{
		scores[leaderboardId] = score;
		Debug.Log("GooglePlay: score " + score + " submitted to " + leaderboardId);
		dispatch("score_submited", new GooglePlayResult());
	}

	public void LoadLeaderBoards() { dispatch("leaderboards_loaded", new GooglePlayResult()); }

	/// <summary>
	/// This only logs. The real call opens the Google Play leaderboard screen.
	/// </summary>
	public void ShowLeaderBoardById(string leaderboardId) { Debug.Log("GooglePlay: leaderboard UI " + leaderboardId); }

	/// <summary>
	/// The body is empty, so ActionOAuthTokenLoaded never fires in this stub. The real call
	/// requests the token and reports it.
	/// </summary>
	public void LoadToken() { }

	public void RetrieveDeviceGoogleAccounts() { }
}

public class GooglePlusAPI : SA_Singleton<GooglePlusAPI>
{
	public void ClearDefaultAccount() { }
}

public class GoogleProductTemplate
{
	public string SKU;
	public string title;
	public string originalJson;
}

public class GooglePurchaseTemplate
{
	public string SKU;
	public string originalJson;
	public GooglePurchaseTemplate(string sku) { SKU = sku; originalJson = "{\"productId\":\"" + sku + "\"}"; }
}

public class BillingResult
{
	public int response;
	public string message;
	public GooglePurchaseTemplate purchase;
	public bool isSuccess { get { return response == 0; } }
	public BillingResult(int response, string message, GooglePurchaseTemplate purchase = null)
	{
		this.response = response;
		this.message = message;
		this.purchase = purchase;
	}
}

public class AndroidInventory
{
	public List<GoogleProductTemplate> products = new List<GoogleProductTemplate>();
	public List<GooglePurchaseTemplate> purchases = new List<GooglePurchaseTemplate>();
	public bool IsProductPurchased(string sku) { return purchases.Exists(p => p.SKU == sku); }
}

/// Answers unpaid: every purchase fails as if the user cancelled, unless a test sets AnswerPaid.
public class AndroidInAppPurchaseManager : SA_Singleton<AndroidInAppPurchaseManager>
{
	/// Set only by a test: purchases then succeed and can be consumed.
	public static bool AnswerPaid;

	public static Action<BillingResult> ActionBillingSetupFinished;
	public static Action<BillingResult> ActionRetrieveProducsFinished;
	public static Action<BillingResult> ActionProductPurchased;
	public static Action<BillingResult> ActionProductConsumed;

	public AndroidInventory inventory = new AndroidInventory();
	readonly List<string> skus = new List<string>();
	bool productsPending;

	static void Raise(Action<BillingResult> action, BillingResult result) { if (action != null) action(result); }

	public void addProduct(string sku) { skus.Add(sku); }

	/// <summary>
	/// Setup succeeds at once and the key goes unused. The real setup first binds to Google Play
	/// billing and can fail.
	/// </summary>
	public void loadStore(string key) { Raise(ActionBillingSetupFinished, new BillingResult(0, "Setup successful.")); }

	/// Answers on the next frame, as the store does.
	public void retrieveProducDetails() { productsPending = true; }

	void Update()
	{
		if (!productsPending) return;
		productsPending = false;
		inventory.products.Clear();
		foreach (string sku in skus)
			inventory.products.Add(new GoogleProductTemplate { SKU = sku, title = sku, originalJson = "{\"productId\":\"" + sku + "\"}" });
		Raise(ActionRetrieveProducsFinished, new BillingResult(0, "OK"));
	}

	/// <summary>
	/// Answers at once with no purchase screen. The real call opens Google Play's purchase flow and
	/// reports when the user finishes.
	/// </summary>
	public void purchase(string sku)
	{
		GooglePurchaseTemplate p = new GooglePurchaseTemplate(sku);
		Debug.Log("Billing: purchase " + sku + (AnswerPaid ? " paid" : " not paid"));
		if (AnswerPaid)
		{
			inventory.purchases.Add(p);
			Raise(ActionProductPurchased, new BillingResult(0, "OK", p));
		}
		else Raise(ActionProductPurchased, new BillingResult(1, "User canceled.", p));
	}

	public void consume(string sku)
	{
		GooglePurchaseTemplate p = inventory.purchases.Find(x => x.SKU == sku);
		if (p == null) { Raise(ActionProductConsumed, new BillingResult(8, "Item not owned.", new GooglePurchaseTemplate(sku))); return; }
		inventory.purchases.Remove(p);
		Raise(ActionProductConsumed, new BillingResult(0, "OK", p));
	}
}
