/*
 * Boss skill that marks itself playing, waits 0.5 seconds, shows the cut-in and tells
 * go_GameObject to switch layout. Update then ends the play state about one second after that.
 */
using UnityEngine;
using System.Collections;

public class ChangeLayoutSkill : AbstractBossSkill{

    float checkTime_;
    
    public override bool playSkill(bool option)
    {   
        //스킬 플래그 true        
        playSkillChange(true);
        // MaxValue keeps Update from ending the skill during the 0.5 second wait, before the
        // coroutine sets the real deadline.
        checkTime_ = float.MaxValue;
        //코루틴 0.5 대기시간주기
		StartCoroutine(changeLayoutSkillPlay());
        return true;
    }
    
    public IEnumerator changeLayoutSkillPlay()
    {
        GameObject targetGameObject = GameObject.Find("go_GameObject");
        yield return new WaitForSeconds(0.5f);
        stageController_.UIRequestInitCutIn(bossName_, "ChangeLayoutSkill" , "Boss");
        targetGameObject.SendMessage("OnClickSwitchLayout",gameObject);
        
        // Sets the deadline Update checks: one second after the layout switch message is sent.
        checkTime_ =  Time.timeSinceLevelLoad + 1f ;
        yield return null;
    }
    
    void Update(){
        
        if( isPlaySkill && Time.timeSinceLevelLoad > checkTime_ ){
            playSkillChange(false);
        } 
    }
    
}
