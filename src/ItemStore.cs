/*
 * Runs the item shop screen. It lists every entry of the game manager's item data table as a
 * horizontal row of slots and shows details and a price for the selected one. The player can buy
 * items for gold or jewels, or craft them from materials. Setup runs firstSettingItemStore once;
 * then initItemStore queues asset bundles, and setItemStoreSprite reads them, attaches sprites,
 * fonts, skeletons and buttons, and builds the slots before handing control to
 * initItemStoreButton. The shared fields selectNum, amount and selectButton carry a choice from a
 * slot click through the confirm dialog, and leaving the screen strips the added components in
 * removeItemStoreSprite.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plain class rather than a component. It reaches scene objects only through GameObject.Find and
/// FindChild, and it relies on the Mono_Out object to receive button messages and tween callbacks
/// and to delete objects later.
/// </summary>
public class ItemStore {
    /// <summary>
    /// Extra spacing term used in callBackInitItemStore: slot i is shifted by width / LIST_GAP /
    /// width * 100 * i, which reduces to 100 / 15, about 6.67 units per slot, whatever the sprite
    /// width.
    /// </summary>
    private const float LIST_GAP = 15.0f;
    /// <summary>
    /// Used as the duration of the selection highlight tween in selectItem, and also as the z value
    /// written to the list's local position in settingItemStoreScroll and setItemStoreScroll.
    /// </summary>
    private const float SELECT_TIME = 0.2f;
    /// <summary>
    /// Bounds for the purchase quantity. onClickIncreaseAmount and onClickDecreaseAmount clamp
    /// amount to 1..99 after every step, so pressing increase at 99 leaves it at 99.
    /// </summary>
    private const int AMOUNT_MIN = 1;
    private const int AMOUNT_MAX = 99;
    /// <summary>
    /// Base sorting layer for spawned skeleton sub-renderers. The background uses it directly
    /// (-4000), the buy and arrow buttons add 10 (-3990), the confirm Yes and No add 410 (-3590),
    /// and the tutorial windows add 20 to 80.
    /// </summary>
    private const int STANDARD_LAYER = -4000;

    /// <summary>
    /// Root of the screen, found by name in firstSettingItemStore. Every other lookup walks its
    /// children, so UI_ItemStore must exist in the scene before that call.
    /// </summary>
    private GameObject go_ItemStore;
    /// <summary>
    /// Confirm dialog. While hidden it sits 640 units above its scene position and is moved down by
    /// 640 while shown, so every show in initItemStoreConfirm must be matched by exactly one hide.
    /// </summary>
    private GameObject go_ItemConfirm;
    private GameObject go_ItemStoreScroll;
    private GameObject go_ItemStoreMaterialScroll;
    private GameObject go_Popup;
    /// <summary>
    /// Text mesh that receives the popup's material list, built line by line in selectItem.
    /// </summary>
    private GameObject go_PopupMaterialScroll;
    /// <summary>
    /// Highlight frame placed over the selected slot and scaled in by selectItem.
    /// </summary>
    private GameObject go_Select;

    /// <summary>
    /// The Mono_Out object. It is the target of every button message and of the purchase effect's
    /// completion callback, and it owns the DeleteComponent and DeleteBasket helpers used during
    /// teardown.
    /// </summary>
    private GameObject go_Mono;

    private GameObject go_ItemStoreTutorial;
    private GameObject go_PurchaseEffect;

    /// <summary>
    /// Component on the same Mono_Out object; it clones the slot template in callBackInitItemStore.
    /// </summary>
    private Object_Instantiate obj_Instantiate;

    /// <summary>
    /// Quantity to buy, kept within 1..99. Only firstSettingItemStore resets it to 1, so it carries
    /// over when a different item is selected and is applied to that item's price.
    /// </summary>
    private int amount;
    /// <summary>
    /// Position of the selected item in the key list of the item data table. It is also the number
    /// at the end of the selected slot's name, and the purchase, produce, effect and refresh code
    /// all index by it.
    /// </summary>
    private int selectNum;
    /// <summary>
    /// Mode of the open confirm dialog, written by initItemStoreConfirm and read when Yes or No
    /// arrives or when the store gauge completes.
    /// </summary>
    private string selectButton;
    /// <summary>
    /// Return destination read by itemStoreToZoneMap. "WorldMap" and "ZoneMap" open a map; any
    /// other value, including null when only the parameterless initItemStore was used, opens
    /// nothing.
    /// </summary>
    private string storeStatus;

    /// <summary>
    /// Number of items in the list. Dragging is enabled only when there are more than 10, and the
    /// drag clamp range is sized from it.
    /// </summary>
    private int scrollItemNum = 0;
    /// <summary>
    /// Drag state: originItemPos is the list's x when the touch began, moveItemPos1 is the touch
    /// start value and moveItemPos2 is the latest value.
    /// </summary>
    private float originItemPos = 0.0f;
    private float moveItemPos1 = 0.0f;
    private float moveItemPos2 = 0.0f;

    private int scrollMaterialNum = 0;
    private float originMaterialPos = 0.0f;
    private float moveMaterialPos1 = 0.0f;
    private float moveMaterialPos2 = 0.0f;

    public ItemStore() { }

    ~ItemStore() { }

    /// <summary>
    /// Public entry that attaches all rendering and buttons and then builds the list. The bundles
    /// queued by loadItemStoreSprite must already be loaded, because settingItemStoreSprite fetches
    /// them with GetAssetBundle and loads from them directly.
    /// </summary>
    public void    setItemStoreSprite() {
        settingItemStoreSprite();
    }

    /// <summary>
    /// One-time binding of scene objects. It must run before any other method, because the rest use
    /// these references without null checks. It hides the screen, the highlight, the tutorial and
    /// the purchase effect, and resets amount to 1 and the selection to the first item.
    /// </summary>
    public void firstSettingItemStore() {
        amount = 1;
        selectNum = 0;

        go_ItemStore = GameObject.Find("UI_ItemStore");
        go_ItemStore.SetActive(false);

        go_Select = go_ItemStore.transform.FindChild("ItemStore_List").FindChild("ItemStore_Select").gameObject;
        go_Select.SetActive(false);

        go_ItemConfirm = go_ItemStore.transform.FindChild("ItemStore_Confirm").gameObject;
        // Pushes the confirm dialog 640 units up out of view. initItemStoreConfirm pulls it down
        // by the same amount to show it, and both onClickItemConfirm overloads push it back.
        go_ItemConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
        go_ItemStoreScroll = go_ItemStore.transform.FindChild("ItemStore_List").gameObject;

        go_Popup = go_ItemStore.transform.FindChild("ItemStore_Popup").gameObject;
        go_PopupMaterialScroll = go_Popup.transform.FindChild("ItemStore_Popup_Material").gameObject;

        go_ItemStoreTutorial = go_ItemStore.transform.FindChild("ItemStore_Tutorial").gameObject;
        go_ItemStoreTutorial.SetActive(false);

        go_PurchaseEffect = go_ItemStore.transform.FindChild("ItemStore_PurchaseEffect").gameObject;
        go_PurchaseEffect.SetActive(false);

        // Both this field and go_Mono refer to the same Mono_Out object.
        obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>();

        go_Mono = GameObject.Find("Mono_Out");
    }

    /// <summary>
    /// Remembers the return destination, shows the root and queues this screen's asset bundles. The
    /// visible setup continues in setItemStoreSprite.
    /// </summary>
    public void    initItemStore(string value) {
        storeStatus = value;
        go_ItemStore.SetActive(true);
        loadItemStoreSprite();
    }

    /// <summary>
    /// Same as the overload above, but keeps whatever storeStatus was set by an earlier call.
    /// </summary>
    public void initItemStore() {
        go_ItemStore.SetActive(true);
        loadItemStoreSprite();
    }

    /// <summary>
    /// Final step of opening, named in the EndLoading call at the end of callBackInitItemStore.
    /// While tutorial 18 reads "false" it starts the tutorial instead of unlocking input;
    /// completeItemStoreTutorial sets the status to "true" and calls back here. Any other value
    /// unlocks the buttons, starts the list scroll over the given rect and reports a screen hit.
    /// </summary>
    public void initItemStoreButton() {
        if (GameManager.SharedGameManager.GetTutorialStatus(18) == "false") {
            GameManager.SharedGameManager.InitTutorial(18);
        }
        else {
            setItemStoreButton(true);
            go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll(new Rect(0.0f, 370.0f, 1136.0f, 200.0f));
            GoogleAnalyticsManager.SendScreenHit("ItemStore");
        }
    }

    /// <summary>
    /// Locks input and starts a loading transition named ItemStoreToZoneMap. The teardown itself
    /// happens in itemStoreToZoneMap, not here.
    /// </summary>
    public void    onClickItemStoreBack() {

        setItemStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        GameManager.SharedGameManager.StartLoading("ItemStoreToZoneMap");
    }

    /// <summary>
    /// Teardown for leaving to a map. Sprites are stripped before the root is hidden, and then the
    /// map recorded in storeStatus is started.
    /// </summary>
    public void    itemStoreToZoneMap() {
        removeItemStoreSprite();

        go_ItemStore.SetActive(false);

        // A null storeStatus falls through to default, so the screen closes without opening either
        // map.
        switch (storeStatus) {
            case "WorldMap":
                GameManager.SharedGameManager.InitWorldMap();
                break;
            case "ZoneMap":
                GameManager.SharedGameManager.InitAnotherZoneMap();
                break;
            default:
                break;
        }
    }

    public void itemStoreToAllStore() {
    }

    public void    onClickItemStoreItem(GameObject obj) {
        selectItem(obj);
    }

    /// <summary>
    /// Raises the quantity by one, capped at 99, and reprices it. When the item's Cash field is "0"
    /// the total uses Price, otherwise it uses Cash. Example: amount 2 becomes 3 with Price "150",
    /// so the label shows "450".
    /// </summary>
    public void onClickIncreaseAmount() {
        GameObject go_Text = null;
        tk2dTextMesh product_Text = null;
        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        amount++;

        // Clamping after the increment keeps amount within 1..99, however many times the button is
        // pressed.
        amount = Mathf.Clamp(amount, AMOUNT_MIN, AMOUNT_MAX);

        setAmount();

      if(allItemDataTable[key[selectNum]]["Cash"] == "0") {
        go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
        product_Text = go_Text.GetComponent<tk2dTextMesh>();

        // The total is amount times the parsed field, so a non-numeric Price or Cash value makes
        // int.Parse throw.
        product_Text.text = (amount * int.Parse(allItemDataTable[key[selectNum]]["Price"])).ToString();
      }
      else {
        go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
        product_Text = go_Text.GetComponent<tk2dTextMesh>();

        product_Text.text = (amount * int.Parse(allItemDataTable[key[selectNum]]["Cash"])).ToString();
      }
    }

    /// <summary>
    /// Mirror of onClickIncreaseAmount. It lowers the quantity, clamped at 1, so pressing at 1
    /// keeps 1 and simply rewrites the same price.
    /// </summary>
    public void onClickDecreaseAmount() {
        GameObject go_Text = null;
        tk2dTextMesh product_Text = null;
        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        amount--;

        amount = Mathf.Clamp(amount, AMOUNT_MIN, AMOUNT_MAX);

        setAmount();

        if(allItemDataTable[key[selectNum]]["Cash"] == "0") {
            go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();

            product_Text.text = (amount * int.Parse(allItemDataTable[key[selectNum]]["Price"])).ToString();
        }
        else {
            go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();

            product_Text.text = (amount * int.Parse(allItemDataTable[key[selectNum]]["Cash"])).ToString();
        }
    }

    /// <summary>
    /// Starts a purchase. It locks the screen buttons and the list and stops the scroll. It then
    /// opens the purchase confirm when the player's gold covers Price times amount, or the money
    /// notice otherwise.
    /// </summary>
    public void onClickItemPurchase() {
        int itemPrice = 0;
        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        itemPrice = int.Parse(allItemDataTable[key[selectNum]]["Price"]);

        setItemStoreButton(false);
        setItemStoreListButton(false);

        go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().StopItemStoreScroll();

        // Example: Price 150, amount 3 and gold 400 give a cost of 450, which is above 400, so the
        // money notice is shown.
        if (GameManager.SharedGameManager.GetPlayerGold() >= itemPrice * amount) {
            initItemStoreConfirm("purchase");
        }
        else {
            // The ItemStore_Mono component on the dialog is initialised before the money notice,
            // which shows no Yes or No buttons.
            go_ItemConfirm.GetComponent<ItemStore_Mono>().InitItemStoreMono();
            initItemStoreConfirm("money");
        }
    }

    /// <summary>
    /// Opens the produce popup. The scroll stops and the main buttons lock; the popup's produce
    /// button unlocks unless selectItem gave it the produce-3 sprite. The back action is redirected
    /// to closing the popup.
    /// </summary>
    public void onClickItemProduce() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
        go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().StopItemStoreScroll();

        setItemStoreButton(false);
        setItemStorePopupButton(true);

        go_Popup.SetActive(true);

        GameManager.SharedGameManager.SetBack("OnClickItemStorePopupBack");
    }

    /// <summary>
    /// Locks the popup button and asks for confirmation. The answer is handled in the produce
    /// branch of onClickItemConfirm.
    /// </summary>
    public void onClickItemStorePopupProduce() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        setItemStorePopupButton(false);
         
        initItemStoreConfirm("produce");
    }

    /// <summary>
    /// Handles Yes or No from the confirm dialog. The button's name is split on '_' and its second
    /// part compared, so ItemStore_ConfirmYes gives ConfirmYes; any other name counts as No. The
    /// action depends on selectButton, and afterwards the dialog is always hidden and both button
    /// animations are reset.
    /// </summary>
    public void onClickItemConfirm(GameObject obj) {
        GameObject go_SkeletonText = null;
        SkeletonAnimation skeletonAnimation = null;

        string index = string.Empty;
        int materialNum;
        int chanceNum;
        int price;

        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
        index = obj.name.Split('_')[1];

        switch(selectButton) {
            case "purchase":
                allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
                key = new List<string>(allItemDataTable.Keys);
                if(index == "ConfirmYes") {
                    // Gold-priced item. The status bar drop animation receives the balance after
                    // payment, computed before SetPlayerGold applies the negative amount. Then the
                    // items are added and the effect starts. Example: gold 1000, Price 150 and
                    // amount 2 drop the bar to 700 and call SetPlayerGold(-300).
                    if(allItemDataTable[key[selectNum]]["Cash"] == "0") {
                        price = int.Parse(allItemDataTable[key[selectNum]]["Price"]);
                        price *= amount;

                        GameManager.SharedGameManager.InitStatusBarMoneyDrop(
                            GameManager.SharedGameManager.GetPlayerGold() - price);
                        GameManager.SharedGameManager.SetPlayerGold(-price);
                        // The whole quantity is granted at once, under the item's Index field
                        // rather than its position in the list.
                        GameManager.SharedGameManager.SetItem(allItemDataTable[key[selectNum]]["Index"], amount);

                        startPurchaseEffect();

                        setItemStoreButton(true);
                        setItemStoreListButton(true);

                        // The list scroll restarts, and reselecting the same slot refreshes its
                        // owned count and the panel with the new totals.
                        go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

                        selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);
                    }
                    else {
                        // Jewel-priced item. It records the store as the purchase origin and
                        // requests payment of amount times Cash. No items are granted here;
                        // completeItemStoreByJewel adds them on result code 101.
                        GameManager.SharedGameManager.SetPurchaseState("ItemStore");
                      GameManager.SharedGameManager.requestJewelPaymentLargeTimePotion(amount * int.Parse(allItemDataTable[key[selectNum]]["Cash"]));
                    }
                }
                else {
                    // A No answer restores input and reselects the slot, so the panel is redrawn
                    // unchanged.
                    setItemStoreButton(true);
                    setItemStoreListButton(true);

                    go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

                    selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);
                }
                break;
            case "produce":
                if(index == "ConfirmYes") {
                    allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
                    key = new List<string>(allItemDataTable.Keys);
                    // Handles up to five material slots, and the first "N" ends the list. Each
                    // present slot subtracts its Amount from the material whose Index is looked up
                    // by the numeric Material id.
                    for(int i = 0; i < 5; i++) {
                        if(allItemDataTable[key[selectNum]]["Material" + (i + 1)] == "N") {
                            break;
                        }

                        materialNum = int.Parse(allItemDataTable[key[selectNum]]["Amount" + (i + 1)]);

                        GameManager.SharedGameManager.SetMaterial(GameManager.SharedGameManager.GetMaterialIndexDataTable(
                            int.Parse(allItemDataTable[key[selectNum]]["Material" + (i + 1)]))["Index"], -materialNum);
                    }

                    // The Gold field is the production fee, reusing materialNum as a holder. It is
                    // charged, like the materials, whether or not the roll succeeds.
                    materialNum = int.Parse(allItemDataTable[key[selectNum]]["Gold"]);

                    GameManager.SharedGameManager.InitStatusBarMoneyDrop(
                        GameManager.SharedGameManager.GetPlayerGold() - materialNum);
                    GameManager.SharedGameManager.SetPlayerGold(-materialNum);

                    // Integer Random.Range excludes its upper bound, so the roll is 0 to 100.
                    // Success needs roll <= Chance, so Chance "100" always succeeds and Chance "0"
                    // succeeds only on a roll of 0.
                    chanceNum = Random.Range(0, 101);

                    if(chanceNum <= int.Parse(allItemDataTable[key[selectNum]]["Chance"])) {
                        // A success adds exactly one item; the amount field plays no part in
                        // production.
                        GameManager.SharedGameManager.SetItem(allItemDataTable[key[selectNum]]["Index"], 1);

                        // The store gauge receives the outcome, the callback name
                        // CompleteItemStoreConfirm and the item's sprite name. Input stays locked
                        // until that callback restores it.
                        GameManager.SharedGameManager.InitStoreGage("success", "CompleteItemStoreConfirm", "Item_" + allItemDataTable[key[selectNum]]["Name"]);
                    }
                    else {
                        GameManager.SharedGameManager.InitStoreGage("failed", "CompleteItemStoreConfirm", "Item_" + allItemDataTable[key[selectNum]]["Name"]);
                    }
                }
                else {
                    // A No in the produce dialog returns to the still-open popup, not to the main
                    // screen.
                    setItemStorePopupButton(true);
                    GameManager.SharedGameManager.SwitchBack(true);
                }
                break;
            // After a network-error or jewel notice, the screen is restored the same way as after
            // a declined purchase.
            case "NetworkError":
                setItemStoreButton(true);
                setItemStoreListButton(true);

                go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

                selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);
                break;

            case "Jewel":
                setItemStoreButton(true);
                setItemStoreListButton(true);

                go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

                selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);
                break;
            default:
                break;
        }

        // Hides the dialog again. Clearing AnimationName and calling Reset returns both buttons to
        // their idle pose for the next opening.
        go_ItemConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
        go_SkeletonText = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();
        go_SkeletonText = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();
    }

    /// <summary>
    /// Restores the screen when the store gauge finishes. The purchase and other modes unlock the
    /// main screen and restart the scroll, while produce returns to the popup button. The gauge is
    /// then closed, background music restarts and the slot is reselected, so the counts and
    /// material lines show the new totals.
    /// </summary>
    public void completeItemStoreConfirm() {
        switch(selectButton) {
            case "purchase":
                setItemStoreButton(true);
                setItemStoreListButton(true);

                go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();
                break;
            case "produce":
                setItemStorePopupButton(true);
                break;
            default:
                setItemStoreButton(true);
                setItemStoreListButton(true);

                go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();
                break;
        }

        GameManager.SharedGameManager.CompleteStoreGage();
        SoundManager.SharedSoundManager.PlayBGM(0, 2);

        // Reselection runs last so that the panel reads the inventory after the grant or deduction
        // above.
        selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);        
    }

    /// <summary>
    /// Variant with no button argument. It hides the dialog, resets both button animations and then
    /// finishes through completeItemStoreConfirm, so selectButton decides what is restored.
    /// </summary>
    public void onClickItemConfirm() {
        GameObject go_SkeletonText = null;
        SkeletonAnimation skeletonAnimation = null;

        go_ItemConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
        go_SkeletonText = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();
        go_SkeletonText = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        completeItemStoreConfirm();
    }

    /// <summary>
    /// Closes the produce popup, hands control back to the main screen and restores the back action
    /// to OnClickItemStoreBack.
    /// </summary>
    public void onClickItemStorePopupBack() {
        setItemStorePopupButton(false);

        setItemStoreButton(true);
        setItemStoreListButton(true);

        go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

        go_Popup.SetActive(false);

        GameManager.SharedGameManager.SetBack("OnClickItemStoreBack");
    }

    /// <summary>
    /// Handles the status bar's gold recharge button, registered in callBackInitItemStore. The
    /// bullet and jewel handlers below follow the same pattern: lock input, play the click sound,
    /// start a named loading transition, and let the matching itemStoreTo...Store method remove the
    /// sprites, hide the screen and open the in-app shop with "ItemStore" as the origin.
    /// </summary>
    public void onClickItemStoreGoldRecharge() {
        setItemStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        GameManager.SharedGameManager.StartLoading("ItemStoreToGoldStore");
    }

    public void itemStoreToGoldStore() {
        removeItemStoreSprite();

        go_ItemStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("GoldShop", "ItemStore");
    }

    public void onClickItemStoreBulletRecharge() {
        setItemStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        GameManager.SharedGameManager.StartLoading("ItemStoreToBulletStore");
    }

    public void    itemStoreToBulletStore() {
        removeItemStoreSprite();

        go_ItemStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("BulletShop", "ItemStore");
    }

    public void onClickItemStoreJewelRecharge() {
        setItemStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        GameManager.SharedGameManager.StartLoading("ItemStoreToJewelStore");
    }

    public void    itemStoreToJewelStore() {
        removeItemStoreSprite();

        go_ItemStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("JewelShop", "ItemStore");
    }

    /// <summary>
    /// true re-registers the back action before unlocking; false only locks the buttons, the list,
    /// the back switch and the status bar.
    /// </summary>
    public void setItemStorePause(bool value) {
        if(value) {
            GameManager.SharedGameManager.SetBack("OnClickItemStoreBack");
        }

        setItemStoreButton(value);
    }

    /// <summary>
    /// Advances the tutorial overlay. Each step plays End on the previous window, then Start
    /// followed by a looping Wait on the next, in the order List, Information, GoldBar, Produce.
    /// Any other value only ends the Produce window. The overlay is activated on every call.
    /// </summary>
    public void    setItemStoreTutorial(string value) {
        GameObject go_SkeletonText = null;
        SkeletonAnimation skeletonAnimation = null;

        go_ItemStoreTutorial.SetActive(true);

        switch (value) {
        case "List":
                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_ItemListWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Start", false);
                skeletonAnimation.state.AddAnimation(0, "Wait", true, 0.0f);
                break;
        case "Information":
                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_ItemListWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "End", false);

                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Start", false);
                skeletonAnimation.state.AddAnimation(0, "Wait", true, 0.0f);
                break;
        case "GoldBar":
                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "End", false);
        go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_PriceWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Start", false);
                skeletonAnimation.state.AddAnimation(0, "Wait", true, 0.0f);
                break;
        case "Produce":
                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_PriceWindow").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "End", false);

                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_Produce").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Start", false);
                skeletonAnimation.state.AddAnimation(0, "Wait", true, 0.0f);
                break;
        default:
                go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_Produce").gameObject;
                skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "End", false);
                break;
        }
    }

    /// <summary>
    /// Clears the animations of all four tutorial windows, marks tutorial 18 as done and reruns
    /// initItemStoreButton, which now takes the normal branch.
    /// </summary>
    public void    completeItemStoreTutorial() {
        GameObject go_SkeletonText = null;
        SkeletonAnimation skeletonAnimation = null;

        go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_ItemListWindow").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();
        
        go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_PriceWindow").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();
     
        go_SkeletonText = go_ItemStoreTutorial.transform.FindChild("Tutorial_Produce").gameObject;
        skeletonAnimation = go_SkeletonText.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        GameManager.SharedGameManager.SetTutorialStatus(18, "true");
        initItemStoreButton();
    }

    public void    completeItemStorePurchase() {
    }


    //구매완료후 마일스톤 client 요청후 결과값에 의한 함수
    public void completeItemStoreByJewel(int error,int num) {

        // Handles a jewel payment result. Code 101 updates the jewel display, adds amount of the
        // selected item, plays the effect and restores the screen. Code 404 shows the jewel notice
        // and 405 the network-error notice. Any other code does nothing and leaves input locked as
        // onClickItemPurchase left it. selectNum and amount must still hold the values used for
        // the request.
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();
        List<string> key = new List<string>();
        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        switch (error) {
            //Item 획득 성공(재화사용성공). 
            case 101:
                GameManager.SharedGameManager.UpdateStatusBarJewel();
                // The grant uses the current amount, so it must not change between the request and
                // this result.
                GameManager.SharedGameManager.SetItem(allItemDataTable[key[selectNum]]["Index"], amount);

                startPurchaseEffect();

                setItemStoreButton(true);
                setItemStoreListButton(true);

                go_ItemStoreScroll.GetComponent<ItemStore_Scroll>().InitItemStoreScroll();

                selectItem(go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject);
        
                break;
            // Both notices initialise ItemStore_Mono first, as the money notice does in
            // onClickItemPurchase.
            case 404:

                go_ItemConfirm.GetComponent<ItemStore_Mono>().InitItemStoreMono();
                initItemStoreConfirm("Jewel");
        
                break;
            case 405:
                go_ItemConfirm.GetComponent<ItemStore_Mono>().InitItemStoreMono();
                initItemStoreConfirm("NetworkError");
                break;
            default:

                break;
        }
    }

    /// <summary>
    /// Plays the bought-item burst over the selected slot. Three copies of the item icon start
    /// opaque at scale 0 and, staggered by 0.1 s, each tween to alpha 0 and scale 1.5 over 0.15 s.
    /// The delays are 0, 0.1 and 0.2 s, so the last copy ends at 0.35 s and its scale tween calls
    /// EndPurchaseEffect on Mono_Out.
    /// </summary>
    public void    startPurchaseEffect() {
        GameObject go_Product = null;
        tk2dSprite product_Sprite = null;

        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        go_PurchaseEffect.transform.localPosition = go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).localPosition;
        go_PurchaseEffect.SetActive(true);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        for(int i = 0; i < 3; i++) {
            Hashtable tk2dAlphaTable = new Hashtable();
            Hashtable scaleTable = new Hashtable();

            go_Product = go_PurchaseEffect.transform.FindChild("ItemStore_Icon_" + i).gameObject;
            product_Sprite = go_Product.GetComponent<tk2dSprite>();

            // Alpha is set back to 1 on every run, because the previous burst left each icon fully
            // transparent.
            product_Sprite.color = new Color(product_Sprite.color.r, product_Sprite.color.g, product_Sprite.color.b, 1.0f);
            product_Sprite.SetSprite("Item_" + allItemDataTable[key[selectNum]]["Name"]);

            go_Product.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

            tk2dAlphaTable.Add("delay", 0.1f * i);
            tk2dAlphaTable.Add("islocal", true);
            tk2dAlphaTable.Add("tk2dalpha", 0.0f);
            tk2dAlphaTable.Add("time", 0.15f);
            iTween.tk2dColorTo(go_Product, tk2dAlphaTable);

            scaleTable.Add("delay", 0.1f * i);
            scaleTable.Add("islocal", true);
            scaleTable.Add("scale", new Vector3(1.5f, 1.5f, 1.5f));
            scaleTable.Add("time", 0.15f);

            if(i == 2) {
                // Only the last and longest-delayed tween carries the completion callback, so the
                // effect is hidden after all three copies finish.
                scaleTable.Add("oncomplete", "EndPurchaseEffect");
                scaleTable.Add("oncompletetarget", go_Mono);
            }

            iTween.ScaleTo(go_Product, scaleTable);
        }
    }

    /// <summary>
    /// Hides the effect root; it is reached through the tween callback set on the third icon.
    /// </summary>
    public void endPurchaseEffect() {
        go_PurchaseEffect.SetActive(false);
    }

    /// <summary>
    /// Locks or unlocks the main screen: the buy button, the amount arrows and produce, plus the
    /// list, the back switch and the status bar.
    /// </summary>
    private void setItemStoreButton(bool value) {
        tk2dButton tk2d_Button = null;

        tk2d_Button =  go_ItemStore.transform.FindChild("ItemStore_Buy").gameObject.GetComponent<tk2dButton>();
        tk2d_Button.enabled = value;

        tk2d_Button = go_ItemStore.transform.FindChild("ItemStore_Amount_Increase").gameObject.GetComponent<tk2dButton>();
        tk2d_Button.enabled = value;

        tk2d_Button = go_ItemStore.transform.FindChild("ItemStore_Amount_Decrease").gameObject.GetComponent<tk2dButton>();
        tk2d_Button.enabled = value;

        tk2d_Button = go_ItemStore.transform.FindChild("ItemStore_Produce").gameObject.GetComponent<tk2dButton>();
        tk2d_Button.enabled = value;

        // Produce stays disabled whenever its sprite is produce-3, which selectItem sets for jewel
        // items, so unlocking never enables it for those items.
        if(tk2d_Button.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "produce-3") {
            tk2d_Button.enabled = false;
        }

        setItemStoreListButton(value);
        GameManager.SharedGameManager.SwitchBack(value);
        GameManager.SharedGameManager.SetStatusBarButton(value);
    }

    /// <summary>
    /// Toggles every direct child of ItemStore_List that has a tk2dButton, which covers the
    /// template and all cloned slots. Children without one, such as the highlight, are skipped.
    /// </summary>
    private void setItemStoreListButton(bool value) {
        GameObject parentObject = null;
        tk2dButton childObject = null;

        parentObject = go_ItemStore.transform.FindChild("ItemStore_List").gameObject;

        foreach(Transform child in parentObject.transform) {
            childObject = child.gameObject.GetComponent<tk2dButton>();

            if(childObject != null) {
                childObject.enabled = value;
                childObject = null;
            }
        }
    }

    /// <summary>
    /// Applies the same produce-3 rule to the popup button, which selectItem sets when materials or
    /// gold fall short. The back switch follows the value as well.
    /// </summary>
    private void setItemStorePopupButton(bool value) {
        GameObject go_tk2dButton = null;
        tk2dButton tk2d_Button = null;

        go_tk2dButton = go_Popup.transform.FindChild("ItemStore_Popup_Produce").gameObject;
        tk2d_Button = go_tk2dButton.GetComponent<tk2dButton>();
        tk2d_Button.enabled = value;

        if(tk2d_Button.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "produce-3") {
            tk2d_Button.enabled = false;
        }

        GameManager.SharedGameManager.SwitchBack(value);
    }

    /// <summary>
    /// Makes the given slot current and redraws the detail panel, the popup and the slot's owned
    /// count from the item data table. The slot's name must end in _number, because the number
    /// after the second '_' becomes selectNum.
    /// </summary>
    private void selectItem(GameObject obj) {
        GameObject go_Text = null;
        tk2dSprite product_Sprite = null;
        tk2dButton product_Button = null;
        tk2dTextMesh product_Text = null;

        string[] splitObjectName = null;
        string index = string.Empty;

        bool canIndex = true;

        List<string> key = new List<string>();
        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        Hashtable itemStorePosTable = new Hashtable();

        settingItemStoreMaterialScroll();

        // Clicking the already highlighted slot only shows the frame. A new slot moves the frame
        // there and grows it from scale 0 to 1 over SELECT_TIME.
        if(go_Select.transform.localPosition == obj.transform.localPosition) {
            go_Select.SetActive(true);
        }
        else {
            go_Select.SetActive(true);
            go_Select.transform.localPosition = obj.transform.localPosition;
            go_Select.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

            itemStorePosTable.Add("islocal", true);
            itemStorePosTable.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
            itemStorePosTable.Add("time", SELECT_TIME);

            iTween.ScaleTo(go_Select, itemStorePosTable);
        }

        // ItemStore_List_3 splits into ItemStore, List and 3, so selectNum becomes 3.
        index = obj.name.Split('_')[2];
        selectNum = int.Parse(index);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        key = new List<string>(allItemDataTable.Keys);

        go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
        product_Text = go_Text.GetComponent<tk2dTextMesh>();
        // The price is first shown from Price; the jewel branch below overwrites it with the Cash
        // total.
        product_Text.text = (amount * int.Parse(allItemDataTable[key[int.Parse(index)]]["Price"])).ToString();

        go_Text = go_ItemStore.transform.FindChild("ItemStore_InformationIcon").gameObject;
        product_Sprite = go_Text.GetComponent<tk2dSprite>();
        product_Sprite.SetSprite("Item_" + allItemDataTable[key[int.Parse(index)]]["Name"]);

        go_Text = go_Popup.transform.FindChild("ItemStore_Popup_Icon").gameObject;
        product_Sprite = go_Text.GetComponent<tk2dSprite>();
        product_Sprite.SetSprite("Item_" + allItemDataTable[key[int.Parse(index)]]["Name"]);

        go_Text = go_ItemStore.transform.FindChild("ItemStore_Information_Name").gameObject;
        product_Text = go_Text.GetComponent<tk2dTextMesh>();

        // A language value N above 0 selects column N-1: "1" and "0" both read Name0, and "3"
        // reads Name2. The same suffix picks the Description and material name columns. A
        // non-numeric value makes Convert.ToInt32 throw.
        string str = GameManager.SharedGameManager.GetCurrentLanguage();
        int n = System.Convert.ToInt32(str);
        if (n != 0) --n;
        string st = n.ToString();
        product_Text.text = allItemDataTable[key[int.Parse(index)]]["Name" + st];

        // Gold items build one line per material and decide whether production is possible.
        if(allItemDataTable[key[selectNum]]["Cash"] == "0") {
            index = string.Empty;

            // Production first needs the Gold fee. Any short material below also clears the flag,
            // and nothing sets it back.
            if(GameManager.SharedGameManager.GetPlayerGold() >= int.Parse(allItemDataTable[key[selectNum]]["Gold"])) {
                canIndex = true;
            }
            else {
                canIndex = false;
            }

            for(int i = 0; i < 5; i++) {
                scrollMaterialNum = i;
                if(allItemDataTable[key[selectNum]]["Material" + (i + 1)] == "N") {
                    break;
                }

                // Each line is a tk2d colour code, the material name, then owned / needed. For
                // example, having 3 of 5 gives the name followed by 3 / 5. The colour code differs
                // between enough and short.
                if(GameManager.SharedGameManager.GetMaterial(allItemDataTable[key[selectNum]]["Material" + (i + 1)]) >= int.Parse(allItemDataTable[key[selectNum]]["Amount" + (i + 1)])) {
                    if(canIndex) {
                        canIndex = true;
                    }

                    index += "^Cffffffff";
                }
                else {
                    canIndex = false;
                    index += "^C666666ff";
                }

                index += GameManager.SharedGameManager.GetMaterialIndexDataTable(
                    int.Parse(allItemDataTable[key[selectNum]]["Material" + (i + 1)]))["Name" + st] + " ";

                index = index + GameManager.SharedGameManager.GetMaterial(
                    allItemDataTable[key[selectNum]]["Material" + (i + 1)]) + " / "
                    + allItemDataTable[key[selectNum]]["Amount" + (i + 1)] + "\n";
            }

            // scrollMaterialNum ends as the number of material lines plus 2 when an N stops the
            // loop (3 materials give 5), or 6 when all five slots are used.
            scrollMaterialNum += 2;

            go_Text = go_ItemStore.transform.FindChild("ItemStore_Produce").gameObject;
            product_Button = go_Text.GetComponent<tk2dButton>();
            // The main produce button is always re-enabled for gold items; only the popup button
            // reflects whether production is affordable.
            product_Button.enabled = true;
            product_Sprite = go_Text.GetComponent<tk2dSprite>();
            product_Sprite.SetSprite("produce-1");

            go_Text = go_Popup.transform.FindChild("ItemStore_Popup_Price").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();
            // The popup shows the production fee from the Gold field, not the purchase Price.
            product_Text.text = allItemDataTable[key[selectNum]]["Gold"];

            go_Text = go_Popup.transform.FindChild("ItemStore_Popup_Produce").gameObject;
            product_Button = go_Text.GetComponent<tk2dButton>();
            product_Sprite = go_Text.GetComponent<tk2dSprite>();

            if(canIndex) {
                product_Button.enabled = true;
                product_Sprite.SetSprite("produce-1");
            }
            else {
                product_Button.enabled = false;
                product_Sprite.SetSprite("produce-3");
            }

            go_Text = go_ItemStore.transform.FindChild("ItemStore_Information").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();
            product_Text.text = allItemDataTable[key[selectNum]]["Description" + st];

            product_Text = go_PopupMaterialScroll.GetComponent<tk2dTextMesh>();
            // The popup's material text is replaced wholesale, so stale lines from the previous
            // item disappear.
            product_Text.text = index;

            go_Text = go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject;
            product_Text = go_Text.transform.FindChild("ItemStore_ListNum").GetComponent<tk2dTextMesh>();
            // Refreshes this slot's owned count, so grants made before this call show up.
            product_Text.text = GameManager.SharedGameManager.GetItem(allItemDataTable[key[selectNum]]["Index"]).ToString();

            go_Text = go_ItemStore.transform.FindChild("ItemStore_PriceIcon").gameObject;
            product_Sprite = go_Text.GetComponent<tk2dSprite>();
            product_Sprite.SetSprite("money-big");
        }
        else {
            // Jewel items cannot be produced. The diamond icon replaces the gold icon, and produce
            // is disabled with the produce-3 sprite.
            scrollMaterialNum = 0;

            go_Text = go_ItemStore.transform.FindChild("ItemStore_PriceIcon").gameObject;
            product_Sprite = go_Text.GetComponent<tk2dSprite>();
            product_Sprite.SetSprite("SmallDiamond");

            go_Text = go_ItemStore.transform.FindChild("ItemStore_Produce").gameObject;
            product_Button = go_Text.GetComponent<tk2dButton>();
            product_Button.enabled = false;
            product_Sprite = go_Text.GetComponent<tk2dSprite>();
            product_Sprite.SetSprite("produce-3");

            go_Text = go_ItemStore.transform.FindChild("ItemStore_Information").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();
            index = allItemDataTable[key[selectNum]]["Description" + st] + "\n\n";
            index = index + "$ " + allItemDataTable[key[selectNum]]["Cash"] + "  -  " + allItemDataTable[key[selectNum]]["Cash Amount"] + " " + go_ItemStore.transform.FindChild("ItemStore_Information_Name").GetComponent<tk2dTextMesh>().text;
            product_Text.text = allItemDataTable[key[selectNum]]["Description" + st];

            go_Text = go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + selectNum).gameObject;
            product_Text = go_Text.transform.FindChild("ItemStore_ListNum").GetComponent<tk2dTextMesh>();
            product_Text.text = GameManager.SharedGameManager.GetItem(allItemDataTable[key[selectNum]]["Index"]).ToString();

            go_Text = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
            product_Text = go_Text.GetComponent<tk2dTextMesh>();
            product_Text.text = (amount * int.Parse(allItemDataTable[key[selectNum]]["Cash"])).ToString();
        }

        // Writes the current amount last, so the shown quantity matches the totals computed above.
        setAmount();
    }

    private void setAmount() {
        GameObject go_Text = null;
        tk2dTextMesh product_Text = null;

        go_Text = go_ItemStore.transform.FindChild("ItemStore_Amount").gameObject;
        product_Text = go_Text.GetComponent<tk2dTextMesh>();
        product_Text.text = amount.ToString();
    }

    /// <summary>
    /// Prepares and shows the confirm dialog for a mode. "purchase" and "produce" show Yes and No
    /// with the label at y 405. "money", "NetworkError" and "Jewel" are notices that hide both
    /// buttons and drop the label to y 375. The label text comes from the text table by id, in the
    /// current language. An unknown mode still shows the dialog, keeping the previous text.
    /// </summary>
    private void initItemStoreConfirm(string str) {
        GameObject go_Text = null;
        tk2dTextMesh product_Text = null;

        selectButton = str;

        go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmLabel").gameObject;
        // The label is moved back to y 405 on each call, because the notice modes lower it.
        go_Text.transform.localPosition = new Vector3(568.0f, 405.0f, 0.0f);
        product_Text = go_Text.GetComponent<tk2dTextMesh>();

        switch(selectButton) {
            case "purchase":
                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
                go_Text.SetActive(true);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
                go_Text.SetActive(true);

                product_Text.text = 
                    GameManager.SharedGameManager.GetTextDataTable("7")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
                break;
            case "produce":
                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
                go_Text.SetActive(true);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
                go_Text.SetActive(true);

                product_Text.text = GameManager.SharedGameManager.GetTextDataTable("18")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
                break;
            case "money":
                go_Text.transform.localPosition = new Vector3(568.0f, 375.0f, 0.0f);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
                go_Text.SetActive(false);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
                go_Text.SetActive(false);

                product_Text.text = GameManager.SharedGameManager.GetTextDataTable("19")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
                break;
            case "NetworkError":
                go_Text.transform.localPosition = new Vector3(568.0f, 375.0f, 0.0f);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
                go_Text.SetActive(false);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
                go_Text.SetActive(false);

                product_Text.text = GameManager.SharedGameManager.GetTextDataTable("14")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
                break;

            case "Jewel":
                go_Text.transform.localPosition = new Vector3(568.0f, 375.0f, 0.0f);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
                go_Text.SetActive(false);

                go_Text = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
                go_Text.SetActive(false);

                product_Text.text = GameManager.SharedGameManager.GetTextDataTable("21") [GameManager.SharedGameManager.GetCurrentLanguageValue()];
                break;
            default:
                break;
        }
        // Shows the dialog by undoing the 640-unit offset applied at setup.
        go_ItemConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);
    }

    /// <summary>
    /// Runs at the end of settingItemStoreSprite. It starts the background loop, locks input,
    /// clones one slot per item from the ItemStore_List_ template and selects slot 0. It then
    /// configures the status bar and back handling and ends the loading screen with
    /// InitItemStoreButton as the next step.
    /// </summary>
    private void callBackInitItemStore() {
        GameObject go_Item = null;
        GameObject go_Cash = null;
        tk2dSprite item_Sprite = null;
        tk2dTextMesh item_Text = null;
        tk2dSpriteDefinition basis = null;

        Dictionary<string, Dictionary<string, string>> allItemDataTable = new Dictionary<string, Dictionary<string, string>>();

        go_ItemStore.transform.FindChild("ItemStore_BG").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);

        setItemStoreButton(false);

        // The template is hidden after its sprite bounds are read; the clones are activated one by
        // one.
        go_Item = go_ItemStore.transform.FindChild("ItemStore_List").FindChild("ItemStore_List_").gameObject;
        basis = go_Item.GetComponent<tk2dSprite>().CurrentSprite;
        go_Item.SetActive(false);

        allItemDataTable = GameManager.SharedGameManager.GetAllItemDataTable();
        List<string> key = new List<string>(allItemDataTable.Keys);

        scrollItemNum = key.Count;

        settingItemStoreScroll();

        for(int i = 0; i < key.Count; i++) {
            // On a return visit the list still holds the old clones. With the template and
            // highlight also under the list, a child count above i + 2 means slot i exists, so it
            // is detached, hidden and queued for deletion before the new clone takes its name.
            // Example: a second visit with 5 items starts at 7 children, and each swap keeps the
            // count at 7, so the test holds for i = 0 to 4.
            if(go_ItemStoreScroll.transform.childCount > i + 2) {
                go_Cash = go_ItemStoreScroll.transform.FindChild("ItemStore_List_" + i).gameObject;
                go_Cash.transform.parent = null;
                go_Cash.SetActive(false);
                obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go_Cash);
            }

            go_Cash = obj_Instantiate.GameObjectInstantiate(go_Item);

            go_Cash.SetActive(true);
            go_Cash.name = go_Item.name + i;
            go_Cash.transform.parent = go_Item.transform.parent;
            go_Cash.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            // Slots are laid out left to right at x = template x + width * i + (100 / LIST_GAP) *
            // i. With a 100-wide slot, slot 2 sits 200 + 13.33 = 213.33 to the right of the
            // template.
            go_Cash.transform.localPosition = go_Item.transform.localPosition + new Vector3(basis.GetBounds().size.x * i, 0.0f, 0.0f) + new Vector3(basis.GetBounds().size.x / LIST_GAP / basis.GetBounds().size.x * 100 * i, 0.0f, 0.0f);

            item_Sprite = go_Cash.transform.FindChild("ItemStore_ListIcon").GetComponent<tk2dSprite>();
            item_Sprite.SetSprite("Item_" + allItemDataTable[key[i]]["Name"]);

            item_Text = go_Cash.transform.FindChild("ItemStore_ListNum").GetComponent<tk2dTextMesh>();
            item_Text.text = GameManager.SharedGameManager.GetItem(allItemDataTable[key[i]]["Index"]).ToString();

            item_Text.gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

            // The first slot is selected as soon as it exists, which sets selectNum to 0 and fills
            // the panel before the rest of the list is built.
            if(i == 0) {
                selectItem(go_Cash);
            }
        }

        go_Popup.SetActive(false);

        // The status bar buttons send these messages in the order gold, bullet, jewel, matching
        // the three recharge handlers.
        List<string> statusBarMethod = new List<string>();

        statusBarMethod.Add("OnClickItemStoreGoldRecharge");
        statusBarMethod.Add("OnClickItemStoreBulletRecharge");
        statusBarMethod.Add("OnClickItemStoreJewelRecharge");

        GameManager.SharedGameManager.InitStatusBar("ItemShop", -3800);
        GameManager.SharedGameManager.SetStatusBarButtonMethod(statusBarMethod);
        GameManager.SharedGameManager.SetStatusBarSettingStatus("ItemStore");
        GameManager.SharedGameManager.InitBack();
        GameManager.SharedGameManager.SetBack("OnClickItemStoreBack");
        GameManager.SharedGameManager.SetBackLayer("DOWN");
        // Loading ends here, and the name passed on leads to initItemStoreButton, which unlocks
        // input or starts the tutorial.
        GameManager.SharedGameManager.EndLoading("InitItemStoreButton");
    }

    /// <summary>
    /// Registers the bundles this screen needs under the group name ItemStore. The font bundle name
    /// is built from the current language, and the tutorial character and message window are added
    /// only while tutorial 18 is unfinished.
    /// </summary>
    private void loadItemStoreSprite() {
        List<string> spriteData = new List<string>();

        spriteData.Add("WindowCollection");
        spriteData.Add ("ButtonCollection");
        spriteData.Add ("ItemCollection");
        spriteData.Add ("ItemStoreCollection");

        spriteData.Add ("Arrow_Small_SkeletonData");
        spriteData.Add ("Buy_SkeletonData");
        spriteData.Add ("Yes_SkeletonData");
        spriteData.Add ("No_SkeletonData");
        spriteData.Add ("Shop_BackGround_SkeletonData");

        spriteData.Add ("Tutorial_BigList_SkeletonData");
        spriteData.Add ("Tutorial_GoldBox_SkeletonData");
        spriteData.Add ("Tutorial_Button_SkeletonData");

        spriteData.Add (GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

        spriteData.Add ("StoreGageCollection");
        spriteData.Add ("StoreGage_Effect_SkeletonData");

        spriteData.Add ("StoreGageCollection");
        spriteData.Add ("StoreGage_Effect_SkeletonData");

        spriteData.Add ("StoreCollection");

        spriteData.Add ("StatusBarCollection");
        spriteData.Add ("LifeRecharge_SkeletonData");
        spriteData.Add ("Setting_SkeletonData");
        spriteData.Add ("Credits_SkeletonData");
        spriteData.Add ("Setting_Effect_SkeletonData");

        if (GameManager.SharedGameManager.GetTutorialStatus(18) == "false") {
            spriteData.Add ("Ashley_SkeletonData");
            spriteData.Add ("MessageWindow_SkeletonData");
        }

        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("ItemStore", spriteData);
    }

    /// <summary>
    /// Attaches rendering to the scene objects from the loaded bundles. Larger sorting orders draw
    /// in front, so the main screen sits around -3990 to -3930, the popup around -3710 to -3680 and
    /// the confirm dialog around -3610 to -3590. It ends by calling callBackInitItemStore, which
    /// needs the components added here.
    /// </summary>
    private void settingItemStoreSprite() {    
        GameObject go_Sprite = null;
        tk2dSprite item_Sprite = null;
        tk2dButton item_Button = null;
        tk2dTextMesh item_Text = null;
        AssetBundle tempBundle = null;
        // Every text mesh shares MainFontData from the language font bundle. maxChars caps each
        // text, for example 8 characters for prices and 3 for amounts, which fits 99.
        tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Price").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();        
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 8;
        item_Text.SortingOrder = -3970;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Amount").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();        
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 3;
        item_Text.SortingOrder = -3970;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmLabel").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 100;
        item_Text.SortingOrder = -3590;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Information").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();        
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 500;
        // Only the description enables formatting, and it wraps at 520 units.
        item_Text.formatting = true;
        item_Text.wordWrapWidth = 520;
        item_Text.SortingOrder = -3960;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");


        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_List_").FindChild("ItemStore_ListNum").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 3;
        item_Text.SortingOrder = -3950;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Information_Name").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 50;
        item_Text.SortingOrder = -3970;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        item_Text = go_PopupMaterialScroll.GetComponent<tk2dTextMesh>();
        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 500;
        item_Text.SortingOrder = -3680;
        go_PopupMaterialScroll.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Price").gameObject;
        item_Text = go_Sprite.GetComponent<tk2dTextMesh>();

        item_Text.font = ((GameObject)tempBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        item_Text.maxChars = 8;
        item_Text.SortingOrder = -3680;
        go_Sprite.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        tempBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmWindow").gameObject;
        // The components added here are removed again by removeItemStoreSprite when the screen is
        // left.
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Window_Question");
        item_Sprite.SortingOrder = -3600;
        item_Sprite.Build();

        // ItemStore_BG under the confirm dialog already carries a sprite; only its order is set,
        // so it sits just behind the dialog window at -3600.
        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_BG").gameObject;
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.SortingOrder = -3610;
        item_Sprite.Build();

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_PriceIcon").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("money-big");
        item_Sprite.SortingOrder = -3970;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_PriceIcon").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("money-big");
        item_Sprite.SortingOrder = -3680;
        item_Sprite.Build();

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ButtonCollection");

        // Produce starts on produce-1, with produce-2 as its pressed image. selectItem later swaps
        // it to produce-3 for jewel items, which setItemStoreButton and setItemStorePopupButton
        // treat as disabled.
        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Produce").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("ButtonCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("produce-1");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        // Buttons send messageName to Mono_Out rather than calling this class directly.
        item_Button.targetObject = go_Mono;
        item_Button.buttonPressedSprite = "produce-2";
        item_Button.buttonDownSprite = "produce-2";
        item_Button.buttonUpSprite = "produce-1";
        item_Button.messageName = "OnClickItemProduce";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Produce").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("ButtonCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("produce-1");
        item_Sprite.SortingOrder = -3690;
        item_Sprite.Build();

        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.buttonPressedSprite = "produce-2";
        item_Button.buttonDownSprite = "produce-2";
        item_Button.buttonUpSprite = "produce-1";
        item_Button.messageName = "OnClickItemStorePopupProduce";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;


        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationIcon").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SortingOrder = -3970;
        item_Sprite.Build();

        // The slot template gets its sprite and button before callBackInitItemStore clones it, so
        // every clone carries the OnClickItemStoreItem button.
        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_List_").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Item_slot");
        item_Sprite.SortingOrder = -3970;
        item_Sprite.Build();

        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.buttonPressedSprite = "Item_slot";
        item_Button.buttonDownSprite = "Item_slot";
        item_Button.buttonUpSprite = "Item_slot";
        item_Button.messageName = "OnClickItemStoreItem";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_List_").FindChild("ItemStore_ListIcon").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SortingOrder = -3960;
        item_Sprite.Build();

        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_Select").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Select_Slot_Small");
        item_Sprite.SortingOrder = -3960;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Icon").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SortingOrder = -3680;
        item_Sprite.Build();

        for(int i = 0; i < 3; i++) {
            go_Sprite = go_PurchaseEffect.transform.FindChild("ItemStore_Icon_" + i).gameObject;
            go_Sprite.AddComponent<tk2dSprite>();
            item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
            item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
            // The three effect icons get sorting orders -3965, -3966 and -3967, so each later copy
            // draws behind the earlier one.
            item_Sprite.SortingOrder = -3965 - i;
            item_Sprite.Build();
        }

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemStoreCollection");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection = ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_BigBox");
        // Alpha 0.85 lets the animated background show through the large panels.
        item_Sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        item_Sprite.SortingOrder = -3990;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_ItemListWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_LongBox");
        item_Sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        item_Sprite.SortingOrder = -3990;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationWindow_0").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_SmallContentsBox");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationIconWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_ImageBox");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationLabelWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_NameBar");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_PriceWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Gold_Bar");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_AmountWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_AmountBox");
        item_Sprite.SortingOrder = -3980;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Window").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Popup_ItemBox");
        item_Sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        item_Sprite.SortingOrder = -3700;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_IconWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_ImageBox");
        item_Sprite.SortingOrder = -3690;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Label").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("MaterialForProduce");
        item_Sprite.SortingOrder = -3690;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_MaterialWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Popup_ItemContents");
        item_Sprite.SortingOrder = -3690;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_PriceWindow").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Gold_Bar");
        item_Sprite.SortingOrder = -3690;
        item_Sprite.Build();

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_BG").gameObject;
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.SortingOrder = -3710;
        item_Sprite.Build();


        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Arrow_0").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Arrow");
        item_Sprite.SortingOrder = -3930;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Arrow_1").gameObject;
           go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Arrow");
        item_Sprite.SortingOrder = -3930;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Gradation_0").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_Gradation");
        item_Sprite.SortingOrder = -3940;
        item_Sprite.Build();

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Gradation_1").gameObject;
        go_Sprite.AddComponent<tk2dSprite>();
        item_Sprite = go_Sprite.GetComponent<tk2dSprite>();
        item_Sprite.Collection =  ((GameObject)tempBundle.Load("ItemStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        item_Sprite.SetSprite("Shop_Gradation");
        item_Sprite.SortingOrder = -3940;
        item_Sprite.Build();

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Arrow_Small_SkeletonData");

        // For each skeleton button, the renderer is pointed at its data asset and reset before
        // SpawnSubRenderers runs. removeItemStoreSprite later detaches the child named Submesh 0
        // from these objects.
        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Amount_Decrease").gameObject;
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("arrow-small_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 10);
        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.messageName = "OnClickDecreaseAmount";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Amount_Increase").gameObject;
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("arrow-small_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 10);
        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.messageName = "OnClickIncreaseAmount";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Buy_SkeletonData");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Buy").gameObject;
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Buy_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 10);
        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.messageName = "OnClickItemPurchase";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
        // Yes and No are activated for setup; the notice modes hide them again in
        // initItemStoreConfirm.
        go_Sprite.SetActive(true);
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("yes_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        // The confirm buttons render at -3590, in front of the dialog window at -3600.
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 410);
        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.messageName = "OnClickItemConfirm";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
        go_Sprite.SetActive(true);
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("no_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 410);
        go_Sprite.AddComponent<tk2dButton>();
        item_Button = go_Sprite.GetComponent<tk2dButton>();
        item_Button.targetObject = go_Mono;
        item_Button.messageName = "OnClickItemConfirm";
        item_Button.targetScale = 1.0f;
        item_Button.scaleTime = 0.0f;

        tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_BG").gameObject;
        go_Sprite.AddComponent<SkeletonAnimation>();
        go_Sprite.AddComponent<SkeletonUtility>();
        go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Shop_BackGround_SkeletonData");
        go_Sprite.GetComponent<SkeletonRenderer>().Reset();
        // The background skeleton renders at the base layer, -4000, behind every sprite on the
        // screen.
        go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);

        // Tutorial skeletons are built only while tutorial 18 is unfinished. The overlay is
        // enabled for this setup and hidden again until setItemStoreTutorial shows it.
        if (GameManager.SharedGameManager.GetTutorialStatus(18) == "false") {
            go_ItemStoreTutorial.SetActive(true);

            tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_BigList_SkeletonData");

            go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_ItemListWindow").gameObject;
            go_Sprite.AddComponent<SkeletonAnimation>();
            go_Sprite.AddComponent<SkeletonUtility>();
            go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Tutorial_BigList_SkeletonData");
            go_Sprite.GetComponent<SkeletonRenderer>().Reset();
            go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 80);

            tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ContentBox_SkeletonData");

            go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
            go_Sprite.AddComponent<SkeletonAnimation>();
            go_Sprite.AddComponent<SkeletonUtility>();
            go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Tutorial_ContentBox_SkeletonData");
            go_Sprite.GetComponent<SkeletonRenderer>().Reset();
            go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 20);

            tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_GoldBox_SkeletonData");

            go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_PriceWindow").gameObject;
            go_Sprite.AddComponent<SkeletonAnimation>();
            go_Sprite.AddComponent<SkeletonUtility>();
            go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Tutorial_GoldBox_SkeletonData");
            go_Sprite.GetComponent<SkeletonRenderer>().Reset();
            go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30);

            tempBundle =  AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_Button_SkeletonData");

            go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_Produce").gameObject;
            go_Sprite.AddComponent<SkeletonAnimation>();
            go_Sprite.AddComponent<SkeletonUtility>();
            go_Sprite.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempBundle.Load("Tutorial_Button_SkeletonData");
            go_Sprite.GetComponent<SkeletonRenderer>().Reset();
            go_Sprite.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER + 30);

            go_ItemStoreTutorial.SetActive(false);

            GameManager.SharedGameManager.SetTutorialSprite();
        }

        // callBackInitItemStore must come last, because its setItemStoreButton and selectItem
        // calls read the buttons and sprites created above.
        GameManager.SharedGameManager.SetStoreGageSprite();

        callBackInitItemStore();
    }

    /// <summary>
    /// Undoes settingItemStoreSprite before the screen is hidden. Each added sprite, mesh and
    /// button component is handed to DeleteComponent, and each skeleton's Submesh 0 child is
    /// detached, hidden and queued in DeleteBasket. Finally the gauge sprites and four bundles are
    /// released.
    /// </summary>
    private void removeItemStoreSprite() {
        GameObject go_Sprite = null;

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_PriceIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_PriceIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Produce").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Produce").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_List_").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());

        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_List_").FindChild("ItemStore_ListIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStoreScroll.transform.FindChild("ItemStore_Select").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Icon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        for(int i = 0; i < 3; i++) {
            go_Sprite = go_PurchaseEffect.transform.FindChild("ItemStore_Icon_" + i).gameObject;
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        }

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_ItemListWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationWindow_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationIconWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_InformationLabelWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_PriceWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_AmountWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Window").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_IconWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_Label").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_MaterialWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_Popup.transform.FindChild("ItemStore_Popup_PriceWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Arrow_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Arrow_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Gradation_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Gradation_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Amount_Decrease").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());
        // The submesh is unparented before it is queued, so it no longer belongs to the button.
        go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
        go_Sprite.SetActive(false);
        go_Sprite.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Amount_Increase").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());
        go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
        go_Sprite.SetActive(false);
        go_Sprite.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_Buy").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());
        go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
        go_Sprite.SetActive(false);
        go_Sprite.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmYes").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());
        go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
        go_Sprite.SetActive(false);
        go_Sprite.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);

        go_Sprite = go_ItemConfirm.transform.FindChild("ItemStore_ConfirmNo").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<tk2dButton>());
        go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
        go_Sprite.SetActive(false);
        go_Sprite.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);

        go_Sprite = go_ItemStore.transform.FindChild("ItemStore_BG").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        // The background and tutorial skeletons are checked for children before looking up Submesh
        // 0, because the tutorial parts are built only while the tutorial is unfinished.
        if(go_Sprite.transform.childCount != 0) {
            go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
            go_Sprite.SetActive(false);
            go_Sprite.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);
        }

        go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_ItemListWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        if(go_Sprite.transform.childCount != 0) {
            go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
            go_Sprite.SetActive(false);
            go_Sprite.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);
        }

        go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        if(go_Sprite.transform.childCount != 0) {
            go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
            go_Sprite.SetActive(false);
            go_Sprite.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);
        }

        go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_PriceWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        if(go_Sprite.transform.childCount != 0) {
            go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
            go_Sprite.SetActive(false);
            go_Sprite.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);
        }

        go_Sprite = go_ItemStoreTutorial.transform.FindChild("Tutorial_Produce").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Sprite.GetComponent<MeshFilter>());

        if(go_Sprite.transform.childCount != 0) {
            go_Sprite = go_Sprite.transform.FindChild("Submesh 0").gameObject;
            go_Sprite.SetActive(false);
            go_Sprite.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Sprite);
        }

        // Gauge sprites set up by SetStoreGageSprite in settingItemStoreSprite are released
        // through the game manager.
        GameManager.SharedGameManager.RemoveStoreGageSprite();

        // Only these four bundles are released here; the others registered in loadItemStoreSprite
        // are not removed by this method.
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ItemStoreCollection");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ButtonCollection");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Arrow_Small_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Buy_SkeletonData");
    }

    /// <summary>
    /// Puts the list back at x 0, with z equal to SELECT_TIME, so each rebuild starts scrolled to
    /// the first slot.
    /// </summary>
    private void settingItemStoreScroll() {
        go_ItemStoreScroll.transform.localPosition = new Vector3(0.0f, 0.0f, SELECT_TIME);
    }

    /// <summary>
    /// Called when a drag begins; it stores the list's current x and the touch start value.
    /// </summary>
    public void setItemStoreOriginPos(float value) {
        originItemPos = go_ItemStoreScroll.transform.localPosition.x;
        moveItemPos1 = value;
    }

    /// <summary>
    /// Ends a drag. With moveItemPos1 back at 0, setItemStoreScroll ignores moves until the next
    /// setItemStoreOriginPos.
    /// </summary>
    public void    setItemStorePosRelease() {
        originItemPos = 0.0f;
        moveItemPos1 = 0.0f;
        moveItemPos2 = 0.0f;

        originMaterialPos = 0.0f;
        moveMaterialPos1 = 0.0f;
        moveMaterialPos2 = 0.0f;
    }

    /// <summary>
    /// Drags the list by the distance moved since the touch began: x = origin - (start - current).
    /// Example: origin 0, start 500 and current 400 give -100. Nothing happens with 10 or fewer
    /// items or while the start value is 0.
    /// </summary>
    public void setItemStoreScroll(float value) {
        if(moveItemPos1 != 0 && scrollItemNum > 10) {
            moveItemPos2 = value;

            float moveScrollValue = moveItemPos1 - moveItemPos2;
            float moveItem = originItemPos - moveScrollValue;

            // The clamp runs from -117 - 106 * (count - 11) up to 0, so 13 items allow x from -329
            // to 0 and 11 items allow -117 to 0.
            moveItem = Mathf.Clamp(moveItem, -117 + ((scrollItemNum - 11) * -106), 0.0f);

            go_ItemStoreScroll.transform.localPosition = new Vector3(moveItem, 0.0f, SELECT_TIME);
        }
    }

    private void settingItemStoreMaterialScroll() {
    }

    public void setItemStoreMaterialOriginPos(float value) {
    }

    public void setItemStoreMaterialScroll(float value) {
    }
}
