/*
 * Runs an inventory screen made of scene objects. It looks up the UI hierarchy once and, each time
 * the screen opens, attaches sprites, buttons and skeleton animations from asset bundles. It fills
 * three horizontal lists (weapons, equipment, items) and the equipped slots from GameManager data,
 * then strips most of those components again on some exits. The expected order is
 * firstSettingInventory once, then initInventory to request bundles, then setInventorySprite to
 * build components, which ends in callBackInitInventory. Clicking a list entry stores selectIndex
 * and slides a confirm panel in; its Yes/No handler reads isConfirm to decide what gets equipped.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using UnityEngine;
using Debug = UnityEngine.Debug;

public class Inventory
{		
	
	/// <summary>
	/// Used only in the list spacing formula (size.y / LIST_GAP) / size.y * 100, where the sprite
	/// height cancels out. The extra gap per entry is therefore 100 / 15 ≈ 6.667 for any nonzero
	/// template height.
	/// </summary>
	private const float LIST_GAP = 15.0f;
	/// <summary>
	/// Sorting order of the main window sprite. Every other sorting order set in this class lies
	/// between -3995 and -3890. Since higher orders draw on top in Unity, the window stays beneath
	/// all of them.
	/// </summary>
	const int STANDARD_LAYER = -4000;
	
	/// <summary>
	/// Root of the inventory UI, found by name in firstSettingInventory. Every other child lookup
	/// goes through its transform, so it must be assigned before any other method runs.
	/// </summary>
	GameObject go_Inventory;
	/// <summary>
	/// Yes/No confirm panel. Its resting localPosition sits 640 above its scene position;
	/// initInventoryConfirm subtracts 640 and onClickInventoryConfirm adds it back. Each opening
	/// must therefore be matched by exactly one close, or the offset accumulates.
	/// </summary>
	GameObject go_InventoryConfirm;
	/// <summary>
	/// Overlay holding the tutorial highlight skeletons. It is kept inactive except during tutorial
	/// setup, tutorial steps and teardown.
	/// </summary>
	GameObject go_InventoryTutorial;
	
	/// <summary>
	/// The three list containers. Each holds an inactive template child named "Inventory_List_"
	/// plus numbered clones, and its localPosition.x is what the drag methods move.
	/// </summary>
	GameObject go_EquipmentScroll;
	GameObject go_ItemScroll;
	GameObject go_WeaponScroll;
	
	/// <summary>
	/// Object named "Mono_Out". Every button set up here sends its message to this object, and it
	/// also carries the DeleteComponent and DeleteBasket used during teardown.
	/// </summary>
	GameObject go_Mono;
	/// <summary>
	/// Component on the same "Mono_Out" object, used to clone list templates. Its gameObject's
	/// DeleteBasket receives the clones being replaced.
	/// </summary>
	Object_Instantiate obj_Instantiate;

	/// <summary>
	/// Kind of pending confirmation: "weapon", "equipment" or "item", written by
	/// initInventoryConfirm. It keeps its last value after the panel closes, and onClickEquipChange
	/// still reads it then.
	/// </summary>
	string		isConfirm;
	/// <summary>
	/// For weapons this is the entry's position in the weapon table's key order. For equipment and
	/// items it is the parsed "Index" column of the matching row, so the same field holds two
	/// different kinds of number.
	/// </summary>
	int			selectIndex = 0;
	
	/// <summary>
	/// Holds the table position of the last equipped character after initInventoryCharacterList
	/// runs. The Next/Previous handler then steps it and clamps it to the range
	/// 0..characterList.Count-1.
	/// </summary>
	int			selectCharacter = 0;
	/// <summary>
	/// Table positions of purchased characters, in table order. It is null until
	/// callBackInitInventory calls initInventoryCharacterList, so character switching depends on
	/// that having run.
	/// </summary>
	List<int>	characterList = null;

	
	/// <summary>
	/// Per list, three kinds of drag state. The count holds the number of entries built, origin
	/// holds the list x at drag start, Pos1 holds the pointer value at drag start, and Pos2 holds
	/// the latest pointer value. A Pos1 of exactly 0 marks "no drag in progress".
	/// </summary>
	int scrollEquipmentNum = 0;
	float originEquipmentPos = 0;
	float moveEquipmentPos1 = 0;
	float moveEquipmentPos2 = 0;
	int scrollItemNum = 0;
	float originItemPos = 0;
	float moveItemPos1 = 0;
	float moveItemPos2 = 0;
	int scrollWeaponNum = 0;
	float originWeaponPos = 0;
	float moveWeaponPos1 = 0;
	float moveWeaponPos2 = 0;
	
	/// <summary>
	/// Empty finalizer; the scene cleanup happens in removeInventorySprite, not here.
	/// </summary>
	~Inventory()
	{
	}
	
	/// <summary>
	/// Builds all sprites, buttons and skeletons from bundles fetched with GetAssetBundle, then
	/// fills the screen through callBackInitInventory. The bundles it fetches are the ones listed
	/// by loadInventorySprite.
	/// </summary>
	public void setInventorySprite()
	{
		settingInventorySprite();	
	}
	
	/// <summary>
	/// Must run while "UI_Inventory" and "Mono_Out" are active, because GameObject.Find skips
	/// inactive objects. The child lookups through transform keep working after the root is
	/// deactivated.
	/// </summary>
	public void firstSettingInventory()
	{	
		// The root is found first and immediately hidden. It stays hidden until initInventory
		// activates it.
		go_Inventory 			= GameObject.Find("UI_Inventory");
		go_Inventory.SetActive(false);
		go_InventoryTutorial	= go_Inventory.transform.FindChild("Inventory_Tutorial").gameObject;
		go_InventoryTutorial.SetActive(false);
		
		// These three children are the same objects that later methods also reach by name through
		// go_Inventory, for example setInventoryWeaponListButton.
		go_EquipmentScroll	= go_Inventory.transform.FindChild("Inventory_EquipmentList").gameObject;
		go_ItemScroll	= go_Inventory.transform.FindChild("Inventory_ItemList").gameObject;
		go_WeaponScroll	= go_Inventory.transform.FindChild("Inventory_WeaponList").gameObject;
		
		go_InventoryConfirm	= go_Inventory.transform.FindChild("Inventory_Confirm").gameObject;		
		// Sets the panel's resting place 640 above its scene position, the offset
		// initInventoryConfirm undoes to show it. Calling this method twice would stack a second
		// 640.
		go_InventoryConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
		
		// Both fields point at the same "Mono_Out" object; the lookup happens twice.
		obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>();		
		go_Mono	= GameObject.Find("Mono_Out");
				
	}
	
	/// <summary>
	/// Shows the screen and passes the bundle list to AssetBundleManager. The screen's contents are
	/// filled later by setInventorySprite.
	/// </summary>
	public void initInventory()
	{			
		go_Inventory.SetActive(true);
		// Only registers the bundle names; no sprite is attached yet.
		loadInventorySprite();
	}
	
	/// <summary>
	/// While tutorial 8's status string is exactly "false", the tutorial is started and the buttons
	/// stay disabled. Any other value enables input, shows tip 0 and puts the tip layer "DOWN".
	/// completeInventoryTutorial sets the status to "true" and calls this again, so the second call
	/// takes the input branch.
	/// </summary>
	public void initInventoryButton()
	{
		if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			GameManager.SharedGameManager.InitTutorial(8);	
		}
		else
		{
			// setInventoryButton(true) also enables the Back control through SwitchBack.
			setInventoryButton(true);
			GameManager.SharedGameManager.InitTip(0, true);
			GameManager.SharedGameManager.SetTipLayer("DOWN");
		}
	}
	
	//=======Button Method=======
	public void onClickInventoryBack()
	{		
		// Locks every control before loading starts, so no further clicks land during the
		// transition. The teardown itself is in inventoryToZoneMap.
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
		setInventoryButton(false);
		setInventoryEquipEquipmentButton(false);
		setInventoryEquipItemButton(false);
		// The loading key names the follow-up step; this method performs no teardown of its own.
		GameManager.SharedGameManager.StartLoading("InventoryToZoneMap");
	}
	
	/// <summary>
	/// Strips the attached components while the root is still active, hides the screen, ends the
	/// tip and opens the zone map.
	/// </summary>
	public void inventoryToZoneMap()
	{
		// Releases EquipmentCollection and InventoryCollection as part of the cleanup.
		removeInventorySprite();
		go_Inventory.SetActive(false);
		GameManager.SharedGameManager.EndTip();
		GameManager.SharedGameManager.InitAnotherZoneMap();
	}
	
	/// <summary>
	/// Same input lock as onClickInventoryBack, but without the sound effect and with a different
	/// loading key.
	/// </summary>
	public void onClickInventoryWeaponStore()
	{
		setInventoryButton(false);
		setInventoryEquipEquipmentButton(false);
		setInventoryEquipItemButton(false);
		GameManager.SharedGameManager.StartLoading("InventoryToWeaponStore");
	}
	
	/// <summary>
	/// Unlike the zone-map and item-store exits, this hides the screen without calling
	/// removeInventorySprite. The attached sprites, buttons and skeletons stay on the objects.
	/// </summary>
	public void inventoryToWeaponStore()
	{
		go_Inventory.SetActive(false);
		GameManager.SharedGameManager.EndTip();
		GameManager.SharedGameManager.InitWeaponStore();
	}
	
	/// <summary>
	/// Locks input and starts loading toward the item store; the follow-up work is in
	/// inventoryToItemStore.
	/// </summary>
	public void onClickInventoryItemStore()
	{
		setInventoryButton(false);
		setInventoryEquipEquipmentButton(false);
		setInventoryEquipItemButton(false);
		GameManager.SharedGameManager.StartLoading("InventoryToItemStore");
	}
	
	/// <summary>
	/// Performs the same teardown as inventoryToZoneMap, but opens the item store instead.
	/// </summary>
	public void inventoryToItemStore()
	{
		removeInventorySprite();
		go_Inventory.SetActive(false);
		GameManager.SharedGameManager.EndTip();
		GameManager.SharedGameManager.InitItemStore();
	}

	/// <summary>
	/// Identifies the clicked weapon by comparing its current sprite name with each row's "Name"
	/// column. If several rows match, the last one wins. If none match, selectIndex keeps its
	/// previous value.
	/// </summary>
	public void onClickInventoryWeaponList(GameObject obj)
	{
		GameObject go 							 = null;
		tk2dSpriteDefinition spriteClickObject 	 = null;
		
		List<string> weaponNameList = new List<string>();		
		Dictionary<string, Dictionary<string, string>> dataDictionary = new Dictionary<string, Dictionary<string, string>>();
		dataDictionary = GameManager.SharedGameManager.GetAllWeaponDataTable();
		weaponNameList = new List<string>(dataDictionary.Keys);
		
		// The clicked object's own sprite is the weapon image, because callBackInitInventory sets
		// each clone's sprite to the weapon's "name".
		spriteClickObject = obj.GetComponent<tk2dSprite>().CurrentSprite;
		for(int i=0; i<weaponNameList.Count; i++)
		{			
			// Example: with key order [A, B, C] and the click matching B's Name, selectIndex
			// becomes 1. This is the same position that GetInventory(i) and GetEquipIndex use.
			if(dataDictionary[weaponNameList[i]]["Name"] == spriteClickObject.name)
			{
				selectIndex = i;
			}
		}
		
		// Purchased clones have Inventory_ListInfo switched off. Clones for unpurchased but
		// buildable weapons keep the template's state, so this child decides between equipping and
		// going to the store.
		go = obj.transform.FindChild("Inventory_ListInfo").gameObject;
		// An active info child sends the player to the weapon store instead of opening a
		// confirmation.
		if(go.activeSelf)
		{
			onClickInventoryWeaponStore();
		}
		else
		{
			// Clicking the weapon that is already equipped does nothing.
			if(GameManager.SharedGameManager.GetEquipIndex() != selectIndex)
			{
				go_WeaponScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();
				go_EquipmentScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
				go_ItemScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
				initInventoryConfirm("weapon");
			}	
		}		
	}
	
	/// <summary>
	/// Equipment icons are named "Equipment_" + Name. selectIndex takes the matching row's "Index"
	/// column, not its position. int.Parse throws if that column is not numeric.
	/// </summary>
	public void onClickInventoryEquipmentList(GameObject obj)
	{
		tk2dSpriteDefinition spriteClickObject 	 = null;
		
		List<string> equipNameList = new List<string>();		
		Dictionary<string, Dictionary<string, string>> dataDictionary = new Dictionary<string, Dictionary<string, string>>();
		dataDictionary = GameManager.SharedGameManager.GetAllEquipmentDataTable();
		equipNameList = new List<string>(dataDictionary.Keys);
		spriteClickObject = obj.transform.FindChild("Inventory_ListIcon").gameObject.GetComponent<tk2dSprite>().CurrentSprite;
		for(int i=0; i<equipNameList.Count; i++)
		{			
			// The icon sits on the child "Inventory_ListIcon", not on the clicked slot itself,
			// which shows the "slot-96x96" frame.
			if("Equipment_" + dataDictionary[equipNameList[i]]["Name"] == spriteClickObject.name)
			{
				// The last matching row wins; with no match, selectIndex keeps the value from the
				// previous click.
				selectIndex = int.Parse(dataDictionary[equipNameList[i]]["Index"]);
				Debug.Log("select Equipment index : " + selectIndex);
			}
		}
	
		// All three lists stop scrolling while the confirm panel is up, and the panel's Yes/No
		// handler restarts them.
		go_WeaponScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();
		go_EquipmentScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
		go_ItemScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
		initInventoryConfirm("equipment");		
	}
	
	/// <summary>
	/// Same lookup as the equipment handler but with the "Item_" prefix and the item table. The
	/// confirmation opens unconditionally, even if the item is already in a slot.
	/// </summary>
	public void onClickInventoryItemList(GameObject obj)
	{
		tk2dSpriteDefinition spriteClickObject 	 = null;
		
		List<string> itemNameList = new List<string>();		
		Dictionary<string, Dictionary<string, string>> dataDictionary = new Dictionary<string, Dictionary<string, string>>();
		dataDictionary = GameManager.SharedGameManager.GetAllItemDataTable();
		itemNameList = new List<string>(dataDictionary.Keys);
		spriteClickObject = obj.transform.FindChild("Inventory_ListIcon").gameObject.GetComponent<tk2dSprite>().CurrentSprite;
		for(int i=0; i<itemNameList.Count; i++)
		{			
			// The icon name must be exactly "Item_" plus the row's Name for a match, because
			// callBackInitInventory sets the icon that way.
			if("Item_" + dataDictionary[itemNameList[i]]["Name"] == spriteClickObject.name)
			{
				selectIndex = int.Parse(dataDictionary[itemNameList[i]]["Index"]);
				Debug.Log("select Item index : " + selectIndex);
			}
		}
		
		go_WeaponScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();
		go_EquipmentScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
		go_ItemScroll.GetComponent<Inventory_Scroll>().StopInventoryScroll();	
		initInventoryConfirm("item");		
	}
	
	/// <summary>
	/// Both confirm buttons send this message. The second '_'-separated part of the sender's name
	/// ("ConfirmYes" or "ConfirmNo") selects the branch, and isConfirm selects what gets equipped.
	/// </summary>
	public void onClickInventoryConfirm(GameObject obj)
	{
		SkeletonAnimation skele = null;
		string name				= string.Empty;
		int useEquipSlot		= 0;
		bool isEquip			= false;
		Dictionary<string, string> dataDictionary = new Dictionary<string, string>();
		
		// Example: "Inventory_ConfirmYes".Split('_')[1] is "ConfirmYes". A name without '_' would
		// throw.
		name = obj.name.Split('_')[1];
		// Character row of the equipped character; its "Slot" and "Item" columns give how many
		// equipment and item slots that character has.
		dataDictionary = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));		
		
		if(name == "ConfirmYes")
		{			
			switch(isConfirm)
			{
				// Weapons have a single slot, so Yes equips straight away.
				case "weapon":
					isEquip = true;
					GameManager.SharedGameManager.SetEquipInventory(selectIndex);
					refreshInventoryEquipWeapon();
					break;
				case "equipment":	
					// With one slot, the new equipment replaces slot 0 whether or not it is empty.
					// With more slots, it goes into the first slot whose "index" is "N".
					useEquipSlot = int.Parse(dataDictionary["Slot"]);
					if(useEquipSlot == 1)
					{
						isEquip = true;
						GameManager.SharedGameManager.SetEquipEquipment(0, selectIndex); 
						refreshInventoryEquipEquipment();
					}
					else
					{
						// Example: Slot "2", slot 0 filled and slot 1 "N". At i=0 the slot is not
						// "N"; at i=1 SetEquipEquipment(1, selectIndex) runs and the loop breaks.
						// A Slot of "0" skips the loop entirely.
						for(int i=0; i<useEquipSlot; i++)
						{
							dataDictionary = GameManager.SharedGameManager.GetEquipEquipment(i);
							if(dataDictionary["index"] == "N")
							{
								Debug.Log("change Equipment index : " + i);
								isEquip = true;
								GameManager.SharedGameManager.SetEquipEquipment(i, selectIndex); 
								refreshInventoryEquipEquipment();
								break;
							}
						}	
						// When every slot is full, only the equipment slot windows are enabled.
						// The player then picks one, and onClickEquipChange overwrites it;
						// isConfirm stays "equipment" for that call.
						if(isEquip == false)
						{
							Debug.Log("no change Index");
							setInventoryEquipEquipmentButton(true);
						}
					}
					break;
				case "item":
					// Same slot logic for items, with the count taken from the "Item" column and
					// up to three slot windows.
					useEquipSlot = int.Parse(dataDictionary["Item"]);
					if(useEquipSlot == 1)
					{
						isEquip = true;
						GameManager.SharedGameManager.SetNewEquipItem(0, selectIndex);
						refreshInventoryEquipItem();
					}
					else
					{
						for(int i=0; i<useEquipSlot; i++)
						{
							dataDictionary = GameManager.SharedGameManager.GetEquipItem(i);
							if(dataDictionary["index"] == "N")
							{
								isEquip = true;
								GameManager.SharedGameManager.SetNewEquipItem(i, selectIndex);		
								refreshInventoryEquipItem();
								break;
							}
						}
						// A full set of item slots leaves only the item windows clickable, and
						// onClickEquipChange handles that click.
						if(isEquip == false)
						{
							Debug.Log("no change Index");
							setInventoryEquipItemButton(true);
						}
					}
					break;
				default:
					break;
			}
		}
		else
		{					
			// No restores all input and restarts the three scrolls without changing any equipment.
			setInventoryButton(true);
			setInventoryEquipEquipmentButton(false);
			setInventoryEquipItemButton(false);
			go_WeaponScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();
			go_EquipmentScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();	
			go_ItemScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();	
		}
		
		// After a successful equip, input and scrolling are restored exactly as in the No branch.
		// In the all-slots-full case this block is skipped, so only the slot windows stay active.
		if(isEquip)
		{
			setInventoryButton(true);
			setInventoryEquipEquipmentButton(false);
			setInventoryEquipItemButton(false);
			go_WeaponScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();
			go_EquipmentScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();
			go_ItemScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();
		}
		
		// The panel slides back by the same 640 on every path through this method, even when a
		// slot still has to be chosen.
		go_InventoryConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
		// Both buttons have their animation name cleared and are reset. This way a press animation
		// does not carry over to the next time the panel appears.
		skele = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmYes").GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		skele = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmNo").GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
	}
	
	/// <summary>
	/// Reached from the slot windows. The slot number is the third '_' part of the sender's name:
	/// "Inventory_EquipmentWindow_1" gives slot 1. The table that gets written is chosen by
	/// isConfirm, not by the button.
	/// </summary>
	public void onClickEquipChange(GameObject obj)
	{
		string name				= string.Empty;
		// int.Parse below throws if the name has no numeric third part.
		name = obj.name.Split('_')[2];
		// A leftover "weapon" value falls to default, which writes nothing but still restores
		// input.
		switch(isConfirm)
		{
			case "equipment":
				GameManager.SharedGameManager.SetEquipEquipment(int.Parse(name), selectIndex); 
				refreshInventoryEquipEquipment();
				break;
			case "item":				
				GameManager.SharedGameManager.SetNewEquipItem(int.Parse(name), selectIndex);
				refreshInventoryEquipItem();
				break;
			default:
				break;
		}
		
		// Afterwards all input is enabled again and the three scrolls restart, the same restore
		// that onClickInventoryConfirm performs.
		setInventoryButton(true);
		setInventoryEquipEquipmentButton(false);
		setInventoryEquipItemButton(false);
		go_WeaponScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();
		go_EquipmentScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();	
		go_ItemScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll();	
	}

	/// <summary>
	/// Shared by the Next and Previous arrows. The second '_' part of the name picks the direction,
	/// and any other name just re-applies the current selection.
	/// </summary>
	public void onClickInventoryCharacterChange(GameObject obj)
	{
		GameObject go 				 	= null;
		tk2dSprite spriteCharacter 	 	= null;
		tk2dTextMesh nameTextCharacter	= null;
		string name						= null;
		Dictionary<string, string> dataDictionary = new Dictionary<string, string>();
		
		// Example: "Inventory_Next" yields "Next".
		name = obj.name.Split('_')[1];
		switch(name)
		{
			case "Next":
				selectCharacter ++;
				// Example: three purchased characters and selectCharacter 2; Next gives 3, which
				// the clamp pulls back to 2. An empty characterList makes the upper bound -1, and
				// the indexing below would then fail.
				selectCharacter = Mathf.Clamp(selectCharacter, 0, characterList.Count-1);
				break;
			case "Previous":
				selectCharacter --;
				selectCharacter = Mathf.Clamp(selectCharacter, 0, characterList.Count-1);
				break;
			default:
				break;
		}
		GameManager.SharedGameManager.SetEquipCharacter (selectCharacter);		
		// GetCharacter receives the table position stored in characterList, not the step counter
		// itself.
		dataDictionary = GameManager.SharedGameManager.GetCharacter(characterList[selectCharacter]);		
		go = go_Inventory.transform.FindChild("Inventory_Character").gameObject;
		spriteCharacter = go.GetComponent<tk2dSprite>();
		// Character sprites are named "Character_" + name + "_1" in CharacterCollection.
		spriteCharacter.SetSprite("Character_" + dataDictionary["name"] + "_1");
		
		// The language setting is a numeric string; Convert.ToInt32 throws on anything else.
		string debugString = GameManager.SharedGameManager.GetCurrentLanguage();										 
		int nowLanguage = Convert.ToInt32(debugString);										 
		// Values 0 and 1 both become column suffix "0", value 2 becomes "1", and so on. The name
		// then comes from "name0", "name1" and similar columns of the GetCharacter row.
		if(nowLanguage != 0)
		{
			nowLanguage--;	
		}										 
		string languageString = nowLanguage.ToString();	
		go = go_Inventory.transform.FindChild("Inventory_CharacterName").gameObject;
		nameTextCharacter = go.GetComponent<tk2dTextMesh>();
		// This reads the lower-case "name" column of GetCharacter, while callBackInitInventory
		// reads "Name" + suffix from the character data table.
		nameTextCharacter.text = dataDictionary["name" + languageString];		
	}
	
	/// <summary>
	/// Advances the tutorial highlights one step. Each case plays "Light_End" on the previous
	/// step's skeletons and "Light_Start" followed by looping "Light_Wait" on the next. The step
	/// order is EquipWeapon, WeaponList, Equipment, Item, then any other value as the final step.
	/// </summary>
	public void setInventoryTutorial(string value)
	{
		GameObject			go 								= null;
		SkeletonAnimation 	skele 							= null;
		// Needs the skeletons that settingInventorySprite adds only while tutorial 8's status is
		// "false"; without them GetComponent returns null and .state fails.
		go_InventoryTutorial.SetActive(true);
		switch(value)
		{
			// Nothing ends here, so this is the first step.
			case "EquipWeapon":	
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipWeapon").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				// SetAnimation replaces track 0 immediately. AddAnimation with delay 0 queues the
				// looping wait animation to follow once the start animation finishes.
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				break;
			case "WeaponList":
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipWeapon").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
					
				go = go_InventoryTutorial.transform.FindChild("Tutorial_WeaponList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				break;
			case "Equipment":
				go = go_InventoryTutorial.transform.FindChild("Tutorial_WeaponList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
					
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipmentList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_0").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_1").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				break;
			case "Item":
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipmentList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_0").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_1").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_ItemList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_0").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_1").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_2").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_Start", false);
				skele.state.AddAnimation(0, "Light_Wait", true, 0);
				break;
			// Final step: only ends the item list and item slot highlights and starts nothing new.
			default:
				go = go_InventoryTutorial.transform.FindChild("Tutorial_ItemList").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_0").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_1").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_2").gameObject; 
				skele = go.GetComponent<SkeletonAnimation>();
				skele.state.SetAnimation(0, "Light_End", false);
				break;
		}
	}
	
	/// <summary>
	/// Hides the overlay, clears the animation on all nine highlight skeletons, and marks tutorial
	/// 8 as "true". It then calls initInventoryButton, which now takes the branch that enables
	/// input.
	/// </summary>
	public void completeInventoryTutorial()
	{
		GameObject			go 								= null;
		SkeletonAnimation 	skele 							= null;
		
		// The overlay is hidden before the resets, so the cleared skeletons are never shown in
		// their reset pose.
		go_InventoryTutorial.SetActive(false);
		
		// Clearing AnimationName and calling Reset returns each skeleton to its setup state. A
		// later setInventoryTutorial call then starts from a clean track.
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipWeapon").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_WeaponList").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipmentList").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_0").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_1").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_ItemList").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_0").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_1").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_2").gameObject; 
		skele = go.GetComponent<SkeletonAnimation>();
		skele.AnimationName = null;
		skele.Reset();		
		
		// The status must be written before initInventoryButton runs, otherwise it would restart
		// the tutorial.
		GameManager.SharedGameManager.SetTutorialStatus(8, "true");
		initInventoryButton();
	}
	
	//=======Call Button Method=======
	private void setInventoryButton(bool value)
    {
		// Master switch for input. It covers the store buttons, the character arrows, every list
		// entry, the slot windows and the Back control.
		tk2dButton tempButton 	 	 = null;

		// These four objects only have a tk2dButton after settingInventorySprite; before that,
		// GetComponent returns null and the assignment fails.
		tempButton = go_Inventory.transform.FindChild("Inventory_ItemStore").gameObject.GetComponent<tk2dButton>();
		tempButton.enabled = value;
		tempButton = go_Inventory.transform.FindChild("Inventory_WeaponStore").gameObject.GetComponent<tk2dButton>();
		tempButton.enabled = value;		
		tempButton = go_Inventory.transform.FindChild("Inventory_Next").gameObject.GetComponent<tk2dButton>();
		tempButton.enabled = value;
		tempButton = go_Inventory.transform.FindChild("Inventory_Previous").gameObject.GetComponent<tk2dButton>();
		tempButton.enabled = value;
		// The slot window setters ignore the flag for slots beyond the character's count and
		// always disable those.
		setInventoryWeaponListButton(value);		
		setInventoryEquipmentListButton(value);
		setInventoryItemListButton(value);
		setInventoryEquipItemButton(value);
		setInventoryEquipEquipmentButton(value);
		
		// Back follows the same flag, so a locked screen cannot be left mid-action.
		GameManager.SharedGameManager.SwitchBack(value);
    }
	
	/// <summary>
	/// Enables or disables every direct child of the weapon list that has a tk2dButton. The
	/// template and all clones are covered, and children without a button are skipped.
	/// </summary>
	private void setInventoryWeaponListButton(bool value)
    {
		GameObject weaponList	 	 = null;
		tk2dButton tempButton 	 	 = null;
		
		weaponList = go_Inventory.transform.FindChild("Inventory_WeaponList").gameObject;
		
		// Iterating a Transform yields its direct children only, so buttons nested deeper are not
		// touched.
		foreach(Transform child in weaponList.transform)
		{
			tempButton = child.gameObject.GetComponent<tk2dButton>();
			if(tempButton != null)
			{
				tempButton.enabled = value;	
				tempButton = null;
			}
		}
    }
	
	
	/// <summary>
	/// Same as the weapon version, applied to the equipment list's children.
	/// </summary>
	private void setInventoryEquipmentListButton(bool value)
    {
		GameObject equipmentList = null;
		tk2dButton tempButton 	 = null;
		
		equipmentList = go_Inventory.transform.FindChild("Inventory_EquipmentList").gameObject;
		
		foreach(Transform child in equipmentList.transform)
		{
			tempButton = child.gameObject.GetComponent<tk2dButton>();
			if(tempButton != null)
			{
				tempButton.enabled = value;	
				tempButton = null;
			}
		}
    }
	
	/// <summary>
	/// Same as the weapon version, applied to the item list's children.
	/// </summary>
	private void setInventoryItemListButton(bool value)
    {
		GameObject itemList 	 = null;
		tk2dButton tempButton 	 = null;
		
		itemList = go_Inventory.transform.FindChild("Inventory_ItemList").gameObject;
		
		foreach(Transform child in itemList.transform)
		{
			tempButton = child.gameObject.GetComponent<tk2dButton>();
			if(tempButton != null)
			{
				tempButton.enabled = value;
				tempButton = null;
			}
		}
    }
	
	/// <summary>
	/// The character's "Slot" column decides how many equipment windows follow the flag. The rest,
	/// up to two, are always disabled.
	/// </summary>
	private void setInventoryEquipEquipmentButton(bool value)
    {
		tk2dButton tempButton 	 			 	 = null;
		int	useEquipSlot						 = 0;
		Dictionary<string, string> characterData = new Dictionary<string, string>();
		
		// Same lookup as in onClickInventoryConfirm: the equipped character's "index" leads to the
		// character table row.
		characterData = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));
		useEquipSlot = int.Parse(characterData["Slot"]);
		
		// Example: Slot "1" with value true enables window 0 and disables window 1. A Slot above 2
		// would look up a window that does not exist and fail.
		for(int i=0; i<useEquipSlot; i++)
		{
			tempButton = go_Inventory.transform.FindChild("Inventory_EquipmentWindow_" + i).gameObject.GetComponent<tk2dButton>();
			tempButton.enabled = value;
		}
		// Disabling runs even when value is true, so locked windows never become clickable.
		for(int i=useEquipSlot; i<2; i++)
		{
			tempButton = go_Inventory.transform.FindChild("Inventory_EquipmentWindow_" + i).gameObject.GetComponent<tk2dButton>();
			tempButton.enabled = false;
		}
    }
	
	/// <summary>
	/// Item version: the "Item" column gives the usable count, and windows up to index 2 beyond it
	/// are disabled.
	/// </summary>
	private void setInventoryEquipItemButton(bool value)
    {
		tk2dButton tempButton 	 			 	 = null;
		int	useEquipSlot						 = 0;
		Dictionary<string, string> characterData = new Dictionary<string, string>();
		
		characterData = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));
		// A value above 3 would look up "Inventory_EquipItemWindow_3", which is not used elsewhere
		// here.
		useEquipSlot = int.Parse(characterData["Item"]);
		for(int i=0; i<useEquipSlot; i++)
		{
			tempButton = go_Inventory.transform.FindChild("Inventory_EquipItemWindow_" + i).gameObject.GetComponent<tk2dButton>();
			tempButton.enabled = value;
		}
		// Example: Item "2" leaves window 2 disabled whatever the flag.
		for(int i=useEquipSlot; i<3; i++)
		{
			tempButton = go_Inventory.transform.FindChild("Inventory_EquipItemWindow_" + i).gameObject.GetComponent<tk2dButton>();
			tempButton.enabled = false;
		}
    }

	/// <summary>
	/// Redraws the equipped weapon image from the inventory row at GetEquipIndex; its "name" column
	/// is the sprite name in WeaponCollection.
	/// </summary>
	private void refreshInventoryEquipWeapon()
	{
		GameObject go 							 	 = null;
		tk2dSprite spriteEquipWeapon 			 	 = null;
		Dictionary<string, string> dataDictionary 	 = new Dictionary<string, string>();
		
		// Reads the index after SetEquipInventory has stored it, so the new weapon is shown.
		dataDictionary = GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex());		
		
		go = go_Inventory.transform.FindChild("Inventory_Weapon").gameObject;
		spriteEquipWeapon = go.GetComponent<tk2dSprite>();
		spriteEquipWeapon.SetSprite(dataDictionary["name"]);
	}
	
	/// <summary>
	/// Redraws both equipment slots from the stored equipment and the character's slot count.
	/// </summary>
	private void refreshInventoryEquipEquipment()
	{
		GameObject go 							 	 = null;
		tk2dSprite spriteEquipWeapon 			 	 = null;
		Dictionary<string, string> dataDictionary 	 = new Dictionary<string, string>();
		
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_Equipment_" + i).gameObject;
			spriteEquipWeapon = go.GetComponent<tk2dSprite>();
			// The character row is fetched again on every pass; it does not change inside the
			// loop.
			dataDictionary = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));		
			// Example: Slot "1" gives 1 > 0, so slot 1 gets the locked sprite here.
			if(i>int.Parse(dataDictionary["Slot"])-1)
			{
				spriteEquipWeapon.SetSprite("slot-126x126-locked");
			}
			// The stored slot decides the final sprite. "N" gives the locked sprite, and any other
			// index gives "Equipment_" + Name from the equipment table, even for a slot past the
			// count.
			dataDictionary = GameManager.SharedGameManager.GetEquipEquipment(i);		
			if(dataDictionary["index"] == "N")
			{
				spriteEquipWeapon.SetSprite("slot-126x126-locked");
			}
			else
			{	
				// Only the filled equipment slots are reactivated here; the item refresh does not
				// toggle activity.
				go.SetActive(true);
				spriteEquipWeapon.SetSprite("Equipment_" + GameManager.SharedGameManager.GetEquipmentDataTable(int.Parse(dataDictionary["index"]))["Name"]);
			}
		}
	}
	
	/// <summary>
	/// Redraws the three item slots and their count labels. An empty slot ("N") gets the locked
	/// sprite and a blank label.
	/// </summary>
	private void refreshInventoryEquipItem()
	{
		GameObject go 							 	 = null;
		tk2dSprite spriteEquipWeapon 			 	 = null;
		tk2dTextMesh textEquipWeapon 			 	 = null;
		int num										 = 0;
		Dictionary<string, string> dataDictionary 	 = new Dictionary<string, string>();
		
		for(int i=0; i<3; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipItem_" + i).gameObject;
			spriteEquipWeapon = go.GetComponent<tk2dSprite>();
			dataDictionary = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));		
			// Slots past the character's "Item" count start with the locked sprite; the stored
			// slot below can replace it.
			if(i>int.Parse(dataDictionary["Item"])-1)
			{
				spriteEquipWeapon.SetSprite("slot-126x126-locked");
			}
			dataDictionary = GameManager.SharedGameManager.GetEquipItem(i);		
			if(dataDictionary["index"] == "N")
			{
				spriteEquipWeapon.SetSprite("slot-126x126-locked");	
				go = go_Inventory.transform.FindChild("Inventory_EquipItemNum_" + i).gameObject;
				textEquipWeapon = go.GetComponent<tk2dTextMesh>();
				textEquipWeapon.text = string.Empty;		
			}	
			else
			{
				spriteEquipWeapon.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(dataDictionary["index"]))["Name"]);
				num = GameManager.SharedGameManager.GetItem(dataDictionary["index"]);
				// The shown count is clamped to [0, Amount]. Example: holding 12 with Amount 9
				// shows 9, and a negative count shows 0.
				num = Mathf.Clamp(num, 0, int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(dataDictionary["index"]))["Amount"]));
				go = go_Inventory.transform.FindChild("Inventory_EquipItemNum_" + i).gameObject;
				textEquipWeapon = go.GetComponent<tk2dTextMesh>();
				textEquipWeapon.text = num.ToString();			
			}
		}
	}
	
	/// <summary>
	/// Sets up and shows the confirm panel for one kind of selection. It records the kind in
	/// isConfirm, picks the label, locks all input, then slides the panel in.
	/// </summary>
	private void initInventoryConfirm(string str)
	{
		GameObject go			 	 = null;
		tk2dTextMesh textWeapon 	 = null;
		
		// Must be stored before the panel can be answered, because both confirm handlers branch on
		// it.
		isConfirm = str;
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmLabel").gameObject;
		textWeapon = go.GetComponent<tk2dTextMesh>();
		// The label text comes from the text table entry for the kind, in the column named by
		// GetCurrentLanguageValue.
		switch(str)
		{
			case "weapon":
				textWeapon.text 	= GameManager.SharedGameManager.GetTextDataTable("2")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			case "equipment":
				textWeapon.text 	= GameManager.SharedGameManager.GetTextDataTable("3")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			case "item":
				textWeapon.text 	= GameManager.SharedGameManager.GetTextDataTable("4")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
			// Unknown kinds get the same label as "item".
			default:	
				textWeapon.text 	= GameManager.SharedGameManager.GetTextDataTable("4")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
				break;
		}
		// Input is locked while the panel is up; the Yes/No handler re-enables it.
		setInventoryButton(false);
		setInventoryEquipEquipmentButton(false);
		setInventoryEquipItemButton(false);
		// Reverses the 640 shift made in firstSettingInventory and onClickInventoryConfirm.
		go_InventoryConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);
	}
	
	/// <summary>
	/// Rebuilds characterList from purchase flags and points selectCharacter at the equipped
	/// character.
	/// </summary>
	private void initInventoryCharacterList()
	{
		List<string> characterNameList = new List<string>();		
		Dictionary<string, Dictionary<string, string>> dataDictionary = new Dictionary<string, Dictionary<string, string>>();
		// A fresh list on each call, so characters bought since the last opening are included.
		characterList = new List<int>();
		
		selectCharacter = 0;
		dataDictionary = GameManager.SharedGameManager.GetAllCharacterDataTable();
		characterNameList = new List<string>(dataDictionary.Keys);
		
		// The loop runs once per character table key, and GetCharacter is read by position i.
		for(int i=0; i<characterNameList.Count; i++)
		{
			if(GameManager.SharedGameManager.GetCharacter(i)["purchase"] == "true")
			{
				characterList.Add(i);
			}			
			// The last character with equip "true" wins; with none, selectCharacter stays 0.
			// Example: purchase true for 0 and 2 and equip true at 2 gives characterList [0, 2]
			// and selectCharacter 2.
			if(GameManager.SharedGameManager.GetCharacter(i)["equip"] == "true")
			{
				selectCharacter = i;
			}			
		}
	}
	
	/// <summary>
	/// Fills the screen after its components exist. It sets gold, weapon, character, equipped
	/// slots, then rebuilds the three lists from cloned templates. It resets their scroll state and
	/// ends with input locked, handing "InitInventoryButton" to EndLoading.
	/// </summary>
	private void callBackInitInventory()
	{
		GameObject go 								 = null;
		GameObject go2 								 = null;
		tk2dSprite spriteInventory 	 				 = null;
		tk2dButton tempInventoryButton 				 = null;
		tk2dTextMesh textInventory 					 = null;
		tk2dSpriteDefinition spriteClick 	 		 = null;
		string textName								 = string.Empty;
		int limitPay								 = 0;
		
		List<string> nameList = new List<string>();		
		Dictionary<string, string> dataDictionary = new Dictionary<string, string>();
		
		// Gold is shown as the plain integer string.
		go = go_Inventory.transform.FindChild("Inventory_HaveGold").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.text = GameManager.SharedGameManager.GetPlayerGold().ToString();
		
		// Equipped weapon image, the same lookup as refreshInventoryEquipWeapon.
		dataDictionary = GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex());		
		
		go = go_Inventory.transform.FindChild("Inventory_Weapon").gameObject;
		spriteInventory = go.GetComponent<tk2dSprite>();
		spriteInventory.SetSprite(dataDictionary["name"]);
		
		// Character sprite for the equipped character, using the "Character_" + name + "_1"
		// pattern.
		dataDictionary = GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex());
		
		go = go_Inventory.transform.FindChild("Inventory_Character").gameObject;
		spriteInventory = go.GetComponent<tk2dSprite>();
		spriteInventory.SetSprite("Character_" + dataDictionary["name"] + "_1");		
				
		// Character table keys in key order. Position GetEquipCharacterIndex in that order picks
		// the row for the name label.
		nameList = new List<string>(GameManager.SharedGameManager.GetAllCharacterDataTable().Keys);	
		string debugString = GameManager.SharedGameManager.GetCurrentLanguage();										 
		int nowLanguage = Convert.ToInt32(debugString);										 
		if(nowLanguage != 0)
		{
			nowLanguage--;	
		}										 
		string languageString = nowLanguage.ToString();	
		go = go_Inventory.transform.FindChild("Inventory_CharacterName").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		// The name column is "Name" plus the language suffix worked out above, so language 2 reads
		// "Name1".
		textInventory.text = GameManager.SharedGameManager.GetAllCharacterDataTable()[nameList[GameManager.SharedGameManager.GetEquipCharacterIndex()]]["Name" + languageString];
		
					
		// Same slot logic as refreshInventoryEquipItem, run once at opening.
		for(int i=0; i<3; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipItem_" + i).gameObject;
			spriteInventory = go.GetComponent<tk2dSprite>();
			dataDictionary = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));		
			if(i>int.Parse(dataDictionary["Item"])-1)
			{
				spriteInventory.SetSprite("slot-126x126-locked");
			}
			dataDictionary = GameManager.SharedGameManager.GetEquipItem(i);		
			if(dataDictionary["index"] == "N")
			{
				spriteInventory.SetSprite("slot-126x126-locked");
				go = go_Inventory.transform.FindChild("Inventory_EquipItemNum_" + i).gameObject;
				textInventory = go.GetComponent<tk2dTextMesh>();
				textInventory.text = string.Empty;			
			}	
			else
			{
				spriteInventory.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(dataDictionary["index"]))["Name"]);
				limitPay = GameManager.SharedGameManager.GetItem(dataDictionary["index"]);
				limitPay = Mathf.Clamp(limitPay, 0, int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(dataDictionary["index"]))["Amount"]));
				go = go_Inventory.transform.FindChild("Inventory_EquipItemNum_" + i).gameObject;
				textInventory = go.GetComponent<tk2dTextMesh>();
				textInventory.text = limitPay.ToString();				
			}
		}
		// Same logic as refreshInventoryEquipEquipment, except filled slots are not reactivated.
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_Equipment_" + i).gameObject;
			spriteInventory = go.GetComponent<tk2dSprite>();
			dataDictionary = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));		
			if(i>int.Parse(dataDictionary["Slot"])-1)
			{
				spriteInventory.SetSprite("slot-126x126-locked");
			}
			dataDictionary = GameManager.SharedGameManager.GetEquipEquipment(i);		
			if(dataDictionary["index"] == "N")
			{
				spriteInventory.SetSprite("slot-126x126-locked");
			}
			else
			{				
				spriteInventory.SetSprite("Equipment_" + GameManager.SharedGameManager.GetEquipmentDataTable(int.Parse(dataDictionary["index"]))["Name"]);
			}
		}
		
		
		// Weapon list. limitPay is reused as the running count of entries built, so each clone's
		// number and x offset follow the order in which entries qualify.
		nameList = new List<string>(GameManager.SharedGameManager.GetAllWeaponDataTable().Keys);
		// The template is looked up from go_Inventory; it is the same object that holds the clones
		// under go_WeaponScroll.
		go = go_Inventory.transform.FindChild("Inventory_WeaponList").FindChild("Inventory_List_").gameObject;
		spriteClick = go.GetComponent<tk2dSprite>().CurrentSprite;
		// The template is hidden so only clones show, but its CurrentSprite and position remain
		// the reference for layout.
		go.SetActive(false);		
		// Reset so this list numbers its clones from 0.
		limitPay = 0;		
		for(int i=0; i<nameList.Count; i++)
		{
			dataDictionary = GameManager.SharedGameManager.GetInventory(i);
			// Purchased weapons always get an entry.
			if(dataDictionary["purchase"] == "true")
			{				
				// Children are the template plus clones from earlier openings. If more than
				// limitPay+1 exist, the old clone with this number is detached, hidden and handed
				// to DeleteBasket. The new clone then takes its name without a duplicate.
				if(go_WeaponScroll.transform.childCount > limitPay+1)
				{
					go2 = go_WeaponScroll.transform.FindChild("Inventory_List_" + limitPay).gameObject;
					go2.transform.parent = null;
					go2.SetActive(false);	
					obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go2);
				}
				// The clone is made from the template, activated, renamed "Inventory_List_" +
				// number and put under the same parent.
				go2 = obj_Instantiate.GameObjectInstantiate(go);
				go2.SetActive(true);
				go2.name = go.name + limitPay;
				// Reparented to the template's parent, so the localPosition below is measured in
				// the list's space.
				go2.transform.parent = go.transform.parent;
				go2.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
				// Weapon entries use a fixed step of 161.8. Example: entry 2 sits 323.6 to the
				// right of the template.
				go2.transform.localPosition = go.transform.localPosition + new Vector3(161.8f * limitPay, 0.0f, 0.0f);
				
				spriteInventory = go2.GetComponent<tk2dSprite>();
				spriteInventory.SetSprite(dataDictionary["name"]);
				tempInventoryButton = go2.GetComponent<tk2dButton>();
				// All three button states use the weapon's own sprite, so pressing does not swap
				// its image.
				tempInventoryButton.buttonDownSprite = dataDictionary["name"];
				tempInventoryButton.buttonUpSprite = dataDictionary["name"];
				tempInventoryButton.buttonPressedSprite = dataDictionary["name"];
				textInventory = go2.transform.FindChild("Inventory_ListName").gameObject.GetComponent<tk2dTextMesh>();
				// The label is the second '_' part of the sprite name, so a name without '_' would
				// throw. "Machine" is the one value widened to "Machine Gun".
				textName = dataDictionary["name"].Split('_')[1];
				if(textName == "Machine")
				{
					textName = "Machine Gun";	
				}
				textInventory.text = textName;
				
				// Purchased entries hide the info child and its window. onClickInventoryWeaponList
				// reads that to equip rather than open the store.
				go2.transform.FindChild("Inventory_ListInfo").gameObject.SetActive(false);
				go2.transform.FindChild("Inventory_ListInfoWindow").gameObject.SetActive(false);
				// Counts only built entries; skipped weapons leave no gap in numbering.
				limitPay++;
			}
			else
			{
				// An unpurchased weapon gets an entry only if every matching blueprint has been
				// obtained and every required material is held.
				bool checkMaterialVal = true;
				bool checkBlueprintVal = true;
				int maxNum = 0;
				
				
				dataDictionary = GameManager.SharedGameManager.GetInventory(i);
				maxNum = GameManager.SharedGameManager.GetBluePrintNum();
				// Every blueprint whose "weapon" equals this weapon's "index" must have "get"
				// "true"; once one fails the flag stays false. No matching blueprint leaves the
				// flag true.
				for(int j=0; j<maxNum; j++)
				{
					if(dataDictionary["index"] == GameManager.SharedGameManager.GetBluePrint(j)["weapon"])
					{
						// The `&& checkBlueprintVal` part makes the flag sticky, so a later
						// obtained blueprint cannot clear an earlier failure.
						if(GameManager.SharedGameManager.GetBluePrint(j)["get"] == "true" && checkBlueprintVal == true)
						{
							checkBlueprintVal = true;
						}
						else
						{
							checkBlueprintVal = false;
						}				
					}
				}
				
				// Material rows are read only when the blueprint check passed.
				if(checkBlueprintVal == true)
				{
					// Reads the material row for this weapon at second key 0. The rest of the
					// check works on this row's keys in key order.
					dataDictionary = GameManager.SharedGameManager.GetWeaponMaterialDataTable(int.Parse(dataDictionary["index"]), 0);
					List<string> materialNameList = new List<string>(dataDictionary.Keys);
					for(int j=0; j<materialNameList.Count; j++)
					{
						// Material j's name sits at key position j*2+3 and its required amount at
						// j*2+4. The first name equal to "N" ends the list.
						if(dataDictionary[materialNameList[j*2+3]] == "N")
						{
							break;
						}
						else
						{
							if(checkMaterialVal == true)
							{
								// A material passes only if the held amount is strictly greater
								// than the required one. Example: needing 5 and holding 5 fails,
								// holding 6 passes. Once false, later materials are not checked.
								if(GameManager.SharedGameManager.GetMaterial(dataDictionary[materialNameList[j*2+3]]) > int.Parse(dataDictionary[materialNameList[j*2+4]]))
								{
									checkMaterialVal = true;
								}
								else
								{
									checkMaterialVal = false;
								}							
							}
						}
					}					
					
					// The inventory row is restored because dataDictionary was overwritten by the
					// material row above.
					dataDictionary = GameManager.SharedGameManager.GetInventory(i);
					// Buildable entries are built exactly like purchased ones, except
					// Inventory_ListInfo keeps the template's state. That is how the click handler
					// tells them apart.
					if(checkMaterialVal == true)
					{
						if(go_WeaponScroll.transform.childCount > limitPay+1)
						{
							go2 = go_WeaponScroll.transform.FindChild("Inventory_List_" + limitPay).gameObject;
							go2.transform.parent = null;
							go2.SetActive(false);	
							obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go2);
						}
						go2 = obj_Instantiate.GameObjectInstantiate(go);
						go2.SetActive(true);
						go2.name = go.name + limitPay;
						go2.transform.parent = go.transform.parent;
						go2.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
						go2.transform.localPosition = go.transform.localPosition + new Vector3(161.8f * limitPay, 0.0f, 0.0f);
						
						spriteInventory = go2.GetComponent<tk2dSprite>();
						spriteInventory.SetSprite(dataDictionary["name"]);
						tempInventoryButton = go2.GetComponent<tk2dButton>();
						tempInventoryButton.buttonDownSprite = dataDictionary["name"];
						tempInventoryButton.buttonUpSprite = dataDictionary["name"];
						tempInventoryButton.buttonPressedSprite = dataDictionary["name"];
						textInventory = go2.transform.FindChild("Inventory_ListName").gameObject.GetComponent<tk2dTextMesh>();
						textName = dataDictionary["name"].Split('_')[1];
						if(textName == "Machine")
						{
							textName = "Machine Gun";	
						}
						textInventory.text = textName;
						limitPay++;
					}		
				}
			}
		}
		// The scroll component is restarted with a fixed Rect, and the container is reset to x 0
		// by settingWeaponScroll.
		go_WeaponScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll(new Rect(570.0f, 465f, 519.0f, 129.0f));
		// The entry count is stored for the scroll clamp in setInventoryWeaponScroll.
		scrollWeaponNum = limitPay;
		settingWeaponScroll();
		
		
		// Equipment list: only purchased rows get an entry, numbered in table order from 0.
		nameList = new List<string>(GameManager.SharedGameManager.GetAllEquipmentDataTable().Keys);
		go = go_Inventory.transform.FindChild("Inventory_EquipmentList").FindChild("Inventory_List_").gameObject;
		spriteClick = go.GetComponent<tk2dSprite>().CurrentSprite;
		go.SetActive(false);
		limitPay = 0;
		for(int i=0; i<nameList.Count; i++)
		{
			dataDictionary = GameManager.SharedGameManager.GetEquipment(i);
			// Purchase flags come from GetEquipment by position i; the table keys are only used
			// for the count.
			if(dataDictionary["purchase"] == "true")
			{
				if(go_EquipmentScroll.transform.childCount > limitPay+1)
				{
					go2 = go_EquipmentScroll.transform.FindChild("Inventory_List_" + limitPay).gameObject;
					go2.transform.parent = null;
					go2.SetActive(false);	
					obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go2);
				}
				go2 = obj_Instantiate.GameObjectInstantiate(go);
				go2.SetActive(true);
				go2.name = go.name + limitPay;
				go2.transform.parent = go.transform.parent;
				// Equipment clones keep scale 1, unlike weapon clones at 0.5.
				go2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				// Offset per entry is the template width plus about 6.667 (see LIST_GAP). Example:
				// with a bounds width of 1.0, entry 2 sits at 2*1.0 + 2*6.667 ≈ 15.33 from the
				// template.
				go2.transform.localPosition = go.transform.localPosition + new Vector3(spriteClick.GetBounds().size.x * limitPay, 0.0f, 0.0f)
				+new Vector3(((spriteClick.GetBounds().size.y / LIST_GAP) / spriteClick.GetBounds().size.y * 100.0f) * limitPay, 0.0f, 0.0f);
				// Logs the gap and width the layout is using.
				Debug.Log("Equipment Gap : " + ((spriteClick.GetBounds().size.y / LIST_GAP) / spriteClick.GetBounds().size.y * 100.0f));
				Debug.Log("Equipment size : " + spriteClick.GetBounds().size.x);
				spriteInventory = go2.transform.FindChild("Inventory_ListIcon").gameObject.GetComponent<tk2dSprite>();
				spriteInventory.SetSprite("Equipment_" + dataDictionary["name"]);
				limitPay++;
			}
		}
		go_EquipmentScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll(new Rect(570.0f, 280f, 519.0f, 129.0f));
		scrollEquipmentNum = limitPay;
		settingEquipmentScroll();
		
		
		
		
		// Item list: the item table keys are numeric strings, passed as-is to GetItem and parsed
		// for GetItemDataTable.
		nameList = new List<string>(GameManager.SharedGameManager.GetAllItemDataTable().Keys);
		go = go_Inventory.transform.FindChild("Inventory_ItemList").FindChild("Inventory_List_").gameObject;
		spriteClick = go.GetComponent<tk2dSprite>().CurrentSprite;
		go.SetActive(false);	
		limitPay = 0;		
		for(int i=0; i<nameList.Count; i++)
		{
			// Only items with a count above zero get an entry.
			if(GameManager.SharedGameManager.GetItem(nameList[i]) > 0)
			{
				if(go_ItemScroll.transform.childCount > limitPay+1)
				{
					go2 = go_ItemScroll.transform.FindChild("Inventory_List_" + limitPay).gameObject;
					go2.transform.parent = null;
					go2.SetActive(false);	
					obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go2);
				}
				go2 = obj_Instantiate.GameObjectInstantiate(go);
				go2.SetActive(true);
				go2.name = go.name + limitPay;
				go2.transform.parent = go.transform.parent;
				go2.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
				go2.transform.localPosition = go.transform.localPosition + new Vector3(spriteClick.GetBounds().size.x * limitPay, 0.0f, 0.0f) 
				+ new Vector3(((spriteClick.GetBounds().size.y / LIST_GAP) / spriteClick.GetBounds().size.y * 100.0f) * limitPay, 0.0f, 0.0f);	
				spriteInventory = go2.transform.FindChild("Inventory_ListIcon").gameObject.GetComponent<tk2dSprite>();
				// The icon is "Item_" + Name, the same form onClickInventoryItemList matches
				// against.
				spriteInventory.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(nameList[i]))["Name"]);
				textInventory = go2.transform.FindChild("Inventory_ListNum").gameObject.GetComponent<tk2dTextMesh>();
				// The list label shows the raw count, unlike the slot labels which are clamped to
				// Amount.
				textInventory.text = GameManager.SharedGameManager.GetItem(nameList[i]).ToString();
				limitPay++;
			}		
		}
		// The item list restarts its scroll with its own Rect and returns to x 0.
		go_ItemScroll.GetComponent<Inventory_Scroll>().InitInventoryScroll(new Rect(570.0f, 130f, 519.0f, 129.0f));
		scrollItemNum = limitPay;
		settingItemScroll();
		Debug.Log("Item Num : " + scrollItemNum);
		
		// characterList must exist before any Next or Previous click.
		initInventoryCharacterList();
		// Opening ends with everything locked. initInventoryButton or the tutorial decides when
		// input comes back.
		setInventoryButton(false);
		GameManager.SharedGameManager.InitBack();
		// Sets the message name used by Back, and its layer.
		GameManager.SharedGameManager.SetBack("OnClickInventoryBack");		
		GameManager.SharedGameManager.SetBackLayer("DOWN");
		// Hands the name of the next step to the loading flow.
		GameManager.SharedGameManager.EndLoading("InitInventoryButton");
	}		
	
	//=======Load Asset to RAM=======
	private void loadInventorySprite()
    {
		// Builds the list of bundles that settingInventorySprite later fetches by the same names,
		// and registers it under the group "Inventory".
		List<string> loadAssetList 						= null;
		
		loadAssetList = new List<string>();	
		loadAssetList.Add("StoreCollection");		
		loadAssetList.Add("Shop_SkeletonData");
		loadAssetList.Add("Arrow_SkeletonData");
		loadAssetList.Add("WeaponCollection");
		loadAssetList.Add("WindowCollection");
		loadAssetList.Add("ItemCollection");
		loadAssetList.Add("EquipmentCollection");
		loadAssetList.Add("CharacterCollection");
		loadAssetList.Add("Yes_SkeletonData");
		loadAssetList.Add("No_SkeletonData");
		
		loadAssetList.Add("InventoryCollection");
		
		// The tutorial skeletons and the language font bundle are requested only while tutorial
		// 8's status is "false".
		if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			loadAssetList.Add("Ashley_SkeletonData");		
			loadAssetList.Add("MessageWindow_SkeletonData");		
			loadAssetList.Add("Item_Slot_Light_SkeletonData");		
			loadAssetList.Add("Inven_Layout_Light_SkeletonData");		
			loadAssetList.Add("Weapon_Light_SkeletonData");	
			loadAssetList.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		}

		// Registration only; the bundles are read later through GetAssetBundle.
		AssetBundleManager.SharedAssetBundleManager.AddAssetBundle ("Inventory", loadAssetList);
	}
	
    /// <summary>
    /// Attaches every visual and button component from bundles, then calls callBackInitInventory.
    /// Each call adds components again, so it depends on removeInventorySprite having removed them
    /// since the last opening.
    /// </summary>
    private void settingInventorySprite()
    {		
		GameObject go 						 		 = null;
		tk2dSprite sprite 							 = null;
		tk2dButton tempButton 						 = null;
		tk2dTextMesh textInventory 					 = null;
		AssetBundle tempBundle						 = null;
		
		// The equipment list container is not activated here.
		go_ItemScroll.SetActive(true);
		go_WeaponScroll.SetActive(true);
		// The language font bundle; its "MainFontData" object is loaded for each text mesh below.
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		//==========text==========
		for(int i=0; i<3; i++)
		{
			// Each text mesh gets the font, a character limit and a sorting order. Most also get
			// the "tk2d/Goodies/PackedTextMesh" shader.
			go = go_Inventory.transform.FindChild("Inventory_EquipItemNum_" + i).gameObject;
			textInventory = go.GetComponent<tk2dTextMesh>();			
			// The font is loaded again for every text mesh rather than once.
			textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
			textInventory.maxChars = 3;
			// -3970 puts the slot counts above the slot sprites at -3980.
			textInventory.SortingOrder = -3970;
			go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		}
			
		go = go_Inventory.transform.FindChild("Inventory_HaveGold").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 16;		
		textInventory.SortingOrder = -3990;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		go = go_ItemScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListNum").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 3;
		textInventory.SortingOrder = -3930;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		// The confirm label at -3890 sits above the panel sprite at -3900 and above everything
		// else here, so the confirmation draws on top. This text mesh does not get the shader
		// swap.
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmLabel").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 42;
		textInventory.SortingOrder = -3890;
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterName").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 16;
		textInventory.SortingOrder = -3960;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponName").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 16;
		textInventory.SortingOrder = -3950;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListInfo").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 50;
		textInventory.SortingOrder = -3940;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListName").gameObject;
		textInventory = go.GetComponent<tk2dTextMesh>();
		textInventory.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		textInventory.maxChars = 50;
		textInventory.SortingOrder = -3940;
		go.GetComponent<MeshRenderer> ().material.shader = Shader.Find ("tk2d/Goodies/PackedTextMesh");
		
		
		
		//==========Window Sprite==========
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");
		
		// Pattern used for each sprite: add tk2dSprite, assign a collection from the bundle,
		// optionally pick a sprite, set the sorting order and Build.
		go = go_Inventory.transform.FindChild("Inventory_Window").gameObject;
		// Adds a new component each time; the previous one must already have been removed by
		// removeInventorySprite.
		go.AddComponent<tk2dSprite>();	
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("popup-blue-1136x530");	
		// The lowest order in this class, so the main window sits behind everything.
		sprite.SortingOrder = STANDARD_LAYER;
		sprite.Build();
		
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("popup-brown-685x152");
		// The confirm window draws above the list sprites (-3950/-3940) and below its label and
		// buttons (-3890).
		sprite.SortingOrder = -3900;
		sprite.Build();
		
		
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");	
		go = go_Inventory.transform.FindChild("Inventory_HaveGoldIcon").gameObject;
		go.AddComponent<tk2dSprite>();
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite ("money-big");
		sprite.SortingOrder = -3990;
		sprite.Build();
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterCollection");	
		go = go_Inventory.transform.FindChild("Inventory_Character").gameObject;
		go.AddComponent<tk2dSprite>();
		
		// No sprite name is set here; callBackInitInventory sets it once the equipped character is
		// known.
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("CharacterCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder = -3980;
		sprite.Build();
		
		
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");
		for(int i=0; i<3; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipItem_" + i).gameObject;
			go.AddComponent<tk2dSprite>();
			
			sprite = go.GetComponent<tk2dSprite>();		
			sprite.Collection = ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite.SortingOrder = -3980;
			sprite.Build();
		}		
		
		go = go_ItemScroll.transform.FindChild("Inventory_List_").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("slot-96x96");
		sprite.SortingOrder = -3950;
		sprite.Build();
		
		// The item template gets its button here, so every clone made from it already clicks
		// through to go_Mono.
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.buttonPressedSprite = "slot-96x96";
		tempButton.buttonDownSprite = "slot-96x96";
		tempButton.buttonUpSprite = "slot-96x96";
		// Clicks are sent as the named message to go_Mono.
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryItemList";
		// Target scale 1 with zero time means a press causes no visible scaling.
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		go = go_ItemScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListIcon").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder = -3940;
		sprite.Build();
	
		
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponCollection");
		go = go_Inventory.transform.FindChild("Inventory_Weapon").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder = -3980;		
		sprite.Build();
		
		// Weapon template: the sprite collection is set here and the sprite name per clone later.
		// Its button states are likewise set per clone in callBackInitInventory.
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder = -3950;
		sprite.Build();
		
		// Weapon clicks go to "OnClickInventoryWeaponList" on go_Mono.
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryWeaponList";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
				
		
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("EquipmentCollection");
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_Equipment_" + i).gameObject;
			go.AddComponent<tk2dSprite>();
			
			sprite = go.GetComponent<tk2dSprite>();		
			sprite.Collection = ((GameObject)tempBundle.Load("EquipmentCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite.SortingOrder = -3970;
			sprite.Build();
		}	
		
		// Equipment icon template; its sprite is set per clone in callBackInitInventory.
		go = go_EquipmentScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListIcon").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("EquipmentCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SortingOrder = -3940;		
		
		
		
		//==========Inventory Sprite==========
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("InventoryCollection");
		for(int i=0; i<3; i++)
		{	
			// Labels "title-slot-1" to "title-slot-3" are built from i+1.
			go = go_Inventory.transform.FindChild("Inventory_EquipItemLabel_" + i).gameObject;
			go.AddComponent<tk2dSprite>();
			
			sprite = go.GetComponent<tk2dSprite>();		
			sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
			// i+1 because the sprite names start at 1 while the loop index starts at 0.
			sprite.SetSprite("title-slot-" + (i+1));
			sprite.SortingOrder = -3990;	
			sprite.Build();
						
			go = go_Inventory.transform.FindChild("Inventory_EquipItemWindow_" + i).gameObject;
			go.AddComponent<tk2dSprite>();
			
			sprite = go.GetComponent<tk2dSprite>();		
			sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite.SetSprite("slot-126x126");
			sprite.SortingOrder = -3990;	
			sprite.Build();
			
			// Each item slot window is a button sending "OnClickEquipChange"; the number at the
			// end of its name becomes the slot index.
			go.AddComponent<tk2dButton>();
			tempButton = go.GetComponent<tk2dButton>();
			tempButton.buttonPressedSprite = "slot-126x126";
			tempButton.buttonDownSprite = "slot-126x126";
			tempButton.buttonUpSprite = "slot-126x126";
			tempButton.targetObject = go_Mono;
			// Equipment and item windows send the same message; onClickEquipChange tells them
			// apart only through isConfirm.
			tempButton.messageName = "OnClickEquipChange";
			tempButton.targetScale = 1.0f;
			tempButton.scaleTime = 0.0f;
		}		
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipmentWindow_" + i).gameObject;
			go.AddComponent<tk2dSprite>();
			
			sprite = go.GetComponent<tk2dSprite>();		
			sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
			sprite.SetSprite("slot-126x126");
			sprite.SortingOrder = -3980;	
			sprite.Build();
			
			go.AddComponent<tk2dButton>();
			tempButton = go.GetComponent<tk2dButton>();
			tempButton.buttonPressedSprite = "slot-126x126";
			tempButton.buttonDownSprite = "slot-126x126";
			tempButton.buttonUpSprite = "slot-126x126";
			tempButton.targetObject = go_Mono;
			tempButton.messageName = "OnClickEquipChange";
			tempButton.targetScale = 1.0f;
			tempButton.scaleTime = 0.0f;
		}
		
		// Two layered backgrounds per list: a black window at -3990 and a blue frame at -3980
		// above it.
		go = go_Inventory.transform.FindChild("Inventory_EquipmentListWindow_0").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("blackwindow-515x125");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_EquipmentListWindow_1").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("bluewindow-frame-519x129");
		sprite.SortingOrder = -3980;	
		sprite.Build();
			
		go = go_Inventory.transform.FindChild("Inventory_CharacterNameWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("textbox-black-191x33");
		sprite.SortingOrder = -3970;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_ItemListWindow_0").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("blackwindow-515x125");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_ItemListWindow_1").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("bluewindow-frame-519x129");
		sprite.SortingOrder = -3980;	
		sprite.Build(); 

		go = go_Inventory.transform.FindChild("Inventory_WeaponNameWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("textbox-black-168x33");
		sprite.SortingOrder = -3980;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponListWindow_0").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("blackwindow-515x125");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponListWindow_1").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("bluewindow-frame-519x129");
		sprite.SortingOrder = -3980;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_EquipmentLabel").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("title-equipment");
		sprite.SortingOrder = -3990;	
		sprite.Build();		
	
		go = go_Inventory.transform.FindChild("Inventory_WeaponLabel").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("title-weapon");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("blackwindow-173x103");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("blackwindow-203x155");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterLabel").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("title-character");
		sprite.SortingOrder = -3990;	
		sprite.Build();
		
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListInfoWindow").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("textbox-black-168x33");
		sprite.SortingOrder = -3980;	
		sprite.Build();
		
		go = go_EquipmentScroll.transform.FindChild("Inventory_List_").gameObject;
		go.AddComponent<tk2dSprite>();
		
		sprite = go.GetComponent<tk2dSprite>();		
		sprite.Collection = ((GameObject)tempBundle.Load("InventoryCollection")).GetComponent<tk2dSpriteCollectionData>();
		sprite.SetSprite("slot-96x96");
		sprite.SortingOrder = -3950;
		sprite.Build();
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.buttonPressedSprite = "slot-96x96";
		tempButton.buttonDownSprite = "slot-96x96";
		tempButton.buttonUpSprite = "slot-96x96";
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryEquipmentList";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		// Shop and arrow buttons are Spine skeletons with a tk2dButton added.
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_SkeletonData");	
		go = go_Inventory.transform.FindChild("Inventory_ItemStore").gameObject;
		// SkeletonAnimation and SkeletonUtility are added together. removeInventorySprite removes
		// them again in the order SkeletonUtility first.
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		// The data asset is assigned through SkeletonRenderer and the renderer is Reset so it
		// builds from that asset.
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("shop_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		// Renders the skeleton at the given sorting order. removeInventorySprite later detaches
		// the child named "Submesh 0" from each of these objects.
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3990);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryItemStore";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponStore").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("shop_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3990);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryWeaponStore";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		// Both arrows use the same skeleton data and message; the direction comes from the
		// object's name.
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Arrow_SkeletonData");		
		go = go_Inventory.transform.FindChild("Inventory_Previous").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("arrow_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		// "OnClickInventoryCharacterChange" reads the second part of the sender's name ("Next" or
		// "Previous").
		tempButton.messageName = "OnClickInventoryCharacterChange";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		go = go_Inventory.transform.FindChild("Inventory_Next").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("arrow_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryCharacterChange";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		// The confirm buttons render at -3890, the same order as the confirm label, above the
		// panel's window.
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmYes").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("yes_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3890);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryConfirm";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmNo").gameObject;
		go.AddComponent<SkeletonAnimation>();
		go.AddComponent<SkeletonUtility> ();
		go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("no_SkeletonData");
		go.GetComponent<SkeletonRenderer>().Reset();
		go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3890);
		
		go.AddComponent<tk2dButton>();
		tempButton = go.GetComponent<tk2dButton>();
		tempButton.targetObject = go_Mono;
		tempButton.messageName = "OnClickInventoryConfirm";
		tempButton.targetScale = 1.0f;
		tempButton.scaleTime = 0.0f;
		
		// Tutorial highlights are built only while tutorial 8's status is "false". Otherwise these
		// objects have no skeleton, and teardown checks childCount before detaching submeshes.
		if(GameManager.SharedGameManager.GetTutorialStatus(8) == "false")
		{
			GameManager.SharedGameManager.SetTutorialSprite();	
			// The overlay is activated during setup and hidden again at the end of this block.
			go_InventoryTutorial.SetActive(true);
			tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Item_Slot_Light_SkeletonData");
			// Slot highlights render at -3995, below most interface sprites but above the main
			// window at -4000.
			for(int i=0; i<2; i++)
			{	
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_" + i).gameObject;
				go.AddComponent<SkeletonAnimation>();
				go.AddComponent<SkeletonUtility> ();
				go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Item_Slot_Light_SkeletonData");
				go.GetComponent<SkeletonRenderer>().Reset();
				go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			}	
			for(int i=0; i<3; i++)
			{	
				go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_" + i).gameObject;
				go.AddComponent<SkeletonAnimation>();
				go.AddComponent<SkeletonUtility> ();
				go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Item_Slot_Light_SkeletonData");
				go.GetComponent<SkeletonRenderer>().Reset();
				go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			}
			
			tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Weapon_Light_SkeletonData");
			go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipWeapon").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility> ();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Weapon_Light_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			
			tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Inven_Layout_Light_SkeletonData");
			go = go_InventoryTutorial.transform.FindChild("Tutorial_ItemList").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility> ();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Inven_Layout_Light_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			go = go_InventoryTutorial.transform.FindChild("Tutorial_WeaponList").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility> ();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Inven_Layout_Light_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipmentList").gameObject;
			go.AddComponent<SkeletonAnimation>();
			go.AddComponent<SkeletonUtility> ();
			go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Inven_Layout_Light_SkeletonData");
			go.GetComponent<SkeletonRenderer>().Reset();
			go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3995);
			
			// Left hidden until initInventoryButton starts the tutorial.
			go_InventoryTutorial.SetActive(false);
		}
		// Filling with data needs the components above, so this must come last.
		callBackInitInventory();		
    }
	
	/// <summary>
	/// Removes the components settingInventorySprite added, through go_Mono's DeleteComponent.
	/// Spine submeshes are detached into DeleteBasket, and EquipmentCollection and
	/// InventoryCollection are released. List clones stay until the next callBackInitInventory
	/// replaces them.
	/// </summary>
	private void removeInventorySprite()
	{	
		GameObject go 						 		 = null;
		
		// The tutorial overlay is active during teardown and hidden again at the end.
		go_InventoryTutorial.SetActive(true);
		
		//==========Component==========
		go = go_Inventory.transform.FindChild("Inventory_Window").gameObject;
		// MeshRenderer and MeshFilter are removed along with each tk2dSprite, so the next opening
		// can add a fresh sprite to a bare object.
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_HaveGoldIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_Character").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		for(int i=0; i<3; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipItem_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		}
		
		go = go_ItemScroll.transform.FindChild("Inventory_List_").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		// List templates also lose their button, which settingInventorySprite adds again.
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		
		go = go_ItemScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_Weapon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_Equipment_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		}
		
		go = go_EquipmentScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		for(int i=0; i<3; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipItemLabel_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
				
			go = go_Inventory.transform.FindChild("Inventory_EquipItemWindow_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		}		
		for(int i=0; i<2; i++)
		{
			go = go_Inventory.transform.FindChild("Inventory_EquipmentWindow_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		}
		
		go = go_Inventory.transform.FindChild("Inventory_EquipmentListWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_EquipmentListWindow_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterNameWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_ItemListWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_ItemListWindow_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponNameWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponListWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponListWindow_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_EquipmentLabel").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
	
		go = go_Inventory.transform.FindChild("Inventory_WeaponLabel").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_Inventory.transform.FindChild("Inventory_CharacterLabel").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_WeaponScroll.transform.FindChild("Inventory_List_").FindChild("Inventory_ListInfoWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		
		go = go_EquipmentScroll.transform.FindChild("Inventory_List_").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		
		//==========Animation==========
		go = go_Inventory.transform.FindChild("Inventory_ItemStore").gameObject;
		// SkeletonUtility goes before SkeletonAnimation, then the mesh components, then the
		// button.
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		// The child named "Submesh 0" must exist here. It is detached, hidden and handed to
		// DeleteBasket rather than left under the button.
		go = go.transform.FindChild("Submesh 0").gameObject;
		// Detached first, so it no longer counts as a child of the button object.
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		go = go_Inventory.transform.FindChild("Inventory_WeaponStore").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		go = go_Inventory.transform.FindChild("Inventory_Previous").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
				
		go = go_Inventory.transform.FindChild("Inventory_Next").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
			
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmYes").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());	
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());		
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		go = go_InventoryConfirm.transform.FindChild("Inventory_ConfirmNo").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());	
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());		
		go = go.transform.FindChild("Submesh 0").gameObject;
		go.transform.parent = null;
		go.SetActive(false);
		go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		
		// Tutorial highlight objects get the same removal. Their submesh step runs only when a
		// child exists, since the skeletons are built only during the tutorial.
		for(int i=0; i<2; i++)
		{
			go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipEquipment_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
			// Without the tutorial these objects have no child, so FindChild would return null.
			if(go.transform.childCount != 0)
			{
				go = go.transform.FindChild("Submesh 0").gameObject;
				go.transform.parent = null;
				go.SetActive(false);
				go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
			}
		}
		for(int i=0; i<3; i++)
		{
			go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipItem_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
			if(go.transform.childCount != 0)
			{
				go = go.transform.FindChild("Submesh 0").gameObject;
				go.transform.parent = null;
				go.SetActive(false);
				go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
			}
		}
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipWeapon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		if(go.transform.childCount != 0)
		{
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.transform.parent = null;
			go.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_ItemList").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		if(go.transform.childCount != 0)
		{
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.transform.parent = null;
			go.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_WeaponList").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		if(go.transform.childCount != 0)
		{
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.transform.parent = null;
			go.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		go = go_InventoryTutorial.transform.FindChild("Tutorial_EquipmentList").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
		if(go.transform.childCount != 0)
		{
			go = go.transform.FindChild("Submesh 0").gameObject;
			go.transform.parent = null;
			go.SetActive(false);
			go_Mono.GetComponent<DeleteBasket>().AddBasket(go);
		}
		
		// Both list containers are hidden here; settingInventorySprite reactivates them at the
		// next opening.
		go_InventoryTutorial.SetActive(false);
		go_ItemScroll.SetActive(false);
		go_WeaponScroll.SetActive(false);
		
		// Only these two bundles are released; the others registered by loadInventorySprite are
		// not removed here.
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("EquipmentCollection");
		AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("InventoryCollection");
	}
	
	/// <summary>
	/// Puts the equipment list back at x 0 with z 50.2, the same z every scroll update uses.
	/// </summary>
	private void settingEquipmentScroll()
	{
		// Called after the list is rebuilt, so it starts unscrolled.
		go_EquipmentScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 50.2f);
	}
	
	/// <summary>
	/// Starts a drag: stores the list's current x and the pointer value. A value of exactly 0
	/// leaves Pos1 at 0, which setInventoryEquipmentScroll treats as no drag.
	/// </summary>
	public void setInventoryEquipmentOriginPos(float value)
	{
		// Capturing the current x lets a new drag continue from where the last one stopped.
		originEquipmentPos = go_EquipmentScroll.transform.localPosition.x;
		moveEquipmentPos1 = value;
	}
	
	/// <summary>
	/// Moves the equipment list by the pointer's travel since the drag started. It clamps between a
	/// lower bound set by the entry count and 0.
	/// </summary>
	public void setInventoryEquipmentScroll(float value)
	{
		float tempLimit = 0.0f; 
		// Without a stored start value nothing moves, so calls before
		// setInventoryEquipmentOriginPos or after setInventoryPosRelease are ignored.
		if(moveEquipmentPos1 != 0.0f)
		{
			// Three or fewer entries do not scroll.
			if(scrollEquipmentNum > 3)
			{
				moveEquipmentPos2 = value;
				
				// The list follows the pointer: new x = origin - (start - current). Example:
				// origin 0, start 300, current 250 gives x = -50.
				tempLimit = moveEquipmentPos1 - moveEquipmentPos2;
				tempLimit = originEquipmentPos - tempLimit;
				// The lower bound is -9 + (count-4) * -103. Example: 6 entries give -215, and 4
				// entries give -9.
				tempLimit = Mathf.Clamp(tempLimit, (-9 + ((scrollEquipmentNum-4) * -103)), 0.0f);
				go_EquipmentScroll.transform.localPosition = new Vector3(tempLimit, 0.0f, 50.2f);
			}
		}
	}
	
	/// <summary>
	/// Resets the item list to x 0 after it is rebuilt.
	/// </summary>
	private void settingItemScroll()
	{
		go_ItemScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 50.2f);
	}
	
	/// <summary>
	/// Starts an item drag the same way as the equipment version.
	/// </summary>
	public void setInventoryItemOriginPos(float value)
	{
		originItemPos = go_ItemScroll.transform.localPosition.x;
		moveItemPos1 = value;
	}
	
	/// <summary>
	/// Item version of the drag update, with the same formula and bounds.
	/// </summary>
	public void setInventoryItemScroll(float value)
	{	
		float tempLimit = 0.0f; 
		if(moveItemPos1 != 0.0f)
		{
			if(scrollItemNum > 3)
			{
				moveItemPos2 = value;
				
				tempLimit = moveItemPos1 - moveItemPos2;
				tempLimit = originItemPos - tempLimit;
				// Example: 5 items give a lower bound of -9 - 103 = -112.
				tempLimit = Mathf.Clamp(tempLimit, (-9 + ((scrollItemNum-4) * -103)), 0.0f);
				go_ItemScroll.transform.localPosition = new Vector3(tempLimit, 0.0f, 50.2f);
				
			}
		}
	}
	
	/// <summary>
	/// Resets the weapon list to x 0 after it is rebuilt.
	/// </summary>
	private void settingWeaponScroll()
	{
		go_WeaponScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 50.2f);
	}
	
	/// <summary>
	/// Starts a weapon drag the same way as the equipment version.
	/// </summary>
	public void setInventoryWeaponOriginPos(float value)
	{
		originWeaponPos = go_WeaponScroll.transform.localPosition.x;
		moveWeaponPos1 = value;
	}
	
	/// <summary>
	/// Weapon version of the drag update, with its own threshold and step.
	/// </summary>
	public void setInventoryWeaponScroll(float value)
	{
		float tempLimit = 0.0f; 
		if(moveWeaponPos1 != 0.0f)
		{
			// Weapons scroll from three entries on, one fewer than the other lists.
			if(scrollWeaponNum > 2)
			{
				moveWeaponPos2 = value;

				tempLimit = moveWeaponPos1 - moveWeaponPos2;
				tempLimit = originWeaponPos - tempLimit;
				// The lower bound is -85 + (count-3) * -161.8, the same 161.8 step used to lay out
				// weapon clones. Example: 5 weapons give -85 - 323.6 = -408.6.
				tempLimit = Mathf.Clamp(tempLimit, -85.0f + ((scrollWeaponNum-3) * -161.8f), 0.0f);
				go_WeaponScroll.transform.localPosition = new Vector3(tempLimit, 0.0f, 50.2f);
			}
		}
	}
	
	/// <summary>
	/// Ends every drag. It zeroes all origins and start values so no Scroll call moves a list until
	/// the next OriginPos call.
	/// </summary>
	public void setInventoryPosRelease()
	{
		originEquipmentPos 	= 0.0f;
		moveEquipmentPos1 	= 0.0f;
		moveEquipmentPos2 	= 0.0f;
		originItemPos 		= 0.0f;
		moveItemPos1 		= 0.0f;
		moveItemPos2 		= 0.0f;
		originWeaponPos 	= 0.0f;
		moveWeaponPos1 		= 0.0f;
		moveWeaponPos2 		= 0.0f;
	}
}
