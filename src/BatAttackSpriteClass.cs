/*
 * Drives one bat sprite through repeated swoops onto a mahjong point and back out to a random
 * point off to the side. MotherGameObject must be set before setupBatSprite, and setupBatSprite
 * must run before commingBat, since it stores the skill, the mother object's sorting order and
 * both points. commingBat and flyingBat start iTween moves whose named completion callbacks set
 * the isWait or isFly flag. Update watches those flags and their deadlines to start the next leg.
 * After maxFlyCount_ departures, or after one flyingBatDestroy, the mother object is hidden and
 * isDestroySprite turns true.
 */
using UnityEngine;
using System.Collections;

public class BatAttackSpriteClass : MonoBehaviour 
{
    /// <summary>
    /// Counts departures: flyingBat and flyingBatDestroy raise it, and flyingBatOnComplete compares
    /// it with maxFlyCount_.
    /// </summary>
    private int currentFlyCount_;
    private int maxFlyCount_ = 2;

    /// <summary>
    /// Seconds spent off to the side before Update calls commingBat again; the absolute deadline is
    /// kept in batReturnCheckTime_.
    /// </summary>
    private float batReturnTime_ = 3;
    private float batReturnCheckTime_;

    /// <summary>
    /// Seconds the bat rests on the tile before leaving, as long as the target tile stays active.
    /// </summary>
    private float batWaitTime_ = 5;
    private float batWaitCheckTime_;

    private bool isFirst = true;
    private bool isFly;
    private bool isWait;
    private bool isDestroySprite_;
    public bool isDestroySprite
    {
        get { return isDestroySprite_; }
    }

    private GameObject motherGameObject_;
    public GameObject MotherGameObject
    {
        get { return motherGameObject_; }
        set { motherGameObject_ = value; }
    }

    private GameObject targetMahjongGameObject_;
    public GameObject TargetMahjongGameObject
    {
        get { return targetMahjongGameObject_; }
        set { targetMahjongGameObject_ = value; }
    }
    private Vector3 flyingPoint_;
    public Vector3 FlyingPoint
    {
        get { return flyingPoint_; }
        set { flyingPoint_ = value; }
    }

    private Vector3 mahjongPoint_;
    public Vector3 MahjongPoint
    {
        get { return mahjongPoint_; }
        set { mahjongPoint_ = value; }
    }

    private float playTime = 1;

    private BatSummonsSkill skill_;

    private string uniqueIndex_;

    /// <summary>
    /// Sorting order of the mother object, captured by setupBatSprite. commingBat writes it back,
    /// undoing the +5000 that flyingBat adds, so the raise never builds up across swoops.
    /// </summary>
    private int orderIndex = -1;
    /// <summary>
    /// X is drawn from -1500 to 2636 and Y from -1100 to 1999, since the upper bounds are
    /// exclusive. An X inside 0–1136 or a Y inside 0–640 is pushed 1500 to a random side. For
    /// example, X 500 becomes -1000 or 2000, and Y 300 becomes -1200 or 1800. As a result, X never
    /// ends inside 0–1136 and Y never ends inside 0–640.
    /// </summary>
    public void makeBatFlyingPoint()
    {
        int randomPositionX = Random.Range(-1500,2637);
        if (randomPositionX >= 0 && randomPositionX <= 1136)
        {
            int changeOption = Random.Range(0,2);
            if (changeOption == 0)
            {
                randomPositionX -= 1500;
            }
            else
            {
                randomPositionX += 1500;
            }
        }
        int randomPositionY = Random.Range(-1100,2000);
        if (randomPositionY >= 0 && randomPositionY <= 640)
        {
            int changeOption = Random.Range(0, 2);
            if (changeOption == 0)
            {
                randomPositionY -= 1500;
            }
            else
            {
                randomPositionY += 1500;
            }
        }

        float newPositionX = randomPositionX;
        float newPositionY = randomPositionY;
        flyingPoint_ = new Vector3(newPositionX,newPositionY, -10);

        // Faces the sprite toward the tile: it is flipped when the tile lies to the right of the
        // start point.
        if (mahjongPoint_.x > flyingPoint_.x)
        {
            tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
            s.FlipX = true;
        }
        else
        {
            tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
            s.FlipX = false;
        }
    }

    /// <summary>
    /// The target sits 5 units below pos at z -10. The mother object must already be assigned,
    /// because its sorting order is read here.
    /// </summary>
    public void setupBatSprite(Vector3 pos,BatSummonsSkill skill,string uniqueIndex)
    {
        mahjongPoint_ = new Vector3(pos.x, pos.y - 5, -10);
        skill_ = skill;
        uniqueIndex_ = uniqueIndex;
        
        tk2dBaseSprite s = motherGameObject_.GetComponent<tk2dBaseSprite>();
        orderIndex = s.SortingOrder;

        makeBatFlyingPoint();
    }

    /// <summary>
    /// Only moves the target; the bat uses it on its next commingBat.
    /// </summary>
    public void batNewPos(Vector3 pos)
    {
        mahjongPoint_ = new Vector3(pos.x, pos.y - 5, -10);
    }


    /// <summary>
    /// The first arrival only sets facing. Later arrivals first ask the skill for a new tile
    /// position, and the move below reads mahjongPoint_ after that call. The button stays disabled
    /// while the bat moves.
    /// </summary>
    public void commingBat()
    {
        isFly = false;
        if (currentFlyCount_ == 0)
        {
            if (mahjongPoint_.x > flyingPoint_.x)
            {
                tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
                s.FlipX = true;
            }
            else
            {
                tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
                s.FlipX = false;
            }
        }
        else
        {
            skill_.newMakeMahjongPosition();
        }

        tk2dButton btn = this.gameObject.GetComponent<tk2dButton>();
        btn.enabled = false;

        tk2dBaseSprite s1 = motherGameObject_.GetComponent<tk2dBaseSprite>();

        s1.SortingOrder = orderIndex;
      
        // iTween calls commingBatOnComplete by name on this object when the local move ends, so
        // renaming that method breaks the cycle.
        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("islocal",true);
        moveToHash.Add("x",mahjongPoint_.x);
        moveToHash.Add("y",mahjongPoint_.y);
        moveToHash.Add("time",playTime);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        moveToHash.Add("oncomplete","commingBatOnComplete");
        moveToHash.Add("oncompletetarget",this.gameObject);
        moveToHash.Add("oncompleteparams",this.gameObject);
        iTween.MoveTo(this.gameObject,moveToHash);

    }

    /// <summary>
    /// Starts the wait; the button is usable only while the bat rests on the tile.
    /// </summary>
    public void commingBatOnComplete(GameObject go)
    {
        isWait = true;
        batWaitCheckTime_ = Time.timeSinceLevelLoad + batWaitTime_;

        tk2dButton btn = this.gameObject.GetComponent<tk2dButton>();
        btn.enabled = true;
    }

    /// <summary>
    /// Disables the button, draws the mother object 5000 orders higher while leaving, and sets
    /// facing with the comparison reversed from arrival.
    /// </summary>
    public void flyingBat()
    {
        currentFlyCount_ ++;

        isWait = false;
        tk2dButton btn = this.gameObject.GetComponent<tk2dButton>();
        btn.enabled = false;

        tk2dBaseSprite s1 = motherGameObject_.GetComponent<tk2dBaseSprite>();
        s1.SortingOrder = s1.SortingOrder+5000;

        if (mahjongPoint_.x < flyingPoint_.x)
        {
            tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
            s.FlipX = true;
        }
        else
        {
            tk2dBaseSprite s = this.gameObject.GetComponent<tk2dBaseSprite>();
            s.FlipX = false;
        }
        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("islocal",true);
        moveToHash.Add("x",flyingPoint_.x);
        moveToHash.Add("y",flyingPoint_.y);
        moveToHash.Add("time",playTime);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        moveToHash.Add("oncomplete","flyingBatOnComplete");
        moveToHash.Add("oncompletetarget",this.gameObject);
        moveToHash.Add("oncompleteparams",this.gameObject);
        iTween.MoveTo(this.gameObject,moveToHash);
    }
    
    public void flyingBatOnComplete(GameObject go)
    {
        // With maxFlyCount_ at 2, the first departure schedules a return after batReturnTime_, and
        // the second departure ends the bat.
        if (currentFlyCount_ >= maxFlyCount_)
        {
            isFly = false;
            isWait = false;
            isDestroySprite_ = true;

            motherGameObject_.SetActive(false);
        }
        else
        {
            isFly = true;
            isWait = false;
            batReturnCheckTime_ = Time.timeSinceLevelLoad + batReturnTime_;
        }
    }

    /// <summary>
    /// Same exit as flyingBat, but it takes 0.5 s and does not set facing. It always ends in
    /// flyingBatDestroyOnComplete, which hides the bat whatever the count.
    /// </summary>
    public void flyingBatDestroy()
    {
        currentFlyCount_ ++;
        
        isWait = false;
        tk2dButton btn = this.gameObject.GetComponent<tk2dButton>();
        btn.enabled = false;
        
        tk2dBaseSprite s1 = motherGameObject_.GetComponent<tk2dBaseSprite>();
        s1.SortingOrder = s1.SortingOrder+5000;
        
        Hashtable moveToHash = new Hashtable();
        moveToHash.Add("islocal",true);
        moveToHash.Add("x",flyingPoint_.x);
        moveToHash.Add("y",flyingPoint_.y);
        moveToHash.Add("time",0.5f);
        moveToHash.Add("easetype",iTween.EaseType.linear);
        moveToHash.Add("oncomplete","flyingBatDestroyOnComplete");
        moveToHash.Add("oncompletetarget",this.gameObject);
        moveToHash.Add("oncompleteparams",this.gameObject);
        iTween.MoveTo(this.gameObject,moveToHash);
    }
    
	public void flyingBatDestroyOnComplete(GameObject go)
    {
		isFly = false;
        isWait = false;
		isDestroySprite_ = true;
        
        motherGameObject_.SetActive(false);
    }

    void Update()
    {
        // isFly is checked first, so a returning bat ignores isWait.
        if (isFly)
        {
            if (Time.timeSinceLevelLoad > batReturnCheckTime_)
            {
                commingBat();
            }
        }
        else if (isWait)
        {
            // If the target tile is null or inactive, the bat leaves at once instead of waiting
            // for batWaitCheckTime_.
            if (targetMahjongGameObject_ != null && targetMahjongGameObject_.activeSelf)
            {
                if (Time.timeSinceLevelLoad > batWaitCheckTime_)
                {
                    flyingBat();
                }
            }
            else
            {
                flyingBat();
            }
        }
    }
}
