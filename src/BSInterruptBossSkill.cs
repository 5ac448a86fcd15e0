using UnityEngine;

public class BSInterruptBossSkill : MonoBehaviour {
   
   protected AbstractStageController stageController_;
   protected BSCurrentStageBossState stageBossState_;
   protected AbstractStageFlow stageFlow_;
   
   public void initBSInterruptBossSkill(AbstractStageController stc,
                                        BSCurrentStageBossState bst,
                                        AbstractStageFlow flow)
   {
       stageController_ = stc;
       stageBossState_  = bst;
       stageFlow_       = flow;
   }

    /// <summary>
    /// Called when a player skill wants to interrupt; always returns true, and only stops or pauses
    /// the boss skill currently in stageFlow_.BeforBossSkill.
    /// </summary>
    public bool requestInterruptBossSkill(){
       bool returnFlag = true; 
        AbstractBossSkill currentUsingBossSkill = stageFlow_.BeforBossSkill;
        // With no running boss skill, interruption is allowed and nothing else is done.
        if( currentUsingBossSkill == null)
            return returnFlag;
            
	    switch(currentUsingBossSkill.BossSkillIndex){
            case AbstractBossSkill.CONST_GrayMahjongOverRapSkill 	:     // 방해 스킬 발동
                returnFlag = true;
                currentUsingBossSkill.interfaceStopSkill();
                 break;
	        case AbstractBossSkill.CONST_WolfSummonsSkill         :          // 방해 스킬 발동
	            returnFlag = true;
	             break;
            case AbstractBossSkill.CONST_EarthQuakeSkill          :      // 방해 스킬 발동
                returnFlag = true;
                 break;
            case AbstractBossSkill.CONST_FireAttackSkill          : 	 // 방해 스킬 발동
                returnFlag = true;
                currentUsingBossSkill.interfaceStopSkill();
                 break;
            case AbstractBossSkill.CONST_KrakenAttackSkill        :   // 방해 스킬 발동
                returnFlag = true;
                currentUsingBossSkill.interfaceStopSkill();
                 break;
            case AbstractBossSkill.CONST_PhantomSummonsSkill      :   // 방해 스킬 발동
                returnFlag = true;
                currentUsingBossSkill.interfaceStopSkill();
                 break;
            case AbstractBossSkill.CONST_BatSummonsSkill          : 	// 방해 스킬 발동
                returnFlag = true;
                currentUsingBossSkill.interfaceStopSkill();
                 break;
            case AbstractBossSkill.CONST_DrainLifeSkill           :   // 방해 스킬 발동
                 returnFlag = true;
                 break;                 
            case AbstractBossSkill.CONST_SmokeSummonsSkill        :   // 방해 스킬 발동
                returnFlag = true;
                 break;             
            case AbstractBossSkill.CONST_VampireSummonsSkill       :   // 방해 스킬 발동
                returnFlag = true;
                 break;
            // These two summons are paused rather than stopped so requestPlayerSkillEnd can resume
            // them.
            case AbstractBossSkill.CONST_DarkArmySummonsSkill     :   // 방해 스킬 발동    //일지정지 후 재개
                returnFlag = true;
                currentUsingBossSkill.interfacePauseSkill(true);;   //잠시 완전히 손을 떼기 위한 조치
                 break;
	        case AbstractBossSkill.CONST_BossSummonsSkill      :   // 방해 스킬 발동
	            returnFlag = true;
	            break;
	        case AbstractBossSkill.CONST_BlackArmySummonsSkill      :   // 방해 스킬 발동     //일지정지 후 재개
	            returnFlag = true;
	            currentUsingBossSkill.interfacePauseSkill(true);;   //잠시 완전히 손을 떼기 위한 조치
	             break;        
	        case AbstractBossSkill.CONST_ChangeLayoutSkill      :   // 방해 스킬 발동     //타일상에서 정지  //끝나기전까진 일반 activity처럼 
	            returnFlag = true;
	             break;        
            case AbstractBossSkill.CONST_GoblineSummonsSkill        :   // 방해 스킬 발동
                returnFlag = true;
                 break;	        
	        default :
	                 break;
	      }
	      
	      return returnFlag;
	}

	/// <summary>
	/// Resumes only the paused summons skills, and only while the boss state still reports them
	/// active.
	/// </summary>
	public void requestPlayerSkillEnd(){
	    AbstractBossSkill currentUsingBossSkill = stageFlow_.BeforBossSkill;
	      if( currentUsingBossSkill == null)
	            return;
	        
	    switch(currentUsingBossSkill.BossSkillIndex){
            case AbstractBossSkill.CONST_DarkArmySummonsSkill     :   // 방해 스킬 발동    //일지정지 후 재개
                if(stageBossState_.IsUsingDarkArmySummonsSkill){
                     currentUsingBossSkill.interfacePauseSkill(false);;   //잠시 완전히 손을 떼기 위한 조치
                }
                 break;
	        case AbstractBossSkill.CONST_BlackArmySummonsSkill      :   // 방해 스킬 발동     //일지정지 후 재개
	            // The BlackArmy case checks the BossSummons flag, not a BlackArmy one.
	            if(stageBossState_.IsUsingBossSummonsSkill){
	                 currentUsingBossSkill.interfacePauseSkill(false);
	            }
	             break;        
	        default :
	                 break;
	     }

	}
}
