/*
 * Runs the store hub screen of a Unity scene. It finds the screen's objects once and requests its
 * asset bundles. From those bundles it attaches Spine skeletons, tk2d sprites and tk2d buttons to
 * named children, and it strips them again before moving to another screen. The expected order is
 * firstSettingAllStore, then initAllStore, then setAllStoreSprite once the bundles are available.
 * Each store button messages the Mono_Out object; the onClick method locks the screen and starts
 * loading, and the matching allStoreTo method tears down and opens the next screen. While tutorial
 * 7 reads "false", tutorial skeletons are also built and stepped through.
 */
using System.Collections.Generic;
using UnityEngine;

public class AllStore 
{
    /// <summary>
    /// Base sort value for this screen. The background skeleton uses it as is, the bottom strips
    /// sit 10 above (-3990), the store buttons 20 above (-3980) and the tutorial skeletons 30 above
    /// (-3970).
    /// </summary>
    private const int STANDARD_LAYER = -4000;
    /// <summary>
    /// Root UI_AllStore object; every other lookup in this class searches its children, so
    /// firstSettingAllStore must run before any other method.
    /// </summary>
    private GameObject go_All;
    /// <summary>
    /// AllStore_Tutorial child holding the four Tutorial_ skeleton objects; it stays inactive
    /// except while a tutorial step is shown or while its contents are built or removed.
    /// </summary>
    private GameObject go_AllTutorial;
    /// <summary>
    /// Mono_Out scene object; it receives the store buttons' messages and supplies the
    /// DeleteComponent and DeleteBasket components used during teardown.
    /// </summary>
    private GameObject go_Mono;

	public AllStore(){}
	~AllStore(){}
	
	/// <summary>
	/// GameObject.Find only locates active objects, so UI_AllStore and Mono_Out must be active in
	/// the scene when this runs; if UI_AllStore is not found, go_All is null and the next line
	/// throws.
	/// </summary>
	public void firstSettingAllStore()
    {
        //init
        go_All = GameObject.Find("UI_AllStore");
        go_All.SetActive(false);

        // FindChild searches direct children by name; a missing AllStore_Tutorial child returns
        // null and .gameObject then throws.
        go_AllTutorial = go_All.transform.FindChild("AllStore_Tutorial").gameObject;
        go_AllTutorial.SetActive(false);

        //Mono
        go_Mono = GameObject.Find("Mono_Out");
    }

	/// <summary>
	/// The caller must wait until the bundles queued by initAllStore can be fetched, because
	/// settingAllStoreSprite loads from each bundle without checking for null.
	/// </summary>
	public void setAllStoreSprite(){
        settingAllStoreSprite();
    }
	
    /// <summary>
    /// Shows the screen but only queues the bundle load; the components themselves are built later
    /// through setAllStoreSprite.
    /// </summary>
    public void initAllStore()
    {
        go_All.SetActive(true);
        loadAllStoreSprite();
    }

    /// <summary>
    /// Reached after loading and again from completeAllStoreTutorial. Only the exact string "false"
    /// for tutorial 7 starts the tutorial and leaves the buttons locked; any other value, such as
    /// the "true" written on completion, enables the four store buttons and the back control.
    /// </summary>
    public void initAllStoreButton()
    {
        if (GameManager.SharedGameManager.GetTutorialStatus(7) == "false")
        {
            GameManager.SharedGameManager.InitTutorial(7);
        }
        else
        {
            setAllStoreButton(true);
        }
    }

    /// <summary>
    /// Every onClick handler follows the same steps: lock the four store buttons and the back
    /// control so a second tap cannot start another transition, play the UI button sound, then
    /// start loading with a key string.
    /// </summary>
    public void onClickAllStoreBack()
    {
        setAllStoreButton(false);
        SoundManager.SharedSoundManager.PlaySFX((int)SoundManager.INTERNAL_LIST.UI, (int)UIList.UI_BUTTON, 0.0f, 1.0f);
        // The key names the transition; allStoreToZoneMap below performs the teardown that goes
        // with it.
        GameManager.SharedGameManager.StartLoading("AllStoreToZoneMap");
    }

    /// <summary>
    /// Components and bundles are released first, then the screen is hidden, then the zone map is
    /// started; the other allStoreTo methods repeat this order for their own target screens.
    /// </summary>
    public void allStoreToZoneMap()
    {
        removeAllStoreSprite();
        go_All.SetActive(false);
        GameManager.SharedGameManager.InitAnotherZoneMap();
    }

    public void onClickWeaponStore()
    {
        setAllStoreButton(false);
        SoundManager.SharedSoundManager.PlaySFX((int)SoundManager.INTERNAL_LIST.UI, (int)UIList.UI_BUTTON, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("AllStoreToWeaponStore");
    }

    public void allStoreToWeaponStore()
    {
        removeAllStoreSprite();
        go_All.SetActive(false);
        GameManager.SharedGameManager.InitWeaponStore();
    }

    public void onClickItemStore()
    {
        setAllStoreButton(false);
        SoundManager.SharedSoundManager.PlaySFX((int)SoundManager.INTERNAL_LIST.UI, (int)UIList.UI_BUTTON, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("AllStoreToItemStore");
    }

    public void allStoreToItemStore()
    {
        removeAllStoreSprite();
        go_All.SetActive(false);
        GameManager.SharedGameManager.InitItemStore();
    }

    public void onClickCharacterStore()
    {
        setAllStoreButton(false);
        SoundManager.SharedSoundManager.PlaySFX((int)SoundManager.INTERNAL_LIST.UI, (int)UIList.UI_BUTTON, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("AllStoreToCharacterStore");
    }

    public void allStoreToCharacterStore()
    {
        removeAllStoreSprite();
        go_All.SetActive(false);
        GameManager.SharedGameManager.InitCharacterStore();
    }

    public void onClickInAppStore()
    {
        setAllStoreButton(false);
        SoundManager.SharedSoundManager.PlaySFX((int)SoundManager.INTERNAL_LIST.UI, (int)UIList.UI_BUTTON, 0.0f, 1.0f);
        GameManager.SharedGameManager.StartLoading("AllStoreToInAppStore");
    }

    public void allStoreToInAppStore()
    {
        removeAllStoreSprite();
        go_All.SetActive(false);
        GameManager.SharedGameManager.InitInAppStore();
    }

    /// <summary>
    /// Advances the tutorial by one step. Steps run ItemStore, WeaponStore, CharacterStore,
    /// InAppStore, then any other value. Each case hides the child animated by the previous case
    /// and loops "Tutorial" on track 0 of its own child. For example, "WeaponStore" hides
    /// Tutorial_ItemStore and starts Tutorial_WeaponStore. Calling steps out of this order leaves
    /// earlier children visible. The tutorial skeletons built by settingAllStoreSprite must exist,
    /// since GetComponent&lt;SkeletonAnimation&gt; is used unchecked.
    /// </summary>
    public void setAllStoreTutorial(string value)
    {
        GameObject go_Temp = null;
        SkeletonAnimation skeletonAnimation = null;

        // The tutorial root is switched on at every step, including the closing default step.
        go_AllTutorial.SetActive(true);
        
        switch (value)
        {
            case "ItemStore":

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
                skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Tutorial", true);

                break;
            case "WeaponStore":

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
                go_Temp.SetActive(false);

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
                skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Tutorial", true);

                break;
            case "CharacterStore":

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
                go_Temp.SetActive(false);

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
                skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Tutorial", true);

                break;
            case "InAppStore":

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
                go_Temp.SetActive(false);

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_InAppStore").gameObject;
                skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
                skeletonAnimation.state.SetAnimation(0, "Tutorial", true);

                break;
            // Any unmatched string lands here and only hides Tutorial_InAppStore, so the layer
            // stays active with no child shown.
            default:

                go_Temp = go_AllTutorial.transform.FindChild("Tutorial_InAppStore").gameObject;
                go_Temp.SetActive(false);

                break;
        }
    }

    /// <summary>
    /// Ends the tutorial. It hides the layer and returns all four tutorial children to the state
    /// the step method expects: active, with no animation set. It then writes "true" for tutorial 7
    /// and calls initAllStoreButton, which now takes its enabling branch.
    /// </summary>
    public void completeAllStoreTutorial()
    {
        GameObject go_Temp = null;
        SkeletonAnimation skeletonAnimation = null;

        go_AllTutorial.SetActive(false);

        //튜토리얼 임시 초기화 
        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;
        // Children hidden by earlier steps are reactivated here; clearing AnimationName and
        // calling Reset drops the looping "Tutorial" animation so a later run of the steps starts
        // from a fresh skeleton.
        go_Temp.SetActive(true);
        skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;
        go_Temp.SetActive(true);
        skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;
        go_Temp.SetActive(true);
        skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_InAppStore").gameObject;
        go_Temp.SetActive(true);
        skeletonAnimation = go_Temp.GetComponent<SkeletonAnimation>();
        skeletonAnimation.AnimationName = null;
        skeletonAnimation.Reset();

        // This must come before initAllStoreButton; with the status still "false", that call would
        // start tutorial 7 again instead of enabling the buttons.
        GameManager.SharedGameManager.SetTutorialStatus(7, "true");

        initAllStoreButton();
    }

    /// <summary>
    /// Toggles the tk2dButton components added by settingAllStoreSprite. Those buttons exist only
    /// between settingAllStoreSprite and removeAllStoreSprite; outside that span GetComponent
    /// returns null and setting enabled throws.
    /// </summary>
    private void setAllStoreButton(bool value)
    {
        tk2dButton tk2db_Temp = null;

        tk2db_Temp = go_All.transform.FindChild("AllStore_CharacterStore").GetComponent<tk2dButton>();
        tk2db_Temp.enabled = value;
        tk2db_Temp = go_All.transform.FindChild("AllStore_InAppStore").GetComponent<tk2dButton>();
        tk2db_Temp.enabled = value;
        tk2db_Temp = go_All.transform.FindChild("AllStore_ItemStore").GetComponent<tk2dButton>();
        tk2db_Temp.enabled = value;
        tk2db_Temp = go_All.transform.FindChild("AllStore_WeaponStore").GetComponent<tk2dButton>();
        tk2db_Temp.enabled = value;

        // The back control receives the same flag, so it is locked and unlocked together with the
        // store buttons.
        GameManager.SharedGameManager.SwitchBack(value);
    }

    /// <summary>
    /// Final step of the sprite build, run synchronously at its end. The buttons stay locked while
    /// the background loops its "animation" clip. The back control is pointed at
    /// OnClickAllStoreBack on the DOWN layer, and loading is closed with the InitAllStoreButton
    /// key.
    /// </summary>
    private void callBackInitAllStore()
    {
        //로딩바 제거
        setAllStoreButton(false);       
        // Relies on the SkeletonAnimation added to AllStore_BackGround in settingAllStoreSprite,
        // so this cannot run before that build.
        go_All.transform.FindChild("AllStore_BackGround").GetComponent<SkeletonAnimation>().state.SetAnimation(0, "animation", true);

        GameManager.SharedGameManager.InitBack();
        GameManager.SharedGameManager.SetBack("OnClickAllStoreBack");
        GameManager.SharedGameManager.SetBackLayer("DOWN");
        GameManager.SharedGameManager.EndLoading("InitAllStoreButton");
    }

    /// <summary>
    /// Builds the list of bundle names and registers it under the group "AllStore". Six names are
    /// always requested; while tutorial 7 reads "false", seven more are added, for 13 in total.
    /// </summary>
    private void loadAllStoreSprite()
    {
        //Asset Bundle
        List<string> basicDataList = new List<string>();
        basicDataList.Add("StoreCollection");
        basicDataList.Add("CharacterShop_SkeletonData");
        basicDataList.Add("GameMoney_SkeletonData");
        basicDataList.Add("ItemShop_SkeletonData");
        basicDataList.Add("WeaponShop_SkeletonData");
        basicDataList.Add("Shop_BackGround_SkeletonData");

        if (GameManager.SharedGameManager.GetTutorialStatus(7) == "false")
        {
            basicDataList.Add("Ashley_SkeletonData");
            basicDataList.Add("MessageWindow_SkeletonData");
            basicDataList.Add("CharacterShop_Tutorial_SkeletonData");
            basicDataList.Add("GameMoney_Tutorial_SkeletonData");
            basicDataList.Add("Item_Tutorial_SkeletonData");
            basicDataList.Add("WeaponShop_Tutorial_SkeletonData");
            // The font bundle name is the current language value plus "_MainFont"; a language
            // value X requests "X_MainFont".
            basicDataList.Add(GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
        }

        // The bundles are later fetched one by one by name through GetAssetBundle in
        // settingAllStoreSprite.
        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("AllStore", basicDataList);
    }

    /// <summary>
    /// Fills the named children from the loaded bundles in a fixed order: bottom strips,
    /// background, the four store skeletons with their buttons, then the tutorial skeletons if
    /// tutorial 7 is pending. Each skeleton follows the same recipe. SkeletonAnimation and
    /// SkeletonUtility are added, the SkeletonDataAsset is assigned, and the renderer is Reset so
    /// it rebuilds from that data. Sub renderers are then spawned at the group's sort value.
    /// </summary>
    private void settingAllStoreSprite()
    {
        //Local Temp 
        GameObject go_Temp = null;

        tk2dSprite s_Temp = null;
        tk2dButton b_Temp = null;

        AssetBundle assetBundle = null;

        //Back 모두 공유
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreCollection");
        // Four bottom strips, AllStore_Bottom_0 through AllStore_Bottom_3, all draw the same
        // "icon-bottom" sprite.
        for (int i = 0; i < 4; i++)
        {
            go_Temp = go_All.transform.FindChild("AllStore_Bottom_" + i).gameObject;

            go_Temp.AddComponent<tk2dSprite>();
            s_Temp = go_Temp.GetComponent<tk2dSprite>();
            // Loads the StoreCollection prefab from its bundle on every pass and uses its
            // tk2dSpriteCollectionData as the sprite's collection.
            s_Temp.Collection = (assetBundle.Load("StoreCollection") as GameObject).GetComponent<tk2dSpriteCollectionData>();
            s_Temp.SetSprite("icon-bottom");
            // -3990 equals STANDARD_LAYER + 10, which places the strips between the background
            // (-4000) and the store buttons (-3980).
            s_Temp.SortingOrder = -3990;
            // Build regenerates the sprite mesh after the collection, sprite name and sorting
            // order have been set.
            s_Temp.Build();
        }

        //Back
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");
        go_Temp = go_All.transform.FindChild("AllStore_BackGround").gameObject;

        go_Temp.AddComponent<SkeletonAnimation>();
        go_Temp.AddComponent<SkeletonUtility>();

        // In the Spine runtime SkeletonAnimation derives from SkeletonRenderer, so this fetches
        // the component added just above.
        go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("Shop_BackGround_SkeletonData") as SkeletonDataAsset);
        go_Temp.GetComponent<SkeletonRenderer>().Reset();
        // The background passes the base value itself, the lowest of this screen's sort values.
        go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers(STANDARD_LAYER);

        //Character Store
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterShop_SkeletonData");
        go_Temp = go_All.transform.FindChild("AllStore_CharacterStore").gameObject;

        go_Temp.AddComponent<SkeletonAnimation>();
        go_Temp.AddComponent<SkeletonUtility>();

        go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("charactershop_SkeletonData") as SkeletonDataAsset);
        go_Temp.GetComponent<SkeletonRenderer>().Reset();
        go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 20));

        // Makes the character store skeleton a button whose OnClickCharacterStore message goes to
        // go_Mono; removeAllStoreSprite deletes this button together with the skeleton components.
        go_Temp.AddComponent<tk2dButton>();
        b_Temp = go_Temp.GetComponent<tk2dButton>();
        b_Temp.targetObject = go_Mono;
        b_Temp.messageName = "OnClickCharacterStore";
        // A target scale of 1 with zero scale time means a press does not visibly resize the store
        // art.
        b_Temp.targetScale = 1.0f;
        b_Temp.scaleTime = 0.0f;

        //InAppStore
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("GameMoney_SkeletonData");
        go_Temp = go_All.transform.FindChild("AllStore_InAppStore").gameObject;

        go_Temp.AddComponent<SkeletonAnimation>();
        go_Temp.AddComponent<SkeletonUtility>();

        go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("gamemoney_SkeletonData") as SkeletonDataAsset);
        go_Temp.GetComponent<SkeletonRenderer>().Reset();
        go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 20));

        go_Temp.AddComponent<tk2dButton>();
        b_Temp = go_Temp.GetComponent<tk2dButton>();
        b_Temp.targetObject = go_Mono;
        b_Temp.messageName = "OnClickInAppStore";
        b_Temp.targetScale = 1.0f;
        b_Temp.scaleTime = 0.0f;
       

        //ItemStore
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ItemShop_SkeletonData");
        go_Temp = go_All.transform.FindChild("AllStore_ItemStore").gameObject;

        go_Temp.AddComponent<SkeletonAnimation>();
        go_Temp.AddComponent<SkeletonUtility>();

        go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("itemshop_SkeletonData") as SkeletonDataAsset);
        go_Temp.GetComponent<SkeletonRenderer>().Reset();
        go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 20));

        go_Temp.AddComponent<tk2dButton>();
        b_Temp = go_Temp.GetComponent<tk2dButton>();
        b_Temp.targetObject = go_Mono;
        b_Temp.messageName = "OnClickItemStore";
        b_Temp.targetScale = 1.0f;
        b_Temp.scaleTime = 0.0f;

        //Weapon Store
        assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponShop_SkeletonData");
        go_Temp = go_All.transform.FindChild("AllStore_WeaponStore").gameObject;

        go_Temp.AddComponent<SkeletonAnimation>();
        go_Temp.AddComponent<SkeletonUtility>();

        go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("weaponshop_SkeletonData") as SkeletonDataAsset);
        go_Temp.GetComponent<SkeletonRenderer>().Reset();
        go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 20));

        go_Temp.AddComponent<tk2dButton>();
        b_Temp = go_Temp.GetComponent<tk2dButton>();
        b_Temp.targetObject = go_Mono;
        b_Temp.messageName = "OnClickWeaponStore";
        b_Temp.targetScale = 1.0f;
        b_Temp.scaleTime = 0.0f;

        // Tutorial skeletons are built only while tutorial 7 reads "false", which matches the
        // extra bundles requested in loadAllStoreSprite. Otherwise the four Tutorial_ children get
        // no skeleton components, which is why removeAllStoreSprite checks their child count
        // before detaching.
        if (GameManager.SharedGameManager.GetTutorialStatus(7) == "false")
        {
            GameManager.SharedGameManager.SetTutorialSprite();
            // The tutorial root is active only while its four skeletons are built and is hidden
            // again at the end of this block, so they stay invisible until setAllStoreTutorial
            // shows the root.
            go_AllTutorial.SetActive(true);

            //CharacterStoreTutorial
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CharacterShop_Tutorial_SkeletonData");
            go_Temp = go_AllTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;

            go_Temp.AddComponent<SkeletonAnimation>();
            go_Temp.AddComponent<SkeletonUtility>();

            go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("charactershop_Tutorial_SkeletonData") as SkeletonDataAsset);
            go_Temp.GetComponent<SkeletonRenderer>().Reset();
            // Tutorial skeletons use STANDARD_LAYER + 30 (-3970), one step above the store buttons
            // at -3980.
            go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 30));

            //WeaponStoreTutorial
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("WeaponShop_Tutorial_SkeletonData");
            go_Temp = go_AllTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;

            go_Temp.AddComponent<SkeletonAnimation>();
            go_Temp.AddComponent<SkeletonUtility>();

            go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("weaponshop_Tutorial_SkeletonData") as SkeletonDataAsset);
            go_Temp.GetComponent<SkeletonRenderer>().Reset();
            go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 30));

            //InAppStroe
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("GameMoney_Tutorial_SkeletonData");
            go_Temp = go_AllTutorial.transform.FindChild("Tutorial_InAppStore").gameObject;

            go_Temp.AddComponent<SkeletonAnimation>();
            go_Temp.AddComponent<SkeletonUtility>();

            go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("gamemoney_Tutorial_SkeletonData") as SkeletonDataAsset);
            go_Temp.GetComponent<SkeletonRenderer>().Reset();
            go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 30));


            //ItemStore
            assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Item_Tutorial_SkeletonData");
            go_Temp = go_AllTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;

            go_Temp.AddComponent<SkeletonAnimation>();
            go_Temp.AddComponent<SkeletonUtility>();

            go_Temp.GetComponent<SkeletonRenderer>().skeletonDataAsset = (assetBundle.Load("item_Tutorial_SkeletonData") as SkeletonDataAsset);
            go_Temp.GetComponent<SkeletonRenderer>().Reset();
            go_Temp.GetComponent<SkeletonUtility>().SpawnSubRenderers((STANDARD_LAYER + 30));

            go_AllTutorial.SetActive(false);
        }
        
        //Read Completion
        callBackInitAllStore();
    }



    /// <summary>
    /// Undoes settingAllStoreSprite for each object it touched, through go_Mono's DeleteComponent
    /// and DeleteBasket, then releases five bundles. Each skeleton object loses SkeletonUtility,
    /// SkeletonAnimation, MeshRenderer and MeshFilter, and the four store objects also lose their
    /// tk2dButton. Each object's child named "Submesh 0" is unparented, deactivated and handed to
    /// DeleteBasket.
    /// </summary>
    private void removeAllStoreSprite()
    {
        GameObject go_Temp = null;

        // The tutorial root stays active for the whole teardown and is hidden again at the end,
        // returning to the inactive state firstSettingAllStore gave it.
        go_AllTutorial.SetActive(true);

        /********* Remove Texture *********/
        //Back
        for (int i = 0; i < 4; i++)
        {
            go_Temp = go_All.transform.FindChild("AllStore_Bottom_" + i).gameObject;

            // Removes what was added to each bottom strip: the tk2dSprite plus the MeshRenderer
            // and MeshFilter that carry its mesh.
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dSprite>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
        }

        go_Temp = go_All.transform.FindChild("AllStore_BackGround").gameObject;

        // SkeletonUtility is removed before SkeletonAnimation, the reverse of the order in which
        // they were added.
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());

        // The "Submesh 0" child must exist here; FindChild returns null for a missing name and
        // .gameObject would then throw.
        go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

        // Unparenting the child takes it out of the screen's hierarchy before it is deactivated
        // and handed on.
        go_Temp.transform.parent = null;
        go_Temp.gameObject.SetActive(false);
        // DeleteBasket receives the detached child; this class keeps no reference to it
        // afterwards.
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);

        //CharacterShop
        go_Temp = go_All.transform.FindChild("AllStore_CharacterStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
        // Store objects also lose their tk2dButton, so setAllStoreButton cannot be used again
        // until the sprites are rebuilt.
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dButton>());

        go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

        go_Temp.transform.parent = null;
        go_Temp.gameObject.SetActive(false);
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);

        //InApp
        go_Temp = go_All.transform.FindChild("AllStore_InAppStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dButton>());

        go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

        go_Temp.transform.parent = null;
        go_Temp.gameObject.SetActive(false);
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);

        //ItemStore
        go_Temp = go_All.transform.FindChild("AllStore_ItemStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dButton>());

        go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

        go_Temp.transform.parent = null;
        go_Temp.gameObject.SetActive(false);
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);

        //Weapon
        go_Temp = go_All.transform.FindChild("AllStore_WeaponStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<tk2dButton>());

        go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

        go_Temp.transform.parent = null;
        go_Temp.gameObject.SetActive(false);
        go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);


        //Tutorial

        //character
        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_CharacterStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());

        // If tutorial 7 was already done, no tutorial skeleton was built; when the object has no
        // children, nothing is detached here.
        if (go_Temp.transform.childCount != 0)
        {
            go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

            go_Temp.transform.parent = null;
            go_Temp.gameObject.SetActive(false);
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);
        }

        //weapon
        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_WeaponStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());

        if (go_Temp.transform.childCount != 0)
        {
            go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

            go_Temp.transform.parent = null;
            go_Temp.gameObject.SetActive(false);
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);
        }

        //inapp
        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_InAppStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());

        if (go_Temp.transform.childCount != 0)
        {
            go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

            go_Temp.transform.parent = null;
            go_Temp.gameObject.SetActive(false);
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);
        }

        //item
        go_Temp = go_AllTutorial.transform.FindChild("Tutorial_ItemStore").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Temp.GetComponent<MeshFilter>());

        if (go_Temp.transform.childCount != 0)
        {
            go_Temp = go_Temp.transform.FindChild("Submesh 0").gameObject;

            go_Temp.transform.parent = null;
            go_Temp.gameObject.SetActive(false);
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Temp);
        }

        // Hides the tutorial layer again now that its children have been stripped.
        go_AllTutorial.SetActive(false);

        // Releases the five skeleton bundles of the store screen by the same names used to fetch
        // them in settingAllStoreSprite.
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("CharacterShop_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("GameMoney_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ItemShop_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("WeaponShop_SkeletonData");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("Shop_BackGround_SkeletonData");
    }
}
