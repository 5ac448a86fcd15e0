/*
 * Fire sprite that tells a target object either that it burned, when its timer runs out, or that
 * it was cleared, after enough touches. setTimeAndGameObject must run first, because it sets the
 * target, arms the deadline and resets the touch count. Both messages are sent through SendMessage
 * with this object as the argument.
 */
using UnityEngine;
using ParticlePlayground;

public class FireAttackSpriteClass : MonoBehaviour,BSIFTouchSprite 
{
    private int currentTouchCount_;
    private int maxTouchCount_ = 3;

    private float nextTimeValue_;

    private float nextTimeCheck_;

    private bool isTimeSetUp;

    public int OrderIndex;
    public Vector3 Pos;

    public PlaygroundParticlesC ParentParticle;

    public string UniqueIndex
    {
        get
        {
            return uniqueIndex_;
        }
        set
        {
            uniqueIndex_ = value;
        }
    }

    private string uniqueIndex_;

    private GameObject targetGameObject_;

    public void setTimeAndGameObject(float time, GameObject go)
    {
        nextTimeValue_ = time;
        nextTimeCheck_ = Time.time + nextTimeValue_;
        isTimeSetUp = true;
        targetGameObject_ = go;

        currentTouchCount_ = 0;

    }

    /// <summary>
    /// Each touch shrinks the parent particles, first to 0.4 and then to 0.2. Only the touch that
    /// makes the count exactly 3 sends the clear message; later touches do nothing more.
    /// </summary>
    public void touchSprite()
    {
        currentTouchCount_++;
        if (currentTouchCount_ == 1)
        {
            ParentParticle.sizeMin = 0.4f;
            ParentParticle.sizeMax = 0.4f;
        }
        else if (currentTouchCount_ == 2)
        {
            ParentParticle.sizeMin = 0.2f;
            ParentParticle.sizeMax = 0.2f;
        }

        if (currentTouchCount_ == maxTouchCount_)
        {
            returnToState(1);
        }
    }

    /// <summary>
    /// State 0 sends spriteIsBurn; any other value sends spriteIsClear.
    /// </summary>
    public void returnToState(int state)
    {
        switch(state)
        {
            case 0:
            {
                targetGameObject_.SendMessage("spriteIsBurn",this.gameObject);
                break;
            }
            default:
            {
                targetGameObject_.SendMessage("spriteIsClear",this.gameObject);
                break;
            }
        }
    }

    void Update()
    {
        if (isTimeSetUp)
        {
            if (Time.time > nextTimeCheck_)
            {
                // Disarms before reporting, so the burn message goes out once per
                // setTimeAndGameObject.
                isTimeSetUp = false;
                returnToState(0);
            }
        }
    }

}
