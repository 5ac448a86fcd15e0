/*
 * Runs a weapon shop screen built from tk2d sprites and Spine skeletons. It caches scene objects
 * once, loads asset bundles on entry, attaches sprite and animation components, clones one list
 * slot per weapon, and removes all of it again on exit. Entry runs initWeaponStore, then
 * setWeaponStoreSprite, which sets up the components and builds the list; loading then ends in
 * either the unlock animation chain or initWeaponStoreButton. Picking a slot fills the information
 * panel and popup and records in isWeaponButton whether producing or upgrading is possible, and
 * the confirm panel's Yes spends materials and gold. Drag handlers move the weapon and material
 * scrolls within clamped ranges, and each exit path strips components and bundles before
 * GameManager opens the next screen.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class WeaponStore {
    /// <summary>
    /// Used only in the slot spacing formula in callBackInitWeaponStore. There the slot width
    /// cancels out, so each slot gets an extra 100/LIST_GAP, about 6.67 units, beyond its own
    /// width.
    /// </summary>
    private const float LIST_GAP = 15.0f;
    /// <summary>
    /// Seconds the selection marker takes to grow from zero scale to full size when a different
    /// slot is picked in selectWeapon.
    /// </summary>
    private const float SELECT_TIME = 0.2f;
    /// <summary>
    /// Sorting order for the background skeleton's sub-renderers. The status bar is placed at
    /// STANDARD_LAYER+200, that is -3800, so it sorts above this background value.
    /// </summary>
    private const int STANDARD_LAYER = -4000;
    /// <summary>
    /// Root of the store UI. It is shown on entry, hidden on every exit path, and is the parent
    /// searched by most FindChild calls.
    /// </summary>
    private GameObject go_WeaponStore;
    /// <summary>
    /// Confirm panel, kept shifted 640 units up while hidden and lowered by the same amount while
    /// shown.
    /// </summary>
    private GameObject go_WeaponConfirm;
    /// <summary>
    /// Selection marker. It is a child of the weapon list, so it moves with the scroll and is
    /// placed at the local position of the selected slot.
    /// </summary>
    private GameObject go_Select;
    /// <summary>
    /// Weapon list container. Its local x position is the scroll offset, and it holds the slot
    /// template, the selection marker and the cloned slots.
    /// </summary>
    private GameObject go_WeaponScroll;
    private GameObject go_MaterialScroll;
    /// <summary>
    /// Production/upgrade popup. It is activated by onClickWeaponStoreButton and deactivated by
    /// onClickWeaponStorePopupBack and at the end of list building.
    /// </summary>
    private GameObject go_Popup;
    /// <summary>
    /// Material list inside the popup. Its local y position is the scroll offset, and its z is held
    /// at 50.2 by every assignment.
    /// </summary>
    private GameObject go_PopupMaterialScroll;
    /// <summary>
    /// The Mono_Out object, used as targetObject for every tk2dButton set up here, so button
    /// presses arrive there as the configured message names. It also carries the DeleteComponent
    /// and DeleteBasket used during teardown.
    /// </summary>
    private GameObject go_Mono;
    private GameObject go_WeaponStoreTutorial;
    /// <summary>
    /// Component on Mono_Out. It clones list slots, its gameObject receives the unlock tween's
    /// completion message, and it provides the DeleteBasket for replaced slots.
    /// </summary>
    private Object_Instantiate obj_Instantiate;
    /// <summary>
    /// Index of the selected weapon slot, or -1 until selectWeapon runs. onClickWeaponStoreConfirm
    /// uses it as the inventory index and as the position in the weapon table's key list, and
    /// completeWeaponStore uses it to rebuild the slot name.
    /// </summary>
    private int selectNum;
    /// <summary>
    /// Purchase state set by selectWeapon: 10 means production is not possible, 11 production is
    /// possible, 20 upgrade is not possible or the weapon is fully upgraded, and 21 upgrade is
    /// possible. It is 0 right after init. initWeaponStoreConfirm and onClickWeaponStoreConfirm act
    /// only on 11 and 21.
    /// </summary>
    private int isWeaponButton;
    /// <summary>
    /// Destination named by the caller of initWeaponStore(string); weaponStoreToZoneMap switches on
    /// it when leaving.
    /// </summary>
    private string storeStatus;
    /// <summary>
    /// Slot indexes whose blueprints are all collected but not yet flagged in inventory.
    /// callBackInitWeaponStore fills it in slot order, and hideWeaponStoreLock consumes it from the
    /// front, one slot per call.
    /// </summary>
    private List<int> unlockList;
    /// <summary>
    /// Number of weapons in the data table, set while building the list. It sets the lower clamp of
    /// both weapon scroll calculations and the minimum count needed before dragging does anything.
    /// </summary>
    private int scrollWeaponNum;
    /// <summary>
    /// List x position captured when a drag starts; each drag update offsets from it rather than
    /// from the previous frame.
    /// </summary>
    private float originWeaponPos;
    /// <summary>
    /// Input coordinate at drag start. The value 0 doubles as "no drag in progress", so
    /// setWeaponStoreWeaponScroll ignores updates until a non-zero start is recorded.
    /// </summary>
    private float moveWeaponPos1;
    private float moveWeaponPos2;
    /// <summary>
    /// Row index reached by the material loop in selectWeapon, or 0 when no material list applies.
    /// setWeaponStoreMaterialScroll scrolls only when it exceeds 5 and uses it for the upper clamp.
    /// </summary>
    private int scrollMaterialNum;
    /// <summary>
    /// Popup material scroll y position captured at drag start.
    /// </summary>
    private float originMaterialPos;
    /// <summary>
    /// Material drag start coordinate; 0 means no drag, as with moveWeaponPos1.
    /// </summary>
    private float moveMaterialPos1;
    private float moveMaterialPos2;

    ~WeaponStore() {
    }

    /// <summary>
    /// Public entry to component setup. It has to run after the bundles requested by
    /// loadWeaponStoreSprite are available, because settingWeaponStoreSprite fetches them by name
    /// and ends by building the weapon list.
    /// </summary>
    public void setWeaponStoreSprite() {
        settingWeaponStoreSprite();
    }

    /// <summary>
    /// One-time lookup of scene objects into the fields, which every other method relies on. The
    /// root is hidden right after it is found. GameObject.Find does not return inactive objects, so
    /// a later call would not find the root by name again.
    /// </summary>
    public void firstSettingWeaponStore() {
        go_WeaponStore = GameObject.Find("UI_WeaponStore");
        go_WeaponStore.SetActive(false);

        // Both the selection marker and the slot template are children of the weapon list. The
        // slot loops allow for these two extra children when they count slots.
        go_Select = go_WeaponStore.transform.FindChild("WeaponStore_WeaponList").FindChild("WeaponStore_Select").gameObject;
        go_WeaponScroll = go_WeaponStore.transform.FindChild("WeaponStore_WeaponList").gameObject;
        go_MaterialScroll = go_WeaponStore.transform.FindChild("WeaponStore_MaterialList").gameObject;

        go_Popup = go_WeaponStore.transform.FindChild("WeaponStore_Popup").gameObject;
        go_PopupMaterialScroll = go_Popup.transform.FindChild("WeaponStore_Popup_MaterialScroll").gameObject;

        go_WeaponConfirm = go_WeaponStore.transform.FindChild("WeaponStore_Confirm").gameObject;
        // Starts the confirm panel 640 units up. initWeaponStoreConfirm subtracts 640 to show it
        // and onClickWeaponStoreConfirm adds it back, so each showing must be paired with exactly
        // one hiding or the offset accumulates.
        go_WeaponConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);
        go_WeaponStoreTutorial = go_WeaponStore.transform.FindChild("WeaponStore_Tutorial").gameObject;
        // The tutorial container starts hidden. settingWeaponStoreSprite shows it only briefly
        // while adding tutorial skeletons, and setWeaponStoreTutorial shows it when a step runs.
        go_WeaponStoreTutorial.SetActive(false);

        // Mono_Out is looked up twice: once for the Object_Instantiate component and once as the
        // object that receives button messages.
        obj_Instantiate = GameObject.Find("Mono_Out").GetComponent<Object_Instantiate>();
        go_Mono = GameObject.Find("Mono_Out");
    }

    /// <summary>
    /// Resets the selection to -1, the purchase state to 0 and the unlock list, stores the exit
    /// destination, shows the root and requests the bundles. Component setup continues later
    /// through setWeaponStoreSprite, not here.
    /// </summary>
    public void initWeaponStore(string value) {
        selectNum = -1;
        isWeaponButton = 0;
        unlockList = new List<int>();
        storeStatus = value;

        go_WeaponStore.SetActive(true);
        loadWeaponStoreSprite();
    }

    /// <summary>
    /// Same reset as the overload above, but storeStatus keeps whatever the previous entry stored,
    /// so weaponStoreToZoneMap returns to that earlier destination.
    /// </summary>
    public void initWeaponStore() {
        selectNum = -1;
        isWeaponButton = 0;
        unlockList = new List<int>();

        go_WeaponStore.SetActive(true);
        loadWeaponStoreSprite();
    }

    /// <summary>
    /// Scrolls the list so the first pending slot comes into view, then lets the tween's completion
    /// trigger the lock animation. With nothing pending it goes straight to initWeaponStoreButton.
    /// </summary>
    public void initWeaponStoreUnlock() {
        float pos = 0.0f;
        Hashtable table = new Hashtable();
        if (unlockList.Count == 0) {
            initWeaponStoreButton();
        }
        else {
            // Target x position for the pending slot. Example: unlockList[0] = 3 gives 400 - 783 =
            // -383. With 8 weapons the lower clamp is -212 - 3*261 = -995, so -383 is kept. Slot 0
            // gives 400, which is clamped to 0.
            pos = 400.0f-261.0f*unlockList[0];
            pos = Mathf.Clamp(pos, -212.0f-(scrollWeaponNum-5)*261.0f, 0.0f);
            // iTween reads these Hashtable keys: islocal moves in local space and x is the target.
            // When the one-second cubic ease ends, the message named by oncomplete is sent to
            // oncompletetarget, here the Mono_Out object that owns obj_Instantiate.
            table.Add("islocal", true);
            table.Add("x", pos);
            table.Add("time", 1.0f);
            table.Add("easetype", iTween.EaseType.easeOutCubic);
            table.Add("oncomplete", "HideWeaponStoreLock");
            table.Add("oncompletetarget", obj_Instantiate.gameObject);
            iTween.MoveTo(go_WeaponScroll, table);
        }
    }

    /// <summary>
    /// Opens the locks on one slot per call. It hides the static lock sprite, queues the "end"
    /// animation on both lock skeletons after a one-second delay, and hooks GameManager's unlock
    /// handler to the left lock's events. The slot is then dropped from unlockList, so repeated
    /// calls walk through the pending slots; when the list is empty it enables the store instead.
    /// </summary>
    public void hideWeaponStoreLock() {
        GameObject go = null;
        SkeletonAnimation anim = null;
        if (unlockList.Count == 0) {
            initWeaponStoreButton();
        }
        else {
            // The slot object is found by the name built in callBackInitWeaponStore, the template
            // name plus the index, for example WeaponStore_List_3.
            go = go_WeaponScroll.transform.FindChild("WeaponStore_List_"+unlockList[0]).gameObject;
            go.transform.FindChild("WeaponStore_Lock").gameObject.SetActive(false);
            
            anim = go.transform.FindChild("WeaponStore_RightLock").GetComponent<SkeletonAnimation>();
            // AddAnimation queues "end" behind whatever the lock is playing, on track 0, without
            // looping and after a delay of 1.0.
            anim.state.AddAnimation(0, "end", false, 1.0f);
            
            anim = go.transform.FindChild("WeaponStore_LeftLock").GetComponent<SkeletonAnimation>();
            anim.state.AddAnimation(0, "end", false, 1.0f);
            // Only the left lock's animation state reports events to GameManager; the right lock
            // plays the same animation with no listener attached.
            anim.state.Event += GameManager.SharedGameManager.EndWeaponStoreUnlockEvent;

            // The removal has to come after the slot lookup because unlockList[0] names the slot
            // being opened; the next call then sees the following pending index.
            unlockList.RemoveAt(0);
        }
    }

    /// <summary>
    /// Last step of entry. While tutorial 19 is still "false", it starts that tutorial and enables
    /// nothing. completeWeaponStoreTutorial sets the status to "true" and calls back here; this
    /// branch then enables the store and list buttons, starts the weapon scroll in the given
    /// rectangle and sends the analytics screen hit.
    /// </summary>
    public void initWeaponStoreButton() {
        if (GameManager.SharedGameManager.GetTutorialStatus(19) == "false") {
            GameManager.SharedGameManager.InitTutorial(19);
        }
        else {
            setWeaponStoreButton(true);
            setWeaponStoreWeaponList(true);

            go_WeaponScroll.GetComponent<WeaponStore_Scroll>().InitWeaponStoreScroll(new Rect(0.0f, 370.0f, 1136.0f, 200.0f));

            GoogleAnalyticsManager.SendScreenHit("WeaponStore");
        }
    }

    /// <summary>
    /// Disables the store before asking GameManager to show loading. The loading key
    /// WeaponStoreToZoneMap matches weaponStoreToZoneMap, which does the actual teardown.
    /// </summary>
    public void onClickWeaponStoreBack() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        setWeaponStoreButton(false);
        setWeaponStoreWeaponList(false);

        GameManager.SharedGameManager.StartLoading("WeaponStoreToZoneMap");
    }

    /// <summary>
    /// Removes components and bundles, hides the root, and then opens the screen named by
    /// storeStatus. A value other than WorldMap or ZoneMap only hides the store.
    /// </summary>
    public void weaponStoreToZoneMap() {
        removeWeaponStoreSprite();
        go_WeaponStore.SetActive(false);

        switch (storeStatus) {
        case "WorldMap":
            GameManager.SharedGameManager.InitWorldMap();
            break;
        case "ZoneMap":
            GameManager.SharedGameManager.InitAnotherZoneMap();
            break;
        default: break;
        }
    }

    public void weaponStoreToAllStore() {
    }

    /// <summary>
    /// Receives the OnClickWeapon message that settingWeaponStoreSprite assigns to the slot
    /// template and that every cloned slot copies; obj is the pressed slot.
    /// </summary>
    public void onClickWeapon(GameObject obj) {
        selectWeapon(obj);
    }

    /// <summary>
    /// The purchase and upgrade clicks lead to the same confirm panel. Its label and the action
    /// taken on Yes come from isWeaponButton, not from which handler ran.
    /// </summary>
    public void onClickWeaponPurchase() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        initWeaponStoreConfirm();
    }

    public void onClickWeaponUpgrade() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        initWeaponStoreConfirm();
    }

    /// <summary>
    /// Handles both confirm buttons and tells them apart by the second underscore segment of the
    /// name, so WeaponStore_ConfirmYes gives ConfirmYes. Yes applies the production or upgrade to
    /// inventory, deducts the material costs and gold, and starts the store gauge with
    /// CompleteWeaponStore as its follow-up. No returns to the popup. Either way the panel is
    /// raised by 640 again and both button skeletons are reset.
    /// </summary>
    public void onClickWeaponStoreConfirm(GameObject obj) {
        GameObject go = null;
        SkeletonAnimation anim = null;
        string item = string.Empty;
        List<string> list = new List<string>();
        Dictionary<string, Dictionary<string, string>> weaponStatList = new Dictionary<string, Dictionary<string, string>>();
        Dictionary<string, string> statList = new Dictionary<string, string>();

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        // Weapons are addressed by position in the table's key list, so list[selectNum] is the
        // weapon for slot selectNum. Slot order and key order must therefore match.
        weaponStatList = GameManager.SharedGameManager.GetAllWeaponDataTable();
        statList = GameManager.SharedGameManager.GetInventory(selectNum);
        list = new List<string>(weaponStatList.Keys);

        item = obj.name.Split('_')[1];
        if (item == "ConfirmYes") {
            switch (isWeaponButton) {
            case 11:
                // The achievement is chosen from the second underscore segment of the weapon's
                // Name. A name whose second segment matches none of the four cases unlocks no
                // achievement but is still produced.
                item = weaponStatList[list[selectNum]]["Name"].Split('_')[1];
                switch (item) {
                case "Revolver": AchievementManager.SharedAchievementManager.SetAchievementRevolver(); break;
                case "Shotgun": AchievementManager.SharedAchievementManager.SetAchievementShotgun(); break;
                case "Rifle": AchievementManager.SharedAchievementManager.SetAchievementRifle(); break;
                case "Machine": AchievementManager.SharedAchievementManager.SetAchievementMachinegun(); break;
                default:
                    break;
                }
                // The cost table is read at the upgrade level taken from inventory before
                // SetProduceInventory ran, which matches the level-0 table selectWeapon showed for
                // production.
                GameManager.SharedGameManager.SetProduceInventory(selectNum);
                statList = GameManager.SharedGameManager.GetWeaponMaterialDataTable(int.Parse(weaponStatList[list[selectNum]]["Index"]), int.Parse(statList["upgrade"]));
                list = new List<string>(statList.Keys);
                break;
            case 21:
                GameManager.SharedGameManager.SetUpgradeInventory(selectNum);
                // statList still holds the inventory read before SetUpgradeInventory, so upgrade+1
                // is the level just bought. For example, upgrade "0" reads the level-1 cost table,
                // the same one selectWeapon displayed.
                statList = GameManager.SharedGameManager.GetWeaponMaterialDataTable(int.Parse(weaponStatList[list[selectNum]]["Index"]), int.Parse(statList["upgrade"])+1);
                list = new List<string>(statList.Keys);
                break;
            default: break;
            }
            // Material costs sit in the table's key list as name/amount pairs at positions 3 and
            // 4, then 5 and 6, and so on. Each pair whose name is not "N" is deducted by passing
            // the negated amount to SetMaterial. The first "N" ends the loop by setting i to
            // list.Count. Example: positions 3 and 4 holding "12" and "5" call SetMaterial("12",
            // -5).
            for (int i = 0; i < list.Count; i++) {
                if (statList[list[i*2+3]] != "N") {
                    GameManager.SharedGameManager.SetMaterial(statList[list[i*2+3]], -int.Parse(statList[list[i*2+4]]));
                }
                else {i = list.Count;}
            }
            // The money-drop display gets the post-purchase total, computed before SetPlayerGold
            // changes anything, and SetPlayerGold gets the negated price. Example: 1000 gold and a
            // price of 300 show 700 and pass -300. Swapping the two calls would subtract the price
            // twice in the display value.
            GameManager.SharedGameManager.InitStatusBarMoneyDrop(GameManager.SharedGameManager.GetPlayerGold()-int.Parse(statList["Gold"]));
            GameManager.SharedGameManager.SetPlayerGold(-int.Parse(statList["Gold"]));
            // Inventory is read again after the change so the gauge receives the weapon's current
            // name.
            statList = GameManager.SharedGameManager.GetInventory(selectNum);
            GameManager.SharedGameManager.InitStoreGage("success", "CompleteWeaponStore", statList["name"]);
        }
        else {
            // No: initWeaponStoreConfirm disabled the popup button and
            // onClickWeaponStorePopupButton stopped the material scroll, so both are restored
            // here.
            setWeaponStorePopupButton(true);
            go_PopupMaterialScroll.GetComponent<WeaponStore_Scroll>().InitWeaponStoreScroll();
        }
        // Adding 640 undoes the lowering done in initWeaponStoreConfirm and hides the panel for
        // either answer.
        go_WeaponConfirm.transform.localPosition += new Vector3(0.0f, 640.0f, 0.0f);

        anim = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmYes").GetComponent<SkeletonAnimation>();
        // Clearing AnimationName and calling Reset puts each confirm skeleton back in its setup
        // pose, so the next showing starts without a leftover press animation.
        anim.AnimationName = null;
        anim.Reset();

        anim = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmNo").GetComponent<SkeletonAnimation>();
        anim.AnimationName = null;
        anim.Reset();
    }

    /// <summary>
    /// Runs when the store gauge finishes a purchase. Reselecting the current slot recomputes
    /// affordability, upgrade boxes and button sprites from the changed inventory. The main button
    /// stays off while the popup's button is re-enabled, because the popup is still open.
    /// </summary>
    public void completeWeaponStore() {
        GameManager.SharedGameManager.CompleteStoreGage();
        SoundManager.SharedSoundManager.PlayBGM(0, 2);

        selectWeapon(go_WeaponScroll.transform.FindChild("WeaponStore_List_"+selectNum).gameObject);

        setWeaponStoreButton(false);
        setWeaponStorePopupButton(true);
    }

    /// <summary>
    /// Leaves the popup: restores the main and list buttons, restarts the weapon scroll in its
    /// earlier area, hides the popup, and points the back action at leaving the store again.
    /// </summary>
    public void onClickWeaponStorePopupBack() {
        setWeaponStorePopupButton(false);
        setWeaponStoreButton(true);
        setWeaponStoreWeaponList(true);

        go_WeaponScroll.GetComponent<WeaponStore_Scroll>().InitWeaponStoreScroll();
        go_Popup.SetActive(false);

        GameManager.SharedGameManager.SetBack("OnClickWeaponStoreBack");
    }

    /// <summary>
    /// Opens the popup: disables the main screen, stops the weapon scroll, starts the popup's
    /// material scroll in its own rectangle, and points the back action at
    /// onClickWeaponStorePopupBack.
    /// </summary>
    public void onClickWeaponStoreButton() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        setWeaponStoreButton(false);
        setWeaponStorePopupButton(true);
        go_Popup.SetActive(true);
        go_WeaponScroll.GetComponent<WeaponStore_Scroll>().StopWeaponStoreScroll();
        go_PopupMaterialScroll.GetComponent<WeaponStore_Scroll>().InitWeaponStoreScroll(new Rect(323.0f, 154.0f, 491.0f, 186.0f));

        GameManager.SharedGameManager.SetBack("OnClickWeaponStorePopupBack");
    }

    /// <summary>
    /// The popup's produce/upgrade button. It freezes the material scroll while the confirm panel
    /// is up; the No answer in onClickWeaponStoreConfirm restarts it.
    /// </summary>
    public void onClickWeaponStorePopupButton() {
        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);

        go_PopupMaterialScroll.GetComponent<WeaponStore_Scroll>().StopWeaponStoreScroll();
        initWeaponStoreConfirm();
    }

    /// <summary>
    /// The gold, bullet and jewel recharge buttons follow one pattern: disable the store, play the
    /// click sound and start loading with a key whose matching weaponStoreToX method performs the
    /// switch.
    /// </summary>
    public void onClickWeaponStoreGoldRecharge() {
        setWeaponStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("WeaponStoreToGoldStore");
    }

    /// <summary>
    /// Tears down the store and opens the in-app gold shop, passing WeaponStore as the second
    /// argument. The bullet and jewel variants below differ only in the shop name.
    /// </summary>
    public void weaponStoreToGoldStore() {
        removeWeaponStoreSprite();
        go_WeaponStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("GoldShop", "WeaponStore");
    }

    public void onClickWeaponStoreBulletRecharge() {
        setWeaponStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("WeaponStoreToBulletStore");
    }

    public void weaponStoreToBulletStore() {
        removeWeaponStoreSprite();
        go_WeaponStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("BulletShop", "WeaponStore");
    }

    public void onClickWeaponStoreJewelRecharge() {
        setWeaponStoreButton(false);

        SoundManager.SharedSoundManager.PlaySFX(2, 2, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("WeaponStoreToJewelStore");
    }

    public void weaponStoreToJewelStore() {
        removeWeaponStoreSprite();
        go_WeaponStore.SetActive(false);

        GameManager.SharedGameManager.InitInAppStore("JewelShop", "WeaponStore");
    }

    /// <summary>
    /// Used when something is laid over the store. Resuming with true first restores the back
    /// action to leaving the store, then re-enables everything; false only disables.
    /// </summary>
    public void setWeaponStorePause(bool value) {
        if (value) {GameManager.SharedGameManager.SetBack("OnClickWeaponStoreBack");}
        setWeaponStoreButton(value);
    }

    /// <summary>
    /// Advances the store tutorial by step name. Each step ends the previous highlight and starts
    /// the next: List starts the list window; Upgrade ends it and starts three upgrade icons; Info
    /// ends those and starts two information boxes; Information ends those and starts the
    /// information window; any other name ends that window.
    /// </summary>
    public void setWeaponStoreTutorial(string value) {
        GameObject go = null;
        SkeletonAnimation anim = null;

        go_WeaponStoreTutorial.SetActive(true);

        switch (value) {
        case "List":
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            // SetAnimation plays "Start" once, and AddAnimation queues a looping "Wait" directly
            // after it with no delay, so the highlight stays until a later step sets "End".
            anim.state.SetAnimation(0, "Start", false);
            anim.state.AddAnimation(0, "Wait", true, 0);
            break;
        case "Upgrade":
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            anim.state.SetAnimation(0, "End", false);

            for (int i = 0; i < 3; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Upgrade_"+i).gameObject;
                anim = go.GetComponent<SkeletonAnimation>();
                anim.state.SetAnimation(0, "Start", false);
                anim.state.AddAnimation(0, "Wait", true, 0);
            }
            break;
        case "Info":
            for (int i = 0; i < 3; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Upgrade_"+i).gameObject;
                anim = go.GetComponent<SkeletonAnimation>();
                anim.state.SetAnimation(0, "End", false);
            }

            for (int i = 0; i < 2; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Information_"+i).gameObject;
                anim = go.GetComponent<SkeletonAnimation>();
                anim.state.SetAnimation(0, "Start", false);
                anim.state.AddAnimation(0, "Wait", true, 0);
            }
            break;
        case "Information":
            for (int i = 0; i < 2; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Information_"+i).gameObject;
                anim = go.GetComponent<SkeletonAnimation>();
                anim.state.SetAnimation(0, "End", false);
            }

            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            anim.state.SetAnimation(0, "Start", false);
            anim.state.AddAnimation(0, "Wait", true, 0);
            break;
        default:
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            anim.state.SetAnimation(0, "End", false);
            break;
        }
    }

    /// <summary>
    /// Resets every tutorial skeleton to its setup pose, marks tutorial 19 as "true", then calls
    /// initWeaponStoreButton. The status must be set first, or that call would start the tutorial
    /// again instead of enabling the store.
    /// </summary>
    public void completeWeaponStoreTutorial() {
        GameObject go = null;
        SkeletonAnimation anim = null;

        go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
        anim = go.GetComponent<SkeletonAnimation>();
        anim.AnimationName = null;
        anim.Reset();

        for (int i = 0; i < 3; i++) {
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Upgrade_"+i).gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            anim.AnimationName = null;
            anim.Reset();
        }

        for (int i = 0; i < 2; i++) {
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Information_"+i).gameObject;
            anim = go.GetComponent<SkeletonAnimation>();
            anim.AnimationName = null;
            anim.Reset();
        }

        go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
        anim = go.GetComponent<SkeletonAnimation>();
        anim.AnimationName = null;
        anim.Reset();

        GameManager.SharedGameManager.SetTutorialStatus(19, "true");

        initWeaponStoreButton();
    }

    /// <summary>
    /// Enables or disables the store's main button, every list slot, and GameManager's back and
    /// status bar buttons together, so one call locks or unlocks the whole screen.
    /// </summary>
    private void setWeaponStoreButton(bool value) {
        tk2dButton btn = null;

        btn = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject.GetComponent<tk2dButton>();
        btn.enabled = value;
        // The sprite name doubles as state: upgrade-3 marks a fully upgraded weapon and produce-3
        // a weapon with incomplete blueprints. While either shows, the button stays disabled even
        // when value is true.
        if (btn.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "upgrade-3" || btn.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "produce-3") {
            btn.enabled = false;
        }

        setWeaponStoreWeaponList(value);

        GameManager.SharedGameManager.SwitchBack(value);
        GameManager.SharedGameManager.SetStatusBarButton(value);
    }

    /// <summary>
    /// Sets every cloned slot's button to value. When enabling, it also recomputes each slot's lock
    /// overlay from the blueprint records; when disabling, the locks stay as they are.
    /// </summary>
    private void setWeaponStoreWeaponList(bool value) {
        GameObject go = null;
        tk2dButton btn = null;
        int bluePrintNum = 0;
        bool onBluePrint = true;
        // The loop runs childCount-2 times, on the basis that the template and the selection
        // marker are the only children of the list that are not slots. Example: 8 weapons give 10
        // children and indexes 0 to 7.
        for (int i = 0; i < go_WeaponScroll.transform.childCount-2; i++) {
            go = go_WeaponScroll.transform.FindChild("WeaponStore_List_"+i).gameObject;
            btn = go.GetComponent<tk2dButton>();

            btn.enabled = value;
            if (value) {
                List<string> weaponName = new List<string>();
                Dictionary<string, Dictionary<string, string>> weaponStatList = new Dictionary<string, Dictionary<string, string>>();
                weaponStatList = GameManager.SharedGameManager.GetAllWeaponDataTable();
                weaponName = new List<string>(weaponStatList.Keys);

                bluePrintNum = GameManager.SharedGameManager.GetBluePrintNum();
                onBluePrint = true;
                // A slot stays unlocked only if every blueprint record for its weapon Index has
                // "get" equal to "true". Once a record fails, later matches cannot restore it. A
                // weapon with no matching records counts as unlocked. Example: records true,
                // false, true for one weapon give false.
                for (int j = 0; j < bluePrintNum; j++) {
                    if (weaponStatList[weaponName[i]]["Index"] == GameManager.SharedGameManager.GetBluePrint(j)["weapon"]) {
                        if (GameManager.SharedGameManager.GetBluePrint(j)["get"] == "true" && onBluePrint) {
                            onBluePrint = true;
                        }
                        else {
                            onBluePrint = false;
                        }
                    }
                }
                if (onBluePrint) {
                    go.transform.FindChild("WeaponStore_RightLock").gameObject.SetActive(false);
                    go.transform.FindChild("WeaponStore_LeftLock").gameObject.SetActive(false);
                    go.transform.FindChild("WeaponStore_Lock").gameObject.SetActive(false);
                }
                else {
                    go.transform.FindChild("WeaponStore_RightLock").gameObject.SetActive(true);
                    go.transform.FindChild("WeaponStore_LeftLock").gameObject.SetActive(true);
                    go.transform.FindChild("WeaponStore_Lock").gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// Same enabling pattern as setWeaponStoreButton, limited to the popup's produce/upgrade button
    /// and the back button. The produce-3 and upgrade-3 sprites keep the button disabled here too.
    /// </summary>
    private void setWeaponStorePopupButton(bool value) {
        GameObject go = null;
        tk2dButton btn = null;

        go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
        btn = go.GetComponent<tk2dButton>();
        btn.enabled = value;
        if (btn.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "produce-3" || btn.gameObject.GetComponent<tk2dSprite>().CurrentSprite.name == "upgrade-3") {
            btn.enabled = false;
        }

        GameManager.SharedGameManager.SwitchBack(value);
    }

    /// <summary>
    /// Fills the information panel, the material scroll and the popup for the slot obj, sets
    /// isWeaponButton, and styles both action buttons. The slot index comes from the object's name
    /// and is used as the position in the weapon table and as the inventory index. selectNum is
    /// updated only at the end.
    /// </summary>
    private void selectWeapon(GameObject obj) {
        GameObject go = null;
        tk2dSprite sprite = null;
        tk2dButton btn = null;
        tk2dTextMesh text = null;
        SkeletonAnimation anim = null;
        string[] nameArray = null;
        string tempString = string.Empty;
        bool buttonEnable = true;

        List<string> weaponName = new List<string>();
        Dictionary<string, Dictionary<string, string>> weaponStatList = new Dictionary<string, Dictionary<string, string>>();
        weaponStatList = GameManager.SharedGameManager.GetAllWeaponDataTable();
        weaponName = new List<string>(weaponStatList.Keys);
        Dictionary<string, string> statList = new Dictionary<string, string>();
        Hashtable table = new Hashtable();

        // If the marker already sits on this slot it is only shown. Otherwise it jumps there at
        // zero scale and iTween grows it to full scale over SELECT_TIME.
        if (go_Select.transform.localPosition == obj.transform.localPosition) {
            go_Select.SetActive(true);
        }
        else {
            go_Select.SetActive(true);
            go_Select.transform.localPosition = obj.transform.localPosition;
            go_Select.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);
            table.Add("islocal", true);
            table.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
            table.Add("time", SELECT_TIME);
            iTween.ScaleTo(go_Select, table);
        }

        // The slot index is the third underscore segment of the name: WeaponStore_List_3 splits
        // into WeaponStore, List and 3.
        tempString = obj.name.Split('_')[2];

        //weapon material scroll init
        settingMaterialScroll();

        weaponStatList = GameManager.SharedGameManager.GetAllWeaponDataTable();
        weaponName = new List<string>(weaponStatList.Keys);
        // The Item field of the weapon row names an item, and that item's Name prefixed with Item_
        // becomes the bullet icon sprite.
        statList = GameManager.SharedGameManager.GetItemDataTable(int.Parse(weaponStatList[weaponName[int.Parse(tempString)]]["Item"]));

        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_BulletIcon").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        sprite.SetSprite("Item_"+statList["Name"]);

        // information setting
        statList = GameManager.SharedGameManager.GetInventory(int.Parse(tempString));
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Reload").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        // The inventory's "index" value doubles as the key into weaponStatList, and the column is
        // Time followed by upgrade+1. For example, upgrade "0" reads Time1 and displays it with "
        // sec" appended.
        text.text = weaponStatList[statList["index"]]["Time"+(int.Parse(statList["upgrade"])+1)]+" sec";
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Weapon").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        // The inventory's weapon name is used directly as a sprite name for both the panel image
        // and the popup icon.
        sprite.SetSprite(statList["name"]);

        go = go_Popup.transform.FindChild("WeaponStore_Popup_Icon").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        sprite.SetSprite(statList["name"]);

        // model information & skill setting
        statList = GameManager.SharedGameManager.GetSkillIndexDataTable(int.Parse(weaponStatList[weaponName[int.Parse(tempString)]]["Skill1"]));

        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_ModelSkillIcon").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        // The skill's Name with "_2" appended selects the icon sprite, which is shown both in the
        // information panel and above the material list.
        sprite.SetSprite(statList["Name"]+"_2");
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        sprite.SetSprite(statList["Name"]+"_2");
        go.SetActive(true);

        // The display name replaces each underscore in the weapon's Name with a space and leaves a
        // trailing space, so "A_B" becomes "A B ".
        nameArray = weaponStatList[weaponName[int.Parse(tempString)]]["Name"].Split('_');
        tempString = string.Empty;
        for (int i = 0; i < nameArray.Length; i++) {
            tempString += nameArray[i]+" ";
        }
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Model").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.text = tempString;

        string currentLanguage = GameManager.SharedGameManager.GetCurrentLanguage();
        // Maps the current language code to a column suffix. 0 stays 0, and any other value drops
        // by one, so "1" and "0" both read Name0, and "2" reads Name1. Convert.ToInt32 throws if
        // the code is not a numeric string.
        int languageValue = System.Convert.ToInt32(currentLanguage);

        if (languageValue != 0) { languageValue--; }

        string skillLanguageValue = languageValue.ToString();
        // tk2d inline ^C color tags give the skill name and its description different colors,
        // separated by a newline. statList here is still the skill row.
        tempString = "^Cffbc44ff";
        tempString += statList["Name"+skillLanguageValue];
        tempString += "\n";
        tempString += "^Cffffffff"+statList["Description"+skillLanguageValue];
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillInfo").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.text = tempString;
        go.SetActive(true);

        tempString = string.Empty;
        statList = GameManager.SharedGameManager.GetInventory(int.Parse(obj.name.Split('_')[2]));
        // Weapons not yet purchased take the production path and show all three upgrade boxes
        // empty; purchased weapons take the upgrade path further down.
        if (statList["purchase"] == "false") {
            for (int i = 0; i < 3; i++) {
                go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_"+i).gameObject;
                sprite = go.GetComponent<tk2dSprite>();
                sprite.SetSprite("upgrade box-1");
            }
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Label").gameObject;
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("MaterialForProduce");
            // The inventory's blueprint flag being "true" allows production: the skill info is
            // shown instead of the schematics counter, and the level-0 cost table supplies the
            // price and materials.
            if (statList["blueprint"] == "true") {
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
                go.SetActive(true);
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillInfo").gameObject;
                go.SetActive(true);
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
                go.SetActive(false);
                statList = GameManager.SharedGameManager.GetWeaponMaterialDataTable(int.Parse(statList["index"]), 0);
                weaponName = new List<string>(statList.Keys);
                go = go_Popup.transform.FindChild("WeaponStore_Popup_Price").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                text.text = statList["Gold"];
                // Affordability starts from gold alone; the material loop below can only turn it
                // off.
                if (GameManager.SharedGameManager.GetPlayerGold() >= int.Parse(statList["Gold"])) {
                    buttonEnable = true;
                }
                else {
                    buttonEnable = false;
                }
                // Same positional pair layout as in onClickWeaponStoreConfirm: the name at 3, 5, 7
                // and so on, with its amount in the next position. scrollMaterialNum is set to i
                // before the "N" check, so it ends equal to the number of rows written. Example:
                // three materials and then "N" give 3.
                for (int i = 0; i < weaponName.Count; i++) {
                    scrollMaterialNum = i;
                    if (statList[weaponName[i*2+3]] != "N") {
                        if (GameManager.SharedGameManager.GetMaterial(statList[weaponName[i*2+3]]) >= int.Parse(statList[weaponName[i*2+4]])) {
                            // Meeting a requirement never turns buttonEnable back on; one
                            // shortfall in gold or in any material leaves it false.
                            if (buttonEnable) {buttonEnable = true;}
                            // Rows with enough stock and rows with a shortfall get different ^C
                            // color tags, and a shortfall also blocks production.
                            tempString += "^Cffffffff";
                        }
                        else {
                            buttonEnable = false;
                            tempString += "^C666666ff";
                        }
                        // Production rows show the material's Name with underscores turned into
                        // spaces. The upgrade path uses the language-suffixed Name column instead.
                        nameArray = GameManager.SharedGameManager.GetMaterialIndexDataTable(int.Parse(statList[weaponName[i*2+3]]))["Name"].Split('_');
                        for (int j = 0; j < nameArray.Length; j++) {
                            tempString += nameArray[j]+" ";
                        }
                        tempString += GameManager.SharedGameManager.GetMaterial(statList[weaponName[i*2+3]])+" / "+statList[weaponName[i*2+4]]+"\n";
                    }
                    else {i = weaponName.Count;}
                }
                go = go_PopupMaterialScroll.transform.FindChild("WeaponStore_Popup_Material").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                text.text = tempString;
                
                // The main button is enabled with the produce sprites even when the player cannot
                // afford it. The popup button, styled from isWeaponButton below, is what actually
                // blocks the purchase.
                go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
                btn = go.GetComponent<tk2dButton>();
                btn.enabled = true;
                btn.buttonPressedSprite = "produce-2";
                btn.buttonDownSprite = "produce-2";
                btn.buttonUpSprite = "produce-1";
                btn.UpdateSpriteIds();
                sprite = go.GetComponent<tk2dSprite>();
                sprite.SetSprite("produce-1");
                sprite.Build();

                // Records whether production can proceed, which the popup styling, the confirm
                // label and the confirm handler all read.
                if (buttonEnable) {
                    isWeaponButton = 11;
                }
                else {
                    isWeaponButton = 10;
                }
            }
            else {
                // blueprint scroll init
                int weaponBluePrintNum = 0;
                int bluePrintNum = 0;
                statList = GameManager.SharedGameManager.GetInventory(int.Parse(obj.name.Split('_')[2]));
                buttonEnable = false;
                tempString = string.Empty;
                for (int i = 0; i < GameManager.SharedGameManager.GetBluePrintNum(); i++) {
                    if (statList["index"] == GameManager.SharedGameManager.GetBluePrint(i)["weapon"]) {
                        bluePrintNum++;
                        if (GameManager.SharedGameManager.GetBluePrint(i)["get"] == "true") {
                            weaponBluePrintNum++;
                        }
                    }
                }
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
                go.SetActive(false);
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillInfo").gameObject;
                go.SetActive(false);
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
                go.SetActive(true);
                scrollMaterialNum = 0;
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                text.text = "^Cffbc44ff"+"Schematics to Collect "+weaponBluePrintNum+" / "+bluePrintNum;

                go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
                btn = go.GetComponent<tk2dButton>();
                btn.enabled = false;
                sprite = go.GetComponent<tk2dSprite>();
                sprite.SetSprite("produce-3");
                sprite.Build();
            }

                
        }
        else {
            // Lights one box per upgrade level reached, counting level 0. Example: upgrade "1"
            // gives boxes 0 and 1 upgrade box-2 and box 2 upgrade box-1.
            for (int i = 0; i < 3; i++) {
                go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_"+i).gameObject;
                sprite = go.GetComponent<tk2dSprite>();
                if (i > int.Parse(statList["upgrade"])) {
                    sprite.SetSprite("upgrade box-1");
                }
                else {
                    sprite.SetSprite("upgrade box-2");
                }
            }
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Label").gameObject;
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("MaterialForUpgrade");
            go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
            go.SetActive(false);
            // Upgrade "2" is the top level: there is no cost table, the state is set to 20, and
            // the main button gets upgrade-3, which keeps it disabled.
            if (statList["upgrade"] == "2") {
                isWeaponButton = 20;
                tempString = string.Empty;
                scrollMaterialNum = 0;
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
                go.SetActive(true);
                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillInfo").gameObject;
                go.SetActive(true);
                go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
                btn = go.GetComponent<tk2dButton>();
                btn.enabled = false;
                sprite = go.GetComponent<tk2dSprite>();
                sprite.SetSprite("upgrade-3");
                sprite.Build();
            }
            else {
                // Reads the cost table for the next level, upgrade+1, the same table
                // onClickWeaponStoreConfirm deducts from when the upgrade is confirmed.
                statList = GameManager.SharedGameManager.GetWeaponMaterialDataTable(int.Parse(statList["index"]), int.Parse(statList["upgrade"])+1);
                weaponName = new List<string>(statList.Keys);
                go = go_Popup.transform.FindChild("WeaponStore_Popup_Price").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                text.text = statList["Gold"];
                if (GameManager.SharedGameManager.GetPlayerGold() >= int.Parse(statList["Gold"])) {
                    buttonEnable = true;
                }
                else {
                    buttonEnable = false;
                }
                for (int i = 0; i < weaponName.Count; i++) {
                    scrollMaterialNum = i;
                    if (statList[weaponName[i*2+3]] != "N") {
                        if (GameManager.SharedGameManager.GetMaterial(statList[weaponName[i*2+3]]) >= int.Parse(statList[weaponName[i*2+4]])) {
                            if (buttonEnable) {buttonEnable = true;}
                            tempString += "^Cffffffff";
                        }
                        else {
                            buttonEnable = false;
                            tempString += "^C666666ff";
                        }
                        // Upgrade rows show the material's language-suffixed name, built from the
                        // suffix computed earlier, followed by owned / required.
                        tempString += GameManager.SharedGameManager.GetMaterialIndexDataTable(int.Parse(statList[weaponName[i*2+3]]))["Name"+skillLanguageValue] + " ";
                        tempString += GameManager.SharedGameManager.GetMaterial(statList[weaponName[i*2+3]])+" / "+statList[weaponName[i*2+4]]+"\n";
                    }
                    else {i = weaponName.Count;}
                }
                go = go_PopupMaterialScroll.transform.FindChild("WeaponStore_Popup_Material").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                text.text = tempString;
                // 21 allows the upgrade; 20 blocks it in the popup while the main button still
                // opens the popup.
                if (buttonEnable) {
                    isWeaponButton = 21;
                }
                else {
                    isWeaponButton = 20;
                }

                go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
                text = go.GetComponent<tk2dTextMesh>();
                // The schematics counter text is cleared because the upgrade path shows no
                // counter.
                text.text = string.Empty;
                go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
                btn = go.GetComponent<tk2dButton>();
                btn.enabled = true;
                btn.buttonPressedSprite = "upgrade-2";
                btn.buttonDownSprite = "upgrade-2";
                btn.buttonUpSprite = "upgrade-1";
                btn.UpdateSpriteIds();
                sprite = go.GetComponent<tk2dSprite>();
                sprite.SetSprite("upgrade-1");
                sprite.Build();
            }
        }
        statList = GameManager.SharedGameManager.GetInventory(int.Parse(obj.name.Split('_')[2]));
        // Styles the popup's action button from the state just computed. 10 and 20 show the -3
        // sprites and disable it; 11 and 21 enable it with the produce or upgrade sprite set. With
        // the state still 0, the button keeps its previous look.
        switch (isWeaponButton) {
        case 10:
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
            btn = go.GetComponent<tk2dButton>();
            btn.enabled = false;
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("produce-3");
            break;
        case 11:
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
            btn = go.GetComponent<tk2dButton>();
            btn.enabled = true;
            btn.buttonPressedSprite = "produce-2";
            btn.buttonDownSprite = "produce-2";
            btn.buttonUpSprite = "produce-1";
            btn.UpdateSpriteIds();
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("produce-1");
            break;
        case 20:
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
            btn = go.GetComponent<tk2dButton>();
            btn.enabled = false;
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("upgrade-3");
            break;
        case 21:
            go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
            btn = go.GetComponent<tk2dButton>();
            btn.enabled = true;
            btn.buttonPressedSprite = "upgrade-2";
            btn.buttonDownSprite = "upgrade-2";
            btn.buttonUpSprite = "upgrade-1";
            btn.UpdateSpriteIds();
            sprite = go.GetComponent<tk2dSprite>();
            sprite.SetSprite("upgrade-1");
            break;
        default: break;
        }

        // The index is parsed again from the slot name and stored last, because the code above
        // uses the index only through the name, never through selectNum.
        tempString = obj.name.Split('_')[2];
        if (selectNum == int.Parse(tempString)) {
            return;
        }
        selectNum = int.Parse(tempString);
    }

    // Order Confirm
    private void initWeaponStoreConfirm() {
        // Sets the confirm label from isWeaponButton: fixed English text for production, and text
        // table entry "6" in the current language for upgrades; other states leave the previous
        // label. It then disables the popup button and lowers the panel by 640 into view.
        GameObject go = null;
        tk2dTextMesh text = null;

        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmLabel").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        switch (isWeaponButton) {
        case 11:
            text.text = "Do you really want to make this weapon?";
            break;
        case 21:
            text.text = GameManager.SharedGameManager.GetTextDataTable("6")[GameManager.SharedGameManager.GetCurrentLanguageValue()];
            break;
        default: break;
        }

        setWeaponStorePopupButton(false);
        go_WeaponConfirm.transform.localPosition -= new Vector3(0.0f, 640.0f, 0.0f);
    }
    
    //
    //Weapon Store 입장
    //
    private void callBackInitWeaponStore() {
        // Builds the weapon list after the components exist. Old clones are disposed, one slot per
        // weapon is cloned from the hidden template, its icon and lock state are set, the first
        // slot is selected, and the status bar and back action are configured. Loading then ends
        // with either the unlock chain or the button step, depending on whether any slot is
        // waiting to unlock.
        GameObject go = null;
        GameObject objectList = null;
        tk2dSprite sprite = null;
        tk2dTextMesh text = null;
        tk2dSpriteDefinition def = null;

        string tempString = string.Empty;
        int bluePrintNum = 0;
        bool onBluePrint = true;

        List<string> weaponName = new List<string>();
        Dictionary<string, Dictionary<string, string>> weaponStatList = new Dictionary<string, Dictionary<string, string>>();

        go_WeaponStore.SetActive(true);
        // Input stays off while the list is rebuilt; setWeaponStoreButton is called again after
        // the clones exist so they start disabled too.
        setWeaponStoreButton(false);

        go_WeaponStore.transform.FindChild("WeaponStore_BG").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);

        // The template slot is read for its sprite bounds and then hidden, so only the clones
        // appear; it keeps the components settingWeaponStoreSprite attached, which every clone
        // copies.
        objectList = go_WeaponStore.transform.FindChild("WeaponStore_WeaponList").FindChild("WeaponStore_List_").gameObject;
        def = objectList.GetComponent<tk2dSprite>().CurrentSprite;
        objectList.SetActive(false);
 
        weaponStatList = GameManager.SharedGameManager.GetAllWeaponDataTable();
        weaponName = new List<string>(weaponStatList.Keys);

        scrollWeaponNum = weaponName.Count;

        settingWeaponScroll();
        settingMaterialScroll();

        // index scroll init
        for (int i = 0; i < weaponName.Count; i++) {
            // A slot with this index left over from an earlier visit is detached, hidden and
            // handed to DeleteBasket before its replacement is cloned, so slot names stay unique.
            if (go_WeaponScroll.transform.childCount > i+2) {
                go = go_WeaponScroll.transform.FindChild("WeaponStore_List_"+i).gameObject;
                go.transform.parent = null;
                go.SetActive(false);
                obj_Instantiate.gameObject.GetComponent<DeleteBasket>().AddBasket(go);
            }

            // Each clone is named with the template name plus i, which is how selectWeapon,
            // hideWeaponStoreLock and the slot loops find it again.
            go = obj_Instantiate.GameObjectInstantiate(objectList);
            go.SetActive(true);
            go.name = objectList.name+i;
            go.transform.parent = objectList.transform.parent;
            go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

            // Offset of i slot widths plus i*(100/LIST_GAP). Example with a width of 250: slot 2
            // sits 500 + 13.33 = 513.33 to the right of the template.
            go.transform.localPosition = objectList.transform.localPosition + new Vector3(def.GetBounds().size.x
                                                                                          , 0, 0)*i
                                                                                          + new Vector3(def.GetBounds().size.x/LIST_GAP/def.GetBounds().size.x*100.0f*i, 0, 0);

            sprite = go.transform.FindChild("WeaponStore_ListIcon").GetComponent<tk2dSprite>();
            sprite.SetSprite(weaponStatList[weaponName[i]]["Name"]);
            text = go.transform.FindChild("WeaponStore_Name").GetComponent<tk2dTextMesh>();
            // The name label is left empty; the weapon name appears only in the information panel.
            text.text = string.Empty;
            text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

            bluePrintNum = GameManager.SharedGameManager.GetBluePrintNum();
            onBluePrint = true;
            for (int j = 0; j < bluePrintNum; j++) {
                if (weaponStatList[weaponName[i]]["Index"] == GameManager.SharedGameManager.GetBluePrint(j)["weapon"]) {
                    if (GameManager.SharedGameManager.GetBluePrint(j)["get"] == "true" && onBluePrint) {
                        onBluePrint = true;
                    }
                    else {
                        onBluePrint = false;
                    }
                }
            }
            // All blueprints collected: the slot unlocks straight away if inventory already
            // records the blueprint. Otherwise it is shown locked, flagged in inventory now, and
            // queued in unlockList so the lock animation plays when loading ends.
            if (onBluePrint) {
                if (GameManager.SharedGameManager.GetInventory(i)["blueprint"] == "true") {
                    go.transform.FindChild("WeaponStore_RightLock").gameObject.SetActive(false);
                    go.transform.FindChild("WeaponStore_LeftLock").gameObject.SetActive(false);
                    go.transform.FindChild("WeaponStore_Lock").gameObject.SetActive(false);
                }
                else {
                    go.transform.FindChild("WeaponStore_RightLock").gameObject.SetActive(true);
                    go.transform.FindChild("WeaponStore_LeftLock").gameObject.SetActive(true);
                    go.transform.FindChild("WeaponStore_Lock").gameObject.SetActive(true);
                    GameManager.SharedGameManager.SetBluePrintInventory(i);
                    unlockList.Add(i);
                }
            }
            else {
                // Slots with uncollected blueprints show the weapon's sprite with "_B" appended.
                // Their lock objects are not changed here.
                sprite.SetSprite(weaponStatList[weaponName[i]]["Name"]+"_B");
            }

            // The first slot is selected during the build so the panel and popup are filled before
            // the screen appears; this also sets selectNum to 0.
            if (i == 0) {
                selectWeapon(go);
            }
        }

        setWeaponStoreButton(false);
        setWeaponStoreWeaponList(false);

        // The order of these names follows the status bar's gold, bullet and jewel recharge
        // buttons, whose handlers are defined above.
        List<string> methodList = new List<string> ();
        methodList.Add ("OnClickWeaponStoreGoldRecharge");
        methodList.Add ("OnClickWeaponStoreBulletRecharge");
        methodList.Add ("OnClickWeaponStoreJewelRecharge");
        // The status bar is placed at STANDARD_LAYER+200, which is -3800.
        GameManager.SharedGameManager.InitStatusBar ("WeaponShop", STANDARD_LAYER+200);
        GameManager.SharedGameManager.SetStatusBarButtonMethod (methodList);
        GameManager.SharedGameManager.SetStatusBarSettingStatus("WeaponStore");
        GameManager.SharedGameManager.InitBack ();
        GameManager.SharedGameManager.SetBack ("OnClickWeaponStoreBack");
        GameManager.SharedGameManager.SetBackLayer ("DOWN");

        // EndLoading receives the name of the step to run next: InitWeaponStoreUnlock when slots
        // are waiting to unlock, otherwise InitWeaponStoreButton.
        if (unlockList.Count == 0) {
            GameManager.SharedGameManager.EndLoading("InitWeaponStoreButton");
        }
        else {
            GameManager.SharedGameManager.EndLoading("InitWeaponStoreUnlock");
        }

        // The popup is hidden last, after selectWeapon has already filled it.
        go_Popup.SetActive(false);
    }

    // Loading the Weapon Store Sprite
    private void loadWeaponStoreSprite() {
        // Requests, under the group name WeaponStore, every bundle settingWeaponStoreSprite and
        // the gauge need. The font bundle name is the current language value plus _MainFont.
        List<string> list = new List<string>();
        list.Add ("WindowCollection");
        list.Add ("ButtonCollection");
        list.Add ("SkillCollection");
        list.Add ("WeaponCollection");
        list.Add ("ItemCollection");
        list.Add ("WeaponStoreCollection");

        list.Add ("Yes_SkeletonData");
        list.Add ("No_SkeletonData");
        list.Add ("Unlock_SkeletonData");
        list.Add ("Shop_BackGround_SkeletonData");
        list.Add ("Tutorial_BigList_SkeletonData");
        list.Add ("Tutorial_UpgradeIcon_SkeletonData");
        list.Add ("Tutorial_WeaponTxtBox_SkeletonData");
        list.Add ("Tutorial_ContentBox_SkeletonData");
        list.Add (GameManager.SharedGameManager.GetCurrentLanguageValue()+"_MainFont");
        list.Add ("StoreGageCollection");
        list.Add ("StoreGage_Effect_SkeletonData");
        list.Add ("StoreCollection");
        list.Add ("StatusBarCollection");
        list.Add ("LifeRecharge_SkeletonData");
        list.Add ("Setting_SkeletonData");
		list.Add ("Credits_SkeletonData");
        list.Add ("Setting_Effect_SkeletonData");

        // With tutorial 19 still "false", the character and message window skeletons are added
        // along with the tutorial entries.
        if (GameManager.SharedGameManager.GetTutorialStatus(19) == "false") {            
            list.Add ("Ashley_SkeletonData");
            list.Add ("MessageWindow_SkeletonData");
            list.Add ("Tutorial_BigList_SkeletonData");
            list.Add ("Tutorial_UpgradeIcon_SkeletonData");
            list.Add ("Tutorial_WeaponTxtBox_SkeletonData");
            list.Add ("Tutorial_ContentBox_SkeletonData");
        }
        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle ("WeaponStore", list);        
    }

    // Setting the Weapon Store Sprite
    private void settingWeaponStoreSprite() {
        // Attaches and configures every sprite, text mesh, button and skeleton the store uses,
        // taking assets from bundles by name, and finishes by building the list. Components added
        // to the slot template are copied by every clone. Sorting orders place the background at
        // -4000, the main screen between -3990 and -3920, the popup between -3710 and -3680, and
        // the confirm panel between -3610 and -3590, so each layer draws above the one before it.
        GameObject go = null;
        tk2dSprite sprite = null;
        tk2dButton btn = null;
        tk2dTextMesh text = null;

        AssetBundle assetBundle = null;

        // One language-specific font bundle supplies MainFontData for every text mesh below.
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(GameManager.SharedGameManager.GetCurrentLanguageValue()+"_MainFont");

        // Setting Information Reload (size s)
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Reload").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        // maxChars caps the characters each text mesh will build, so each value limits its text:
        // 20 for the reload time, 80 for the model name, 1000 for the material lists, 8 for the
        // price.
        text.maxChars = 20;
        text.SortingOrder = -3960;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        // Setting Information Weapon Model (size l)
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Model").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 80;
        text.SortingOrder = -3950;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");

        // Setting Popup Confirm (size m)
        
        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmLabel").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 100;
        text.SortingOrder = -3590;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        // Setting Materail (size s)
        
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 1000;
        text.SortingOrder = -3950;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillInfo").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 1000;
        text.SortingOrder = -3950;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
                
        // Setting Information WeaponName (size l => m)
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_Name").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 16;
        text.SortingOrder = -3920;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        // Setting Popup Material (size s)
        
        go = go_PopupMaterialScroll.transform.FindChild("WeaponStore_Popup_Material").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 500;
        text.SortingOrder = -3680;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        // Setting Popup Price
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Price").gameObject;
        text = go.GetComponent<tk2dTextMesh>();
        text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
        text.maxChars = 8;
        text.SortingOrder = -3680;
        text.GetComponent<MeshRenderer>().material.shader = Shader.Find("tk2d/BlendVertexColor");
        
        // Setting Popup Window
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WindowCollection");
        
        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmWindow").gameObject;
        // AddComponent is followed by GetComponent to fetch the new sprite, then by collection,
        // sprite name, order and Build; later blocks repeat this pattern.
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WindowCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Window_Question");
        sprite.SortingOrder = -3600;
        sprite.Build();
        
        // The background objects already carry a sprite, so only their sorting order changes and
        // they are rebuilt.
        go = go_WeaponConfirm.transform.FindChild("WeaponStore_BG").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        sprite.SortingOrder = -3610;
        sprite.Build();
        
        // Setting BuyButton
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ButtonCollection");
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("ButtonCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("upgrade-1");
        sprite.SortingOrder = -3990;
        sprite.Build();

        go.AddComponent<tk2dButton>();
        btn = go.GetComponent<tk2dButton>();
        btn.buttonPressedSprite = "upgrade-2";
        btn.buttonDownSprite = "upgrade-2";
        btn.buttonUpSprite = "upgrade-1";
        // Pressing sends OnClickWeaponStoreButton to go_Mono. targetScale 1 with scaleTime 0 means
        // the button does not scale when pressed.
        btn.targetObject = go_Mono;
        btn.messageName = "OnClickWeaponStoreButton";
        btn.targetScale = 1.0f;
        btn.scaleTime = 0.0f;
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("ButtonCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("produce-1");
        sprite.SortingOrder = -3690;
        sprite.Build();

        go.AddComponent<tk2dButton>();
        btn = go.GetComponent<tk2dButton>();
        btn.targetObject = go_Mono;
        btn.buttonPressedSprite = "produce-2";
        btn.buttonDownSprite = "produce-2";
        btn.buttonUpSprite = "produce-1";
        btn.messageName = "OnClickWeaponStorePopupButton";
        btn.targetScale = 1.0f;
        btn.scaleTime = 0.0f;
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");
        
        // The lock sprite is added to the template's child, so every cloned slot gets its own
        // copy.
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").FindChild("WeaponStore_Lock").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("lock");
        sprite.SortingOrder = -3920;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_PriceIcon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("StoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("money-big");
        sprite.SortingOrder = -3680;
        sprite.Build();
        
        // Setting Skill Icon
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("SkillCollection");
        
        // The skill and weapon icon sprites get only a collection here; selectWeapon picks their
        // sprites when a slot is selected.
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_ModelSkillIcon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("SkillCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3960;
        sprite.Build();
        
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("SkillCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3950;
        sprite.Build();
        
        // Setting Weapon Icon
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponCollection");
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Weapon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3950;
        sprite.Build();
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_ListIcon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3940;
        sprite.Build();
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_Select").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Select_Slot_Big");
        sprite.SortingOrder = -3930;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Icon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3680;
        sprite.Build();
        
        // Setting Bullet Icon
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemCollection");
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_BulletIcon").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("ItemCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SortingOrder = -3960;
        sprite.Build();
        
        // Setting WeaponStore Image
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponStoreCollection");
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_0").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("WeaponStore_NameBar");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_1").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_NameBar");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_2").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_NameBar");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_0").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("upgrade box-1");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_1").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("upgrade box-1");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_2").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("upgrade box-1");
        sprite.SortingOrder = -3970;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_BigBox");
        // The large panels are drawn at 0.85 alpha so the animated background shows through.
        sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        sprite.SortingOrder = -3990;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_ItemListWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_LongBox");
        sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        sprite.SortingOrder = -3990;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationIconWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_ImageBox");
        sprite.SortingOrder = -3980;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationWindow_0").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_SmallContentsBox");
        sprite.SortingOrder = -3980;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Label_1").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("txt_bullettype");
        sprite.SortingOrder = -3960;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Label_2").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("txt_reloadtime");
        sprite.SortingOrder = -3960;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Arrow_0").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Arrow");
        sprite.SortingOrder = -3920;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Arrow_1").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Arrow");
        sprite.SortingOrder = -3920;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Gradation_0").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_Gradation");
        sprite.SortingOrder = -3930;
        sprite.Build();
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Gradation_1").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_Gradation");
        sprite.SortingOrder = -3930;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Window").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Popup_WeaponBox");
        sprite.color = new Color(1.0f, 1.0f, 1.0f, 0.85f);
        sprite.SortingOrder = -3700;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_IconWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Shop_ImageBox");
        sprite.SortingOrder = -3690;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Label").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("MaterialForProduce");
        sprite.SortingOrder = -3690;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_MaterialWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Popup_WeaponContents");
        sprite.SortingOrder = -3690;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_PriceWindow").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("Gold_Bar");
        sprite.SortingOrder = -3690;
        sprite.Build();
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_BG").gameObject;
        sprite = go.GetComponent<tk2dSprite>();
        sprite.SortingOrder = -3710;
        sprite.Build();
        
        // The template gets the slot sprite and a button whose three states all use the same
        // sprite and which sends OnClickWeapon, so every clone is clickable with the same look.
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").gameObject;
        go.AddComponent<tk2dSprite>();
        sprite = go.GetComponent<tk2dSprite>();
        sprite.Collection = ((GameObject)assetBundle.Load("WeaponStoreCollection")).GetComponent<tk2dSpriteCollectionData>();
        sprite.SetSprite("WeaponStore_Slot");
        sprite.SortingOrder = -3950;
        sprite.Build();

        go.AddComponent<tk2dButton>();
        btn = go.GetComponent<tk2dButton>();
        btn.buttonPressedSprite = "WeaponStore_Slot";
        btn.buttonDownSprite = "WeaponStore_Slot";
        btn.buttonUpSprite = "WeaponStore_Slot";
        btn.targetObject = go_Mono;
        btn.messageName = "OnClickWeapon";
        btn.targetScale = 1.0f;
        btn.scaleTime = 0.0f;

        // Skeleton Yes

        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Yes_SkeletonData");

        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmYes").gameObject;
        go.AddComponent<SkeletonAnimation>();
        go.AddComponent<SkeletonUtility>();
        // Each confirm button gets a skeleton from its bundle. SpawnSubRenderers(-3590) creates
        // child renderers, including "Submesh 0", which removeWeaponStoreSprite later detaches.
        go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("yes_SkeletonData");
        go.GetComponent<SkeletonRenderer>().Reset();
        go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3590);
        
        go.AddComponent<tk2dButton>();
        btn = go.GetComponent<tk2dButton>();
        btn.targetObject = go_Mono;
        // Yes and No send the same message; onClickWeaponStoreConfirm tells them apart by object
        // name.
        btn.messageName = "OnClickWeaponStoreConfirm";
        btn.targetScale = 1.0f;
        btn.scaleTime = 0.0f;
        
        // Skeleton No
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("No_SkeletonData");
        
        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmNo").gameObject;
        go.AddComponent<SkeletonAnimation>();
        go.AddComponent<SkeletonUtility>();
        go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("no_SkeletonData");
        go.GetComponent<SkeletonRenderer>().Reset();
        go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3590);
        
        go.AddComponent<tk2dButton>();
        btn = go.GetComponent<tk2dButton>();
        btn.targetObject = go_Mono;
        btn.messageName = "OnClickWeaponStoreConfirm";
        btn.targetScale = 1.0f;
        btn.scaleTime = 0.0f;

        // Skeleton Unlock
        
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Unlock_SkeletonData");


        //waepon strore list > unlock lock state

        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").gameObject;
        // The template is active while its lock skeletons are set up and is deactivated again
        // afterwards.
        go.SetActive(true);
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_LeftLock").gameObject;
        go.AddComponent<SkeletonAnimation>();
        go.AddComponent<SkeletonUtility>();
        go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Unlock_SkeletonData");
        go.GetComponent<SkeletonRenderer>().Reset();
        go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3910);
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_RightLock").gameObject;
        go.AddComponent<SkeletonAnimation>();
        go.AddComponent<SkeletonUtility>();
        go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Unlock_SkeletonData");
        go.GetComponent<SkeletonRenderer>().Reset();
        go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3910);
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").gameObject;
        go.SetActive(false);

        //background

        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_BG").gameObject;
        go.AddComponent<SkeletonAnimation>();
        go.AddComponent<SkeletonUtility>();
        go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Shop_BackGround_SkeletonData");
        go.GetComponent<SkeletonRenderer>().Reset();
        // The background skeleton's sub-renderers use STANDARD_LAYER, the lowest order in the
        // store.
        go.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);
 
        // Tutorial skeletons are created only while tutorial 19 is still "false". The container is
        // shown for setup and then hidden until setWeaponStoreTutorial runs.
        if (GameManager.SharedGameManager.GetTutorialStatus(19) == "false") {
            go_WeaponStoreTutorial.SetActive(true);
            // Setting Skeleton Tutorial List
            
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_BigList_SkeletonData");
            
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
            go.AddComponent<SkeletonAnimation>();
            go.AddComponent<SkeletonUtility>();
            go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Tutorial_BigList_SkeletonData");
            go.GetComponent<SkeletonRenderer>().Reset();
            go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3910);
            
            // Setting Skeleton Tutorial UpgradeIcon
            
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_UpgradeIcon_SkeletonData");

            for (int i = 0; i < 3; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Upgrade_"+i).gameObject;
                go.AddComponent<SkeletonAnimation>();
                go.AddComponent<SkeletonUtility>();
                go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Tutorial_UpgradeIcon_SkeletonData");
                go.GetComponent<SkeletonRenderer>().Reset();
                go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3970);
            }
            
            // Setting Skeleton Tutorial WeaponTxtBox
            
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_WeaponTxtBox_SkeletonData");
            
            for (int i = 0; i < 2; i++) {
                go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Information_"+i).gameObject;
                go.AddComponent<SkeletonAnimation>();
                go.AddComponent<SkeletonUtility>();
                go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Tutorial_WeaponTxtBox_SkeletonData");
                go.GetComponent<SkeletonRenderer>().Reset();
                go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3970);
            }
            
            // Setting Skeleton Tutorial WeaponContentBox
            
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Tutorial_ContentBox_SkeletonData");
            
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
            go.AddComponent<SkeletonAnimation>();
            go.AddComponent<SkeletonUtility>();
            go.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)assetBundle.Load("Tutorial_ContentBox_SkeletonData");
            go.GetComponent<SkeletonRenderer>().Reset();
            go.GetComponent<SkeletonUtility>().SpawnSubRenderers(-3960);
            
            go_WeaponStoreTutorial.SetActive(false);
            GameManager.SharedGameManager.SetTutorialSprite();
        }
        
        // The gauge sprites are set up before the list is built, and the list build always comes
        // last.
        GameManager.SharedGameManager.SetStoreGageSprite();
        
        callBackInitWeaponStore();
    }

    // WeaponStore 퇴장
    private void removeWeaponStoreSprite() {
        // Reverses settingWeaponStoreSprite. It hands each added component to DeleteComponent, and
        // it detaches and deactivates each skeleton's "Submesh 0" child before adding it to
        // DeleteBasket. It then removes the gauge sprites and four bundles. The parent GameObjects
        // stay in the scene for the next entry.
        GameObject go = null;
        GameObject effect = null;

        // Mesh : Sprite
        
        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmWindow").gameObject;
        // The mesh renderer and filter go with each sprite, because the sprite component added
        // them and a later AddComponent creates them again.
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Button").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Button").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_Lock").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_PriceIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_ModelSkillIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_MaterialScroll.transform.FindChild("WeaponStore_Material_SkillIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Weapon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_ListIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_Select").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Icon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_BulletIcon").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Index_2").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Upgrade_2").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_ItemListWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationIconWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_InformationWindow_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Label_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Information_Label_2").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Arrow_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Arrow_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Gradation_0").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponStore.transform.FindChild("WeaponStore_Gradation_1").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Window").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_IconWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_Label").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_MaterialWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_Popup.transform.FindChild("WeaponStore_Popup_PriceWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
        
        // Skeleton
        
        //WeaponStore_ConfirmYes

        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmYes").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
        // The skeleton's spawned child is detached and parked in DeleteBasket rather than left
        // under the button, so the next setup can spawn a fresh one.
        effect = go.transform.FindChild("Submesh 0").gameObject;
        effect.SetActive(false);
        effect.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
       
        //WeaponStore_ConfirmNo

        go = go_WeaponConfirm.transform.FindChild("WeaponStore_ConfirmNo").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<tk2dButton>());
        effect = go.transform.FindChild("Submesh 0").gameObject;
        effect.SetActive(false);
        effect.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);

        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").gameObject;
        go.SetActive(true);
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_LeftLock").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        effect = go.transform.FindChild("Submesh 0").gameObject;
        effect.SetActive(false);
        effect.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
        
        go = go_WeaponScroll.transform.FindChild("WeaponStore_List_").transform.FindChild("WeaponStore_RightLock").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        effect = go.transform.FindChild("Submesh 0").gameObject;
        effect.SetActive(false);
        effect.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);

        // Background

        go = go_WeaponStore.transform.FindChild("WeaponStore_BG").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        effect = go.transform.FindChild("Submesh 0").gameObject;
        effect.SetActive(false);
        effect.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);

        // Skeleton Tutorial (optional)

        // Skeleton Tutorial List

        go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_ListWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        // Tutorial skeletons exist only if the tutorial was pending at entry. A childCount of zero
        // means no "Submesh 0" was spawned, and the FindChild call is skipped.
        if (go.transform.childCount != 0) {
            effect = go.transform.FindChild("Submesh 0").gameObject;
            effect.SetActive(false);
            effect.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
        }

        for (int i = 0; i < 3; i++) {
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Upgrade_"+i).gameObject;
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
            if (go.transform.childCount != 0) {
                effect = go.transform.FindChild("Submesh 0").gameObject;
                effect.SetActive(false);
                effect.transform.parent = null;
                go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
            }
        }
        
        for (int i = 0; i < 2; i++) {
            go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_Information_"+i).gameObject;
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
            if (go.transform.childCount != 0) {
                effect = go.transform.FindChild("Submesh 0").gameObject;
                effect.SetActive(false);
                effect.transform.parent = null;
                go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
            }
        }
        
        go = go_WeaponStoreTutorial.transform.FindChild("Tutorial_InformationWindow").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go.GetComponent<MeshFilter>());
        if (go.transform.childCount != 0) {
            effect = go.transform.FindChild("Submesh 0").gameObject;
            effect.SetActive(false);
            effect.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(effect);
        }
        
        GameManager.SharedGameManager.RemoveStoreGageSprite();

        // Only these four bundle names are removed here; the other bundles loadWeaponStoreSprite
        // requested are not named in this list.
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WeaponStoreCollection");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ButtonCollection");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Unlock_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Buy_SkeletonData");
    }
    
    /// <summary>
    /// Puts the list at x 0, the right end of the drag clamp range, so the first slots are visible.
    /// </summary>
    private void settingWeaponScroll() {
        go_WeaponScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 0.0f);
    }
    
    /// <summary>
    /// Called when a weapon drag starts: records the list's current x and the starting input value.
    /// </summary>
    public void setWeaponStoreWeaponOriginPos(float value) {
        originWeaponPos = go_WeaponScroll.transform.localPosition.x;
        moveWeaponPos1 = value;
    }
    
    /// <summary>
    /// Moves the list by the distance dragged since the start, only when a drag is active and there
    /// are more than 4 weapons. Example: 8 weapons, origin -100, start 500, current 300 gives move
    /// 200 and pos -300, inside [-342 - 3*261, 0] = [-1125, 0].
    /// </summary>
    public void setWeaponStoreWeaponScroll(float value) {
        if (moveWeaponPos1 != 0.0f && scrollWeaponNum > 4) {
            moveWeaponPos2 = value;
            float move = moveWeaponPos1-moveWeaponPos2;
            float pos = originWeaponPos-move;
            pos = Mathf.Clamp(pos, -342.0f-(scrollWeaponNum-5)*261.0f, 0.0f);
            go_WeaponScroll.transform.localPosition = new Vector3(pos, 0.0f, 0.0f);
        }
    }
    
    //Material Scroll
    
    private void settingMaterialScroll() {
        // Resets the popup material list to y 0, the top of its clamp range, keeping z at 50.2.
        go_PopupMaterialScroll.transform.localPosition = new Vector3(0.0f, 0.0f, 50.2f);
    }
    
    /// <summary>
    /// Called when a material drag starts: records the list's current y and the starting input
    /// value.
    /// </summary>
    public void setWeaponStoreMaterialOriginPos(float value) {
        originMaterialPos = go_PopupMaterialScroll.transform.localPosition.y;
        moveMaterialPos1 = value;
    }
    
    /// <summary>
    /// Scrolls the material list vertically when a drag is active and there are more than 5 rows.
    /// Example: origin 0, start 200, current 260 gives move -60 and pos 60; with 7 rows the maximum
    /// is 18 + 32 = 50, so the list stops at 50.
    /// </summary>
    public void setWeaponStoreMaterialScroll(float value) {
        if (moveMaterialPos1 != 0.0f && scrollMaterialNum > 5) {
            moveMaterialPos2 = value;
            float move = moveMaterialPos1-moveMaterialPos2;
            float pos = originMaterialPos-move;
            pos = Mathf.Clamp(pos, 0.0f, 18+(scrollMaterialNum-6)*32.0f);
            go_PopupMaterialScroll.transform.localPosition = new Vector3(0.0f, pos, 50.2f);
        }
    }
    
    /// <summary>
    /// Called when a drag ends: zeroes both scrolls' drag state so the next move is ignored until a
    /// new start is recorded.
    /// </summary>
    public void setWeaponStorePosRelease() {
        originWeaponPos = 0.0f;
        moveWeaponPos1 = 0.0f;
        moveWeaponPos2 = 0.0f;
        
        originMaterialPos = 0.0f;
        moveMaterialPos1 = 0.0f;
        moveMaterialPos2 = 0.0f;
    }
}
