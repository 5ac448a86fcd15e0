/*
 * Runs the loading screen found under UI_Loading by starting iTween animations whose start and
 * completion callbacks are method names sent to the Mono_Out object, so those names decide which
 * step follows which. A regular load goes through startLoading, then the panel slide, the looping
 * hand swing and the effect. endLoading then slides the panels out, and fadeOutEndLoading fades
 * the black cover and finally sends the stored methodName. The first load stores "N" in
 * methodName, which makes offLoadingEffect choose firstEndLoading instead. The black curtain
 * methods are a separate set that slide two halves in and out, and setLoadingBlack resets them
 * without animation.
 */
using System.Collections;
using UnityEngine;

public class LoadingManager {
    private const int   STANDARD_LAYER              = 10000;
    /// <summary>
    /// Length in seconds of each panel slide and of the scale tweens on go_Mono.
    /// </summary>
    private const float	LOADING_ANIMATION_TIME	    = 2.0f;
    /// <summary>
    /// Seconds that endLoading keeps the panels closed before sliding them out.
    /// </summary>
    private const float	LOADING_DELAY			    = 3.0f;

    /// <summary>
    /// Root of the loading screen, found by name; every child lookup in this class starts from
    /// here.
    /// </summary>
    private UnityEngine.GameObject  go_Load;
    /// <summary>
    /// Target of every iTween callback name in this class and of the ScaleFrom tweens.
    /// </summary>
    private UnityEngine.GameObject  go_Mono;

    private CollectionData		    collectionData;
    /// <summary>
    /// While this is true, onLoading keeps scheduling another hand swing.
    /// </summary>
    private bool                    isLoading;
    /// <summary>
    /// Stops playLoadingText from restarting a text animation until endLoadingText clears it.
    /// </summary>
    private bool                    isLoadingText;
    /// <summary>
    /// Callback name sent once a load finishes; "N" marks the first load.
    /// </summary>
    private string                  methodName;
    
    public LoadingManager()
    {
        isLoading = false;
        go_Load = GameObject.Find("UI_Loading");

        go_Load.AddComponent< DontDestroy >();

        go_Mono = GameObject.Find("Mono_Out");
        firstSettingLoadManager();

        // Moves the loading screen to the scene root, so it no longer follows its former parent's
        // transform.
        go_Load.transform.parent = null;
        
        methodName = string.Empty;
    }

    ~LoadingManager()
    {

    }
    private void firstSettingLoadManager()
    {

    }

    public void startLoading(string method)
    {
        GameObject       go_Temp        = null;
        Hashtable        hash           = new Hashtable();
        Hashtable        hash1          = new Hashtable();
        Hashtable        hash2          = new Hashtable();
        SoundManager.SharedSoundManager.PlaySFX((int)COMMONSFX_TYPE.LOADING, (int)SFX_VOLUME.TITLE);
        methodName      = method;

        {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
            go_Temp = go_Temp.transform.FindChild("Hand").gameObject;
            // Puts the hand back to zero rotation so each load's swing starts from the same angle.
            go_Temp.transform.eulerAngles = new Vector3(0f, 0f, 0f);

            go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
            go_Temp.SetActive(true);

            hash.Add("islocal", true);
            hash.Add("x", -274);
            hash.Add("time", LOADING_ANIMATION_TIME);
            hash.Add("oncompletetarget", go_Mono);
            // When the left panel arrives, OnLoading on go_Mono starts the hand swing loop.
            hash.Add("oncomplete", "OnLoading");
            hash.Add("easetype", iTween.EaseType.easeInExpo);
            iTween.MoveTo(go_Temp, hash);
        }
        {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
            go_Temp.SetActive(true);

            hash1.Add("islocal", true);
            hash1.Add("x", 203);
            hash1.Add("time", LOADING_ANIMATION_TIME);
            hash1.Add("easetype", iTween.EaseType.easeInExpo);
            iTween.MoveTo(go_Temp, hash1);
        }
        {
            hash2.Add("islocal", true);
            hash2.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
            hash2.Add("time", LOADING_ANIMATION_TIME);
            hash2.Add("oncomplete", "PlayLoadingEffect");
            hash2.Add("oncompletetarget", go_Mono);
            // Scales go_Mono up from 0.9 over the same 2 seconds as the slide, and its completion
            // sends PlayLoadingEffect at about the moment the panels arrive.
            iTween.ScaleFrom(go_Mono, hash2);
        }
        
        // Set after the tweens are scheduled, which is 2 seconds before their first callback, so
        // OnLoading finds it true.
        setIsLoading(true);
    }

    public void endLoading(string method)
    {
        GameObject       go_Temp        = null;
        tk2dSprite        tk2dSprite     = null;
        Hashtable        hash           = new Hashtable();
        Hashtable        hash1          = new Hashtable();

        // Replaces the name stored by startLoading; fadeOutEndLoading sends whatever is stored
        // here.
        methodName      = method;
        
        {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Black").gameObject;
            tk2dSprite = go_Temp.GetComponent<tk2dSprite>();
            // Makes the black cover fully opaque so it hides the scene while the panels move away;
            // fadeOutEndLoading later fades it out.
            tk2dSprite.color = new Color(tk2dSprite.color.r, tk2dSprite.color.g, tk2dSprite.color.b, 1.0f);
            
            go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
            go_Temp.SetActive(true);
            
            // The panels wait 3 seconds and then slide out over 2, so they are gone 5 seconds
            // after this call.
            hash.Add("delay", LOADING_DELAY);
            hash.Add("islocal", true);
            hash.Add("x", -867);
            hash.Add("time", LOADING_ANIMATION_TIME);
            hash.Add("onstart", "EndLoadingText");
            hash.Add("onstartparams", false);
            hash.Add("onstarttarget", go_Mono);
            hash.Add("oncompletetarget", go_Mono);
            hash.Add("oncompleteparams", false);
            // Sends false to SetIsLoading when the left panel has left; if that reaches
            // setIsLoading, the next onLoading call resets the hand instead of swinging it again.
            hash.Add("oncomplete", "SetIsLoading");
            iTween.MoveTo(go_Temp, hash);
        }
        {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
            go_Temp.SetActive(true);

            hash1.Add("delay", LOADING_DELAY);
            hash1.Add("islocal", true);
            hash1.Add("x", 932);
            hash1.Add("time", LOADING_ANIMATION_TIME);
            hash1.Add("oncompletetarget", go_Mono);
            // The right panel's arrival sends FadeOutEndLoading, the last visible step of a
            // regular load.
            hash1.Add("oncomplete", "FadeOutEndLoading");
            iTween.MoveTo(go_Temp, hash1);
        }
    }

    /// <summary>
    /// Hides both panels, fades the black cover to transparent in 0.15 seconds, and then sends the
    /// stored methodName to go_Mono, passing control back to the step that asked for the load.
    /// </summary>
    public void fadeOutEndLoading()
    {
        GameObject       go_Temp        = null;
        Hashtable        hash           = new Hashtable();

        go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
        go_Temp.SetActive(false);

        go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
        go_Temp.SetActive(false);

        go_Temp = go_Load.transform.FindChild("UI_Loading_Black").gameObject;
        hash.Add("islocal", true);
        hash.Add("tk2dalpha", 0.0f);
        hash.Add("time", 0.15f);
        hash.Add("oncomplete", methodName);
        hash.Add("oncompletetarget", go_Mono);
        iTween.tk2dColorTo(go_Temp, hash);        
    }

    /// <summary>
    /// Slides the two black halves to x 0 in 1.2 seconds at full opacity, starting from wherever
    /// they are. Only the left half's tween sends the caller's method, when that half arrives.
    /// </summary>
    public void startLoadingBlack(string method)
    {
        GameObject                  go_Temp        = null;
        tk2dClippedSprite           tk2dSprite     = null;
        Hashtable                   hash           = new Hashtable();
        Hashtable                   hash1          = new Hashtable();

        Debug.Log("load black " + method);

        go_Temp = go_Load.transform.FindChild("Loading_Black_Left").gameObject;
        tk2dSprite = go_Temp.GetComponent<tk2dClippedSprite>();
        tk2dSprite.color = new Color(tk2dSprite.color.r, tk2dSprite.color.g, tk2dSprite.color.b, 1.0f);
        go_Temp.SetActive(true);

        hash.Add("islocal", true);
        hash.Add("x", 0);
        hash.Add("time", 1.2f);
        hash.Add("oncompletetarget", go_Mono);
        hash.Add("oncomplete", method);
        hash.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash);

        go_Temp = go_Load.transform.FindChild("Loading_Black_Right").gameObject;
        tk2dSprite = go_Temp.GetComponent<tk2dClippedSprite>();
        tk2dSprite.color = new Color(tk2dSprite.color.r, tk2dSprite.color.g, tk2dSprite.color.b, 1.0f);
        go_Temp.SetActive(true);

        hash1.Add("islocal", true);
        hash1.Add("x", 0);
        hash1.Add("time", 1.2f);
        hash1.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash1);
    }

    /// <summary>
    /// The same curtain as startLoadingBlack, but both halves are 70 percent opaque, so the scene
    /// shows through.
    /// </summary>
    public void startLoadingBlackAlpha(string method)
    {
        GameObject                  go_Temp = null;
        tk2dClippedSprite           tk2dSprite = null;
        Hashtable                   hash = new Hashtable();
        Hashtable                   hash1 = new Hashtable();

        go_Temp = go_Load.transform.FindChild("Loading_Black_Left").gameObject;
        tk2dSprite = go_Temp.GetComponent<tk2dClippedSprite>();
        tk2dSprite.color = new Color(tk2dSprite.color.r, tk2dSprite.color.g, tk2dSprite.color.b, 0.7f);
        go_Temp.SetActive(true);

        hash.Add("islocal", true);
        hash.Add("x", 0);
        hash.Add("time", 1.2f);
        hash.Add("oncompletetarget", go_Mono);
        hash.Add("oncomplete", method);
        hash.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash);

        go_Temp = go_Load.transform.FindChild("Loading_Black_Right").gameObject;
        tk2dSprite = go_Temp.GetComponent<tk2dClippedSprite>();
        tk2dSprite.color = new Color(tk2dSprite.color.r, tk2dSprite.color.g, tk2dSprite.color.b, 0.7f);
        go_Temp.SetActive(true);

        hash1.Add("islocal", true);
        hash1.Add("x", 0);
        hash1.Add("time", 1.2f);
        hash1.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash1);
    }

	/// <summary>
	/// Slides the black halves out to x -1136 and 1136, the same off-screen spots that
	/// setLoadingBlack uses, and then sends the caller's method from the left half.
	/// </summary>
	public void endLoadingBlack(string method)
    {
        GameObject      go_Temp = null;
        Hashtable       hash = new Hashtable();
        Hashtable       hash1 = new Hashtable();

        go_Temp = go_Load.transform.FindChild("Loading_Black_Left").gameObject;
        go_Temp.SetActive(true);

        hash.Add("islocal", true);
        hash.Add("x", -1136);
        hash.Add("time", 1.2f);
        hash.Add("oncompletetarget", go_Mono);
        hash.Add("oncomplete", method);
        hash.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash);

        go_Temp = go_Load.transform.FindChild("Loading_Black_Right").gameObject;

        hash1.Add("islocal", true);
        hash1.Add("x", 1136);
        hash1.Add("time", 1.2f);
        hash1.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash1);
    }

    /// <summary>
    /// Puts both black halves off screen at once, hides them and passes their iTween components to
    /// DeleteComponent. It then clears any loading text. This resets the curtain without animation.
    /// </summary>
    public void setLoadingBlack()
    {
        GameObject      go_Temp = null;

        go_Temp = go_Load.transform.FindChild("Loading_Black_Left").gameObject;
        go_Temp.transform.localPosition = new Vector3(-1136.0f, 0.0f, 0.0f);
        go_Temp.SetActive(false);
        go_Mono.GetComponent< DeleteComponent >().DeleteObjectComponent(go_Temp.GetComponent< iTween >());

        go_Temp = go_Load.transform.FindChild("Loading_Black_Right").gameObject;
        go_Temp.transform.localPosition = new Vector3(1136.0f, 0.0f, 0.0f);
        go_Temp.SetActive(false);
        go_Mono.GetComponent< DeleteComponent >().DeleteObjectComponent(go_Temp.GetComponent< iTween >());

        endLoadingText();
    }
    
    /// <summary>
    /// Reached through the OnLoading callback. While isLoading is true, each call turns the hand 6
    /// degrees further with an elastic ease over 1 second and schedules itself again, so the swing
    /// repeats until the flag is cleared.
    /// </summary>
    public void onLoading()
    {
        GameObject      go_Temp = null;
        Hashtable       hash = new Hashtable();

        if (isLoading) {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
            go_Temp = go_Temp.transform.FindChild("Hand").gameObject;
            
            hash.Add("islocal", true);
            // The target is relative to the current angle, so from 0 the hand goes to -6, and the
            // next pass goes 6 degrees beyond that.
            hash.Add("z", go_Temp.transform.eulerAngles.z - 6f);
            hash.Add("easetype", iTween.EaseType.easeOutElastic);
            hash.Add("time", 1.0f);
            hash.Add("oncompletetarget", go_Mono);
            hash.Add("oncomplete", "OnLoading");
            iTween.RotateTo(go_Temp, hash);        
        } else {
            go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
            go_Temp = go_Temp.transform.FindChild("Hand").gameObject;
            // Once loading has stopped, the hand goes straight back to zero and no further swing
            // is scheduled.
            go_Temp.transform.eulerAngles = new Vector3 (0f, 0f, 0f);
        }
    }

    public void setIsLoading(bool value)
    {
        isLoading = value;
    }

    /// <summary>
    /// Shows the effect object and plays its "close" clip once. GameManager's EndLoadingEffectEvent
    /// runs when the clip ends, while InitTip is called right away.
    /// </summary>
    public void playLoadingEffect()
    {
        GameObject          go_Temp             = null;

        SkeletonAnimation   skeletonAnimation   = null;

        go_Temp = go_Load.transform.FindChild("UI_Loading_Effect").gameObject;
        go_Temp.SetActive(true);

        skeletonAnimation = go_Temp.GetComponent< SkeletonAnimation >();
        skeletonAnimation.state.SetAnimation(0, "close", false);
        // Removing the handler before adding it leaves exactly one subscription, so repeated loads
        // do not run EndLoadingEffectEvent more than once per clip end.
        skeletonAnimation.state.End -= new Spine.AnimationState.StartEndDelegate(GameManager.SharedGameManager.EndLoadingEffectEvent);
        skeletonAnimation.state.End += new Spine.AnimationState.StartEndDelegate(GameManager.SharedGameManager.EndLoadingEffectEvent);
    		
    	GameManager.SharedGameManager.InitTip();
    }

    /// <summary>
    /// Hides the effect and chooses how the load ends. With "N" stored it goes straight to
    /// firstEndLoading. Otherwise it scales go_Mono from 0.9 and sends the stored methodName as
    /// that tween starts.
    /// </summary>
    public void offLoadingEffect()
    {
        GameObject          go_Temp         = null;
        Hashtable           hash            = new Hashtable();

        go_Temp = go_Load.transform.FindChild("UI_Loading_Effect").gameObject;
        go_Temp.SetActive(false);

        // firstStartLoading stores "N", which sends this call down the first-load path.
        if (methodName == "N") {
            firstEndLoading();
        } else {
            hash.Add("islocal", true);
            hash.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
            hash.Add("time", LOADING_ANIMATION_TIME);
            hash.Add("onstart", methodName);
            hash.Add("onstarttarget", go_Mono);
            iTween.ScaleFrom(go_Mono, hash);
        }
    }

    /// <summary>
    /// Shows UI_&lt;value&gt;_Text with a looping animation. "Loading" selects UI_Loading_Text and
    /// "DataDownLoading" selects UI_DataDownLoading_Text, the two objects that endLoadingText
    /// hides. A call made while a text is already showing does nothing.
    /// </summary>
    public void playLoadingText(string value)
    {
        GameObject          go_Temp                 = null;
        SkeletonAnimation   skeletonAnimation       = null;

        if (isLoadingText) {

        } else {
            isLoadingText = true;
            go_Temp = go_Load.transform.FindChild("UI_" + value + "_Text").gameObject;
            go_Temp.SetActive(true);

            skeletonAnimation = go_Temp.GetComponent< SkeletonAnimation >();
            skeletonAnimation.state.SetAnimation(0, "animation", true);
        }
    }

    /// <summary>
    /// Clears the text guard so playLoadingText can run again, hides both text objects whichever
    /// was shown, and ends the tip through GameManager.
    /// </summary>
    public void endLoadingText()
    {
        GameObject      go_Temp     = null;
        isLoadingText = false;

        go_Temp = go_Load.transform.FindChild("UI_Loading_Text").gameObject;
        go_Temp.SetActive(false);

        go_Temp = go_Load.transform.FindChild("UI_DataDownLoading_Text").gameObject;
        go_Temp.SetActive(false);

		GameManager.SharedGameManager.EndTip();
    }

/************************************************************첫 로딩*********************************************************************/
    public void firstStartLoading()
    {
        GameObject          go_Temp         = null;
        Hashtable           hash            = new Hashtable();
        Hashtable           hash1           = new Hashtable();

        // The first load raises the whole screen to y 2, and firstCompleteLoading puts it back to
        // 0.
        go_Load.transform.localPosition = new Vector3(go_Load.transform.localPosition.x, 2.0f, 0.0f);

        methodName = "N";

        go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
        go_Temp.SetActive(true);

        hash.Add("islocal", true);
        hash.Add("x", -274);
        hash.Add("time", LOADING_ANIMATION_TIME);
        hash.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash);

        go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
        go_Temp.SetActive(true);

        hash1.Add("islocal", true);
        hash1.Add("x", 203);
        hash1.Add("time", LOADING_ANIMATION_TIME);
        // Unlike startLoading, no hand swing starts here, and the effect is triggered by the right
        // panel's arrival instead of by a scale tween on go_Mono.
        hash1.Add("oncomplete", "PlayLoadingEffect");
        hash1.Add("oncompletetarget", go_Mono);
        hash1.Add("easetype", iTween.EaseType.easeInExpo);
        iTween.MoveTo(go_Temp, hash1);
    }

    /// <summary>
    /// Slides the panels out with no delay. EndLoadingText is sent as the left panel starts moving,
    /// and FirstCompleteLoading once it has gone.
    /// </summary>
    public void firstEndLoading()
    {
        GameObject          go_Temp         = null;
        tk2dSprite            tk2dSprite      = null;
        Hashtable           hash            = new Hashtable();
        Hashtable           hash1           = new Hashtable();

        go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
        go_Temp.SetActive(true);

        hash.Add("islocal", true);
        hash.Add("x", -867);
        hash.Add("time", LOADING_ANIMATION_TIME);
        hash.Add("onstart", "EndLoadingText");
        hash.Add("onstartparams", false);
        hash.Add("onstarttarget", go_Mono);
        hash.Add("oncompletetarget", go_Mono);
        hash.Add("oncomplete", "FirstCompleteLoading");
        iTween.MoveTo(go_Temp, hash);

        go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
        go_Temp.SetActive(true);

        hash1.Add("islocal", true);
        hash1.Add("x", 932);
        hash1.Add("time", LOADING_ANIMATION_TIME);
        iTween.MoveTo(go_Temp, hash1);
    }

    /// <summary>
    /// Last step of the first load: hides both panels and returns the screen to y 0, undoing the
    /// raise from firstStartLoading.
    /// </summary>
    public void firstCompleteLoading()
    {
        GameObject          go_Temp             = null;

        go_Temp = go_Load.transform.FindChild("UI_Loading_Left").gameObject;
        go_Temp.SetActive(false);

        go_Temp = go_Load.transform.FindChild("UI_Loading_Right").gameObject;
        go_Temp.SetActive(false);

        go_Load.transform.localPosition = new Vector3(go_Load.transform.localPosition.x, 0.0f, 0.0f);
    }

    /// <summary>
    /// Overload with the tk2dSpriteAnimator completion signature. It hides Loading_Effect_Left and
    /// then ends the load the same two ways as the public offLoadingEffect.
    /// </summary>
    private void offLoadingEffect(tk2dSpriteAnimator sprite, tk2dSpriteAnimationClip clip)
    {
        GameObject          go_Temp             = null;
        Hashtable           hash                = new Hashtable();

        go_Temp = go_Load.transform.FindChild("Loading_Effect_Left").gameObject;
        go_Temp.SetActive(false);

        if (methodName == "N") {
            firstEndLoading();
        } else {
            hash.Add("islocal", true);
            hash.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
            hash.Add("time", LOADING_ANIMATION_TIME);
            hash.Add("onstart", methodName);
            hash.Add("onstarttarget", go_Mono);
            iTween.ScaleFrom(go_Mono, hash);
        }
    }
}
