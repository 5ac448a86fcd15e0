using UnityEngine;



public class RushStageFlow : AbstractStageFlow {

	#region Constructor

	public RushStageFlow() {}

	#endregion

	
	#region Public Method

	/*
	 * 
	 * 
	 * 可以不設定
	 * 
	 */
	public override void setSkillList () {}
	#endregion
}
