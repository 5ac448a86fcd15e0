/*
 * Runs a timed gauge popup. It builds the gauge's sprites and Spine effect from asset bundles,
 * fills a clipped bar over three seconds, plays a success or failure effect, turns on a button,
 * and later hides or tears the parts down. Calls must come in order: firstSettingStoreGage finds
 * the root and the Mono_Out object, setStoreGageSprite adds the components, and initStoreGage
 * starts a run and records the result and a callback name. After that the bar tween's completion
 * message goes to Mono_Out, and endStoreGageEffect sends the recorded callback name there too.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class StoreGage {

    /// <summary>
    /// Sorting order of the bar sprite; the other parts sit around it, from -3010 for the
    /// background to -2970 for the icon.
    /// </summary>
    private const int STANDARD_LAYER = -3000;

    /// <summary>
    /// Root of the gauge UI, found by name; every other method dereferences it, so
    /// firstSettingStoreGage must run before them.
    /// </summary>
    private GameObject go_StoreGage;
    /// <summary>
    /// Receives the tween completion messages and holds the DeleteComponent and DeleteBasket
    /// components used during teardown.
    /// </summary>
    private GameObject go_Mono;

    /// <summary>
    /// Message name sent to go_Mono when the scale tween in endStoreGageEffect finishes; set by
    /// initStoreGage.
    /// </summary>
    private string methodName;
    /// <summary>
    /// Result of the current run; initStoreGageButton shows the icon only when it equals "success".
    /// </summary>
    private string resultStatus;

    private static Dictionary<string, int> ux;

    public StoreGage() {}
    ~StoreGage() {}

    public void setStoreGageSprite()
    {
        settingStoreGageSprite();
    }

    public void removeStoreGageSprite()
    {
        removingStoreGageSprite();
    }

    public void firstSettingStoreGage()
    {
        go_StoreGage = GameObject.Find("UI_StoreGage");
        // Hidden at once so the gauge stays off screen until initStoreGage activates it.
        go_StoreGage.SetActive(false);

        go_Mono = GameObject.Find("Mono_Out");
    }

    /// <summary>
    /// Starts one run: it stores result and method for later calls, sets the icon sprite by name,
    /// hides the icon and label until the result is shown, then empties the bar and tweens it full.
    /// Needs setStoreGageSprite to have added the icon sprite, label animation and clipped sprite
    /// first, or the GetComponent lookups here find nothing.
    /// </summary>
    public void initStoreGage( string result, string method, string sprite )
    {
        GameObject obj_storeGage = null;
        tk2dSprite tk2d_sprite = null;
        tk2dClippedSprite cs = null;
        Hashtable hash = new Hashtable();

        methodName = method;
        resultStatus = result;

        go_StoreGage.SetActive(true);

        #region Header Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Icon").gameObject;

        tk2d_sprite = obj_storeGage.GetComponent<tk2dSprite>();
        tk2d_sprite.SetSprite(sprite);

        obj_storeGage.SetActive(false);
        #endregion

        #region Body Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Label").gameObject;

        // Clears any effect state left from a previous run before the label is hidden.
        obj_storeGage.GetComponent<SkeletonAnimation>().Reset();

        obj_storeGage.SetActive(false);
        #endregion

        #region Gage Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Gage").gameObject;

        cs = obj_storeGage.GetComponent<tk2dClippedSprite>();
        // Keeps x, y and height but sets width to 0, so the bar shows nothing and every run fills
        // from empty.
        cs.ClipRect = new Rect(cs.ClipRect.x, cs.ClipRect.y, 0.0f, cs.ClipRect.height);
        #endregion

        // The clip width grows from 0 to 1.0 over 3 seconds with easeOutCubic, moving fast at
        // first and slowing near full.
        hash.Add("tk2dwidth", 1.0f);
        hash.Add("easetype", iTween.EaseType.easeOutCubic);
        hash.Add("time", 3.0f);

        // When the fill ends, the message ResultStoreGage is sent to go_Mono with the result
        // string as its argument.
        hash.Add("oncomplete", "ResultStoreGage");
        hash.Add("oncompletetarget", go_Mono);
        hash.Add("oncompleteparams", result);

        iTween.tk2dClippedTo( obj_storeGage, hash );
    }

    /// <summary>
    /// Shows the label and plays a one-shot start animation on track 0, with its loop queued to
    /// follow with no delay. A result other than "success" or "failed" leaves the label visible
    /// with no new animation set.
    /// </summary>
    public void resultStoreGage( string result )
    {
        GameObject obj_storeGage = null;
        SkeletonAnimation sa_storeGage = null;  

        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Label").gameObject;
        obj_storeGage.SetActive(true);

        sa_storeGage = obj_storeGage.GetComponent<SkeletonAnimation>();

        switch( result )
        {
            case "success":
                SoundManager.SharedSoundManager.PlayBGM( 1, 10 );
                sa_storeGage.state.SetAnimation( 0, "success_eff_start", false );
                sa_storeGage.state.AddAnimation( 0, "success_eff_loop", true, 0 );
                break;

            case "failed":
                sa_storeGage.state.SetAnimation( 0, "failed_eff_start", false );
                sa_storeGage.state.AddAnimation( 0, "failed_eff_loop", true, 0 );
                break;
        }

        // Hooks the game manager's button event to the animation state's End event.
        sa_storeGage.state.End += new Spine.AnimationState.StartEndDelegate(GameManager.SharedGameManager.InitStoreGageButtonEvent);
    }

    /// <summary>
    /// Plays a short pop on go_Mono, scaling it from 0.9 back to its local scale in 0.06 seconds,
    /// then sends the recorded methodName to go_Mono. The button is switched off right away, before
    /// the tween ends.
    /// </summary>
    public void endStoreGageEffect()
    {
        Hashtable hash = new Hashtable();

        hash.Add( "islocal", true );
        hash.Add( "scale", new Vector3( 0.9f, 0.9f, 0.9f ) );
        hash.Add( "time", 0.06f );
        hash.Add( "oncomplete", methodName );
        hash.Add( "oncompletetarget", go_Mono );

        iTween.ScaleFrom( go_Mono, hash );

        go_StoreGage.GetComponent<StoreGage_Mono>().SetStoreGageButton(false);
    }

    public void initStoreGageButton()
    {
        if( resultStatus == "success" )
        {
            // The icon was hidden by initStoreGage and comes back only after a success.
            go_StoreGage.transform.FindChild("StoreGage_Icon").gameObject.SetActive(true);
        }

        go_StoreGage.GetComponent<StoreGage_Mono>().SetStoreGageButton(true);
    }

    public void completeStoreGage()
    {
        go_StoreGage.SetActive(false);
    }

    /// <summary>
    /// Builds the gauge parts once. The background gets a sorting order; the gage, bar and icon get
    /// new sprites from the StoreGageCollection bundle; the label gets a Spine skeleton from its
    /// own bundle. Back to front the order is background -3010, bar -3000, gage -2990, effect
    /// -2980, icon -2970.
    /// </summary>
    void settingStoreGageSprite()
    {
        GameObject obj_storeGage = null;
        tk2dSprite tk2d_sprite = null;
        tk2dClippedSprite cs = null;
        AssetBundle ab = null;

        // Active while components are added and built, then hidden again at the end of this
        // method.
        go_StoreGage.SetActive(true);

        #region Body Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_BG").gameObject;

        tk2d_sprite = obj_storeGage.GetComponent<tk2dSprite>();
        tk2d_sprite.SortingOrder = -3010;
        tk2d_sprite.Build();
        #endregion

        //StoreGageCollection 에셋번들 급파.
        ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreGageCollection");

        #region Gage Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Gage").gameObject;

        obj_storeGage.AddComponent<tk2dClippedSprite>();
        cs = obj_storeGage.GetComponent<tk2dClippedSprite>();
        cs.Collection = ( ab.Load("StoreGageCollection") as GameObject ).GetComponent<tk2dSpriteCollectionData>();
        cs.SetSprite("time-gage");
        cs.SortingOrder = -2990;
        cs.Build();
        #endregion

        #region Bar Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Bar").gameObject;

        obj_storeGage.AddComponent<tk2dSprite>();
        tk2d_sprite = obj_storeGage.GetComponent<tk2dSprite>();
        tk2d_sprite.Collection = ( ab.Load("StoreGageCollection") as GameObject ).GetComponent<tk2dSpriteCollectionData>();
        tk2d_sprite.SetSprite("time-gagebar");
        tk2d_sprite.SortingOrder = STANDARD_LAYER;
        tk2d_sprite.Build();
        #endregion

        #region Icon Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Icon").gameObject;

        obj_storeGage.AddComponent<tk2dSprite>();
        tk2d_sprite = obj_storeGage.GetComponent<tk2dSprite>();
        // The icon gets a collection but no sprite here; initStoreGage picks the sprite for each
        // run.
        tk2d_sprite.Collection = ( ab.Load("StoreGageCollection") as GameObject ).GetComponent<tk2dSpriteCollectionData>();
        tk2d_sprite.SortingOrder = -2970;
        tk2d_sprite.Build();
        #endregion

        //StoreGage_Effect_SkeletonData 에셋번들 급파.
        ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("StoreGage_Effect_SkeletonData");

        #region Effect Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Label").gameObject;

        obj_storeGage.AddComponent<SkeletonAnimation>();
        obj_storeGage.AddComponent<SkeletonUtility>();
        obj_storeGage.GetComponent<SkeletonRenderer>().skeletonDataAsset = ( ab.Load( "StoreGage_Effect_SkeletonData" ) as SkeletonDataAsset );
        // Reset runs after the data asset is assigned so the renderer sets itself up from that
        // skeleton.
        obj_storeGage.GetComponent<SkeletonRenderer>().Reset();
        // The effect's sub-renderers use -2980, which draws them between the gage and the icon.
        obj_storeGage.GetComponent<SkeletonUtility>().SpawnSubRenderers( -2980 );
        #endregion

        go_StoreGage.SetActive(false);
    }

    /// <summary>
    /// Undoes setStoreGageSprite by removing the sprite or skeleton, renderer and mesh components
    /// from the gage, bar, icon and label through go_Mono's DeleteComponent. The background keeps
    /// its components, because setup only adjusted them and did not add them.
    /// </summary>
    void removingStoreGageSprite()
    {
        GameObject obj_storeGage = null;
    
        #region Gage RemovingSetting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Gage").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<tk2dClippedSprite>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshRenderer>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshFilter>() );
        #endregion

        #region Bar RemovingSetting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Bar").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<tk2dSprite>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshRenderer>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshFilter>() );
        #endregion

        #region Icon Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Icon").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<tk2dSprite>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshRenderer>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshFilter>() );
        #endregion

        #region Effect Setting
        obj_storeGage = go_StoreGage.transform.FindChild("StoreGage_Label").gameObject;

        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<SkeletonUtility>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<SkeletonAnimation>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshRenderer>() );
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent( obj_storeGage.GetComponent<MeshFilter>() );

        // The label's "Submesh 0" child is hidden and detached from the hierarchy before it is
        // handed to the DeleteBasket.
        obj_storeGage = obj_storeGage.transform.FindChild("Submesh 0").gameObject;
        obj_storeGage.SetActive(false);

        obj_storeGage.transform.parent = null;
        go_Mono.GetComponent<DeleteBasket>().AddBasket( obj_storeGage );
        #endregion
    }
}
