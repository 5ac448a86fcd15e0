/*
 * Stage-effects type that adds nothing to AbstractStageEffects.
 */
using UnityEngine;


public class NormalStageEffect : AbstractStageEffects
{
	
}
