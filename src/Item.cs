/*
 * Drives the three equipped-item slots of an in-game UI panel: it builds their sprites and spine
 * animations, fills each slot from GameManager's equipped-item and item-data tables, handles taps,
 * and runs a circular cooldown gauge per slot. Setup must run initSettingItem, then setItemSprite,
 * then initItem, because each later step looks up objects or components that an earlier step finds
 * or adds. The number shown on each slot's Item_Account sprite is also its stored count: it is
 * written as a sprite name and read back with int.Parse. A tap goes through onClickItem, which
 * leaves coolTimeIndex set for startItemCoolTime; iTween then reports progress and completion
 * through messages sent to the Mono object, and the gauge halves are restacked by sorting order at
 * the start, at the half turn and at the end. removeItemSprite strips the components that
 * setItemSprite added.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Item {

    /// <summary>
    /// Root "UI_Item" object found by initSettingItem; every slot part is looked up under it by
    /// name plus slot number, so it must be set before any other method runs.
    /// </summary>
    private UnityEngine.GameObject go_Item;
	/// <summary>
	/// "Item_Tutorial" child of go_Item; hidden at setup and shown only while setItemTutorial or
	/// the tutorial setup in settingItemSprite needs it.
	/// </summary>
	private UnityEngine.GameObject go_ItemTutorial;
	/// <summary>
	/// "Mono" scene object that receives the slot buttons' "OnClickItem" message and the cooldown
	/// tween's update and complete messages.
	/// </summary>
	private UnityEngine.GameObject go_Mono;
    
    /// <summary>
    /// In initItem, each list gains one entry per slot, empty slots included, so all are indexed by
    /// slot number.
    /// </summary>
    private List<int> itemMax_List;
    /// <summary>
    /// Per slot, true when the slot can be tapped. It is cleared on use and set again by
    /// endItemCoolTime, or for bullet slots by setBulletItem and the skill-able branch of
    /// onClickItem. setItemButton copies it into each button's enabled flag.
    /// </summary>
    private List<bool> itemGage_List;
    /// <summary>
    /// Per slot, set once the cooldown has passed its half turn, so updateItemCoolTime restacks the
    /// gauge only once per cooldown; startItemCoolTime clears it.
    /// </summary>
    private List<bool> isItemHalf_List;
    /// <summary>
    /// Per slot, false for empty slots, for slots that start with no count, and for slots switched
    /// off through setItemOnOff; onClickItem does not process taps on slots where it is false.
    /// </summary>
    private List<bool> isItemOnOff_List;

    /// <summary>
    /// Lowest sorting order given to the gauge layers; the other gauge values used here (-4890,
    /// -4880, -4870) are swapped between the four halves to change which part shows.
    /// </summary>
    private const int ITEM_BOTTOM = (-4900);

    /// <summary>
    /// Slot currently being used, or -1 when none. onClickItem sets it from the tapped button and
    /// refuses further taps while it is not -1; startItemCoolTime reads it and resets it to -1, so
    /// for each use the two must run in that order.
    /// </summary>
    private int coolTimeIndex;
    /// <summary>
    /// Slot numbers, in ascending order and at most three, whose equipped item is one of the four
    /// indexes checked in initItem; onClickItem gives these slots reload handling instead of
    /// spending stored stock.
    /// </summary>
    private List<int> bulletIndexList;

    public Item()
    {
    }

    ~Item()
    {
    }

    public void setItemSprite()
    {
        this.settingItemSprite();
    }

    /// <summary>
    /// Public entry for removingItemSprite, which undoes the components added through
    /// setItemSprite.
    /// </summary>
    public void removeItemSprite()
    {
        this.removingItemSprite();
    }

	/// <summary>
	/// Finds the panel root, its tutorial child and the Mono object; the tutorial overlay starts
	/// hidden. A missing child makes the .gameObject access throw.
	/// </summary>
	public void initSettingItem(){
		this.go_Item = GameObject.Find("UI_Item");
		this.go_ItemTutorial = this.go_Item.transform.FindChild("Item_Tutorial").gameObject;
		this.go_ItemTutorial.SetActive(false);

		this.go_Mono = GameObject.Find("Mono");
	}

	/// <summary>
	/// Hides the whole item panel; the per-slot state lists are left as they are.
	/// </summary>
	public void offItem(){
		this.go_Item.SetActive(false);
	}

    /// <summary>
    /// Rebuilds all per-slot state from scratch and sets each slot's icon, count, gauge stacking
    /// and animations from GameManager's tables. Each list gets exactly one entry per slot in slot
    /// order, so index i always means slot i. It reads the sprite, button and spine components that
    /// settingItemSprite adds.
    /// </summary>
    public void initItem()
    {
        // No slot is in use right after setup, so taps are accepted.
        this.coolTimeIndex = -1;
        this.itemMax_List = new List<int>();
        this.itemGage_List = new List<bool>();
        this.isItemHalf_List = new List<bool>();
        this.isItemOnOff_List = new List<bool>();
        this.bulletIndexList = new List<int>();

        GameObject obj = null;
        tk2dSprite sprite = null;
        SkeletonAnimation ani = null;
        int calculateItemSlot = 0;
        Dictionary<string, string> tempHashtable = new Dictionary<string, string>();

        // Three slots, numbered 0 to 2 in every child name used below.
        for (int i = 0; i < 3; ++i)
        {
            obj = this.go_Item.transform.FindChild("Item_Item_" + i).gameObject;
            sprite = obj.GetComponent<tk2dSprite>();

            // Equipped-item entry for this slot; its "index" value keys the item tables, or is "N"
            // for an empty slot.
            tempHashtable = GameManager.SharedGameManager.GetEquipItem(i);

            // Added as true first and overwritten below, so the list holds slot i's entry at index
            // i before any branch writes to it.
            this.isItemOnOff_List.Add(true);

            // Empty slot: every visible part is hidden and the lists get neutral entries (reload
            // time 0, gauge off, switched off).
            if (tempHashtable["index"] == "N")
            {
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Button_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Gage_Left_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Gage_Right_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Close_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_Light_" + i).gameObject;
                obj.SetActive(false);
                obj = this.go_Item.transform.FindChild("Item_ButtonFake_" + i).gameObject;
                obj.SetActive(false);

                this.isItemOnOff_List[i] = false;
                this.itemMax_List.Add(0);
                this.itemGage_List.Add(false);
                this.isItemHalf_List.Add(false);
            }
            else
            {
                // Remember slots holding one of these four items so onClickItem can treat them as
                // bullet slots.
                if (tempHashtable["index"] == "4017" || tempHashtable["index"] == "4018" || tempHashtable["index"] == "4019" || tempHashtable["index"] == "4020")
                {
                    this.bulletIndexList.Add(i);
                }

                obj.SetActive(true);
                // Icon sprite name is "Item_" followed by the item's "Name" column.
                sprite.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Name"]);
                // Reload Time becomes the cooldown length used by startItemCoolTime; 0 means a tap
                // on this slot starts no cooldown.
                this.itemMax_List.Add(int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Reload Time"]));
                this.itemGage_List.Add(true);
                this.isItemHalf_List.Add(false);

                obj = this.go_Item.transform.FindChild("Item_Light_" + i).gameObject;
                obj.SetActive(false);

                obj = this.go_Item.transform.FindChild("Item_Button_" + i).gameObject;
                ani = obj.GetComponent<SkeletonAnimation>();
                // Put the button and the backing into their opening poses; ani keeps the
                // Item_Close animation after this for the zero-count and tutorial branches below.
                ani.state.SetAnimation(0, "Click_Up", false);

                obj = this.go_Item.transform.FindChild("Item_Close_" + i).gameObject;
                ani = obj.GetComponent<SkeletonAnimation>();
                ani.state.SetAnimation(0, "Open", false);

                // Owned count clamped to 0..Amount; e.g. owning 7 with Amount 5 shows 5, and a
                // negative count shows 0.
                calculateItemSlot = GameManager.SharedGameManager.GetItem(tempHashtable["index"]);
                calculateItemSlot = Mathf.Clamp(calculateItemSlot, 0, int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Amount"]));

                obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                sprite = obj.GetComponent<tk2dSprite>();
                sprite.SetSprite(calculateItemSlot.ToString());

                // Slots carrying the same item as slot i, gathered earlier slots first, then i,
                // then later slots, so the list is in ascending slot order.
                List<int> tempIndexList = new List<int>();

                for (int j = 0; j < i; j++)
                {
                    if (GameManager.SharedGameManager.GetEquipItem(j)["index"] == tempHashtable["index"])
                    {
                        tempIndexList.Add(j);
                    }
                }

                tempIndexList.Add(i);

                for (int j = i+1; j < 3; j++)
                {
                    if (GameManager.SharedGameManager.GetEquipItem(j)["index"] == tempHashtable["index"])
                    {
                        tempIndexList.Add(j);
                    }
                }

                // When the same item sits in several slots and the stock cannot fill them all to
                // Amount, the stock is split across them in slot order instead. The whole group is
                // rewritten again for each of its slots, with the same result.
                if (tempIndexList.Count > 1)
                {
                    // Example: Amount 5, owned 7, two slots: 10 > 7, so the first slot gets 5 and
                    // the second min(2, 5) = 2. With owned 12, 10 is not above 12 and each slot
                    // keeps the 5 from the clamp above.
                    if (int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Amount"]) * tempIndexList.Count
                        > GameManager.SharedGameManager.GetItem(tempHashtable["index"]))
                    {
                        calculateItemSlot = GameManager.SharedGameManager.GetItem(tempHashtable["index"]);
                        for (int j = 0; j < tempIndexList.Count; j++)
                        {
                            obj = this.go_Item.transform.FindChild("Item_Account_" + tempIndexList[j]).gameObject;
                            obj.SetActive(true);
                            sprite = obj.GetComponent<tk2dSprite>();
							// Logs the same value that the next statement writes as the count
							// sprite.
							BS.log("Amount : " + Mathf.Min(Mathf.Clamp(calculateItemSlot, 0, Mathf.Abs(calculateItemSlot)), //버그수정시작 RC-1342
                                                     int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Amount"])));
                            // Clamp(x, 0, |x|) turns a negative remainder into 0 and leaves a
                            // positive one unchanged; Min then caps it at Amount. A third slot
                            // after the 7-item example would get Clamp(-3, 0, 3) = 0.
                            sprite.SetSprite(Mathf.Min(Mathf.Clamp(calculateItemSlot, 0, Mathf.Abs(calculateItemSlot)),//버그수정끝
                                                     int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Amount"])).ToString());
                            // Subtracting Amount each round passes the remaining stock on to the
                            // next slot of the group.
                            calculateItemSlot -= int.Parse(GameManager.SharedGameManager.GetItemDataTable(int.Parse(tempHashtable["index"]))["Amount"]);
                        }
                    }
                }

                obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                // Count read back from the sprite, since the split above may have replaced the
                // clamped value written earlier.
                calculateItemSlot = int.Parse(obj.GetComponent<tk2dBaseSprite>().CurrentSprite.name);

                // No stock left: empty gauge stacking, count hidden, backing in "Close_Wait", and
                // the slot marked unusable and switched off.
                if (calculateItemSlot == 0)
                {
                    // Empty stacking: right background -4870 over right fill -4880, left
                    // background -4890, left fill at the bottom; both backgrounds are also turned
                    // back to angle 0.
                    obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
                    obj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = -4870;

                    obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
                    obj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = -4890;

                    obj = this.go_Item.transform.FindChild("Item_Gage_Left_" + i).gameObject;
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = ITEM_BOTTOM;

                    obj = this.go_Item.transform.FindChild("Item_Gage_Right_" + i).gameObject;
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = -4880;

                    obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                    obj.SetActive(false);

                    // ani still holds Item_Close_i's animation from the "Open" call above.
                    ani.state.SetAnimation(0, "Close_Wait", false);
                    ani.AnimationName = "Close_Wait";
                    ani.Reset();

                    this.itemGage_List[i] = false;
                    this.isItemOnOff_List[i] = false;
                }
                else
                {
                    // Stock left: both background halves go to the bottom with both fills at
                    // -4890, the same full stacking that endItemCoolTime restores.
                    obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
                    obj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = ITEM_BOTTOM;

                    obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
                    obj.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = ITEM_BOTTOM;

                    obj = this.go_Item.transform.FindChild("Item_Gage_Left_" + i).gameObject;
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = -4890;

                    obj = this.go_Item.transform.FindChild("Item_Gage_Right_" + i).gameObject;
                    sprite = obj.GetComponent<tk2dSprite>();
                    sprite.SortingOrder = -4890;
                }

                // First zone while tutorial 13 is still "false": in stages 1 to 4 the count is
                // hidden and the backing shows "Close_Wait", while itemGage_List stays true.
                // setItemButton keeps the buttons disabled in stages 1 to 3, and
                // setItemTutorial("OriginItem") shows slot 0's count again.
                if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1"
                    && GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
                {//여기부터 저 밑에까지 요구사항에 따른 튜토리얼 변경
                    if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "1"
                    || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "2"
                    || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3")
                    {
                        {
                            obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                            obj.SetActive(false);

                            ani.state.SetAnimation(0, "Close_Wait", false);
                            ani.AnimationName = "Close_Wait";
                            ani.Reset();
                        }
                    }

                    if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "4"
                        && GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
                    {
                        obj = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
                        obj.SetActive(false);

                        ani.state.SetAnimation(0, "Close_Wait", false);
                        ani.AnimationName = "Close_Wait";
                        ani.Reset();
                    }//여기 밑에까지
                }
            }
        }
    }// end function

    /// <summary>
    /// Handles a tap on a slot button. The tap is rejected when the game timer is over, a slot is
    /// already in use, the gauge is off, or a bullet item does not match the current weapon.
    /// Otherwise it spends one from the displayed count, updates the gauge, notifies GameManager
    /// and, when a cooldown should follow, leaves coolTimeIndex set for startItemCoolTime.
    /// </summary>
    public void onClickItem(GameObject obj)
    {
        GameObject go_Temp = null;
        tk2dSprite sprite = null;
        tk2dButton button = null;
        tk2dSpriteDefinition spriteDefinition = null;
        SkeletonAnimation ani = null ;
        int itemSlot = 0;

        // No item use once the game timer has run out.
        if (GameTimer.SharedGameTimer.GetGameTimerOver())
        {
            return;
        }
        // A previous use is still waiting for startItemCoolTime, which is what sets coolTimeIndex
        // back to -1.
        if (this.coolTimeIndex != -1)
        {
            return;
        }

        // Slot from the sender's name: "Item_Button_1".Split('_')[2] is "1". This relies on the
        // button naming used in settingItemSprite.
        this.coolTimeIndex = int.Parse(obj.name.Split('_')[2]);
        // Gauge off means the slot is cooling down or spent: release the slot and ignore the tap.
        if (!this.itemGage_List[this.coolTimeIndex])
        {
            this.coolTimeIndex = -1;
            return;
        }

        //reload 스킬 구분을 위한 if문 수정
        if (GameManager.SharedGameManager.GetEquipItem(coolTimeIndex)["index"] == "4017"
            || GameManager.SharedGameManager.GetEquipItem(coolTimeIndex)["index"] == "4018"
            || GameManager.SharedGameManager.GetEquipItem(coolTimeIndex)["index"] == "4019"
            || GameManager.SharedGameManager.GetEquipItem(coolTimeIndex)["index"] == "4020")
        {
            // A bullet item only works when it is the one named in the "Item" column of the
            // current weapon's data row; otherwise the slot is released and the tap dropped.
            if (GameManager.SharedGameManager.GetEquipItem(coolTimeIndex)["index"] != GameManager.SharedGameManager.GetWeaponDataTable(int.Parse(GameManager.SharedGameManager.InGamePropertyList["WeaponIndex"]))["Item"])
            {
                this.coolTimeIndex = -1;
                return;
            }
        }

        // Only slots switched on are processed further.
        if (this.isItemOnOff_List[this.coolTimeIndex])
        {
            if (this.bulletIndexList.Count != 0)
            {
                // Tests whether the tapped slot is a bullet slot. The middle position is
                // Floor((Count-1)/2 + 0.5f) with integer division inside: Count 1 gives 0, Count 2
                // gives 0, Count 3 gives 1. With at most three entries, first, last and middle
                // cover every entry, so only non-bullet slots take this branch.
                if (this.coolTimeIndex != this.bulletIndexList[0]
                    && this.coolTimeIndex != this.bulletIndexList[this.bulletIndexList.Count-1]
                    && this.coolTimeIndex != this.bulletIndexList[int.Parse(Mathf.Floor((this.bulletIndexList.Count-1)/2 + 0.5f).ToString())])
                {
                    // Non-bullet slot: take one from the stored stock for this item index.
                    GameManager.SharedGameManager.SetItem(GameManager.SharedGameManager.GetEquipItem(this.coolTimeIndex)["index"], -1);
                }
                else
                {
                    //reload 스킬 체크 부분 수정
					if(GameManager.SharedGameManager.GetWeaponSkillStatus() == "reloading"){
						// While the weapon skill status is "reloading", the tap is dropped and the
						// slot released.
						BS.log("InReloading");
						this.coolTimeIndex = -1;
						return;
					}
					// When the weapon skill can be used, the tap only re-arms the gauge, plays a
					// sound and releases the slot, without touching the count or notifying
					// GameManager. Otherwise the bullet slot falls through and spends from the
					// displayed count like other slots, with no SetItem call on this path.
					if (GameManager.SharedGameManager.GetWeaponSkillAble())
					{
						this.itemGage_List[this.coolTimeIndex] = true;
						this.coolTimeIndex = -1;
						
						SoundManager.SharedSoundManager.PlaySFX(2, 47, 0.1f, 1f);

						return;
					}
                }
            }
            else
            {
                // No bullet slots equipped: every processed tap takes one from the stored stock.
                GameManager.SharedGameManager.SetItem(GameManager.SharedGameManager.GetEquipItem(this.coolTimeIndex)["index"], -1);
            }
            

            // The displayed count is the per-slot count: read it from the sprite name, e.g. sprite
            // "3" gives 3.
            go_Temp = this.go_Item.transform.FindChild("Item_Account_" + this.coolTimeIndex.ToString()).gameObject;
            sprite = go_Temp.GetComponent<tk2dSprite>();
            spriteDefinition = sprite.CurrentSprite;
            itemSlot = int.Parse(spriteDefinition.name);

			// Nothing left to spend; release the slot.
			if(itemSlot == 0){
				this.coolTimeIndex = -1;
				return;
			}

            // Write the new count back as a sprite name, e.g. 3 becomes sprite "2".
            itemSlot -= 1;
            sprite.SetSprite(itemSlot.ToString());

            // Last one used: disable the button, show the empty stacking, hide the count and play
            // "Close" on the backing.
            if (itemSlot == 0)
            {
                go_Temp = this.go_Item.transform.FindChild("Item_Button_" + this.coolTimeIndex.ToString()).gameObject;
                button = go_Temp.GetComponent<tk2dButton>();
                button.enabled = false;

                go_Temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4890;

                go_Temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4870;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Left_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = ITEM_BOTTOM;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Right_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4880;

                go_Temp = this.go_Item.transform.FindChild("Item_Account_" + this.coolTimeIndex.ToString()).gameObject;
                go_Temp.SetActive(false);

                go_Temp = this.go_Item.transform.FindChild("Item_Close_" + this.coolTimeIndex.ToString()).gameObject;
                ani = go_Temp.GetComponent<SkeletonAnimation>();
                ani.state.SetAnimation(0, "Close", false);
            }

            // Gauge stays off until endItemCoolTime or, for bullet slots, setBulletItem sets it
            // again.
            this.itemGage_List[this.coolTimeIndex] = false;

			// Tell GameManager which of the three slots was used; any other value is ignored.
			switch(this.coolTimeIndex){
			case 0:
				GameManager.SharedGameManager.StageControllerUIResponesItem1ButtonClick();
				break;
			case 1:
				GameManager.SharedGameManager.StageControllerUIResponesItem2ButtonClick();
				break;
			case 2:
				GameManager.SharedGameManager.StageControllerUIResponesItem3ButtonClick();
				break;
			default:
				break;
			}

            // Reload Time 0: no cooldown, so release the slot now; the gauge stays off.
            if (this.itemMax_List[this.coolTimeIndex] == 0)
            {
                this.coolTimeIndex = -1;
                return;
            }

            // Disable the sender's own tk2dButton while the cooldown runs; endItemCoolTime enables
            // Item_Button_ again.
            button = obj.GetComponent<tk2dButton>();
            button.enabled = false;

            if (this.coolTimeIndex == -1)
            {

            }
            else
            {
                // Cooldown start stacking: the same values as the empty stacking, with the right
                // background on top; startItemCoolTime then rotates the two background halves.
                go_Temp = this.go_Item.transform.FindChild("Item_Button_" + this.coolTimeIndex.ToString()).gameObject;
                button = go_Temp.GetComponent<tk2dButton>();
                button.enabled = false;

                go_Temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4890;

                go_Temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4870;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Left_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = ITEM_BOTTOM;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Right_" + this.coolTimeIndex.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4880;
            }

            // Count reached 0: release the slot so startItemCoolTime finds nothing pending and no
            // cooldown runs.
            if (itemSlot == 0)
            {
                this.coolTimeIndex = -1;
            }
        }
    }

    /// <summary>
    /// Starts the cooldown for the slot left in coolTimeIndex by onClickItem, then releases it.
    /// Both background halves turn one full revolution about z with iTween; only the right half
    /// carries the update and complete messages, each passed the slot number.
    /// </summary>
    public void startItemCoolTime()
    {
        GameObject go_Temp = null;
        tk2dSprite sprite = null;

        Hashtable hashTable = new Hashtable();
        Hashtable hashTable2 = new Hashtable();
        // No slot pending: nothing to animate, but coolTimeIndex is still set to -1 below.
        if (this.coolTimeIndex == -1)
        {
            
        }
        else
        {
            // Re-arm the one-time half-turn swap checked by updateItemCoolTime.
            this.isItemHalf_List[this.coolTimeIndex] = false;

            go_Temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + this.coolTimeIndex.ToString()).gameObject;
            sprite = go_Temp.GetComponent<tk2dSprite>();
            sprite.SortingOrder = -4870;

            hashTable.Add("islocal", true);
            // iTween's RotateBy amount is counted in full turns, so (0, 0, -1) is one turn about z
            // in the negative direction.
            hashTable.Add("amount", new Vector3(0.0f, 0.0f, -1.0f));
            // Speed in degrees per second: with Reload Time R, 360/R makes the full turn last R
            // seconds, e.g. R = 10 gives 36 degrees per second over 10 seconds.
            hashTable.Add("speed", 360.0f / this.itemMax_List[this.coolTimeIndex]);
            hashTable.Add("easetype", iTween.EaseType.linear);
            // During the tween iTween sends "UpdateItemCoolTime" each update and "EndItemCoolTime"
            // at the end to the Mono object, with the slot number.
            hashTable.Add("onupdate", "UpdateItemCoolTime");
            hashTable.Add("onupdatetarget", this.go_Mono);
            hashTable.Add("onupdateparams", this.coolTimeIndex);
            hashTable.Add("oncomplete", "EndItemCoolTime");
            hashTable.Add("oncompletetarget", this.go_Mono);
            hashTable.Add("oncompleteparams", this.coolTimeIndex);
            iTween.RotateBy(go_Temp, hashTable);

            // The left background turns at the same speed but without messages, so the right half
            // alone drives the half-turn and end handling.
            go_Temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + this.coolTimeIndex.ToString()).gameObject;
            sprite = go_Temp.GetComponent<tk2dSprite>();
            sprite.SortingOrder = -4890;

            hashTable2.Add("islocal", true);
            hashTable2.Add("amount", new Vector3(0.0f, 0.0f, -1.0f));
            hashTable2.Add("speed", 360.0f / this.itemMax_List[this.coolTimeIndex]);
            hashTable2.Add("easetype", iTween.EaseType.linear);
            iTween.RotateBy(go_Temp, hashTable2);

        }
        // Released in every case, whether or not a cooldown started.
        this.coolTimeIndex = -1;
    }

    /// <summary>
    /// Restacks a slot's gauge once its right background has passed half a turn. Local z angles
    /// read from 0 to 360, so turning negatively from 0 reads 270 after a quarter turn and about
    /// 180 at half; the test for more than 1 skips the starting 0.
    /// </summary>
    public void updateItemCoolTime(int index)
    {
        GameObject go_Temp = null;
        tk2dSprite sprite = null;

        go_Temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + index.ToString()).gameObject;
        if (go_Temp.transform.localEulerAngles.z <= 180.0f)
        {
            if (go_Temp.transform.localEulerAngles.z > 1.0f && !this.isItemHalf_List[index])
            {
                // Marking the half stops the swap from repeating for the rest of this cooldown.
                this.isItemHalf_List[index] = true;
                // After the swap: right background at the bottom, left background -4880, left fill
                // -4890, right fill -4870, with both backgrounds back at angle 0.
                go_Temp.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = ITEM_BOTTOM;

                go_Temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + index.ToString()).gameObject;
                go_Temp.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4880;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Left_" + index.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4890;

                go_Temp = this.go_Item.transform.FindChild("Item_Gage_Right_" + index.ToString()).gameObject;
                sprite = go_Temp.GetComponent<tk2dSprite>();
                sprite.SortingOrder = -4870;
            }
        }
    }

    /// <summary>
    /// Ends a slot's cooldown: gauge on, button enabled, both backgrounds back to angle 0 at the
    /// bottom, and both fills at -4890, the full stacking initItem uses for a stocked slot.
    /// </summary>
    public void endItemCoolTime(int index)
    {
        GameObject go_Temp = null;
        tk2dSprite sprite = null;
        tk2dButton button = null;
        string strTemp = string.Empty;

        this.itemGage_List[index] = true;

        go_Temp = this.go_Item.transform.FindChild("Item_Button_" + index.ToString()).gameObject;
        button = go_Temp.GetComponent<tk2dButton>();
        button.enabled = true;

        go_Temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + index.ToString()).gameObject;
        go_Temp.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        sprite = go_Temp.GetComponent<tk2dSprite>();
        sprite.SortingOrder = ITEM_BOTTOM;

        go_Temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + index.ToString()).gameObject;
        go_Temp.transform.localEulerAngles = new Vector3(0.0f, 0.0f, 0.0f);
        sprite = go_Temp.GetComponent<tk2dSprite>();
        sprite.SortingOrder = ITEM_BOTTOM;

        go_Temp = this.go_Item.transform.FindChild("Item_Gage_Left_" + index.ToString()).gameObject;
        sprite = go_Temp.GetComponent<tk2dSprite>();
        sprite.SortingOrder = -4890;

        go_Temp = this.go_Item.transform.FindChild("Item_Gage_Right_" + index.ToString()).gameObject;
        sprite = go_Temp.GetComponent<tk2dSprite>();
        sprite.SortingOrder = -4890;

    }

    /// <summary>
    /// Public entry for setItemButton.
    /// </summary>
    public void onOffItemButton(bool value)
    {
        this.setItemButton(value);
    }

    /// <summary>
    /// Re-arms every bullet slot's gauge; the buttons' enabled flags are not touched here.
    /// </summary>
    public void setBulletItem()
    {
        if (this.bulletIndexList.Count == 0)
        {
            return;
        }
        for (int i = 0; i < this.bulletIndexList.Count; i++)
        {
            this.itemGage_List[this.bulletIndexList[i]] = true;
        }
    }

    /// <summary>
    /// Switches slot button index-1 on or off; index is one-based here while the lists are
    /// zero-based, e.g. index 1 means Item_Button_0.
    /// </summary>
    public void setItemOnOff(int index, bool value)
    {
        GameObject go_Item = null;
        SkeletonAnimation ani = null;

		//버그수정시작 RC-994
        if (index > this.isItemOnOff_List.Count)
		{//버그수정끝
            // Indexes above the list size are rejected with a log.
            BS.log("Index Error");
            return;
        }

		// The button object is activated or deactivated even when the stored flag already matches.
		go_Item = this.go_Item.transform.FindChild("Item_Button_" + (index-1).ToString()).gameObject;
        go_Item.SetActive(value);

        ani = go_Item.GetComponent<SkeletonAnimation>();

        // Only a change of state is recorded; switching on also starts the looping "Wait_Light"
        // animation.
        if (this.isItemOnOff_List[index-1] == value)
        {
            //do nothing
        }
        else
        {
            this.isItemOnOff_List[index-1] = value;
            if (this.isItemOnOff_List[index-1])
            {
                ani.state.SetAnimation(0, "Wait_Light", true);
            }
        }
    }

    /// <summary>
    /// Shows the tutorial overlay and switches slot 0 between a tutorial look and its real item.
    /// "OpenItem" shows a fixed icon, opens the backing and loops the overlay light; "OriginItem"
    /// restores the equipped icon and shows the count. Any other value hides the overlay and clears
    /// its animation.
    /// </summary>
    public void setItemTutorial(string value)
    {
        GameObject obj = null;
        tk2dSprite sprite = null;
        SkeletonAnimation ani = null;

        this.go_ItemTutorial.SetActive(true);

        switch (value)
        {
            case "OpenItem":
                obj = this.go_Item.transform.FindChild("Item_Item_0").gameObject;
                sprite = obj.GetComponent<tk2dSprite>();
                // A fixed tutorial icon replaces slot 0's equipped icon until "OriginItem"
                // restores it.
                sprite.SetSprite("Item_Revolver_Bullet");

                obj = this.go_Item.transform.FindChild("Item_Close_0").gameObject;
                ani = obj.GetComponent<SkeletonAnimation>();
                ani.state.SetAnimation(0, "Open", false);

                obj = this.go_ItemTutorial.transform.FindChild("Tutorial_Item").gameObject;
                ani = obj.GetComponent<SkeletonAnimation>();
                ani.state.SetAnimation(0, "Light", true);
                break;
            case "OriginItem":
                //tutorial 02
                obj = this.go_Item.transform.FindChild("Item_Item_0").gameObject;
                sprite = obj.GetComponent<tk2dSprite>();
                // Same icon naming as initItem: "Item_" plus the "Name" column of slot 0's item.
                sprite.SetSprite("Item_" + GameManager.SharedGameManager.GetItemDataTable(int.Parse(GameManager.SharedGameManager.GetEquipItem(0)["index"]))["Name"]);

                obj = this.go_Item.transform.FindChild("Item_Account_0").gameObject;
                obj.SetActive(true);
                break;
            default:
                this.go_ItemTutorial.SetActive(false);
                obj = this.go_ItemTutorial.transform.FindChild("Tutorial_Item").gameObject;
                ani = obj.GetComponent<SkeletonAnimation>();
                // Clearing AnimationName and resetting stops the looping "Light" started by
                // "OpenItem".
                ani.AnimationName = null;
                ani.Reset();
                break;
        }
    }

    /// <summary>
    /// Pauses (false) or resumes (true) the cooldown tweens of all three slots. The background
    /// halves are the only objects this class tweens, and halves without an iTween component are
    /// skipped by the null check.
    /// </summary>
    public void setItemItween(bool value)
    {
        GameObject obj = null;
        iTween tween = null;

        if (value)
        {
            // 재생
            for (int i = 0; i < 3; ++i)
            {
                obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
                tween = obj.GetComponent<iTween>();
                if (tween != null) { iTween.Resume(obj); tween = null; }
                obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
                tween = obj.GetComponent<iTween>();
                if (tween != null) { iTween.Resume(obj); tween = null; }
            }
        }
        else
        {
            // 중지
            for (int i = 0; i < 3; ++i)
            {
                obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
                tween = obj.GetComponent<iTween>();
                if (tween != null) { iTween.Pause(obj); tween = null; }
                obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
                tween = obj.GetComponent<iTween>();
                if (tween != null) { iTween.Pause(obj); tween = null; }
            }
        }
    }


    /// <summary>
    /// With true, enables each slot button from itemGage_List, so cooling or spent slots stay
    /// disabled; with false, disables all three. In the first zone with tutorial 13 "false", stages
    /// 1 to 3 keep every button disabled.
    /// </summary>
    private void setItemButton(bool value)
    {
        tk2dButton button = null;
        if (value)
        {
            // Loops over the list length, which is three after initItem.
            for (int i = 0; i < this.itemGage_List.Count; ++i)
            {
                button = this.go_Item.transform.FindChild("Item_Button_" + i.ToString()).gameObject.GetComponent<tk2dButton>();
                button.enabled = this.itemGage_List[i];

                if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "1"
                    && GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
                {
                    if (GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "1"
                        || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "2"
                        || GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"] == "3")
                    {
                        button.enabled = false;
                    }
                }
            }
        }
        else
        {
            for (int i = 0; i < 3; ++i)
            {
                button = this.go_Item.transform.FindChild("Item_Button_" + i.ToString()).gameObject.GetComponent<tk2dButton>();
                button.enabled = value;
            }
        }
    }

    /// <summary>
    /// Adds and configures the rendering components for all three slots from asset bundles: tk2d
    /// sprites for the frame, the four gauge halves, the icon and the count, and spine animations
    /// for the button, backing and light, plus a tk2dButton. The sorting orders set here are the
    /// starting stacking that initItem and the cooldown methods later change.
    /// </summary>
    private void settingItemSprite()
    {
        GameObject obj = null;
        tk2dSprite sprite = null;
        tk2dButton button = null;
        UnityEngine.AssetBundle itemSlotAssetBundle = null;

        // AssetBundle 로드
        itemSlotAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemSlotCollection");

        // Frame, background halves and fill halves come from "ItemSlotCollection"; each right half
        // is the left sprite flipped on x.
        for (int i=0;i<3;++i)
        {
            // 버튼 백라운드 스프라이트
            obj = this.go_Item.transform.FindChild("Item_ButtonFake_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemSlotCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("itembutton-frame");
            sprite.SortingOrder = -4800;
            sprite.Build();

            // 빈 아이템에 대한 아이템 게이지 왼쪽
            obj = this.go_Item.transform.FindChild("Item_Empty_Left_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemSlotCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("itembutton-gage-bg-1");
            sprite.SortingOrder = -4890;
            sprite.Build();

            // 빈 아이템에 대한 아이템 게이지 오른쪽
            obj = this.go_Item.transform.FindChild("Item_Empty_Right_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemSlotCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("itembutton-gage-bg-1");
            sprite.SortingOrder = -4870;
            sprite.FlipX = true;
            sprite.Build();

            // 아이템 게이지 왼쪽
            obj = this.go_Item.transform.FindChild("Item_Gage_Left_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemSlotCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("itembutton-gage-1");
            sprite.SortingOrder = ITEM_BOTTOM;
            sprite.Build();

            // 아이템 게이지 오른쪽
            obj = this.go_Item.transform.FindChild("Item_Gage_Right_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemSlotCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("itembutton-gage-1");
            sprite.SortingOrder = -4880;
            sprite.FlipX = true;
            sprite.Build();
        }

        // AssetBundle 로드
        itemSlotAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");

        // Icon and count come from "ItemCollection"; the count starts as sprite "0", so its name
        // parses as a number from the start.
        for (int i = 0; i < 3; ++i)
        {
            // 아이템
            obj = this.go_Item.transform.FindChild("Item_Item_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SortingOrder = -4810;
            sprite.Build();

            // 아이템 갯수
            obj = this.go_Item.transform.FindChild("Item_Account_" + i.ToString()).gameObject;
            obj.AddComponent<tk2dSprite>();
            sprite = obj.GetComponent<tk2dSprite>();
            sprite.Collection = (itemSlotAssetBundle.Load("ItemCollection") as UnityEngine.GameObject).GetComponent<tk2dSpriteCollectionData>();
            sprite.SetSprite("0");
            sprite.SortingOrder = -4780;
            sprite.Build();
        }

        // AssetBundle 로드
        itemSlotAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemSlot_SkeletonData");

        // Spine parts come from "ItemSlot_SkeletonData"; SpawnSubRenderers receives the draw order
        // value for each part.
        for (int i = 0; i < 3; ++i)
        {
            // 버튼(spine)
            obj = this.go_Item.transform.FindChild("Item_Button_" + i.ToString()).gameObject;
            obj.AddComponent<SkeletonAnimation>();
            obj.AddComponent<SkeletonUtility>();
            obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = itemSlotAssetBundle.Load("ItemButton_Click_SkeletonData") as SkeletonDataAsset;
            obj.GetComponent<SkeletonRenderer>().Reset();
            obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4790);

            // Taps send "OnClickItem" to the Mono object; targetScale 1 leaves the button's size
            // unchanged when pressed.
            obj.AddComponent<tk2dButton>();
            button = obj.GetComponent<tk2dButton>();
            button.targetObject = this.go_Mono;
            button.messageName = "OnClickItem";
            button.targetScale = 1.0f;
            button.scaleTime = 0.0f;

            // 버튼 뒷배경 (spine)
            obj = this.go_Item.transform.FindChild("Item_Close_" + i.ToString()).gameObject;
            obj.AddComponent<SkeletonAnimation>();
            obj.AddComponent<SkeletonUtility>();
            obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = itemSlotAssetBundle.Load("Item_Button_SkeletonData") as SkeletonDataAsset;
            obj.GetComponent<SkeletonRenderer>().Reset();
            obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4805);

            // The light object is active while its components are added and reset, then hidden
            // again at the end of this step.
            obj = this.go_Item.transform.FindChild("Item_Light_" + i.ToString()).gameObject;
            obj.SetActive(true);
            obj.AddComponent<SkeletonAnimation>();
            obj.AddComponent<SkeletonUtility>();
            obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = itemSlotAssetBundle.Load("ItemButton_Light_SkeletonData") as SkeletonDataAsset;
            obj.GetComponent<SkeletonRenderer>().Reset();
            obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4790);
            obj.SetActive(false);
        }

        // The tutorial overlay's spine part is built only while tutorial 13 is "false", with the
        // overlay active during setup and hidden after.
        if (GameManager.SharedGameManager.GetTutorialStatus(13) == "false")
        {
            this.go_ItemTutorial.SetActive(true);

            // AssetBundle 로드
            itemSlotAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("TutorialCollection_6");

            // 튜토리얼(spine)
            obj = this.go_ItemTutorial.transform.FindChild("Tutorial_Item").gameObject;
            obj.AddComponent<SkeletonAnimation>();
            obj.AddComponent<SkeletonUtility>();
            obj.GetComponent<SkeletonRenderer>().skeletonDataAsset = itemSlotAssetBundle.Load("Ingame_Item_Slot_Light_SkeletonData") as SkeletonDataAsset;
            obj.GetComponent<SkeletonRenderer>().Reset();
            obj.GetComponent<SkeletonUtility>().SpawnSubRenderers(-4910);
            this.go_ItemTutorial.SetActive(false);
        }
    }

    /// <summary>
    /// Undoes settingItemSprite: each added component is passed to the DeleteComponent helper on
    /// the object from GameManager's GetMono, and each spine part's "Submesh 0" child is
    /// deactivated, detached and handed to DeleteBasket.
    /// </summary>
    private void removingItemSprite()
    {
        // tk2d삭제

        GameObject temp = null;
        GameObject temp2 = null;

        for (int i = 0; i < 3; ++i)
        {
            //버튼 프레임
            temp = this.go_Item.transform.FindChild("Item_ButtonFake_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //왼쪽
            temp = this.go_Item.transform.FindChild("Item_Empty_Left_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //오른쪽
            temp = this.go_Item.transform.FindChild("Item_Empty_Right_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //왼쪽 빈 게이지
            temp = this.go_Item.transform.FindChild("Item_Gage_Left_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //오른쪽 빈 게이지
            temp = this.go_Item.transform.FindChild("Item_Gage_Right_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //아이템
            temp = this.go_Item.transform.FindChild("Item_Item_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            //아이템 개수
            temp = this.go_Item.transform.FindChild("Item_Account_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dSprite>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());

            
            //버튼
            temp = this.go_Item.transform.FindChild("Item_Button_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonUtility>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonAnimation>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<tk2dButton>());
            // Deactivated and detached before being queued, so it no longer renders or sits under
            // the slot.
            temp2 = temp.transform.FindChild("Submesh 0").gameObject;
            temp2.SetActive(false);//버그 수정_가비지컬렉터 문제로 삭제
            temp2.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(temp2);
            
            //버튼 뒷배경
            temp = this.go_Item.transform.FindChild("Item_Close_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonUtility>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonAnimation>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            temp2 = temp.transform.FindChild("Submesh 0").gameObject;
            temp2.SetActive(false);//버그 수정_가비지컬렉터 문제로 삭제
            temp2.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(temp2);

            temp = this.go_Item.transform.FindChild("Item_Light_" + i).gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonUtility>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonAnimation>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            temp2 = temp.transform.FindChild("Submesh 0").gameObject;
            temp2.SetActive(false);//버그 수정_가비지컬렉터 문제로 삭제
            temp2.transform.parent = null;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(temp2);

            // The tutorial overlay is processed on each pass of the slot loop. After the first
            // pass its "Submesh 0" child has been detached, so the childCount check skips the
            // lookup; the same check covers an overlay that has no children at all.
            temp = this.go_ItemTutorial.transform.FindChild("Tutorial_Item").gameObject;
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonUtility>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<SkeletonAnimation>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshRenderer>());
            GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent(temp.GetComponent<MeshFilter>());
            if (temp.transform.childCount != 0)
            {
                temp2 = temp.transform.FindChild("Submesh 0").gameObject;
                temp2.SetActive(false);//버그 수정_가비지컬렉터 문제로 삭제
                temp2.transform.parent = null;
                GameManager.SharedGameManager.GetMono().GetComponent<DeleteBasket>().AddBasket(temp2);
            }
        }
        
    }
}
