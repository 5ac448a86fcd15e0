// Stand-in for the game's servers: the asset bundle host (assets.example), the payment server
// (payments.example) and the api host (api.example), one small HTTP program on 127.0.0.1.
// GAME_SERVER sends every URL the game builds here, so the path alone tells the requests apart.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public static class GameServer
{
	public const int Version = 1;

	// Every bundle key the game loads by name; files are named <Platform>_<Key>_Ver<N>.unity3d.
	public static readonly List<string> Keys = new List<string>(("Arrow_SkeletonData Arrow_Small_SkeletonData Ashley_SkeletonData " +
		"Aurora_SkeletonData BS_BatAniRightLeftPrefabs_A BS_BossKrakenbodyHead_A BS_BossKrakenbodyHead_B BS_BossKrakenbody_A " +
		"BS_BossKrakenbody_B BS_Combo_FirstNumberSpr BS_Combo_SecondNumberSpr BS_LeftShadowLeg BS_MahjongSelectAnimationPrefs_A " +
		"BS_RightShadowLeg BS_Spine_ComboTextImagePrefab BS_Spine_KrakenLeftHpBar_1 BS_Spine_KrakenRightHpBar_1 BS_Spine_MagicCircle_1 " +
		"BS_Spine_WeaponSkillEffect_1 BS_Undo_Red_Light_1 BS_Undo_Red_Light_2 BS_inGameMahjongLabelPrefabType_1 BS_tk2dBrokenglass_A " +
		"BS_tk2d_BossEffect_MagicCircle_Sprite BS_tk2d_SC_GreyMahjongPrefab_A BS_tk2d_SC_MahjongPrefab_Advance_A " +
		"BS_tk2d_SC_NewShadowMahjongPrefab_A BS_tk2d_SC_NewShadowMahjongPrefab_B BS_tk2d_SC_PhantomsPrefab_A " +
		"BS_tk2d_SC_Test_StageLayoutChangeButton_B ButtonCollection Buy_SkeletonData CharacterCollection CharacterShop_SkeletonData " +
		"CharacterShop_Tutorial_SkeletonData CharacterStoreCollection Continue_SkeletonData Credits_SkeletonData CutInCollection " +
		"CutInCollection_Boss CutInCollection_Monster CutInCollection_Player CutInLabelCollection CutInLabelCollection_Boss " +
		"CutInLabelCollection_Monster EffectCollection EquipmentCollection ExitQuest_SkeletonData GameMoney_SkeletonData " +
		"GameMoney_Tutorial_SkeletonData GatherCollection HP_SkeletonData InAppStoreCollection Inven_Layout_Light_SkeletonData " +
		"InventoryCollection ItemCollection ItemShop_SkeletonData ItemSlotCollection ItemSlot_SkeletonData ItemStoreCollection " +
		"Item_Slot_Light_SkeletonData Item_Tutorial_SkeletonData LifeRecharge_SkeletonData MessageWindow_SkeletonData No_SkeletonData " +
		"PauseCollection Pause_SkeletonData PortraitCollection QuestClear_SkeletonData QuestCollection QuestStart_SkeletonData " +
		"Rank_SkeletonData ResultCollection Retry_SkeletonData ScenarioReplayCollection ScenarioReplay_SkeletonData " +
		"Setting_Effect_SkeletonData Setting_SkeletonData Shop_BackGround_SkeletonData Shop_SkeletonData ShuffleCollection " +
		"Shuffling_SkeletonData SkillCollection SkillSelectCollection SkillSlotCollection SkillSlot_SkeletonData StatusBarCollection " +
		"StoreCollection StoreGageCollection StoreGage_Effect_SkeletonData TutorialCollection_3 TutorialCollection_6 " +
		"Tutorial_BigList_SkeletonData Tutorial_Bullet_SkeletonData Tutorial_Button_SkeletonData Tutorial_CharacterContentBox_SkeletonData " +
		"Tutorial_ContentBox_SkeletonData Tutorial_Finger_SkeletonData Tutorial_GoldBar_SkeletonData Tutorial_GoldBox_SkeletonData " +
		"Tutorial_ItemListSlot_SkeletonData Tutorial_ItemList_SkeletonData Tutorial_ItemSlot_SkeletonData Tutorial_Layout_SkeletonData " +
		"Tutorial_ShuffleBar_SkeletonData Tutorial_UpgradeIcon_SkeletonData Tutorial_WeaponCharacterSlot_SkeletonData " +
		"Tutorial_WeaponTxtBox_SkeletonData Unlock_SkeletonData WeaponCollection WeaponShop_SkeletonData WeaponShop_Tutorial_SkeletonData " +
		"WeaponStoreCollection Weapon_Light_SkeletonData WindowCollection WorldMapBGCollection WorldMapCloudCollection WorldMapCollection " +
		"WorldMap_SkeletonData Yes_SkeletonData ZoneMapCollection ZoneMapStage_SkeletonData English_MainFont Korean_MainFont " +
		"BS_E_Rock_1 BS_E_Rock_2 BS_E_Rock_4 BS_E_Rock_5 BS_E_Rock_7 BS_E_Rock_8 BS_BurnSpritePrefabs_1 BS_BurnSpritePrefabs_2 " +
		"BS_BurnSpritePrefabs_3").Split(' '));

	static GameServer()
	{
		for (int i = 2; i <= 10; i++) Keys.Add("BS_LunaticNight_BGM_" + i);
		for (int i = 1; i <= 12; i++) Keys.Add("BS_ZALVANO_INGAME_BG_" + i.ToString("00") + "_Sprite");
		for (int i = 0; i < 5; i++)
		{
			Keys.Add("ZoneMap_" + i + "_Collection");
			Keys.Add("ZoneMapPointCollection_" + i);
			Keys.Add("LayoutCollection_" + i);
			Keys.Add("ScenarioCollection" + (i + 1));
		}
	}

	// Jewel prices of the products (1-4 gold, 5-8 bullets, 9 the quest item slot) and jewels of the paid tiers.
	static readonly int[] Price = { 0, 1, 5, 10, 20, 1, 5, 10, 20, 10 };
	static readonly int[] Tier = { 0, 5, 30, 62, 400, 0 };
	const int TutorialGift = 5;
	// The passcodes the game's payment script sends with a paid tier.
	static readonly string[] Passcode = { "12345678", "123456789" };
	static readonly Dictionary<string, int> jewels = new Dictionary<string, int>();
	static readonly HashSet<string> gifted = new HashSet<string>();

	public static void Main(string[] args)
	{
		Console.WriteLine(Start(int.Parse(args[0])));
		Thread.Sleep(Timeout.Infinite);
	}

	/// Starts on a free loopback port and returns the base URL.
	public static string Start()
	{
		TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
		probe.Start();
		int port = ((IPEndPoint)probe.LocalEndpoint).Port;
		probe.Stop();
		return Start(port);
	}

	public static string Start(int port)
	{
		string url = "http://127.0.0.1:" + port + "/";
		HttpListener listener = new HttpListener();
		listener.Prefixes.Add(url);
		listener.Start();
		new Thread(() => { while (true) Answer(listener.GetContext()); }) { IsBackground = true }.Start();
		return url.TrimEnd('/');
	}

	static void Answer(HttpListenerContext c)
	{
		string path = c.Request.Url.AbsolutePath;
		string file = path.Substring(path.LastIndexOf('/') + 1);
		byte[] body = null;
		lock (jewels)
		{
			if (file == "ZALVANO-AssetBundleCount.bss") body = Text(Version.ToString());
			else if (file == "bundleLoadURL.php") body = Text("http://assets.example/bundles/");
			else if (file.EndsWith("AssetBundle.bss") || file.EndsWith("AssetBundleTest.bss"))
				body = Text(string.Join(",", Keys.ConvertAll(k => file.Substring(0, file.IndexOf("AssetBundle")) + "_" + k + "_Ver" + Version + ".unity3d")));
			else if (path.StartsWith("/bundles/")) body = new byte[16];
			else if (file == "ServerTimeRespones2.php") body = Text(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
			else if (path.Contains("/main/")) body = Payment(c.Request.LocalEndPoint.Port, path.Substring(path.IndexOf("/main/") + 6).Split('/'));
		}
		if (body == null) c.Response.StatusCode = 404;
		else
		{
			// A told length answers at once; a chunked reply waits on the loopback's delayed acknowledgement.
			c.Response.ContentLength64 = body.Length;
			c.Response.OutputStream.Write(body, 0, body.Length);
		}
		c.Response.Close();
	}

	// Answers ",<code>,<jewels>": 101 done, 403 a paid tier without the payment passcodes, 405 the balance cannot pay, 404 nothing to give, 406 no such product.
	// Each server (port) keeps its own users.
	static byte[] Payment(int port, string[] a)
	{
		string user = port + ":" + (a[0] == "paymentJewelItem" ? a[2] : a[0] == "paymentTimePotion" ? a[3] : a[0] == "tutorialPaid" ? a[2] : a[1]);
		jewels.TryGetValue(user, out int have);
		int code = 101, change = 0;
		switch (a[0])
		{
			case "getJewelCount": break;
			case "paymentJewelItem":
				int p = int.Parse(a[1]);
				if (p < 1 || p >= Price.Length) code = 406; else change = -Price[p];
				break;
			case "paymentTimePotion": change = -int.Parse(a[2]); break;
			case "tutorialPaid":
				if (gifted.Add(user)) change = TutorialGift; else code = 404;
				break;
			case "paymentEvent":
				int t = int.Parse(a[2]);
				if (a.Length < 7 || a[5] != Passcode[0] || a[6] != Passcode[1]) code = 403;
				else if (t < 1 || t >= Tier.Length) code = 406; else change = Tier[t];
				break;
			default: return null;
		}
		if (have + change < 0) code = 405;
		else if (code == 101) jewels[user] = have += change;
		return Text("," + code + "," + have);
	}

	static byte[] Text(string s) => Encoding.UTF8.GetBytes(s);
}
