/*
 * Makes a mahjong sprite blink at random intervals. After initSkillPhantomMahjongClass, Update
 * waits from 4 to just under 8 seconds, fades alpha to 0.5 over 0.4 s and draws a new interval.
 * The completion callback then fades alpha back to 1.
 */
using UnityEngine;
using System.Collections;

public class SkillPhantomMahjongClass : MonoBehaviour 
{
    private bool isStart;

    private float timeValue_;

    private float timeCheck_;
  
    public void initSkillPhantomMahjongClass()
    {
        timeValue_ = makeTime();
        timeCheck_ = Time.time + timeValue_;
        isStart = true;
    }

	void Start () 
    {
	    
	}

    // Update is called once per frame
    void Update ()
    {
        if (isStart)
        {
            if (Time.time > timeCheck_)
            {
                timeValue_ = makeTime();
                timeCheck_ = Time.time + timeValue_;
                blinkSprite();
            }
        }
    }

    public void blinkSprite()
    {
        Color c = gameObject.GetComponent<tk2dSprite>().color;

        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("tk2dcolor",new Color(c.r,c.g,c.b,0.5f));
        moveToHash.Add("time",0.4f);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        moveToHash.Add("oncomplete","blinkSpriteOnComplete");
        moveToHash.Add("oncompletetarget",gameObject);
        moveToHash.Add("oncompleteparams",gameObject);
        iTween.tk2dColorTo(gameObject, moveToHash);
    }

    public void blinkSpriteOnComplete()
    {
        // The colour read here already has the lowered alpha, so only its rgb is kept.
        Color c = gameObject.GetComponent<tk2dSprite>().color;

        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("tk2dcolor",new Color(c.r,c.g,c.b,1));
        moveToHash.Add("time",0.4f);
        moveToHash.Add("easetype",iTween.EaseType.linear);

        iTween.tk2dColorTo(gameObject, moveToHash);
        
    }

    /// <summary>
    /// A value from 0 to 9999 times 0.0001 gives 0 to 0.9999, which is added to a whole number from
    /// 4 to 7. For example, 5000 and 6 give 6.5 seconds.
    /// </summary>
    public float makeTime()
    {
        int randomTime = UnityEngine.Random.Range(0,10000);
        double minSpriteTimeValue = 0.0001*randomTime;
        int randomSecendMin= UnityEngine.Random.Range(4,8);
        float realSpriteTimeValue = randomSecendMin+(float)minSpriteTimeValue;
        return realSpriteTimeValue;
    }

}
