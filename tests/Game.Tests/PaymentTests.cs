/*
 * Covers jewel packs bought with money and goods bought with jewels: billing answers as a canceled
 * purchase unless AnswerPaid is set, and the server GameServer starts holds each user's jewel
 * balance. ToWorldMapWithJewels writes a fresh user into a new data folder, pays the requested
 * tiers to the server and only then boots, so the game reads the balance at start. Server and
 * Balance query that server directly, letting tests compare it with the game's own count and
 * screen.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using UnityEngine;
using Xunit;
using static StoreTests;

// In-app store and jewel balance and payment records: billing answers unpaid unless a test says
// otherwise, and the payment server stand-in keeps the jewels.
public class PaymentTests
{
	static GameManager GM { get { return GameManager.SharedGameManager; } }

	/// A request to the payment server stand-in, as the game words it.
	internal static string Server(string request)
	{
		using (HttpClient http = new HttpClient())
			return http.GetStringAsync(Environment.GetEnvironmentVariable("GAME_SERVER") + "/paymentsreceipt/index.php/main/" + request).Result;
	}

	/// <summary>
	/// The balance is the third comma-separated field of the reply.
	/// </summary>
	internal static int Balance(string user) { return int.Parse(Server("getJewelCount/" + user + "/3/11/a/b").Split(',')[2]); }

	/// A save with the tutorials done, `gold` and a user of the test's own, for whom the server holds the
	/// jewels of the paid `tiers` (1: 5, 2: 30); ends on the world map. Returns the user.
	internal static string ToWorldMapWithJewels(int gold, params int[] tiers)
	{
		string data = Harness.NewDataFolder(), user = "Android" + Guid.NewGuid().ToString("N");
		PlayerPrefs.Folder = data;
		// With the flag at 1 and this user string saved, the game reads this user back at boot.
		PlayerPrefs.SetInt("ZALVANO-UserData-ID", 1);
		PlayerPrefs.SetString("ZALVANO-UserData-ID-Data", user);
		Harness.Network(true);
		foreach (int tier in tiers)
			Server("paymentEvent/" + user + "/" + tier + "/3/11/12345678/123456789");
		ToWorldMap(gold, null, data);
		return user;
	}

	/// What the game prints while the commands run.
	internal static string Logged(params string[] commands)
	{
		// The console is redirected for the commands and restored even when one throws.
		TextWriter console = Console.Out;
		StringWriter log = new StringWriter();
		Console.SetOut(log);
		try { Harness.Run(commands); }
		finally { Console.SetOut(console); }
		return log.ToString();
	}

	static string Jewels() { return PlayTests.Text(Screen("UI_StatusBar"), "StatusBar_JewelNum"); }

	[Fact]
	public void AJewelPackAnswersUnpaidAndGrantsNothing()
	{
		string user = ToWorldMapWithJewels(100);
		// Hits already sent are counted first so only the ones this test causes are checked.
		int hits = GoogleAnalytics.Client.Hits.Count;
		Harness.Run("click StatusBar_JewelRecharge", "wait 12");
		Assert.Contains("Failed Purchased Responce: 1 User canceled.", Logged("click InAppStore_Jewel_Buy", "wait 2"));
		Assert.Equal(0, Balance(user));
		Assert.Equal(0, GM.GetJewelAmount());
		Assert.Equal("0", Jewels());
		Assert.DoesNotContain(GoogleAnalytics.Client.Hits.Skip(hits), h => h.StartsWith("transaction"));
		Assert.True(Enabled("InAppStore_Jewel_Buy"));
	}

	[Fact]
	public void APaidJewelPackIsRecordedWithTheServerWhoseBalanceTheStoreShows()
	{
		string user = ToWorldMapWithJewels(100);
		int hits = GoogleAnalytics.Client.Hits.Count;
		Harness.Run("click StatusBar_JewelRecharge", "wait 12");
		AndroidInAppPurchaseManager.AnswerPaid = true;
		// AnswerPaid is reset in finally so a failing run does not leave billing paid for the next
		// test.
		try { Harness.Run("click InAppStore_Jewel_Buy#2", "wait 2"); }
		finally { AndroidInAppPurchaseManager.AnswerPaid = false; }
		// jewel_30: the purchase is recorded as the second tier, which the server pays in 30 jewels.
		Assert.Equal(30, Balance(user));
		Assert.Equal(30, GM.GetJewelAmount());
		Assert.Equal("30", Jewels());
		string[] sent = GoogleAnalytics.Client.Hits.Skip(hits).ToArray();
		Assert.Contains(sent, h => h.StartsWith("transaction ") && h.Contains("Google Play Store InApp"));
		Assert.Contains(sent, h => h.StartsWith("item ") && h.Contains("30 Jewels"));
	}

	[Fact]
	public void GoldBoughtWithJewelsLowersTheServerBalance()
	{
		string user = ToWorldMapWithJewels(100, 2);
		// The balance was fetched for the player's user at start.
		Assert.Equal("30", Jewels());
		// Gold pack 2 takes 5 jewels for 5000 gold after the confirm: gold 100 becomes 5100 and
		// the balance 30 becomes 25.
		Harness.Run("click StatusBar_GoldRecharge", "wait 12", "click InAppStore_Gold_Buy#2", "wait 1");
		Assert.Contains("text=\"Text 7\"", Screen("InAppStore_ConfirmLabel"));
		Harness.Run("click InAppStore_ConfirmYes", "wait 2");
		Assert.Equal(5100, GM.GetPlayerGold());
		Assert.Equal(25, Balance(user));
		Assert.Equal("25", Jewels());
		Assert.Contains("StatusBar_HaveGold sprite= text=\"5,100\"", Screen("UI_StatusBar"));
		Assert.True(Enabled("InAppStore_Gold_Buy"));
	}

	[Fact]
	public void TokensBoughtWithJewelsLowerTheServerBalance()
	{
		string user = ToWorldMapWithJewels(100, 2);
		// Token pack 4 takes 20 of the 30 jewels, leaving 10, and the token count reads 50.
		Harness.Run("click StatusBar_Recharge", "wait 12", "click InAppStore_Bullet_Buy#4", "wait 1", "click InAppStore_ConfirmYes", "wait 2");
		Assert.Equal(50, GM.GetToken());
		Assert.Equal(10, Balance(user));
		Assert.Equal("50", PlayTests.Text(Screen("UI_StatusBar"), "StatusBar_TokenNum"));
	}

	[Fact]
	public void TooFewJewelsGetTheStoresRefusalAndNothing()
	{
		string user = ToWorldMapWithJewels(100, 1);
		// Gold pack 3 costs more than the 5 jewels held, so the refusal shows and gold and balance
		// stay.
		Harness.Run("click StatusBar_GoldRecharge", "wait 12", "click InAppStore_Gold_Buy#3", "wait 1", "click InAppStore_ConfirmYes", "wait 2");
		Assert.Contains("text=\"Text 21\"", Screen("InAppStore_ConfirmLabel"));
		Assert.Equal(100, GM.GetPlayerGold());
		Assert.Equal(5, Balance(user));
		// A tap anywhere dismisses the refusal and the buy button works again.
		Harness.Run("mouse 10 10 down", "wait 1");
		Assert.True(Enabled("InAppStore_Gold_Buy"));
	}

	[Fact]
	public void WithNoServerTheStoreGrantsNothingAfterAPaidOne()
	{
		string user = ToWorldMapWithJewels(100, 2);
		Harness.Run("click StatusBar_GoldRecharge", "wait 12", "click InAppStore_Gold_Buy", "wait 1", "click InAppStore_ConfirmYes", "wait 2");
		// Pack 1 takes one jewel for 1000 gold; with the network off the second confirm grants no
		// gold and takes no jewel.
		Assert.Equal(1100, GM.GetPlayerGold());
		Harness.Network(false);
		try { Harness.Run("click InAppStore_Gold_Buy", "wait 1", "click InAppStore_ConfirmYes", "wait 2"); }
		finally { Harness.Network(true); }
		Assert.Equal(1100, GM.GetPlayerGold());
		Assert.Equal(29, Balance(user));
		Assert.Equal("29", Jewels());
	}

	[Fact]
	public void TokensPastNinetyNineAreRefusedBeforeAnyJewelIsSpent()
	{
		string user = ToWorldMapWithJewels(100, 2);
		// Pack 2 would take 95 tokens past 99, so the refusal shows before any confirm and the
		// balance stays 30.
		GM.SetToken(95);
		Harness.Run("click StatusBar_Recharge", "wait 12", "click InAppStore_Bullet_Buy#2", "wait 1");
		Assert.Contains("text=\"Text 22\"", Screen("InAppStore_ConfirmLabel"));
		Harness.Run("mouse 10 10 down", "wait 2");
		Assert.Equal(95, GM.GetToken());
		Assert.Equal(30, Balance(user));
	}

	[Fact]
	public void TheUserIdIsMadeOnceAndKept()
	{
		string data = Harness.NewDataFolder();
		Harness.Boot(data, true);
		Harness.Run("wait 2");
		// The first boot makes an id starting with Android and saves it; the second boot reads the
		// same one back.
		string user = PlayerPrefs.GetString("ZALVANO-UserData-ID-Data");
		Assert.StartsWith("Android", user);
		Harness.Boot(data, true);
		Harness.Run("wait 2");
		Assert.Equal(user, GM.get_UserID());
		Assert.Equal(user, PlayerPrefs.GetString("ZALVANO-UserData-ID-Data"));
	}
}
