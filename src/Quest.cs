/*
 * Builds and runs a stage-preparation screen. firstSettingQuest caches the scene objects.
 * settingQuestSprite attaches sprites, fonts, skeleton animations and tk2dButton targets from
 * asset bundles. initQuest(string) fills every slot, list and label from GameManager data, and
 * removingQuestSprite strips those components again. Buttons send message names such as
 * "OnClickQuestStart" to the "Mono_Out" object, and screen changes go through
 * GameManager.StartLoading with keys like "QuestToInGame" before a questTo... method hides the
 * screen. Fields carry state between calls: the tapped slot, the kind of popup shown, the
 * character and weapon lists, and the item-list drag positions.
 */
using UnityEngine;
using System.Collections;

using System.Collections.Generic;

/// <summary>
/// A plain class, not a component, so it has no Unity callbacks and each method runs only when
/// called from outside. firstSettingQuest must run before any other method, because every other
/// method reads the GameObject fields it fills.
/// </summary>
public class Quest
{
	/// <summary>
	/// Gap divisor for list rows. In the row position formula the sprite height cancels out, so
	/// each row index adds 100 / 15, about 6.67 units, on top of the sprite width.
	/// </summary>
	private const float LIST_GAP = 15f;
	/// <summary>
	/// Sorting order of the translucent main window. Every other sprite on this screen gets a
	/// higher order, from 10005 upward, so each draws above the window.
	/// </summary>
	private const int STANDARD_LAYER = 10000;

	/// <summary>
	/// Root of the screen ("UI_Quest"). Hiding it hides every panel below it, and most lookups in
	/// this class are FindChild calls on its transform.
	/// </summary>
	private GameObject go_Quest;

	/// <summary>
	/// Confirmation popup. It is never deactivated: it is shown by moving it 640 units down and
	/// hidden by moving it 640 up. Every show must therefore be matched by exactly one hide, or the
	/// popup ends up offset by a multiple of 640.
	/// </summary>
	private GameObject go_QuestConfirm;

	/// <summary>
	/// Tutorial overlay whose skeleton windows setQuestTutorial plays and completeQuestTutorial
	/// resets.
	/// </summary>
	private GameObject go_QuestTutorial;

	/// <summary>
	/// Item picker panel, opened from an item slot. go_ItemScroll is the container of its rows,
	/// which the drag methods move horizontally.
	/// </summary>
	private GameObject go_Item;
	private GameObject go_ItemScroll;
	/// <summary>
	/// Equipment picker panel and its row container, filled in initQuest from purchased equipment.
	/// </summary>
	private GameObject go_Equip;
	private GameObject go_EquipScroll;

	/// <summary>
	/// The "Mono_Out" object. Every tk2dButton made here targets it, and it carries the
	/// DeleteComponent and DeleteBasket helpers used when components and objects are discarded.
	/// </summary>
	private GameObject go_Mono;

	/// <summary>
	/// Container of the hidden-stage layout sprites. startShowQuestHiddenStage shows it for use;
	/// settingQuestSprite shows it only briefly while adding sprites.
	/// </summary>
	private GameObject go_HiddenLayout;

	/// <summary>
	/// Component on "Mono_Out" used to clone list rows, and used as the iTween completion target in
	/// initQuest.
	/// </summary>
	private Object_Instantiate obj_Instantiate;

	/// <summary>
	/// Number of rows built in the item list by the last initQuest. setQuestItemScroll uses it to
	/// decide whether dragging is allowed and how far the list may move.
	/// </summary>
	private int scrollNum;
	/// <summary>
	/// X position of the item list when a drag began.
	/// </summary>
	private float originPos;
	/// <summary>
	/// movePos1 is the pointer value at drag start and movePos2 the latest one. movePos1 equal to 0
	/// means no drag is in progress.
	/// </summary>
	private float movePos1, movePos2;

	/// <summary>
	/// Slot number taken from the tapped slot's object name. The slot handlers set it, and the list
	/// handlers read it to write the chosen item or equipment into that slot.
	/// </summary>
	private int selectItem;

	/// <summary>
	/// Kind of popup currently shown. initQuestConfirm sets it, and onClickQuestConfirm(GameObject)
	/// reads it to decide what Yes and No do.
	/// </summary>
	private string confirmStatus;

	/// <summary>
	/// initQuestCharacterList sets this to the position of the equipped character in the full
	/// character table. onClickQuestCharacterChange then clamps it to 0..characterList.Count-1 and
	/// uses it as an index into characterList.
	/// </summary>
	private int selectCharacter;

	/// <summary>
	/// initQuestWeaponList sets this to the equipped weapon's inventory position.
	/// onClickQuestWeaponChange clamps it to 0..weaponList.Count-1 and uses it as an index into
	/// weaponList.
	/// </summary>
	private int selectWeapon;

	/// <summary>
	/// Positions, in the character table, of every purchased character.
	/// </summary>
	private List<int> characterList;

	/// <summary>
	/// Inventory positions of every purchased weapon.
	/// </summary>
	private List<int> weaponList;
	
	/// <summary>
	/// Layout values of a hidden stage, in Layout1, Layout2 ... order. initQuest fills it before
	/// startShowQuestHiddenStage reads its count.
	/// </summary>
	private List<string> hiddenList;

	/// <summary>
	/// Does no setup. The object is usable only after firstSettingQuest has cached its scene
	/// objects.
	/// </summary>
	public Quest() { }
	
	~Quest() { }

	/// <summary>
	/// Adds the screen's sprites and buttons. It needs firstSettingQuest to have run, and a numeric
	/// "ZoneIndex" already stored in InGamePropertyList, because the layout bundle name is built
	/// from it.
	/// </summary>
	public void setQuestSprite()
	{
		settingQuestSprite();
	}

	/// <summary>
	/// Strips what setQuestSprite added, so that a later setQuestSprite call adds components to
	/// clean objects again.
	/// </summary>
	public void removeQuestSprite()
	{
		removingQuestSprite();
	}

	/// <summary>
	/// GameObject.Find only returns active objects, so "UI_Quest", "UI_Quest_Confirm" and
	/// "Mono_Out" must be active when this runs. Children are then reached with FindChild, which
	/// also finds inactive children, and most panels are switched off straight away.
	/// </summary>
	public void firstSettingQuest()
	{
		go_Quest = GameObject.Find("UI_Quest");
		go_Quest.SetActive(false);

		go_QuestConfirm = GameObject.Find("UI_Quest_Confirm");
		// Parks the popup 640 units up. initQuestConfirm moves it down by the same amount to show
		// it.
		go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);

		// FindChild returns null for a missing child, so a renamed child in the scene makes the
		// .gameObject access throw here.
		go_QuestTutorial = go_Quest.transform.FindChild("Quest_Tutorial").gameObject;
		go_QuestTutorial.SetActive(false);

		go_Item = go_Quest.transform.FindChild("Quest_Item").gameObject;
		go_Item.SetActive(false);
		go_ItemScroll = go_Item.transform.FindChild("Quest_ItemList").gameObject;

		go_Equip = go_Quest.transform.FindChild("Quest_Equipment").gameObject;
		go_Equip.SetActive(false);
		go_EquipScroll = go_Equip.transform.FindChild("Quest_EquipmentList").gameObject;

		go_HiddenLayout = go_Quest.transform.FindChild("Quest_Hidden").gameObject;
		go_HiddenLayout.SetActive(false);

		// "Mono_Out" is looked up twice: once for the instantiate helper and once for go_Mono,
		// which the button targets and delete helpers use.
		obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>();
		
		go_Mono = GameObject.Find("Mono_Out");
	}

	/// <summary>
	/// Fills the whole screen for one stage. The index is "zone_stage", both parts zero-based:
	/// "1_4" stores ZoneIndex "2" and ZoneStageIndex "5" and shows stage number 5. It then sets the
	/// layout preview, reload prompt, three item slots, item list, two equipment slots, equipment
	/// list, character, weapon and info icons. Along the way it writes the matching
	/// InGamePropertyList entries, and it ends by playing the intro tween with all buttons
	/// disabled. settingQuestSprite must have run first, since most sprites here are the components
	/// it added.
	/// </summary>
	public void initQuest(string index)
	{
		GameObject go_Item2 = null;
		GameObject go_ScrollObject = null;
		tk2dSprite item_Sprite = null;

		tk2dButton button_Listner = null;

		tk2dTextMesh ui_Text = null;
		tk2dSpriteDefinition spriteDefinition = null;

		string[] temp_Index = null;
		
		int item_Counter = 0;

		// Settings for the intro tweens. The scale table is reused for the back button at the end.
		Hashtable itemMove_Table = new Hashtable();
		Hashtable itemScale_Table = new Hashtable();
		List<string> itemKeyList = new List<string>();
		Dictionary<string, string> itemData_Table = new Dictionary<string, string>();

		go_Quest.SetActive(true);

		go_Item.SetActive(false);

		// An index with fewer than two '_' parts throws IndexOutOfRangeException below, and
		// non-numeric parts throw FormatException from int.Parse.
		temp_Index = index.Split(new char[] { '_' });

		// Stored one-based as strings. Every later stage lookup in this method parses these two
		// entries back to int.
		GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] = (int.Parse(temp_Index[0]) + 1).ToString();
		GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] = (int.Parse(temp_Index[1]) + 1).ToString();

		go_Item2 = go_Quest.transform.FindChild("Quest_BestScore").gameObject;
		ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
		// The history key is the two one-based numbers joined by '_', for example "2_5".
		ui_Text.text = GameManager.SharedGameManager.GetStageHistory(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + "_" +GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"])["BestScore"].ToString();

		go_Item2 = go_Quest.transform.FindChild("Quest_StageNumber").gameObject;
		ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
		ui_Text.text = (int.Parse(temp_Index[1]) + 1).ToString();

		// item_Counter is reused several times in this method. Here it holds the stage's Layout1
		// value, which must parse as an integer even for hidden stages.
		item_Counter = int.Parse(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Layout1"]);
		
		go_Item2 = go_Quest.transform.FindChild("Quest_StageLayout").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();

		// Type "2" marks a hidden stage. The single preview is hidden and the row of hidden
		// layouts is shown instead.
		if(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Type"] == "2")
		{
			item_Sprite.SetSprite("ZALVANO_InGame_ScreenShot_hidden");
			go_Item2.SetActive(false);
			
			hiddenList = new List<string>();
			// Collects at most ten layout values, stopping at the first "0". For example, Layout1
			// "3", Layout2 "7", Layout3 "0" gives hiddenList {"3", "7"}.
			for(int i = 0 ; i < 10 ; i ++)
			{
				if(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Layout" + (i+1)] == "0")
				{
					break;
				}
				hiddenList.Add(GameManager.SharedGameManager.GetStageDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]))["Layout" + (i+1)]);
			}
			// Must come after hiddenList is filled, since it positions one sprite per entry.
			startShowQuestHiddenStage();
		}
		else
		{
			// Other stages hide the hidden-layout row, which an earlier hidden stage may have left
			// visible.
			go_HiddenLayout.SetActive(false);
			go_Item2.SetActive(true);
			
			// Other stages show the screenshot named by Layout1: Layout1 "4" gives
			// "ZALVANO_InGame_ScreenShot_4".
			item_Sprite.SetSprite("ZALVANO_InGame_ScreenShot_" + item_Counter);
		}
		// Build applies the sprite chosen in either branch.
		item_Sprite.Build();
		
		// reload
		if(GameManager.SharedGameManager.GetReloadInventory(GameManager.SharedGameManager.GetEquipIndex()) == "true")
		{
			// The weapon is already marked reloaded, so both reload prompt objects are hidden and
			// nothing is consumed.
			BS.log("Reload true");
			go_Item2 = go_Quest.transform.FindChild("Quest_Reload").gameObject;
			go_Item2.SetActive(false);

			go_Item2 = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
			go_Item2.SetActive(false);
		}
		else
		{
			BS.log("Reload false");
			// Not yet reloaded: scans all item records for the one whose "Index" equals the
			// equipped weapon's "Item" value. If at least one is owned, the prompt is hidden,
			// SetItem is called with -1 for that item and the weapon is flagged "true". Otherwise
			// the prompt is shown and the flag is set to "false". Opening the screen can therefore
			// consume an item. If no record matches, the prompt objects keep their previous state.
			Dictionary<string, Dictionary<string, string>> item_Dic = new Dictionary<string, Dictionary<string, string>>();

			item_Dic = GameManager.SharedGameManager.GetAllItemDataTable();
			
			itemKeyList = new List<string>(item_Dic.Keys);
			
			for(int i = 0 ; i < itemKeyList.Count ; i ++)
			{
				// Both sides are strings, so the match is on exact text: "4" and "04" would
				// differ.
				if(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex())["index"]))["Item"] == item_Dic[itemKeyList[i]]["Index"])
				{
					if(GameManager.SharedGameManager.GetItem(item_Dic[itemKeyList[i]]["Index"]) > 0)
					{
						BS.log("Reload on");
						
						go_Item2 = go_Quest.transform.FindChild("Quest_Reload").gameObject;
						go_Item2.SetActive(false);
						
						go_Item2 = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
						go_Item2.SetActive(false);
							
						// The item change and the reload flag are written together, so the next
						// visit takes the "true" branch and consumes nothing.
						GameManager.SharedGameManager.SetItem(item_Dic[itemKeyList[i]]["Index"], -1);
						GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "true");
					}
					else
					{
						BS.log("Reload off");
						
						go_Item2 = go_Quest.transform.FindChild("Quest_Reload").gameObject;
						go_Item2.SetActive(true);
						
						go_Item2 = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
						go_Item2.SetActive(true);

						GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "false");
					}
				}
			}
		}

		// setting
		for(int i = 0 ; i < 3 ; i ++)
		{
			// Each of the three item slots has a status. "Lock" shows the slot art, window and
			// both lock animations; "Open" shows only the window; any other value hides all six
			// objects. The slot's art and count are filled below.
			if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Lock")
			{
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item2.SetActive(true);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item2.SetActive(true);
				
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item2.SetActive(true);
				
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item2.SetActive(true);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item2.SetActive(true);
			}
			else if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Open")
			{
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item2.SetActive(true);
				
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item2.SetActive(false);
			}
			else
			{
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item2.SetActive(false);
				
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item2.SetActive(false);
			}
			
			// An equipped index of "N" means the slot is empty.
			go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_" + i.ToString()).gameObject;
			item_Sprite = go_Item2.GetComponent<tk2dSprite>();
			itemData_Table = GameManager.SharedGameManager.GetEquipItem(i);
			
			// An empty slot gets placeholder art, a blank count and a disabled window button.
			// setQuestButton(true), which initQuestButton calls later, enables all three windows
			// again through setQuestEquipItemButton.
			if(itemData_Table["index"] == "N")
			{
				item_Sprite.SetSprite("Slot_Lock_BG");
				
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i.ToString()).gameObject;
				ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
				ui_Text.text = string.Empty;

				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				button_Listner = go_Item2.GetComponent<tk2dButton>();
				button_Listner.enabled = false;
			}
			else
			{
				// Until tutorial 13 is done, filled slots also show the placeholder art.
				if(GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
				{
					item_Sprite.SetSprite("Slot_Lock_BG");
				}
				else
				{
					item_Sprite.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Name"]);
				}
				
				item_Counter = GameManager.SharedGameManager.GetItem(itemData_Table["index"]);
				// The shown count is capped at the item's "Amount". Owning 7 with Amount "5" shows
				// 5, and a negative count shows 0.
				item_Counter = Mathf.Clamp(item_Counter, 0, int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]));
				
				// item num.
				go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i.ToString()).gameObject;
				ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
				ui_Text.text = item_Counter.ToString();
				go_Item2.SetActive(true);
				
				// On an "Open" slot the art object is switched on. Otherwise go_Item2 still refers
				// to the count text, so the count is hidden instead.
				if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Open")
				{
					go_Item2 = go_Quest.transform.FindChild("Quest_EquipItem_" + i.ToString()).gameObject;
					go_Item2.SetActive(true);
				}
				else
				{
					go_Item2.SetActive(false);
				}
				
				// Lists, in slot order, every slot holding the same item, this slot included. For
				// example, slots 0 and 2 both holding item "4" give {0, 2} for each of them.
				List<int> itemEquip_List = new List<int>();
				for(int j = 0 ; j < i ; j ++)
				{
					if(GameManager.SharedGameManager.GetEquipItem(j)["index"] == itemData_Table["index"])
					{
						itemEquip_List.Add(j);
					}
				}
				
				itemEquip_List.Add(i);
				
				for(int j = i + 1 ; j < 3 ; j ++)
				{
					if(GameManager.SharedGameManager.GetEquipItem(j)["index"] == itemData_Table["index"])
					{
						itemEquip_List.Add(j);
					}
				}
				
				// When several slots share an item and their combined Amount exceeds what is
				// owned, the owned count is split in slot order. Each slot shows
				// min(max(remaining, 0), Amount), and remaining then drops by Amount. With Amount
				// 5 and 7 owned over {0, 2}, slot 0 shows 5 and slot 2 shows 2; with 3 owned, they
				// show 3 and 0.
				if(itemEquip_List.Count > 1 && int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]) * itemEquip_List.Count > GameManager.SharedGameManager.GetItem(itemData_Table["index"]))
				{
					item_Counter = GameManager.SharedGameManager.GetItem(itemData_Table["index"]);
					
					for(int j = 0 ; j < itemEquip_List.Count ; j ++)
					{
						go_Item2 = go_Quest.transform.FindChild("Quest_EquipItemNum_" + itemEquip_List[j]).gameObject;
						ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
						// Clamp(x, 0, |x|) equals max(x, 0), so a slot never shows a negative
						// number.
						ui_Text.text = Mathf.Min(Mathf.Clamp(item_Counter, 0, Mathf.Abs(item_Counter)), int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"])).ToString();
						
						item_Counter = item_Counter - int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]);
					}
				}
			}
			
			// Writes the slot's item index, or "N", to UseItem1..UseItem3. refreshQuestEquipItem
			// keeps these entries in step after later changes.
			GameManager.SharedGameManager.InGamePropertyList["UseItem" + (i + 1).ToString()] = itemData_Table["index"];
		}

		// item
		itemKeyList = new List<string>(GameManager.SharedGameManager.GetAllItemDataTable().Keys);
		
		// The template row "Quest_ItemList_" is hidden and cloned once per listed item. Its sprite
		// size sets the row spacing.
		go_ScrollObject = go_Item.transform.FindChild("Quest_ItemList").FindChild("Quest_ItemList_").gameObject;
		spriteDefinition = go_ScrollObject.GetComponent<tk2dSprite>().CurrentSprite;
		
		go_ScrollObject.SetActive(false);
		item_Counter = 0;
		
		for(int i = 0 ; i < itemKeyList.Count ; i ++)
		{
			// Lists only items with a positive count and an "Amount" other than "0". item_Counter
			// counts listed rows, not table positions.
			if(GameManager.SharedGameManager.GetItem(itemKeyList[i]) > 0)
			{
				if(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemKeyList[i]))["Amount"] == "0")
				{
					continue;
				}

				go_Item2 = go_Item.transform.FindChild("Quest_ItemList").gameObject;
				// The template is itself a child, so n rows left from an earlier build make n+1
				// children. With rows _0.._2 left over (4 children), counters 0..2 each remove the
				// old row of that name before adding its replacement, keeping the count at 4. At
				// counter 3 the test 4 > 4 fails and nothing is removed.
				if(go_Item2.transform.childCount > item_Counter + 1)
				{
					go_Item2 = go_Item2.transform.FindChild("Quest_ItemList_" + item_Counter).gameObject;
					
					// Old rows are unparented, hidden and handed to DeleteBasket on "Mono_Out"
					// instead of being destroyed here.
					go_Item2.transform.parent = null;
					go_Item2.SetActive(false);
					
					obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go_Item2);
				}
				
				go_Item2 = obj_Instantiate.GameObjectInstantiate(go_ScrollObject);
				go_Item2.SetActive(true);
				// The clone's name is the template name plus the row number, for example
				// "Quest_ItemList_2". The removal search above relies on this name.
				go_Item2.name = go_ScrollObject.name + item_Counter;
				
				go_Item2.transform.parent = go_ScrollObject.transform.parent;
				go_Item2.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
				// x offset = width * n + (height / 15 / height) * 100 * n. With width 90 and n = 2
				// this is 180 + 13.33 = 193.33. A zero height makes 0 / 0, which yields NaN as a
				// float.
				go_Item2.transform.localPosition = go_ScrollObject.transform.localPosition + new Vector3(spriteDefinition.GetBounds().size.x * item_Counter, 0f, 0f) + new Vector3(spriteDefinition.GetBounds().size.y / LIST_GAP / spriteDefinition.GetBounds().size.y * 100f * item_Counter, 0f, 0f);

				item_Sprite = go_Item2.transform.FindChild("Quest_ListIcon").GetComponent<tk2dSprite>();
				// Row icon is "Item_" plus the item's "Name". onClickQuestItemList later
				// identifies the picked item by this sprite name.
				item_Sprite.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemKeyList[i]))["Name"]);
				
				// item num.
				go_Item2 = go_Item2.transform.FindChild("Quest_ListNum").gameObject;
				ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
				// The list shows the full owned count, unlike the slots, which cap it at Amount.
				ui_Text.text = GameManager.SharedGameManager.GetItem(itemKeyList[i]).ToString();
				
				// Reading .material gives this renderer its own material instance before its
				// shader is swapped.
				go_Item2.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
				
				// next
				item_Counter = item_Counter + 1;
			}
		}
		// scrollNum sets the drag limits, and the list is moved back to its start position.
		scrollNum = item_Counter;
		settingQuestItemScroll();
		
		// setting equipment
		for(int i = 0 ; i < 2 ; i ++)
		{
			// Two equipment slots. "Open" shows only the window; anything else hides the window
			// and the locks. The art object starts hidden in both cases and is shown below only
			// when a piece is equipped.
			if(GameManager.SharedGameManager.GetEquipmentSlotStatus(i) == "Open")
			{
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i.ToString()).gameObject;
				go_Item2.SetActive(true);

				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
				go_Item2.SetActive(false);
			}
			else
			{
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i.ToString()).gameObject;
				go_Item2.SetActive(false);

				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
				go_Item2.SetActive(false);
				go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
				go_Item2.SetActive(false);
			}
			
			go_Item2 = go_Quest.transform.FindChild("Quest_Equipment_" + i.ToString()).gameObject;
			item_Sprite = go_Item2.GetComponent<tk2dSprite>();
			// The equipped character's "Slot" value is how many equipment slots it can use. "1"
			// leaves slot 0 usable and gives slot 1 the placeholder art, while that object stays
			// hidden.
			itemData_Table = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));
			if(i > int.Parse(itemData_Table["Slot"]) - 1)
			{
				item_Sprite.SetSprite("Slot_Lock_BG");
			}
			else
			{
				itemData_Table = GameManager.SharedGameManager.GetEquipEquipment(i);
				// With nothing equipped ("N") the art stays hidden.
				if(itemData_Table["index"] == "N")
				{
					go_Item2.SetActive(false);
				}
				else
				{
					go_Item2.SetActive(true);
					item_Sprite.SetSprite("Equipment_" + GameManager.SharedGameManager.GetEquipmentDataTable(int.Parse(itemData_Table["index"]))["Name"]);
				}
			}
		}
		
		// equipment
		itemKeyList = new List<string>(GameManager.SharedGameManager.GetAllEquipmentDataTable().Keys);
		
		// Equipment template row. It is cloned once per purchased piece, with the same
		// leftover-removal and spacing rules as the item list.
		go_ScrollObject = go_EquipScroll.transform.FindChild("Quest_EquipmentList_").gameObject;
		spriteDefinition = go_ScrollObject.GetComponent<tk2dSprite>().CurrentSprite;
		
		go_ScrollObject.SetActive(false);
		item_Counter = 0;
		
		for(int i = 0 ; i < itemKeyList.Count ; i ++)
		{
			// GetEquipment is read by position 0..count-1 of the equipment table's keys, so
			// purchase records follow the table's key order. The icon name uses the record's
			// lowercase "name".
			itemData_Table = GameManager.SharedGameManager.GetEquipment(i);
			if(itemData_Table["purchase"] == "true")
			{
				if(go_EquipScroll.transform.childCount > item_Counter + 1)
				{
					go_Item2 = go_EquipScroll.transform.FindChild("Quest_EquipmentList_" + item_Counter).gameObject;
					
					go_Item2.transform.parent = null;
					go_Item2.SetActive(false);
					
					obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go_Item2);
				}
				
				go_Item2 = obj_Instantiate.GameObjectInstantiate(go_ScrollObject);
				go_Item2.SetActive(true);
				go_Item2.name = go_ScrollObject.name + item_Counter;
				
				go_Item2.transform.parent = go_ScrollObject.transform.parent;
				go_Item2.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
				go_Item2.transform.localPosition = go_ScrollObject.transform.localPosition + new Vector3(spriteDefinition.GetBounds().size.x * item_Counter, 0f, 0f) + new Vector3(spriteDefinition.GetBounds().size.y / LIST_GAP / spriteDefinition.GetBounds().size.y * 100f * item_Counter, 0f, 0f);

				item_Sprite = go_Item2.transform.FindChild("Quest_ListIcon").GetComponent<tk2dSprite>();
				item_Sprite.SetSprite("Equipment_" + itemData_Table["name"]);
				
				item_Counter = item_Counter + 1;
			}
		}


		// Position of the equipped character, turned into its table index through the character
		// record's "index".
		item_Counter = GameManager.SharedGameManager.GetEquipCharacterIndex();
		item_Counter = int.Parse(GameManager.SharedGameManager.GetCharacter(item_Counter)["index"]);
		
		itemData_Table = GameManager.SharedGameManager.GetCharacterDataTable(item_Counter);
		
		// set in game property list
		GameManager.SharedGameManager.InGamePropertyList["PlayerName"] = itemData_Table["Name"];
		// Each skill entry is a prefix plus the table value; for example, Time "2" gives "Time_2".
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill1"] = "Time_" + itemData_Table["Time"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill2"] = "Material_" + itemData_Table["Material"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill3"] = "Reverse_" + itemData_Table["Reverse"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill4"] = "Composition_" + itemData_Table["Composition"];

		go_Item2 = go_Quest.transform.FindChild("Quest_Character").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();
		// Portrait sprite name is "Character_<Name>_1".
		item_Sprite.SetSprite("Character_" + itemData_Table["Name"] + "_1");
		string strCurrentLanguage = GameManager.SharedGameManager.GetCurrentLanguage();
		// Convert.ToInt32 throws on a non-numeric language value. 0 stays 0 and any other value
		// drops by one, so "0" and "1" both read "Name0" and "2" reads "Name1".
		int value = System.Convert.ToInt32(strCurrentLanguage);
		if(value != 0)
			value -= 1;
		string temp_Language = value.ToString();
		go_Item2 = go_Quest.transform.FindChild("Quest_CharacterName").gameObject;
		ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
		ui_Text.text = itemData_Table["Name" + temp_Language];
		
		// Writes each equipment slot's index, or "N", to Equipment1 and Equipment2.
		for(int i = 0 ; i < 2 ; i ++)
		{
			itemData_Table = GameManager.SharedGameManager.GetEquipEquipment(i);
			GameManager.SharedGameManager.InGamePropertyList["Equipment" + (i+1).ToString()] = itemData_Table["index"];
		}
		
		// The equipped inventory record supplies the weapon sprite, its display name and
		// WeaponIndex.
		itemData_Table = GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex());
		
		go_Item2 = go_Quest.transform.FindChild("Quest_Weapon").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite(itemData_Table["name"]);

		go_Item2 = go_Quest.transform.FindChild("Quest_WeaponName").gameObject;
		ui_Text = go_Item2.GetComponent<tk2dTextMesh>();
		// The display name is the second '_'-separated part of the sprite name, so a name without
		// '_' throws. The part "Machine" is shown as "Machine Gun".
		ui_Text.text = itemData_Table["name"].Split(new char[]{'_'})[1];
		if(itemData_Table["name"].Split(new char[]{'_'})[1] == "Machine")
		{
			ui_Text.text = "Machine Gun";
		}

		GameManager.SharedGameManager.InGamePropertyList["WeaponIndex"] = itemData_Table["index"];

		go_Item2 = go_Quest.transform.FindChild("Quest_Weapon").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite(itemData_Table["name"]);

		// The equip index is used as a position in this key list to reach the weapon's table
		// record.
		itemKeyList = new List<string>(GameManager.SharedGameManager.GetAllWeaponDataTable().Keys);
	
		// skill
		itemData_Table = GameManager.SharedGameManager.GetSkillIndexDataTable(int.Parse(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetAllWeaponDataTable()[itemKeyList[GameManager.SharedGameManager.GetEquipIndex()]]["Index"]))["Skill1"]));
		// Skill icon chain: weapon key at the equip position, then its "Index", then the weapon
		// record's "Skill1", then the skill record's "Name" plus "_2".
		go_Item2 = go_Quest.transform.FindChild("Quest_Info_Icon_0").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite(itemData_Table["Name"] + "_2");
		
		// item
		itemData_Table = GameManager.SharedGameManager.GetItemDataTable(int.Parse(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetAllWeaponDataTable()[itemKeyList[GameManager.SharedGameManager.GetEquipIndex()]]["Index"]))["Item"]));
		// Item icon taken from the same weapon record's "Item" column.
		go_Item2 = go_Quest.transform.FindChild("Quest_Info_Icon_1").gameObject;
		item_Sprite = go_Item2.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite("Item_" + itemData_Table["Name"]);


		// iTween MoveFrom starts the window at local (568, 320, 0) and moves it back to its
		// current place over one second. On completion iTween sends "InitQuestButton" to the
		// "Mono_Out" object.
		itemMove_Table.Add("islocal", true);
		itemMove_Table.Add("position", new Vector3(568f, 320f, 0f));
		itemMove_Table.Add("time", 1f);
		itemMove_Table.Add("oncomplete", "InitQuestButton");
		itemMove_Table.Add("oncompletetarget", obj_Instantiate.gameObject);
		
		iTween.MoveFrom(go_Quest, itemMove_Table);
		
		// ScaleFrom grows the window from zero scale over the same second.
		itemScale_Table.Add("islocal", true);
		itemScale_Table.Add("scale", new Vector3(0f, 0f, 0f));
		itemScale_Table.Add("time", 1f);
		
		iTween.ScaleFrom(go_Quest, itemScale_Table);
		
		// Both lists are rebuilt on every call, so the change arrows start from the current
		// purchase and equip state.
		initQuestCharacterList();

		initQuestWeaponList();

		// All buttons stay off while the intro plays.
		setQuestButton(false);
		setQuestItemButton(false);

		// setting
		List<string> buttonParam_List = new List<string>();
		// Method names handed to the status bar for its gold, bullet and jewel buttons.
		buttonParam_List.Add("OnClickQuestGoldRecharge");
		buttonParam_List.Add("OnClickQuestBulletRecharge");
		buttonParam_List.Add("OnClickQuestJewelRecharge");

		GameManager.SharedGameManager.InitStatusBar("Quest", 11000);
		GameManager.SharedGameManager.SetStatusBarButtonMethod(buttonParam_List);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("Quest");
		
		// The back button goes to "OnClickQuestBack" and receives the same scale settings as the
		// window.
		GameManager.SharedGameManager.SetBack("OnClickQuestBack");
		GameManager.SharedGameManager.SetBackLayer("UP2");
		GameManager.SharedGameManager.ScaleBack(itemScale_Table);
	}

	/// <summary>
	/// Runs after the intro. Until tutorial 5 is done, that tutorial starts and the buttons stay
	/// off. Otherwise, if tutorial 15 is not done and ZoneStageIndex is "5" (the fifth stage, since
	/// it is one-based), tutorial 15 starts. In every other case the loading cover is set, the
	/// background is shown and the buttons are enabled.
	/// </summary>
	public void initQuestButton()
	{
		if(GameManager.SharedGameManager.GetTutorialStatus(5) == "false")
		{
			GameManager.SharedGameManager.InitTutorial(5);
		}
		else
		{
			if(GameManager.SharedGameManager.GetTutorialStatus(15) == "false")
			{
				if(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "5")
				{
					GameManager.SharedGameManager.InitTutorial(15);
				}
				else
				{
					GameManager.SharedGameManager.SetLoadingBlack();
					go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(true);
					
					setQuestButton(true);
				}
			}
			else
			{
				GameManager.SharedGameManager.SetLoadingBlack();
				go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(true);
				
				setQuestButton(true);
			}
		}
	}

	/// <summary>
	/// With no token left, the "Bullet" popup opens instead of starting the stage. Otherwise
	/// buttons are disabled, one token is spent and GameManager's loading sequence starts with the
	/// key "QuestToInGame".
	/// </summary>
	public void onClickQuestStart()
	{
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);

		if(TokenManager.SharedTokenManager.GetToken() <= 0)
		{
			initQuestConfirm("Bullet");
		}
		else
		{
			setQuestButton(false);
			setQuestItemButton(true);

			TokenManager.SharedTokenManager.UseToken();
			
			GameManager.SharedGameManager.StartLoading("QuestToInGame");
		}
	}

	/// <summary>
	/// Leaves for the game scene. It marks tutorial 5 done on the first run, hides the background,
	/// strips this screen's components, clears the out-game bundles, resets the token flag and
	/// starts loading "InGameScene" asynchronously.
	/// </summary>
	public void questToInGame()
	{
		if(GameManager.SharedGameManager.GetTutorialStatus(5) == "false")
		{
			GameManager.SharedGameManager.SetTutorialStatus(5, "true");
			GameManager.SharedGameManager.EndTutorial();
		}
		
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		// Components built from out-game bundles are removed before those bundles are cleared.
		removingQuestSprite();
		
		// asset bundle unload for in game
		AssetBundleManager.SharedAssetBundleManager.ClearOutGameAssetBundle();
		
		TokenManager.SharedTokenManager.SetIsToken(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		
		Application.LoadLevelAsync("InGameScene");
	}

	/// <summary>
	/// Back from the screen: disables the buttons and starts loading with the "QuestToZoneMap" key.
	/// </summary>
	public void onClickQuestBack()
	{
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);
		
		setQuestButton(false);
		
		GameManager.SharedGameManager.StartLoading("QuestToZoneMap");
	}
	
	/// <summary>
	/// Hides the screen, sets the loading cover and opens the zone map.
	/// </summary>
	public void questToZoneMap()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitAnotherZoneMap();
	}

	/// <summary>
	/// The slot number is the third '_' part of the window name: "Quest_EquipItemWindow_2" gives 2.
	/// A locked slot opens a purchase popup, jewels ("OpenSlotCash") for slot 2 and gold for the
	/// others. An unlocked slot opens the item list at its start position, and back then closes the
	/// list.
	/// </summary>
	public void onClickQuestItem(GameObject obj)
	{
		setQuestButton(false);
		setQuestItemButton(true);

		selectItem = int.Parse(obj.name.Split(new char[]{'_'})[2]);
		if(GameManager.SharedGameManager.GetEquipItemSlotStatus(selectItem) == "Lock")
		{
			switch(selectItem)
			{
			case 2 :
				initQuestConfirm("OpenSlotCash");
				break;
			default :
				initQuestConfirm("OpenSlotGold");
				break;
			}
		}
		else
		{
			go_Item.SetActive(true);

			settingQuestItemScroll();
			
			// Passes the list's screen rectangle to the scroll component.
			go_ItemScroll.GetComponent<Quest_ItemScroll>().InitQuestItemScroll(new Rect(685, 280f, 331f, 90f));
			
			GameManager.SharedGameManager.SwitchBack(true);
			GameManager.SharedGameManager.SetBack("OnClickQuestListBack");
		}
	}

	/// <summary>
	/// Goes to the item store through the "QuestToItemStore" loading key, with every button off.
	/// </summary>
	public void onClickQuestItemStore()
	{
		setQuestButton(false);
		setQuestItemButton(false);
		
		GameManager.SharedGameManager.StartLoading("QuestToItemStore");
	}

	/// <summary>
	/// Hides the screen and opens the item store, passing "ZoneMap".
	/// </summary>
	public void questToItemStore()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitItemStore("ZoneMap");
	}

	/// <summary>
	/// Finds the picked item by its icon. The first item whose "Item_&lt;Name&gt;" equals the row
	/// icon's sprite name is written to slot selectItem, and the slots are refreshed. If nothing
	/// matches, no slot changes, but the panel still closes and the buttons are restored.
	/// </summary>
	public void onClickQuestItemList(GameObject obj)
	{
		tk2dSpriteDefinition ui_SpriteDefinition = null;

		List<string> itemKeyList = new List<string>();
		Dictionary<string, Dictionary<string, string>> item_Dic = new Dictionary<string, Dictionary<string, string>>();
		
		item_Dic = GameManager.SharedGameManager.GetAllItemDataTable();
		itemKeyList = new List<string>(item_Dic.Keys);

		ui_SpriteDefinition = obj.transform.FindChild("Quest_ListIcon").gameObject.GetComponent<tk2dSprite>().CurrentSprite;

		for(int i = 0 ; i < itemKeyList.Count ; i ++)
		{
			if("Item_" + item_Dic[itemKeyList[i]]["Name"] == ui_SpriteDefinition.name)
			{
				GameManager.SharedGameManager.SetNewEquipItem(selectItem, int.Parse(item_Dic[itemKeyList[i]]["Index"]));
				refreshQuestEquipItem();
				break;
			}
		}

		setQuestButton(true);
		setQuestItemButton(false);

		go_Item.SetActive(false);
	}

	/// <summary>
	/// The arrow's name gives the direction as its second '_' part, for example
	/// "Quest_NextCharacter". The selection is clamped, not wrapped: with three purchased
	/// characters and selectCharacter 2, Next stays at 2. The portrait, name and player entries are
	/// then refreshed.
	/// </summary>
	public void onClickQuestCharacterChange(GameObject obj)
	{
		GameObject go_Item = null;
		
		tk2dSprite item_Sprite = null;
		
		tk2dTextMesh ui_Text = null;

		string chkValue = null;

		Dictionary<string, string> itemData_Table = new Dictionary<string, string>();

		chkValue = obj.name.Split(new char[]{'_'})[1];
		
		switch (chkValue)
		{
		case "NextCharacter" :
			selectCharacter ++;
			selectCharacter = Mathf.Clamp(selectCharacter, 0, characterList.Count - 1);
			
			break;
		case "PreviousCharacter" :
			selectCharacter --;
			selectCharacter = Mathf.Clamp(selectCharacter, 0, characterList.Count - 1);
			
			break;
		default :
			break;
		}
		
		// SetEquipCharacter receives selectCharacter itself, while the lookups below go through
		// characterList[selectCharacter].
		GameManager.SharedGameManager.SetEquipCharacter(selectCharacter);
		itemData_Table = GameManager.SharedGameManager.GetCharacter(characterList[selectCharacter]);
		
		go_Item = go_Quest.transform.FindChild("Quest_Character").gameObject;
		item_Sprite = go_Item.GetComponent<tk2dSprite>();
		// Uses the character record's lowercase "name" for the portrait sprite.
		item_Sprite.SetSprite("Character_" + itemData_Table["name"] + "_1");
		
		string strCurrentLanguage = GameManager.SharedGameManager.GetCurrentLanguage();
		int value = System.Convert.ToInt32(strCurrentLanguage);
		if(value != 0)
			value -= 1;
		string temp_Language = value.ToString();
		go_Item = go_Quest.transform.FindChild("Quest_CharacterName").gameObject;
		ui_Text = go_Item.GetComponent<tk2dTextMesh>();
		// Chooses the name column with the same language rule as initQuest.
		ui_Text.text = GameManager.SharedGameManager.GetAllCharacterDataTable()[itemData_Table["index"]]["Name" + temp_Language];
		
		// set in game property list
		itemData_Table = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(characterList[selectCharacter])["index"]));
		GameManager.SharedGameManager.InGamePropertyList["PlayerName"] = itemData_Table["Name"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill1"] = "Time_" + itemData_Table["Time"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill2"] = "Material_" + itemData_Table["Material"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill3"] = "Reverse_" + itemData_Table["Reverse"];
		GameManager.SharedGameManager.InGamePropertyList["PlayerSkill4"] = "Composition_" + itemData_Table["Composition"];
	}

	/// <summary>
	/// Steps through weaponList with the same clamped rule as the character arrows.
	/// SetEquipInventory gets the inventory position from weaponList, and the name, sprite, info
	/// icons and reload prompt are then refreshed to match.
	/// </summary>
	public void onClickQuestWeaponChange(GameObject obj)
	{
		GameObject go_Item = null;
		
		tk2dSprite item_Sprite = null;
		tk2dTextMesh ui_Text = null;
		string chkValue = null;
		
		List<string> itemKeyList = new List<string>();
		
		Dictionary<string, string> itemData_Table = new Dictionary<string, string>();

		chkValue = obj.name.Split(new char[]{'_'})[1];
		
		switch (chkValue)
		{
		case "NextWeapon" :
			selectWeapon ++;
			selectWeapon = Mathf.Clamp(selectWeapon, 0, weaponList.Count - 1);
			
			break;
		case "PreviousWeapon" :
			selectWeapon --;
			selectWeapon = Mathf.Clamp(selectWeapon, 0, weaponList.Count - 1);
			
			break;
		default :
			break;
		}
		
		GameManager.SharedGameManager.SetEquipInventory(weaponList[selectWeapon]);
		itemData_Table = GameManager.SharedGameManager.GetInventory(weaponList[selectWeapon]);

		GameManager.SharedGameManager.InGamePropertyList["WeaponIndex"] = itemData_Table["index"];
		
		go_Item = go_Quest.transform.FindChild("Quest_Weapon").gameObject;
		item_Sprite = go_Item.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite(itemData_Table["name"]);
		
		go_Item = go_Quest.transform.FindChild("Quest_WeaponName").gameObject;
		ui_Text = go_Item.GetComponent<tk2dTextMesh>();
		// Same display-name rule as initQuest: the second '_' part, with "Machine" shown as
		// "Machine Gun".
		chkValue = itemData_Table["name"].Split(new char[]{'_'})[1];
		if(chkValue == "Machine")
		{
			chkValue = "Machine Gun";
		}
		ui_Text.text = chkValue;

		// The info icons read GetEquipIndex after SetEquipInventory has already run.
		itemKeyList = new List<string>(GameManager.SharedGameManager.GetAllWeaponDataTable().Keys);
		
		// skill
		itemData_Table = GameManager.SharedGameManager.GetSkillIndexDataTable(int.Parse(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetAllWeaponDataTable()[itemKeyList[GameManager.SharedGameManager.GetEquipIndex()]]["Index"]))["Skill1"]));
		go_Item = go_Quest.transform.FindChild("Quest_Info_Icon_0").gameObject;
		item_Sprite = go_Item.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite(itemData_Table["Name"] + "_2");
		
		// item
		itemData_Table = GameManager.SharedGameManager.GetItemDataTable(int.Parse(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetAllWeaponDataTable()[itemKeyList[GameManager.SharedGameManager.GetEquipIndex()]]["Index"]))["Item"]));
		go_Item = go_Quest.transform.FindChild("Quest_Info_Icon_1").gameObject;
		item_Sprite = go_Item.GetComponent<tk2dSprite>();
		item_Sprite.SetSprite("Item_" + itemData_Table["Name"]);
		
		// reload
		if(GameManager.SharedGameManager.GetReloadInventory(GameManager.SharedGameManager.GetEquipIndex()) == "true")
		{
			// Same reload rule as initQuest: switching to a weapon not yet reloaded consumes one
			// of its item if any is owned.
			Debug.Log("Change Reload true");
			go_Item = go_Quest.transform.FindChild("Quest_Reload").gameObject;
			go_Item.SetActive(false);
			
			go_Item = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
			go_Item.SetActive(false);
		}
		else
		{
			Debug.Log("Change Reload false");
			Dictionary<string, Dictionary<string, string>> item_Dic = new Dictionary<string, Dictionary<string, string>>();
			
			item_Dic = GameManager.SharedGameManager.GetAllItemDataTable();
			
			itemKeyList = new List<string>(item_Dic.Keys);
			
			for(int i = 0 ; i < itemKeyList.Count ; i ++)
			{
				if(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex())["index"]))["Item"] == item_Dic[itemKeyList[i]]["Index"])
				{
					if(GameManager.SharedGameManager.GetItem(item_Dic[itemKeyList[i]]["Index"]) > 0)
					{
						Debug.Log("Change Reload on");
						
						go_Item = go_Quest.transform.FindChild("Quest_Reload").gameObject;
						go_Item.SetActive(false);
						
						go_Item = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
						go_Item.SetActive(false);
						
						GameManager.SharedGameManager.SetItem(item_Dic[itemKeyList[i]]["Index"], -1);
						GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "true");
					}
					else
					{
						Debug.Log("Change Reload off");
						
						go_Item = go_Quest.transform.FindChild("Quest_Reload").gameObject;
						go_Item.SetActive(true);
						
						go_Item = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
						go_Item.SetActive(true);
						
						GameManager.SharedGameManager.SetReloadInventory(GameManager.SharedGameManager.GetEquipIndex(), "false");
					}
				}
			}
		}
	}

	/// <summary>
	/// The tapped button's second '_' part, "ConfirmYes" or "ConfirmNo", gives the answer;
	/// confirmStatus gives its meaning.
	/// </summary>
	public void onClickQuestConfirm(GameObject obj)
	{
		string chkValue = obj.name.Split(new char[]{'_'})[1];

		switch(confirmStatus)
		{
		case "OpenSlotGold" :
			if(chkValue == "ConfirmYes")
			{
				// Opening a slot for gold needs at least 1,000,000. The status bar gets the
				// balance after the spend before SetPlayerGold receives -1000000, and slot 1 is
				// opened whichever slot was tapped.
				if(GameManager.SharedGameManager.GetPlayerGold() >= 1000000)
				{
					setQuestButton(true);
					setQuestEquipItemButton(true);
					setQuestEquipmentButton(true);

					GameManager.SharedGameManager.InitStatusBarMoneyDrop(GameManager.SharedGameManager.GetPlayerGold() - 1000000);
					GameManager.SharedGameManager.SetPlayerGold(-1000000);
					GameManager.SharedGameManager.SetEquipItemSlotStatus(1, "Open");
					refreshQuestEquipItem();
				}
				else
				{
					// Not enough gold: the popup component is reinitialised and the "NoGold"
					// message is shown.
					go_QuestConfirm.GetComponent<Quest_Mono>().InitQuestMono();
					initQuestConfirm("NoGold");
				}
				
				// In the NoGold path initQuestConfirm has just moved the popup down a second time,
				// so this move up leaves the message visible. In the paid path it hides the popup.
				go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			}
			else
			{
				setQuestButton(true);
				setQuestEquipItemButton(true);
				setQuestEquipmentButton(true);

				go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			}
			break;
		// Dismisses the message and restores the buttons.
		case "NoGold" :
			setQuestButton(true);
			setQuestEquipItemButton(true);
			setQuestEquipmentButton(true);
			
			go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			break;
		// Requests jewel product 9 and hides the popup. completeQuestByJewel is the method here
		// that opens slot 2 for a jewel result.
		case "OpenSlotCash" :
			if(chkValue == "ConfirmYes")
			{
				GameManager.SharedGameManager.SetPurchaseState("Quest");
				GameManager.SharedGameManager.requestJewelPaymentProduct(9);
				
				go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			}
			else
			{
				setQuestButton(true);
				setQuestEquipItemButton(true);
				setQuestEquipmentButton(true);
				
				go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			}
			break;
		// Any other status, such as "Bullet". Yes disables the popup buttons and starts loading
		// with "QuestToBulletStore", leaving the popup in place. No restores the buttons and hides
		// the popup.
		default :
			if(chkValue == "ConfirmYes")
			{
				setQuestConfirmButton(false);
				
				GameManager.SharedGameManager.StartLoading("QuestToBulletStore");
			}
			else
			{
				
				setQuestButton(true);
				setQuestEquipItemButton(true);
				setQuestEquipmentButton(true);
				
				go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
			}
			break;			
		}
	}

	/// <summary>
	/// Hides the screen, moves the popup up and opens the in-app store with no arguments.
	/// </summary>
	public void questToInAppStore()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitInAppStore();
	}

	/// <summary>
	/// Plays one tutorial step. Most steps end the previous highlight with "End" and start the next
	/// with "Start" followed by a looping "Wait". The finger is hidden on entry, and only the
	/// "Finger1" and "Finger2" steps show it again.
	/// </summary>
	public void setQuestTutorial(string value)
	{
		GameObject obj_Temp = null;
		
		SkeletonAnimation skeleton_Anim = null;
		
		go_QuestTutorial.SetActive(true);
		
		go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject.SetActive(false);

		switch(value)
		{
		case "Layout" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_StageLayout").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			// AddAnimation with delay 0 queues the looping "Wait" to follow "Start".
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "ItemListSlot" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_StageLayout").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItem_Window").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "CharacterSlot" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItem_Window").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_CharacterWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "WeaponSlot" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_CharacterWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_WeaponWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "Finger1" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			obj_Temp.SetActive(true);
			obj_Temp.transform.localPosition = new Vector3(880f, 35f, 0f);
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Click", true);
			
			// enable event listner
			obj_Temp = go_Quest.transform.FindChild("Quest_QuestStart").gameObject;
			// Only the start button is enabled here, so this step can be completed.
			obj_Temp.GetComponent<tk2dButton>().enabled = true;
			break;
		case "ItemSlot" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			obj_Temp.transform.localPosition = new Vector3(750f, 160f, 0f);
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Click", true);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItemWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "ItemList" :
			// Opens the item list with its row buttons disabled.
			setQuestItemButton(false);
			
			go_Item.SetActive(true);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			obj_Temp.SetActive(false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItemWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_ItemWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "Start", false);
			skeleton_Anim.state.AddAnimation(0, "Wait", true, 0f);
			break;
		case "Finger2" :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_ItemWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			obj_Temp.transform.localPosition = new Vector3(825f, 260f, 0f);
			obj_Temp.SetActive(true);
			break;
		// Any other value ends the weapon window highlight.
		default :
			obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_WeaponWindow").gameObject;
			skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
			skeleton_Anim.state.SetAnimation(0, "End", false);
			break;
		}
	}

	
	/// <summary>
	/// Hides the tutorial and item panel and resets every tutorial skeleton by clearing
	/// AnimationName and calling Reset. If tutorial 5 is done, tutorial 15 is marked done and
	/// initQuestButton runs again, which now enables the buttons. While tutorial 5 is not done,
	/// nothing more happens.
	/// </summary>
	public void completeQuestTutorial()
	{
		GameObject obj_Temp = null;
		
		SkeletonAnimation skeleton_Anim = null;
		
		go_QuestTutorial.SetActive(false);
		
		go_Item.SetActive(false);
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_StageLayout").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItem_Window").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_CharacterWindow").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_WeaponWindow").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_ItemWindow").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();
		
		obj_Temp = go_QuestTutorial.transform.FindChild("Tutorial_EquipItemWindow").gameObject;
		skeleton_Anim = obj_Temp.GetComponent<SkeletonAnimation>();
		skeleton_Anim.AnimationName = null;
		skeleton_Anim.Reset();

		if(GameManager.SharedGameManager.GetTutorialStatus(5) == "false")
		{
		}
		else
		{
			GameManager.SharedGameManager.SetTutorialStatus(15, "true");

			initQuestButton();
		}
	}

	/// <summary>
	/// The slot number is the fourth '_' part: "Quest_Equipment_Window_1" gives 1. The equipment
	/// list opens without checking the slot status.
	/// </summary>
	public void onClickQuestEquipment(GameObject obj)
	{
		setQuestButton(false);
		setQuestEquipButton(true);

		selectItem = int.Parse(obj.name.Split(new char[]{'_'})[3]);
		go_Equip.SetActive(true);
		
		GameManager.SharedGameManager.SwitchBack(true);
		GameManager.SharedGameManager.SetBack("OnClickQuestListBack");
	}

	/// <summary>
	/// Matches the row icon's sprite name against "Equipment_&lt;Name&gt;". The first match is
	/// equipped in slot selectItem and the slots are refreshed; the panel closes either way.
	/// </summary>
	public void onClickQuestEquipmentList(GameObject obj)
	{
		tk2dSpriteDefinition ui_SpriteDefinition = null;
		
		List<string> itemKeyList = new List<string>();
		Dictionary<string, Dictionary<string, string>> item_Dic = new Dictionary<string, Dictionary<string, string>>();
		
		item_Dic = GameManager.SharedGameManager.GetAllEquipmentDataTable();
		itemKeyList = new List<string>(item_Dic.Keys);
		
		ui_SpriteDefinition = obj.transform.FindChild("Quest_ListIcon").gameObject.GetComponent<tk2dSprite>().CurrentSprite;
		
		for(int i = 0 ; i < itemKeyList.Count ; i ++)
		{
			if("Equipment_" + item_Dic[itemKeyList[i]]["Name"] == ui_SpriteDefinition.name)
			{
				GameManager.SharedGameManager.SetEquipEquipment(selectItem, int.Parse(item_Dic[itemKeyList[i]]["Index"]));
				refreshQuestEquipment();
				break;
			}
		}
		
		setQuestButton(true);
		setQuestEquipButton(false);
		
		go_Equip.SetActive(false);
	}

	/// <summary>
	/// Shows the screen again without rereading any data. The background, status bar and back
	/// routing are restored with buttons off, and EndLoading receives "InitQuestButton".
	/// </summary>
	public void initQuest()
	{
		go_Quest.SetActive(true);
		
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(true);
		
		List<string> buttonParam_List = new List<string>();
		
		buttonParam_List.Add("OnClickQuestGoldRecharge");
		buttonParam_List.Add("OnClickQuestBulletRecharge");
		buttonParam_List.Add("OnClickQuestJewelRecharge");
		
		GameManager.SharedGameManager.InitStatusBar("Quest", 11000);
		GameManager.SharedGameManager.SetStatusBarButtonMethod(buttonParam_List);
		GameManager.SharedGameManager.SetStatusBarSettingStatus("Quest");

		setQuestButton(false);
		
		GameManager.SharedGameManager.InitBack();
		GameManager.SharedGameManager.SetBack("OnClickQuestBack");
		GameManager.SharedGameManager.SetBackLayer("UP2");

		GameManager.SharedGameManager.EndLoading("InitQuestButton");
	}

	/// <summary>
	/// Each recharge button disables the screen, plays the click sound and starts loading with its
	/// store key. The matching questTo... method then hides the screen and opens that shop, passing
	/// "Quest" as the second argument.
	/// </summary>
	public void onClickQuestGoldRecharge()
	{
		setQuestButton(false);
		
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("QuestToGoldStore");
	}

	/// <summary>
	/// Opens the "GoldShop" page of the in-app store.
	/// </summary>
	public void questToGoldStore()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitInAppStore("GoldShop", "Quest");
	}

	public void onClickQuestBulletRecharge()
	{
		setQuestButton(false);
		
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("QuestToBulletStore");
	}

	/// <summary>
	/// Opens the "BulletShop" page.
	/// </summary>
	public void questToBulletStore()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitInAppStore("BulletShop", "Quest");
	}

	public void onClickQuestJewelRecharge()
	{
		setQuestButton(false);
		
		SoundManager.SharedSoundManager.PlaySFX(2, 2, 0f, 1f);
		
		GameManager.SharedGameManager.StartLoading("QuestToJewelStore");
	}

	/// <summary>
	/// Opens the "JewelShop" page.
	/// </summary>
	public void questToJewelStore()
	{
		go_Quest.transform.FindChild("Quest_BG").gameObject.SetActive(false);
		
		go_Quest.SetActive(false);
		
		GameManager.SharedGameManager.SetLoadingBlack();
		GameManager.SharedGameManager.InitInAppStore("JewelShop", "Quest");
	}

	/// <summary>
	/// true also puts back on "OnClickQuestBack" before all buttons are enabled; false only
	/// disables.
	/// </summary>
	public void setQuestPause(bool value)
	{
		if(value == true)
		{
			GameManager.SharedGameManager.SetBack("OnClickQuestBack");
		}

		setQuestButton(value);
	}

	/// <summary>
	/// Closes whichever picker is open, restores the screen buttons and routes back to leaving the
	/// screen.
	/// </summary>
	public void onClickQuestListBack()
	{
		setQuestButton(true);

		setQuestItemButton(false);
		go_Item.SetActive(false);

		setQuestEquipButton(false);
		go_Equip.SetActive(false);
		
		GameManager.SharedGameManager.SetBack("OnClickQuestBack");
	}

	public void completeQuestPurchase()
	{
	}

	/// <summary>
	/// Spreads hiddenList.Count sprites evenly from x = 92 to x = -88; with 3 entries the step is
	/// 90, giving 92, 2 and -88. With one entry the step is 180 / 0, which is infinite as a float,
	/// and infinity times 0 makes the x NaN. Children "Quest_HiddenLayout_0" onward must exist, and
	/// sprites beyond the count keep their inactive state.
	/// </summary>
	public void startShowQuestHiddenStage()
	{
		GameObject temp_Obj = null;
		
		go_HiddenLayout.SetActive(true);

		if(hiddenList.Count != 0)
		{
			for(int i = 0 ; i < hiddenList.Count ; i ++)
			{
				temp_Obj = go_HiddenLayout.transform.FindChild("Quest_HiddenLayout_" + i).gameObject;
				temp_Obj.SetActive(true);
				temp_Obj.transform.localPosition = new Vector3(92f - (180f / (hiddenList.Count -1) * i), 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Handles a jewel purchase result. Success updates the jewel display, opens slot 2, refreshes
	/// the slots and restores the buttons. The two listed errors show a message popup, and any
	/// other code changes nothing.
	/// </summary>
	public void completeQuestByJewel(int error, int num)
	{
		switch(error)
		{
		case (int)GameManager.Error.LoadingComplete :
			GameManager.SharedGameManager.UpdateStatusBarJewel();
			GameManager.SharedGameManager.SetEquipItemSlotStatus(2, "Open");
			refreshQuestEquipItem();

			setQuestButton(true);
			setQuestEquipItemButton(true);
			setQuestEquipmentButton(true);
			break;
		case (int)GameManager.Error.ErrorJewelExchange :
			go_QuestConfirm.GetComponent<Quest_Mono>().InitQuestMono();
			initQuestConfirm("Jewel");
			break;
		case (int)GameManager.Error.ErrorNetwork :
			go_QuestConfirm.GetComponent<Quest_Mono>().InitQuestMono();
			initQuestConfirm("NetworkError");
			break;
		}
	}


	/// <summary>
	/// Closes the popup without the Yes/No logic: moves it up, resets both button animations and
	/// restores the screen buttons.
	/// </summary>
	public void onClickQuestConfirm()
	{
		SkeletonAnimation temp_Anim = null;
		
		go_QuestConfirm.transform.localPosition += new Vector3(0f, 640f, 0f);

		temp_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").GetComponent<SkeletonAnimation>();
		temp_Anim.AnimationName = null;
		temp_Anim.Reset();
		
		temp_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").GetComponent<SkeletonAnimation>();
		temp_Anim.AnimationName = null;
		temp_Anim.Reset();

		completeQuestConfirm();
	}

	public void completeQuestConfirm()
	{
		setQuestButton(true);
		setQuestEquipItemButton(true);
		setQuestEquipmentButton(true);
	}
	
	/// <summary>
	/// Enables or disables the arrows, start button, slot windows, back button and status bar
	/// together. While tutorial 13 is not done, the slot windows stay disabled even when value is
	/// true.
	/// </summary>
	private void setQuestButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		button_Listner = go_Quest.transform.FindChild("Quest_NextCharacter").gameObject.GetComponent<tk2dButton>();
		button_Listner.enabled = value;
		
		button_Listner = go_Quest.transform.FindChild("Quest_PreviousCharacter").gameObject.GetComponent<tk2dButton>();
		button_Listner.enabled = value;
		
		button_Listner = go_Quest.transform.FindChild("Quest_NextWeapon").gameObject.GetComponent<tk2dButton>();
		button_Listner.enabled = value;
		
		button_Listner = go_Quest.transform.FindChild("Quest_PreviousWeapon").gameObject.GetComponent<tk2dButton>();
		button_Listner.enabled = value;
		
		button_Listner = go_Quest.transform.FindChild("Quest_QuestStart").gameObject.GetComponent<tk2dButton>();
		button_Listner.enabled = value;

		setQuestEquipItemButton(value);
		setQuestEquipmentButton(value);

		if(GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
		{
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
		}

		GameManager.SharedGameManager.SwitchBack(value);
		GameManager.SharedGameManager.SetStatusBarButton(value);
	}
	
	/// <summary>
	/// Toggles the three item slot windows, whatever their lock state.
	/// </summary>
	private void setQuestEquipItemButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			button_Listner = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject.GetComponent<tk2dButton>();
			button_Listner.enabled = value;
		}
	}
	
	/// <summary>
	/// Toggles the two equipment slot windows.
	/// </summary>
	private void setQuestEquipmentButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			button_Listner = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i.ToString()).gameObject.GetComponent<tk2dButton>();
			button_Listner.enabled = value;
		}
	}
	
	/// <summary>
	/// Toggles every tk2dButton among the direct children of the item panel and of its row
	/// container. foreach over a Transform visits direct children only, so rows already unparented
	/// are not reached.
	/// </summary>
	private void setQuestItemButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		foreach(Transform itemObj in go_Item.transform)
		{
			button_Listner = itemObj.gameObject.GetComponent<tk2dButton>();
			if(button_Listner != null)
			{
				button_Listner.enabled = value;
				button_Listner = null;
			}
		}
		foreach(Transform itemObj in go_ItemScroll.transform)
		{
			button_Listner = itemObj.gameObject.GetComponent<tk2dButton>();
			if(button_Listner != null)
			{
				button_Listner.enabled = value;
				button_Listner = null;
			}
		}
	}
	
	/// <summary>
	/// Toggles the buttons of the equipment rows.
	/// </summary>
	private void setQuestEquipButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		foreach(Transform itemObj in go_EquipScroll.transform)
		{
			button_Listner = itemObj.gameObject.GetComponent<tk2dButton>();
			if(button_Listner != null)
			{
				button_Listner.enabled = value;
				button_Listner = null;
			}
		}
	}
	
	/// <summary>
	/// Toggles both popup buttons.
	/// </summary>
	private void setQuestConfirmButton(bool value)
	{
		tk2dButton button_Listner = null;
		
		button_Listner = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").GetComponent<tk2dButton>();
		button_Listner.enabled = value;
		
		button_Listner = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").GetComponent<tk2dButton>();
		button_Listner.enabled = value;
	}

	/// <summary>
	/// Shows the popup for one status. The label is reset to y 405 and the popup moved down 640 for
	/// every value, including unknown ones, which then change nothing else. Choice popups disable
	/// the screen, reset and show Yes and No. Message popups ("NoGold", "NetworkError", "Jewel")
	/// lower the label to 375 and hide both buttons.
	/// </summary>
	private void initQuestConfirm(string value)
	{
		GameObject go_Obj = null;
		tk2dTextMesh ui_Text = null;
		SkeletonAnimation skeleton_Anim = null;
		
		confirmStatus = value;

		go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").gameObject;
		// Reset on every call because the message cases move the label.
		go_Obj.transform.localPosition = new Vector3(568f, 405f, 0f);
		ui_Text = go_Obj.GetComponent<tk2dTextMesh>();

		go_QuestConfirm.transform.localPosition -= new Vector3(0f, 640f, 0f);
		
		switch (confirmStatus)
		{
		case "Bullet" :
			setQuestButton(false);
			setQuestItemButton(true);
			setQuestConfirmButton(true);

			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();
			
			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();

			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(true);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(true);
			
			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			// Text comes from the text table by id in the current language, and the two entries
			// are shown on two lines.
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("9")[GameManager.SharedGameManager.GetCurrentLanguageValue()] + "\n" + GameManager.SharedGameManager.GetTextDataTable("10")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			break;
		case "OpenSlotGold" :
			setQuestButton(false);
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
			setQuestConfirmButton(true);
			
			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();
			
			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(true);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(true);
			
			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			// The gold figure is literal text that matches the 1000000 onClickQuestConfirm checks
			// and spends, so the two must change together.
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("7")[GameManager.SharedGameManager.GetCurrentLanguageValue()] + "\n1,000,000 Gold";
			break;
		case "OpenSlotCash" :
			setQuestButton(false);
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
			setQuestConfirmButton(true);
			
			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();
			
			skeleton_Anim = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").GetComponent<SkeletonAnimation>();
			skeleton_Anim.AnimationName = null;
			skeleton_Anim.Reset();
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(true);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(true);
			
			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("7")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			break;
		case "NoGold" :
			// go_Obj still refers to the label here.
			go_Obj.transform.localPosition = new Vector3(568f, 375f, 0f);

			setQuestButton(false);
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
			setQuestConfirmButton(true);

			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(false);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(false);

			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("19")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			break;
		case "NetworkError" :
			go_Obj.transform.localPosition = new Vector3(568f, 375f, 0f);
			
			setQuestButton(false);
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
			setQuestConfirmButton(true);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(false);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(false);
			
			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("14")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			break;
		case "Jewel" :
			go_Obj.transform.localPosition = new Vector3(568f, 375f, 0f);
			
			setQuestButton(false);
			setQuestEquipItemButton(false);
			setQuestEquipmentButton(false);
			setQuestConfirmButton(true);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
			go_Obj.SetActive(false);
			
			go_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
			go_Obj.SetActive(false);
			
			ui_Text = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").GetComponent<tk2dTextMesh>();
			ui_Text.text = GameManager.SharedGameManager.GetTextDataTable("21")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
			break;
		default :
			break;
		}
	}
	

	/// <summary>
	/// Reads GetCharacter by position 0..count-1 of the character table's keys. Purchased positions
	/// go into characterList, and selectCharacter ends on the last equipped position, or 0 if none
	/// is equipped.
	/// </summary>
	private void initQuestCharacterList()
	{
		List<string> characterKeyList = new List<string>();
		Dictionary<string, Dictionary<string, string>> character_Dic = new Dictionary<string, Dictionary<string, string>>();
		
		characterList = new List<int>();
		selectCharacter = 0;
		
		character_Dic = GameManager.SharedGameManager.GetAllCharacterDataTable();
		characterKeyList = new List<string>(character_Dic.Keys);
		for(int i = 0 ; i < characterKeyList.Count ; i ++)
		{
			if(GameManager.SharedGameManager.GetCharacter(i)["purchase"] == "true")
			{
				characterList.Add(i);
			}
			
			if(GameManager.SharedGameManager.GetCharacter(i)["equip"] == "true")
			{
				selectCharacter = i;
			}
		}
	}
	
	/// <summary>
	/// Same scan over weapon table positions using GetInventory. Purchased positions go into
	/// weaponList, and selectWeapon ends on the last equipped one, or 0 if none is equipped.
	/// </summary>
	private void initQuestWeaponList()
	{
		List<string> weaponKeyList = new List<string>();
		Dictionary<string, Dictionary<string, string>> weapon_Dic = new Dictionary<string, Dictionary<string, string>>();
		
		weaponList = new List<int>();
		selectWeapon = 0;
		
		weapon_Dic = GameManager.SharedGameManager.GetAllWeaponDataTable();
		weaponKeyList = new List<string>(weapon_Dic.Keys);
		for(int i = 0 ; i < weaponKeyList.Count ; i ++)
		{
			if(GameManager.SharedGameManager.GetInventory(i)["purchase"] == "true")
			{
				weaponList.Add(i);
			}
			
			if(GameManager.SharedGameManager.GetInventory(i)["equip"] == "true")
			{
				selectWeapon = i;
			}
		}
	}
	
	/// <summary>
	/// Redraws the three item slots after a change, using the same status, art, capping and sharing
	/// rules as initQuest. It differs in two ways: empty slots keep their window button as it is,
	/// and a slot holding the current weapon's reload item hides the reload prompt.
	/// </summary>
	private void refreshQuestEquipItem()
	{
		GameObject go_Item = null;
		
		tk2dSprite item_Sprite = null;
		tk2dTextMesh ui_Text = null;
		
		int itemCount = 0;
		
		Dictionary<string, string> itemData_Table = new Dictionary<string, string>();
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Lock")
			{
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item.SetActive(true);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item.SetActive(true);
				
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item.SetActive(true);
				
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item.SetActive(true);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item.SetActive(true);
			}
			else if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Open")
			{
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item.SetActive(true);
				
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item.SetActive(false);
			}
			else
			{
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i.ToString()).gameObject;
				go_Item.SetActive(false);
				
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
				go_Item.SetActive(false);
			}
			
			go_Item = go_Quest.transform.FindChild("Quest_EquipItem_" + i.ToString()).gameObject;
			item_Sprite = go_Item.GetComponent<tk2dSprite>();
			itemData_Table = GameManager.SharedGameManager.GetEquipItem(i);
			
			if(itemData_Table["index"] == "N")
			{
				item_Sprite.SetSprite("Slot_Lock_BG");
				
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i.ToString()).gameObject;
				ui_Text = go_Item.GetComponent<tk2dTextMesh>();
				ui_Text.text = string.Empty;
			}
			else
			{
				if(GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
				{
					item_Sprite.SetSprite("Slot_Lock_BG");
				}
				else
				{
					item_Sprite.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Name"]);
				}
				
				itemCount = GameManager.SharedGameManager.GetItem(itemData_Table["index"]);
				itemCount = Mathf.Clamp(itemCount, 0, int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]));
				
				// item num.
				go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i.ToString()).gameObject;
				ui_Text = go_Item.GetComponent<tk2dTextMesh>();
				ui_Text.text = itemCount.ToString();
				go_Item.SetActive(true);
				
				if(GameManager.SharedGameManager.GetEquipItemSlotStatus(i) == "Open")
				{
					go_Item = go_Quest.transform.FindChild("Quest_EquipItem_" + i.ToString()).gameObject;
					go_Item.SetActive(true);
				}
				else
				{
					go_Item.SetActive(false);
				}

				// An equipped item that matches the weapon's "Item" hides the reload prompt
				// without consuming anything.
				if(GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.GetInventory(GameManager.SharedGameManager.GetEquipIndex())["index"]))["Item"] == itemData_Table["index"])
				{
					go_Item = go_Quest.transform.FindChild("Quest_Reload").gameObject;
					go_Item.SetActive(false);
					
					go_Item = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
					go_Item.SetActive(false);
				}
				
				List<int> itemEquip_List = new List<int>();
				for(int j = 0 ; j < i ; j ++)
				{
					if(GameManager.SharedGameManager.GetEquipItem(j)["index"] == itemData_Table["index"])
					{
						itemEquip_List.Add(j);
					}
				}
				
				itemEquip_List.Add(i);
				
				for(int j = i + 1 ; j < 3 ; j ++)
				{
					if(GameManager.SharedGameManager.GetEquipItem(j)["index"] == itemData_Table["index"])
					{
						itemEquip_List.Add(j);
					}
				}
				
				// Same split as in initQuest: with Amount 5 and 7 owned over two slots, the counts
				// read 5 and 2.
				if(itemEquip_List.Count > 1 && int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]) * itemEquip_List.Count > GameManager.SharedGameManager.GetItem(itemData_Table["index"]))
				{
					itemCount = GameManager.SharedGameManager.GetItem(itemData_Table["index"]);
					
					for(int j = 0 ; j < itemEquip_List.Count ; j ++)
					{
						go_Item = go_Quest.transform.FindChild("Quest_EquipItemNum_" + itemEquip_List[j]).gameObject;
						ui_Text = go_Item.GetComponent<tk2dTextMesh>();
						ui_Text.text = Mathf.Min(Mathf.Clamp(itemCount, 0, Mathf.Abs(itemCount)), int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"])).ToString();
						
						itemCount = itemCount - int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(itemData_Table["index"]))["Amount"]);
					}
				}
			}
			
			GameManager.SharedGameManager.InGamePropertyList["UseItem" + (i + 1).ToString()] = itemData_Table["index"];
		}
	}
	
	/// <summary>
	/// Redraws the two equipment slots with the same rules as initQuest and rewrites Equipment1 and
	/// Equipment2 for each slot.
	/// </summary>
	private void refreshQuestEquipment()
	{
		GameObject go_Item = null;
		
		tk2dSprite item_Sprite = null;
		
		Dictionary<string, string> itemData_Table = new Dictionary<string, string>();
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			if(GameManager.SharedGameManager.GetEquipmentSlotStatus(i) == "Open")
			{
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i.ToString()).gameObject;
				go_Item.SetActive(true);
				
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
				go_Item.SetActive(false);
			}
			else
			{
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i.ToString()).gameObject;
				go_Item.SetActive(false);
				
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
				go_Item.SetActive(false);
				go_Item = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
				go_Item.SetActive(false);
			}
			
			go_Item = go_Quest.transform.FindChild("Quest_Equipment_" + i.ToString()).gameObject;
			item_Sprite = go_Item.GetComponent<tk2dSprite>();
			itemData_Table = GameManager.SharedGameManager.GetCharacterDataTable(int.Parse(GameManager.SharedGameManager.GetCharacter(GameManager.SharedGameManager.GetEquipCharacterIndex())["index"]));
			if(i > int.Parse(itemData_Table["Slot"]) - 1)
			{
				item_Sprite.SetSprite("Slot_Lock_BG");
			}
			else
			{
				itemData_Table = GameManager.SharedGameManager.GetEquipEquipment(i);
				if(itemData_Table["index"] == "N")
				{
					go_Item.SetActive(false);
				}
				else
				{
					go_Item.SetActive(true);
					item_Sprite.SetSprite("Equipment_" + GameManager.SharedGameManager.GetEquipmentDataTable(int.Parse(itemData_Table["index"]))["Name"]);
				}
			}
			
			itemData_Table = GameManager.SharedGameManager.GetEquipEquipment(i);
			GameManager.SharedGameManager.InGamePropertyList["Equipment" + (i+1).ToString()] = itemData_Table["index"];
		}
	}
	
	/// <summary>
	/// Adds every sprite, font, skeleton and button the screen needs, loading each from its asset
	/// bundle. While this runs, the root is moved up 640 and activated along with the item panel
	/// and tutorial; all of that is undone at the end. Components are added on every call, so
	/// removingQuestSprite must run between two calls.
	/// </summary>
	private void settingQuestSprite()
	{
		GameObject temp_Obj = null;
		tk2dSprite spriteObject = null;
		tk2dButton button_Listner = null;
		tk2dTextMesh ui_Text = null;
		AssetBundle bundle_Data = null;

		go_Quest.transform.localPosition += new Vector3(0f, 640f, 0f);
		go_Quest.SetActive(true);
		
		go_Item.SetActive(true);
		
		go_QuestTutorial.SetActive(true);

		// font setting
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		
		// Each text gets the language font, a character limit (3 for counts, more for names and
		// labels), a sorting order and the tk2d/BlendVertexColor shader.
		temp_Obj = go_ItemScroll.transform.FindChild("Quest_ItemList_").FindChild("Quest_ListNum").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 3;
		ui_Text.SortingOrder = 10150;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		temp_Obj = go_Quest.transform.FindChild("Quest_BestScoreColon").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 3;
		ui_Text.SortingOrder = 10020;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmLabel").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 80;
		ui_Text.SortingOrder = 10210;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItemNum_" + i).gameObject;
			ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
			ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
			ui_Text.maxChars = 3;
			ui_Text.SortingOrder = 10040;
			temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		}

		temp_Obj = go_Quest.transform.FindChild("Quest_BestScore").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 10;
		ui_Text.SortingOrder = 10020;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterName").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 10;
		ui_Text.SortingOrder = 10050;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

		temp_Obj = go_Quest.transform.FindChild("Quest_Reload").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 16;
		ui_Text.SortingOrder = 10090;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageLabel").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 10;
		ui_Text.SortingOrder = 10040;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageNumber").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 16;
		ui_Text.SortingOrder = 10080;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponName").gameObject;
		ui_Text = temp_Obj.GetComponent<tk2dTextMesh>();
		ui_Text.font = ((GameObject)bundle_Data.Load("MainFontData")).GetComponent<tk2dFontData>();
		ui_Text.maxChars = 16;
		ui_Text.SortingOrder = 10080;
		temp_Obj.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
		
		// The layout bundle index is ZoneIndex minus one: ZoneIndex "2" loads
		// "LayoutCollection_1".
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("LayoutCollection_" + (int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1));
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageLayout").gameObject;
		temp_Obj.SetActive(true);
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("LayoutCollection_" + (int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1))).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10030;
		spriteObject.Build();

		// hidden
		go_HiddenLayout.SetActive(true);
		// The hidden-stage background and ten layout sprites are built here, then hidden.
		// startShowQuestHiddenStage shows the first hiddenList.Count of them.
		temp_Obj = go_HiddenLayout.transform.FindChild("Quest_LayoutBG").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("LayoutCollection_" + (int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1))).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("ZALVANO_InGame_ScreenShot_hidden_background");
		spriteObject.SortingOrder = 10040;
		spriteObject.Build();
		for(int i = 0 ; i < 10 ; i ++)
		{
			temp_Obj = go_HiddenLayout.transform.FindChild("Quest_HiddenLayout_" + i).gameObject;
			temp_Obj.SetActive(true);
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("LayoutCollection_" + (int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1))).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SetSprite("ZALVANO_InGame_ScreenShot_hidden");
			// Orders 10050 to 10059, so later layout sprites draw above earlier ones.
			spriteObject.SortingOrder = 10050 + i;
			spriteObject.Build();
			temp_Obj.SetActive(false);
		}
		go_HiddenLayout.SetActive(false);
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponCollection");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Weapon").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10040;
		spriteObject.Build();
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterCollection");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Character").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("CharacterCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10030;
		spriteObject.Build();
		
		// The item slots, item row icon and frame, equipment row frame, equipment slots and item
		// info icon all use the item collection.
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SortingOrder = 10030;
			spriteObject.Build();
		}
		
		temp_Obj = go_ItemScroll.transform.FindChild("Quest_ItemList_").FindChild("Quest_ListIcon").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10140;
		spriteObject.Build();
		
		temp_Obj = go_ItemScroll.transform.FindChild("Quest_ItemList_").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Item_slot");
		spriteObject.SortingOrder = 10130;
		spriteObject.Build();
		
		// Rows send "OnClickQuestItemList" to "Mono_Out". Using the same sprite for all three
		// states, with a target scale of 1 and zero time, gives no press feedback.
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.buttonPressedSprite = "Item_slot";
		button_Listner.buttonDownSprite = "Item_slot";
		button_Listner.buttonUpSprite = "Item_slot";
		button_Listner.messageName = "OnClickQuestItemList";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		temp_Obj = go_EquipScroll.transform.FindChild("Quest_EquipmentList_").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Item_slot");
		spriteObject.SortingOrder = 10130;
		spriteObject.Build();
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.buttonPressedSprite = "Item_slot";
		button_Listner.buttonDownSprite = "Item_slot";
		button_Listner.buttonUpSprite = "Item_slot";
		button_Listner.messageName = "OnClickQuestEquipmentList";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SortingOrder = 10030;
			spriteObject.Build();
		}
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Icon_1").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10060;
		spriteObject.Build();
		
		// The skill info icon comes from its own collection.
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("SkillCollection");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Icon_0").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("SkillCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10060;
		spriteObject.Build();
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("QuestCollection");
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Window").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window");
		spriteObject.color = new Color(1f, 1f, 1f, 0.8f);
		// Lowest sorting order on the screen, drawn at 80 % opacity.
		spriteObject.SortingOrder = STANDARD_LAYER;
		spriteObject.Build();
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SetSprite("slot");
			spriteObject.SortingOrder = 10020;
			spriteObject.Build();
			

			// Slot windows send "OnClickQuestItem"; the handler reads the slot number from the
			// window name.
			temp_Obj.AddComponent<tk2dButton>();
			button_Listner = temp_Obj.GetComponent<tk2dButton>();
			button_Listner.targetObject = go_Mono;
			button_Listner.buttonPressedSprite = "slot";
			button_Listner.buttonDownSprite = "slot";
			button_Listner.buttonUpSprite = "slot";
			button_Listner.messageName = "OnClickQuestItem";
			button_Listner.targetScale = 1f;
			button_Listner.scaleTime = 0f;
		}
		
		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterNameWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("small_gradation_name");
		spriteObject.SortingOrder = 10040;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window_Left");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("textbox-black-168x33");
		spriteObject.SortingOrder = 10080;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponLabel").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_weapon");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window_Left");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemWindow_0").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Item_ListWindow");
		spriteObject.SortingOrder = 10100;
		spriteObject.Build();
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemWindow_1").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_ListBox");
		spriteObject.SortingOrder = 10110;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_BestScore_Window").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window_Score");
		spriteObject.SortingOrder = 10010;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Window").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window_Right");
		spriteObject.SortingOrder = 10010;
		spriteObject.Build();

		temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Window").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Window_Right");
		spriteObject.SortingOrder = 10010;
		spriteObject.Build();
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SetSprite("slot");
			spriteObject.SortingOrder = 10020;
			spriteObject.Build();
			
			
			// Equipment windows send "OnClickQuestEquipment"; the handler reads the slot number
			// from the fourth name part.
			temp_Obj.AddComponent<tk2dButton>();
			button_Listner = temp_Obj.GetComponent<tk2dButton>();
			button_Listner.targetObject = go_Mono;
			button_Listner.buttonPressedSprite = "slot";
			button_Listner.buttonDownSprite = "slot";
			button_Listner.buttonUpSprite = "slot";
			button_Listner.messageName = "OnClickQuestEquipment";
			button_Listner.targetScale = 1f;
			button_Listner.scaleTime = 0f;
		}
		
		// The equipment row icon uses the quest collection, so initQuest's "Equipment_<name>"
		// sprites are looked up there for each row.
		temp_Obj = go_EquipScroll.transform.FindChild("Quest_EquipmentList_").FindChild("Quest_ListIcon").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SortingOrder = 10140;
		spriteObject.Build();
		
		temp_Obj = go_Equip.transform.FindChild("Quest_EquipmentWindow_0").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_Equipment_ListWindow");
		spriteObject.SortingOrder = 10100;
		spriteObject.Build();
		
		temp_Obj = go_Equip.transform.FindChild("Quest_EquipmentWindow_1").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("Quest_ListBox");
		spriteObject.SortingOrder = 10110;
		spriteObject.Build();
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("question_window");
		spriteObject.SortingOrder = 10200;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterLabel").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_character");
		spriteObject.SortingOrder = 10030;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Label").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_item");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Label").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_equipment");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_BestScore_Label").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_bestscore");
		spriteObject.SortingOrder = 10020;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Stage_Label").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("txt_stage");
		spriteObject.SortingOrder = 10010;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponNameWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("small_gradation_name");
		spriteObject.SortingOrder = 10030;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageWindow").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("layout_box");
		spriteObject.SortingOrder = 10040;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Window_0").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("small_slot");
		spriteObject.SortingOrder = 10050;
		spriteObject.Build();
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Window_1").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("small_slot");
		spriteObject.SortingOrder = 10050;
		spriteObject.Build();

		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterGradation").gameObject;
		temp_Obj.AddComponent<tk2dSprite>();
		spriteObject = temp_Obj.GetComponent<tk2dSprite>();
		spriteObject.Collection = ((GameObject)bundle_Data.Load("QuestCollection")).GetComponent<tk2dSpriteCollectionData>();
		spriteObject.SetSprite("small_gradation_character");
		spriteObject.SortingOrder = 10030;
		spriteObject.Build();
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("QuestStart_SkeletonData");
		
		// For skeleton buttons, the data asset is set on SkeletonRenderer, Reset rebuilds it, and
		// SpawnSubRenderers receives the sorting order. removingQuestSprite later detaches a child
		// named "Submesh 0" from each of these objects.
		temp_Obj = go_Quest.transform.FindChild("Quest_QuestStart").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("quest start_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10010);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestStart";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Arrow_SkeletonData");
		
		// Both weapon arrows send "OnClickQuestWeaponChange", and the handler tells them apart by
		// object name. The character arrows below work the same way.
		temp_Obj = go_Quest.transform.FindChild("Quest_PreviousWeapon").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("arrow_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10090);

		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestWeaponChange";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;

		temp_Obj = go_Quest.transform.FindChild("Quest_NextWeapon").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("arrow_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10090);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestWeaponChange";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		temp_Obj = go_Quest.transform.FindChild("Quest_PreviousCharacter").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("arrow_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10090);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestCharacterChange";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		temp_Obj = go_Quest.transform.FindChild("Quest_NextCharacter").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("arrow_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10090);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestCharacterChange";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;

		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemShop_SkeletonData");
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemStore").gameObject;
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("itemshop_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10130);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestItemStore";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;

		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");
		
		// Yes and No both send "OnClickQuestConfirm". Each is activated before its skeleton
		// components are added.
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
		temp_Obj.SetActive(true);
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("yes_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10210);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestConfirm";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
		temp_Obj.SetActive(true);
		temp_Obj.AddComponent<SkeletonAnimation>();
		temp_Obj.AddComponent<SkeletonUtility>();
		
		temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("no_SkeletonData");
		temp_Obj.GetComponent<SkeletonRenderer>().Reset();
		temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10210);
		
		temp_Obj.AddComponent<tk2dButton>();
		button_Listner = temp_Obj.GetComponent<tk2dButton>();
		button_Listner.targetObject = go_Mono;
		button_Listner.messageName = "OnClickQuestConfirm";
		button_Listner.targetScale = 1f;
		button_Listner.scaleTime = 0f;
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			// Static lock icons from the store collection.
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SetSprite("lock");
			spriteObject.SortingOrder = 10040;
			spriteObject.Build();
		}
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
			temp_Obj.AddComponent<tk2dSprite>();
			spriteObject = temp_Obj.GetComponent<tk2dSprite>();
			spriteObject.Collection = ((GameObject)bundle_Data.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
			spriteObject.SetSprite("lock");
			spriteObject.SortingOrder = 10040;
			spriteObject.Build();
		}
		
		bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Unlock_SkeletonData");
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			// Unlock skeletons are activated while being set up and deactivated again afterwards.
			// initQuest and refreshQuestEquipItem decide when the item-slot ones show.
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
			temp_Obj.SetActive(true);
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();

			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Unlock_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10050);
			
			temp_Obj.SetActive(false);
			
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
			temp_Obj.SetActive(true);
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Unlock_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10050);
			
			temp_Obj.SetActive(false);
		}
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
			temp_Obj.SetActive(true);
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Unlock_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10050);
			
			temp_Obj.SetActive(false);
			
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
			temp_Obj.SetActive(true);
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Unlock_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10050);
			
			temp_Obj.SetActive(false);
		}
		
		// Tutorial skeletons are added only while tutorial 5 or 15 is unfinished.
		// removingQuestSprite therefore checks each tutorial object for children before detaching
		// "Submesh 0".
		if(GameManager.SharedGameManager.GetTutorialStatus(5) == "false" || GameManager.SharedGameManager.GetTutorialStatus(15) == "false")
		{
			// Tutorial.
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Layout_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_StageLayout").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_layout_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10005);
			
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ItemListSlot_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_EquipItem_Window").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_ItemListSlot_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10005);
			
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_WeaponCharacterSlot_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_WeaponWindow").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_WeaponCharacterSlot_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10005);
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_CharacterWindow").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_WeaponCharacterSlot_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10005);
			
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Finger_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("finger_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10150);
			
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ItemSlot_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_EquipItemWindow").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_ItemSlot_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10050);
			
			bundle_Data = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ItemList_SkeletonData");
			
			temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_ItemWindow").gameObject;
			temp_Obj.AddComponent<SkeletonAnimation>();
			temp_Obj.AddComponent<SkeletonUtility>();
			
			temp_Obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)bundle_Data.Load("Tutorial_ItemList_SkeletonData");
			temp_Obj.GetComponent<SkeletonRenderer>().Reset();
			temp_Obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(10120);
		}
		
		// Restores the hidden state and moves the root back down by the 640 added at the start.
		go_Quest.SetActive(false);
		
		go_Item.SetActive(false);
		
		go_QuestTutorial.SetActive(false);
		
		go_Quest.transform.localPosition -= new Vector3(0f, 640f, 0f);
	}
	
	/// <summary>
	/// Undoes settingQuestSprite. Sprite objects lose tk2dSprite, MeshRenderer and MeshFilter
	/// through DeleteComponent on "Mono_Out". Skeleton objects also lose SkeletonUtility and
	/// SkeletonAnimation, and their "Submesh 0" child is hidden, unparented and passed to
	/// DeleteBasket. Buttons are removed with their objects' components. Text meshes keep their
	/// fonts and settings.
	/// </summary>
	private void removingQuestSprite()
	{
		GameObject temp_Obj = null;
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageLayout").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

		temp_Obj = go_Quest.transform.FindChild("Quest_Window").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Weapon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Character").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterLabel").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItemWindow_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		}
		
		temp_Obj = go_ItemScroll.transform.FindChild("Quest_ItemList_").FindChild("Quest_ListIcon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_ItemScroll.transform.FindChild("Quest_ItemList_").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());

		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterNameWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		temp_Obj = go_Quest.transform.FindChild("Quest_ReloadWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_StageWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponLabel").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemWindow_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

		temp_Obj = go_Equip.transform.FindChild("Quest_EquipmentWindow_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Equip.transform.FindChild("Quest_EquipmentWindow_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		for(int i = 0 ; i < 2 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Window_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		}
		
		temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Label").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_BestScore_Window").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Window").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Window").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Label").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_BestScore_Label").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Stage_Label").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_WeaponNameWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Window_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Window_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

		temp_Obj = go_Quest.transform.FindChild("Quest_CharacterGradation").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Icon_0").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		temp_Obj = go_Quest.transform.FindChild("Quest_Info_Icon_1").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

		for(int i = 0 ; i < 2 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_Lock_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());

			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_LeftLock_" + i).gameObject;
			// The equipment lock animations are activated before stripping; only their sub-mesh is
			// deactivated afterwards.
			temp_Obj.SetActive(true);
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			// Unlike the tutorial objects below, there is no child check here, so a missing
			// "Submesh 0" makes .gameObject throw.
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			// The detached sub-mesh is handed to DeleteBasket instead of being destroyed here.
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
			
			temp_Obj = go_Quest.transform.FindChild("Quest_Equipment_RightLock_" + i).gameObject;
			temp_Obj.SetActive(true);
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}
		for(int i = 0 ; i < 3 ; i ++)
		{
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_Lock_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dSprite>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_LeftLock_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
			
			temp_Obj = go_Quest.transform.FindChild("Quest_EquipItem_RightLock_" + i).gameObject;
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
			go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}
		
		temp_Obj = go_Quest.transform.FindChild("Quest_QuestStart").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_Quest.transform.FindChild("Quest_PreviousWeapon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_Quest.transform.FindChild("Quest_NextWeapon").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_Quest.transform.FindChild("Quest_PreviousCharacter").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);

		temp_Obj = go_Quest.transform.FindChild("Quest_NextCharacter").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_Item.transform.FindChild("Quest_ItemStore").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmYes").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		
		temp_Obj = go_QuestConfirm.transform.FindChild("Quest_ConfirmNo").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<tk2dButton>());
		temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
		temp_Obj.SetActive(false);
		temp_Obj.transform.parent = null;
		
		go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_CharacterWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		// Checked because these tutorial objects have skeletons only if settingQuestSprite ran
		// while a tutorial was unfinished.
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_StageLayout").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_WeaponWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_EquipItem_Window").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_Finger").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_EquipItemWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}

		temp_Obj = go_QuestTutorial.transform.FindChild("Tutorial_ItemWindow").gameObject;
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonUtility>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<SkeletonAnimation>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshRenderer>());
		go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(temp_Obj.GetComponent<MeshFilter>());
		
		if(temp_Obj.transform.childCount != 0)
		{
			temp_Obj = temp_Obj.transform.FindChild("Submesh 0").gameObject;
			temp_Obj.SetActive(false);
			temp_Obj.transform.parent = null;
			
			go_Mono.GetComponent<DeleteBasket>().AddBasket(temp_Obj);
		}
		
		// GameManager's tutorial sprites are removed as the final step.
		GameManager.SharedGameManager.RemoveTutorialSprite();
	}
	
	/// <summary>
	/// Puts the item list back at x 0, keeping z at 0.2 as every drag update does.
	/// </summary>
	private void settingQuestItemScroll ()
	{
		go_ItemScroll.transform.localPosition = new Vector3(0f, 0f, 0.2f);
	}
	
	/// <summary>
	/// Starts a drag by remembering the list's current x and the pointer value.
	/// </summary>
	public void setQuestItemOriginPos(float value)
	{
		originPos = go_ItemScroll.transform.localPosition.x;
		
		movePos1 = value;
	}
	
	/// <summary>
	/// Ends a drag. movePos1 back at 0 stops setQuestItemScroll from moving the list until the next
	/// start.
	/// </summary>
	public void setQuestItemPosRelease()
	{
		originPos = 0f;
		movePos1 = 0f;
		movePos2 = 0f; 
	}
	
	/// <summary>
	/// Moves the list by the pointer's travel: x = originPos + (value - movePos1), clamped to
	/// [-(scrollNum - 3) * 105, 0]. With six rows, origin 0 and a drag from 500 to 300, x is -200;
	/// dragging on to 100 gives -400, clamped to -315. Nothing moves with three rows or fewer, or
	/// when the drag started at pointer value 0.
	/// </summary>
	public void setQuestItemScroll(float value)
	{
		if(movePos1 != 0f && scrollNum > 3)
		{
			movePos2 = value;
			
			float targetPos = movePos1 - movePos2;
			
			float temp_value = originPos - targetPos;
			
			temp_value = Mathf.Clamp(temp_value, (scrollNum - 3) * -105, 0f);
			
			go_ItemScroll.transform.localPosition = new Vector3(temp_value, 0f, 0.2f);
		}
	}
}
