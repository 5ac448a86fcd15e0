/*
 * setSkillList has an empty body here, so this flow adds no boss skills.
 */
using UnityEngine;



public class NormalStageFlow : AbstractStageFlow {

	#region Constructor

	public NormalStageFlow () {}

	#endregion

	
	#region Public Method

	/*
	 * 
	 * 
	 * 可不設定
	 * 
	 */
	public override void setSkillList () {}
	#endregion
}
