/*
 * Boss skill whose playSkill does nothing and always returns false.
 */
using UnityEngine;

public class CreatureSummonsSkill : AbstractBossSkill{
    
    public override bool playSkill(bool option)
    {
        return false;
    }
}
