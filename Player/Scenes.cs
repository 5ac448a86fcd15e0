// The Player's knowledge of the scenes: the root objects and the game's own components that each
// scene holds and that no code adds. No art, no positions, nothing the code makes itself.
using System;
using System.Linq;
using System.Text;
using UnityEngine;

public static class Scenes
{
	/// Registers the scene set-ups and loads the first scene.
	public static void Start()
	{
		Engine.RegisterScene("OutGameScene", OutGame);
		Engine.RegisterScene("InGameScene", InGame);
		// The drop-rate run's own scene: the run, which reloads it for the next stage.
		Engine.RegisterScene("inGameScene-ResourcesDrop", () => Root("ResourcesDrop", "MahjongResourcesDropController"));
		Engine.LoadScene("OutGameScene");
		Engine.Frame();
	}

	static GameObject Root(string name, params string[] components)
	{
		GameObject go = new GameObject(name);
		foreach (string c in components)
			go.AddComponent(c);
		return go;
	}

	/// An object the scene holds under a root, by path A/B/C, with the game's components on it.
	static GameObject Part(string path, params string[] components)
	{
		string[] names = path.Split('/');
		Transform t = GameObject.Find(names[0]).transform;
		for (int i = 1; i < names.Length; i++)
			t = t.FindChild(names[i]);
		foreach (string c in components)
			t.gameObject.AddComponent(c);
		return t.gameObject;
	}

	static void MonoOut()
	{
		Root("Mono_Out", "DeleteComponent", "DeleteBasket", "FontData", "ReloadAssetBundle", "Object_Instantiate",
			"OutGame_Mono", "Tutorial_Mono", "FirstLoadAssetBundle", "StoreMoney_Mono");
	}

	static void OutGame()
	{
		MonoOut();
		// The server parts: GameManager calls the first two on Mono_Out; nothing adds the version check.
		Part("Mono_Out", "BSGameJewelControllerScript", "BSGamePaymentScripts", "BSLoadAssetBundleVersionController");
		// The sale-pack offers' controller finds the quest screen and the status bar under "UIPanel".
		Part("UIPanel/UI_Quest");
		Part("UIPanel/UI_StatusBar");
		Root("UI_WebServiceController", "BSWebServiceEventController");
		Part("UI_Scenario", "Scenario_Mono");
		Part("UI_Quest_Confirm", "Quest_Mono");
		Part("UI_Quest/Quest_Item/Quest_ItemList", "Quest_ItemScroll");
		Part("UI_Language/Language_List", "Language_Mono");
		Part("UI_ItemStore/ItemStore_List", "ItemStore_Scroll");
		Part("UI_ItemStore/ItemStore_Confirm", "ItemStore_Mono");
		Part("UI_WeaponStore/WeaponStore_WeaponList", "WeaponStore_Scroll");
		Part("UI_WeaponStore/WeaponStore_Popup/WeaponStore_Popup_MaterialScroll", "WeaponStore_Scroll");
		Part("UI_CharacterStore/CharacterStore_List", "CharacterStore_Scroll");
		// The list's selection frame holds no button: the list's buttons are read as characters by name.
		Part("UI_CharacterStore/CharacterStore_List/CharacterStore_Select").Bare = true;
		Part("UI_InAppStore/InAppStore_Confirm", "InAppStore_Mono");
		Part("UI_StoreGage", "StoreGage_Mono");
		// The back button's message is set by each screen; the scene points it at Mono_Out.
		Part("UI_Back").GetComponent<tk2dButton>().targetObject = GameObject.Find("Mono_Out");
		// Art the zone map counts: each zone sprite's attach points, a mark, label and point a stage.
		int[] stages = { 22, 32, 42, 42, 42 };
		for (int z = 0; z < stages.Length; z++)
		{
			string[] points = new string[stages[z] * 3];
			for (int i = 0; i < points.Length; i++)
				points[i] = new[] { "ZoneMap_Mark_", "ZoneMap_Label_", "ZoneMap_Point_" }[i % 3] + i / 3;
			tk2dSpriteAttachPoint.Points["ZoneMap_" + z] = points;
		}
		Root("OutGameUI_Starter", "OutGameUI_Starter");
	}

	static void InGame()
	{
		MonoOut();
		Root("Mono", "Object_Instantiate", "InGameUI_Mono");
		Root("InGameUI_Starter", "InGameUI_Starter");
		Root("go_GameObject", "StageMainController");
		Root("go_ObjContainer", "AdvanceMahjongClass");
		// The shuffle countdown counts down from the label's scene text.
		Part("UI_Shuffle/Shuffle_Time").GetComponent<tk2dTextMesh>().text = "5";
		foreach (string tile in new[] { "NewShadowMahjongPrefab_A", "NewShadowMahjongPrefab_B", "MahjongPrefab_Advance_A", "GreyMahjongPrefab_A" })
			AssetBundle.PrefabComponents["BS_tk2d_SC_" + tile] = new[] { "AdvanceMahjongClass" };
		// The Kraken's right (A) and left (B) parts; a tap on a side goes to its handler.
		AssetBundle.PrefabComponents["BS_BossKrakenbody_A"] = new[] { "BossKrakenBodyController" };
		AssetBundle.PrefabComponents["BS_BossKrakenbodyHead_A"] = new[] { "BossKrakenSkeletonController" };
		AssetBundle.PrefabComponents["BS_BossKrakenbody_B"] = new[] { "BossKrakenLeftBodyController" };
		AssetBundle.PrefabComponents["BS_BossKrakenbodyHead_B"] = new[] { "BossKrakenLeftSkeletonController" };
		foreach (string side in new[] { "A", "B" })
			foreach (string part in new[] { "BS_BossKrakenbody_", "BS_BossKrakenbodyHead_" })
				AssetBundle.PrefabButtons[part + side] = side == "A" ? "OnTouchBossRightKraken" : "OnTouchBossLeftKraken";
		for (int i = 1; i <= 3; i++)
		{
			AssetBundle.PrefabComponents["BS_BurnSpritePrefabs_" + i] = new[] { "BurnSpriteClass" };
			AssetBundle.PrefabButtons["BS_BurnSpritePrefabs_" + i] = "OnClickBurnSprite";
		}
		// A phantom is a tile look-alike: the tap's destroy effect reads its tile data.
		AssetBundle.PrefabComponents["BS_tk2d_SC_PhantomsPrefab_A"] = new[] { "SkillPhantomMahjongClass", "AdvanceMahjongClass" };
		AssetBundle.PrefabComponents["BS_BatAniRightLeftPrefabs_A"] = new[] { "BatAttackSpriteClass" };
		AssetBundle.PrefabButtons["BS_BatAniRightLeftPrefabs_A"] = "OnClickBatSprite";
		AssetBundle.PrefabComponents["BS_tk2d_BossEffect_MagicCircle_Sprite"] = new[] { "InGameBossEffectCommonClass" };
		AssetBundle.PrefabComponents["EfferitFireAttack_A"] = new[] { "FireAttackSpriteClass" };
		AssetBundle.PrefabButtons["EfferitFireAttack_A"] = "OnClickFireSprite";
		AssetBundle.PrefabTags["BS_tk2d_SC_NewShadowMahjongPrefab_B"] = "MahjongPrefabsTag";
		AssetBundle.PrefabTags["BS_MahjongSelectAnimationPrefs_A"] = "SelectAnimationSprTag";
	}

	/// An object by name (the first active one, else any) or by path A/B/C from a root.
	public static GameObject Find(string path)
	{
		string[] parts = path.Split('/');
		// name#k: the k-th of the objects on the screen that bear that name, in the order tree prints them.
		int hash = path.LastIndexOf('#'), k;
		if (hash > 0 && int.TryParse(path.Substring(hash + 1), out k))
			return Engine.Roots.SelectMany(r => r.GetComponentsInChildren<Transform>())
				.Where(t => t.name == path.Substring(0, hash)).ElementAt(k - 1).gameObject;
		GameObject found = null;
		foreach (GameObject root in Engine.Roots)
		{
			if (parts.Length > 1)
			{
				if (root.name != parts[0]) continue;
				Transform t = root.transform;
				for (int i = 1; i < parts.Length && t != null; i++)
					t = Child(t, parts[i]);
				if (t != null) return t.gameObject;
				continue;
			}
			GameObject hit = Search(root.transform, path);
			if (hit != null && hit.activeInHierarchy) return hit;
			if (found == null) found = hit;
		}
		if (found == null) throw new ArgumentException("no object " + path);
		return found;
	}

	static Transform Child(Transform t, string name)
	{
		foreach (Transform c in t)
			if (c.name == name) return c;
		return null;
	}

	static GameObject Search(Transform t, string name)
	{
		if (t.name == name && t.gameObject.activeInHierarchy) return t.gameObject;
		GameObject inactive = t.name == name ? t.gameObject : null;
		foreach (Transform c in t)
		{
			GameObject hit = Search(c, name);
			if (hit != null && hit.activeInHierarchy) return hit;
			if (inactive == null) inactive = hit;
		}
		return inactive;
	}

	/// The screen as text: the active objects with their sprite, text and button message.
	public static string Tree(string root)
	{
		StringBuilder sb = new StringBuilder();
		// A hidden object is not on the screen.
		if (root != null) { GameObject go = Find(root); if (go.activeInHierarchy) Print(go.transform, 0, sb); }
		else
		{
			foreach (GameObject go in Engine.Roots) if (go.activeSelf) Print(go.transform, 0, sb);
			foreach (string drawn in GUI.Drawn) sb.Append(drawn).Append('\n');
		}
		return sb.ToString();
	}

	// GetComponent of an outside type adds a blank one; reading the screen must not.
	static T Attached<T>(GameObject go) where T : Component
	{
		T[] all = go.GetComponents<T>();
		return all.Length > 0 ? all[0] : null;
	}

	// A particle system: what it emitted and painted and the settings that are not as it starts.
	static void Particles(ParticlePlayground.PlaygroundParticlesC ps, StringBuilder sb)
	{
		sb.Append(" particles=").Append(ps.emitted.Count);
		if (ps.painted.Count > 0) sb.Append(" painted=").Append(ps.painted.Count);
		if (!ps.emit) sb.Append(" emit=off");
		if (!ps.calculate) sb.Append(" calculate=off");
		if (ps.overflowOffset != Vector3.zero) sb.Append(" overflow=").Append(ps.overflowOffset.ToString());
		if (ps.manipulators[0].strength != 1) sb.Append(" strength=").Append(ps.manipulators[0].strength.ToString("F2"));
		if (ps.loadFrom != 0) sb.Append(" snapshot=").Append(ps.loadFrom);
	}

	static void Print(Transform t, int depth, StringBuilder sb)
	{
		GameObject go = t.gameObject;
		sb.Append(' ', depth * 2).Append(go.name);
		tk2dBaseSprite sprite = Attached<tk2dBaseSprite>(go);
		if (sprite != null) sb.Append(" sprite=").Append(sprite.spriteName);
		tk2dTextMesh text = Attached<tk2dTextMesh>(go);
		if (text != null) sb.Append(" text=\"").Append(text.text).Append('"');
		tk2dButton button = Attached<tk2dButton>(go);
		if (button != null) sb.Append(" button=").Append(button.messageName);
		if (t.localEulerAngles != Vector3.zero) sb.Append(" rot=").Append(t.localEulerAngles);
		ParticlePlayground.PlaygroundParticlesC ps = Attached<ParticlePlayground.PlaygroundParticlesC>(go);
		if (ps != null) Particles(ps, sb);
		sb.Append('\n');
		foreach (Transform c in t)
			if (c.gameObject.activeSelf) Print(c, depth + 1, sb);
	}
}
