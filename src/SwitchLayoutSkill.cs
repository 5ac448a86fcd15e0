/*
 * Boss skill whose playSkill does nothing and always returns false.
 */
using UnityEngine;

public class SwitchLayoutSkill : AbstractBossSkill 
{
    public SwitchLayoutSkill()
    {

    }

    public override bool playSkill(bool option)
    {
        return false;
    }

}
