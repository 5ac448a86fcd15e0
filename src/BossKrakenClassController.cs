/*
 * Animates one kraken part attacking the mahjong board. setupAnimation parks it 1000 units right
 * of its placed local position and starts startAnimation, which slides it back, plays the Spine
 * start animation, then loops wait, plays a sound and shakes the board layers. hitAction and
 * completeAction overlay sick on track 1. completeAction also slides the part off its entry side
 * and then reports UIndex to the attack skill. Subclasses override setupAnimation to enter from
 * the left.
 */
using UnityEngine;
using System.Collections;

public class BossKrakenClassController : MonoBehaviour 
{
    protected Vector3 bPos_;
    protected SkeletonAnimation skeletonAnimation;
    /// <summary>
    /// Entry side; completeAction leaves the same way, moving +1000 when true and -1000 when false.
    /// </summary>
    protected bool isRight;
    public bool IsCompelete;
    public int UIndex;
    protected AbstractBossSkill bossSkill_;
    private float hitMoveValue = 50;

    public virtual void setupAnimation(int uIdx, AbstractBossSkill bossSkill)
    {
        bossSkill_ = bossSkill;
        skeletonAnimation = GetComponent<SkeletonAnimation>();
        isRight = true;
        IsCompelete = false;
        UIndex = uIdx;
        bPos_ = transform.localPosition;
        transform.localPosition = new Vector3(bPos_.x + 1000, bPos_.y, bPos_.z);

        StartCoroutine(startAnimation());
    }

    /// <summary>
    /// The 0.2 s slide-in runs while the coroutine waits 0.1 s, plays the sound and waits another
    /// 0.1 s, so the shake starts as the slide ends.
    /// </summary>
    public virtual IEnumerator startAnimation()
    {
        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("islocal",true);
        moveToHash.Add("x",bPos_.x);
        moveToHash.Add("time",0.2f);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        iTween.MoveTo(this.gameObject,moveToHash);
        
        skeletonAnimation.state.SetAnimation(0,"start",false);
        skeletonAnimation.state.AddAnimation(0,"wait",true,0);

        yield return new WaitForSeconds(0.1f);
        SoundManager.SharedSoundManager.PlaySFX(4, 49, 0, 1f);
        yield return new WaitForSeconds(0.1f);

        shakeMahjongLayerController();
        
        yield return null;
    }

    /// <summary>
    /// Shakes every object tagged MahjongLayerTag in world space; if none is found, nothing
    /// happens.
    /// </summary>
    public virtual void shakeMahjongLayerController()
    {
        GameObject[] gos = GameObject.FindGameObjectsWithTag("MahjongLayerTag");

        foreach (GameObject go in gos)
        {
            shakeMahjongLayer(go);
        }

    }

    public virtual void shakeMahjongLayer(GameObject layer)
    {
            Hashtable moveToHash = new Hashtable();
            moveToHash.Add("islocal",false);
            moveToHash.Add("x",0.03f);
            moveToHash.Add("time",0.5f);
            iTween.ShakePosition(layer,moveToHash);
    }
    
    public virtual void hitAction()
    {
        // Track 1 plays over the looping wait on track 0, so sick runs once without stopping the
        // wait loop.
        skeletonAnimation.state.SetAnimation(1,"sick",false);
    }
    
    public virtual void completeAction(KrakenAttackSkill skill)
    {
        IsCompelete = true;
        
        skeletonAnimation.state.SetAnimation(1,"sick",true);
        
        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("islocal",true);
        
        if (isRight)
        {
            moveToHash.Add("x",transform.localPosition.x+1000);
        }
        else
        {
            moveToHash.Add("x",transform.localPosition.x-1000);
        }
        moveToHash.Add("time",0.2f);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        
        moveToHash.Add("oncomplete","completeActionOnComplete");
        moveToHash.Add("oncompletetarget",this.gameObject);
        // The skill is passed as the completion parameter, so completeActionOnComplete receives it
        // and calls completeLegAction with this part's UIndex.
        moveToHash.Add("oncompleteparams",skill);
        iTween.MoveTo(this.gameObject,moveToHash);
    }

    public virtual void completeActionOnComplete(KrakenAttackSkill skill)
    {
        skill.completeLegAction(UIndex);
    }
}
