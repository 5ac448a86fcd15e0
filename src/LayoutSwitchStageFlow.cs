/*
 * Stage flow whose setSkillList adds no skills.
 */
using UnityEngine;

public class LayoutSwitchStageFlow : AbstractStageFlow
{
	public LayoutSwitchStageFlow ()
	{
	}

    /// <summary>
    /// 各ステージごとに違うスキルを用意しておく
    /// </summary>
    public override void setSkillList()
    {

    }
}
