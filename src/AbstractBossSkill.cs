/*
 * Base class for the boss skill components. On Start it looks up the object named go_GameObject
 * and caches its AbstractStageController, then sets the skill index, boss name, skill code and
 * type from the runtime class name. Subclasses implement playSkill and report each start and end
 * through playSkillChange, which passes the index and state to the stage controller, so both Start
 * steps must have run before a skill plays. The interface hooks, removeAllSkill, syncData and
 * setupDestroyEffectDelegate do nothing, or return false or null, unless a subclass overrides
 * them.
 */
using UnityEngine;

public abstract class AbstractBossSkill : MonoBehaviour , BSIFBossSkillEventObserver ,BSIFStageEffectObserver {
    /// <summary>
    /// These indices are what virtualSettingBossIndex assigns and what code such as
    /// BSInterruptBossSkill switches on through BossSkillIndex. A new skill needs a constant here
    /// and a case in virtualSettingBossIndex keyed on its class name.
    /// </summary>
    public const int CONST_GrayMahjongOverRapSkill  = 1;	  // 늑대인간        :: 적용중   GrayMahjongOverRapSkill
    public const int CONST_WolfSummonsSkill         = 2;      // 늑대인간        :: 적용중   WolfSummonsSkill    
    public const int CONST_EarthQuakeSkill          = 3;      // 베헤모스(behemoth) 적용중   EarthQuakeSkill     
    public const int CONST_FireAttackSkill          = 4;   	  // 화염마 (Efreet)    적용중   FireAttackSkill
    public const int CONST_KrakenAttackSkill        = 5;   	  // 심해괴물(Kraken)   적용중   KrakenAttackSkill
    public const int CONST_PhantomSummonsSkill      = 6;   	  // 환각의 지니(Jinn)  :: 적용중   PhantomSummonsSkill
    public const int CONST_BatSummonsSkill          = 7;      // 뱀파이어(Vampire)  적용중   BatSummonsSkill
    public const int CONST_DrainLifeSkill           = 8;   	  // 뱀파이어(Vampire)  :: 적용중   DrainLifeSkill
    public const int CONST_SmokeSummonsSkill        = 9;      // 뱀파이어(Vampire)  :: 적용중   SmokeSummonsSkill
    public const int CONST_VampireSummonsSkill      = 10;     // 해골마법사(Lich)   :: 적용중  VampireSummonsSkill
    public const int CONST_DarkArmySummonsSkill     = 11;     // 해골마법사(Lich)   :: 적용중  DarkArmySummonsSkill  
    public const int CONST_BossSummonsSkill         = 12;     // 해골마법사(Lich)   적용중   BossSummonsSkill    
    public const int CONST_BlackArmySummonsSkill    = 13;     // 추기경(BlackCardinal)  :: 적용중  BlackArmySummonsSkill 
    public const int CONST_ChangeLayoutSkill        = 14;     // 추기경(BlackCardinal)  :: 적용중  ChangeLayoutSkill  
    public const int CONST_GoblineSummonsSkill      = 15;     // 추기경(BlackCardinal) 

    public virtual event RequestDataControllerEventHandler RequestDataControllerEvent;
    public virtual event RequestStageEffectsEventHandler   RequestStageEffectsEvent;

    /// <summary>
    /// Flags shared with subclasses. In this class only isPlaySkill is written, and only by
    /// playSkillChange. isStopSkill is the only one that starts true.
    /// </summary>
    protected bool isPlaySkill  = false;
    protected bool isPauseSkill = false;
    protected bool isLiveSkill  = false; 
    protected bool isUsingSkill = false;
    protected bool isStopSkill = true;
    
    /// <summary>
    /// Written only through destroyMahjongFlag; subclasses read it.
    /// </summary>
    protected bool isDestroyMahjongVerify = false;

    /// <summary>
    /// These three strings are filled by virtualSettingBossIndex. bossType_ is "Boss" in every case
    /// there.
    /// </summary>
    protected string bossName_;      //most 15 protected string 
    protected string bossSkill_;     //most 20 protected string 
    protected string bossType_;      //most 20 protected string    n.b string type is flag and identity code
    
    /// <summary>
    /// Stays -1 when the class name matches no case in virtualSettingBossIndex, and that -1 is then
    /// what playSkillChange sends to setBossSkillState.
    /// </summary>
    protected int bossSkillIndex_ = -1; 
    
    public bool IsPlaySkill{ get { return isPlaySkill; } }   //Check the Skill use state, type bool    
    /// <summary>
    /// The setter lets a caller replace the index derived from the class name, and playSkillChange
    /// reports whatever value is current.
    /// </summary>
    public int BossSkillIndex{ get { return bossSkillIndex_;} set { bossSkillIndex_ = value; }} // for BossSummonsSkill. gets the boss ractual use skill index(parameter)
    
    /// <summary>
    /// Records the play state and reports it to the stage controller under this skill's index.
    /// Starting a skill (true) also resets the touch-information storage and rebuilds the
    /// night-vision image. Ending a skill only updates the flag and the controller state. This
    /// needs stageController_, which is set in Start, so calling it earlier throws.
    /// </summary>
    public void playSkillChange(bool isValue){
      isPlaySkill = isValue;
      stageController_.setBossSkillState(bossSkillIndex_, isValue);
      if(isValue){
         // 보스역활군 스킬 사용시 scanning관련 전체 wait 처리 
           stageController_.initializesInformationStorageTouch();    //터치이벤트중 특정처리(setRoutine)
      }
      // This is a second true-only block, so the night-vision rebuild always runs after the touch
      // reset above.
      if(isValue){
        stageController_.WeaponesSkillController.remakeNightVisionImage();
      }
    }

    public virtual void syncData(){}
    public virtual   void interfaceCurrentLayoutChange(){} //현재 사용중인 layout번호의 변경확인
    public virtual bool  interfaceUsingStopSkill(){ return false; }
       
    public virtual void interfaceStopSkill(){}
    public virtual void interfacePauseSkill(bool flag){}
    public virtual void interfaceResumeSkill(){}
    public virtual void interfaceDestroySkill(){}     // 파괴가 일어나는 스킬효과
    public virtual void interfaceReBuildSkill(){}     // 서버 데이터 재정비
    
    /// <summary>
    /// GameObject.Find searches by name on every call. If no go_GameObject exists it returns null,
    /// and the GetComponent call then throws. The method is virtual so a subclass can supply the
    /// controller some other way.
    /// </summary>
    public virtual void virtualSettingStageController(){
        var targetGameObject = GameObject.Find("go_GameObject");
        stageController_ = targetGameObject.GetComponent<AbstractStageController>();
    }
    
    public virtual void destroyMahjongFlag(bool isValue)
    {
        isDestroyMahjongVerify = isValue;
    }
           
    public string BossName{   get{ return bossName_;} set{ bossName_ = value; }}
    public string BossSkill{  get{ return bossSkill_;} set{ bossSkill_ = value; }}  //==>btnMessageCode
    public string BossType{   get{ return bossType_;} set{ bossType_ = value; }}
    
    public abstract bool playSkill(bool option);
    public virtual void magicCicleComplete(GameObject go){}
    
    /// <summary>
    /// GetType().ToString() returns the full type name. For these classes without a namespace that
    /// is the bare class name the cases compare against; a namespaced subclass would fall through
    /// to default and keep its previous values. CurrentZoneIndex is read first, so stageController_
    /// must already be set.
    /// </summary>
    public virtual void virtualSettingBossIndex()    // 맵이 끝나서 스테이지 변화등으로 스킬초기화 시킬때 동작 
    {
            
        var bossName = this.GetType().ToString();
        int stageIndex = stageController_.CurrentZoneIndex;
        
        switch(bossName){
        case "GrayMahjongOverRapSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_GrayMahjongOverRapSkill; // 1
            bossName_ = "Werewolf";
            bossSkill_   = "GrayMahjongOverRapSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "WolfSummonsSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_WolfSummonsSkill; // 2
            bossName_ = "Werewolf";
            bossSkill_   = "WolfSummonsSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "EarthQuakeSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_EarthQuakeSkill; // 3
            bossName_ = "Behemoth";
            bossSkill_   = "EarthQuakeSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "FireAttackSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_FireAttackSkill;    // 4
            bossName_ = "Efreet";
            bossSkill_   = "FireAttackSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "KrakenAttackSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_KrakenAttackSkill;     // 5
            bossName_ = "Kraken";
            bossSkill_   = "KrakenAttackSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "PhantomSummonsSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_PhantomSummonsSkill; // 6
            bossName_ = "Jinn";
            bossSkill_   = "PhantomSummonsSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "BatSummonsSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_BatSummonsSkill; // 7
            bossName_ = "Vampire";
            bossSkill_   = "BatSummonsSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "DrainLifeSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_DrainLifeSkill; // 8
            bossName_ = "Vampire";
            bossSkill_   = "DrainLifeSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        case "SmokeSummonsSkill" :
            bossSkillIndex_ = AbstractBossSkill.CONST_SmokeSummonsSkill; // 9
            bossName_ = "Vampire";
            bossSkill_   = "SmokeSummonsSkill";      //클래스 명
            bossType_   = "Boss";
            break;
        
        case "VampireSummonsSkill" :
             bossSkillIndex_ = AbstractBossSkill.CONST_VampireSummonsSkill;   // 10
             bossName_ = "Lich";
             bossSkill_   = "VampireSummonsSkill";      //클래스 명
             bossType_   = "Boss";
             break;
        case "DarkArmySummonsSkill" :
             bossSkillIndex_ = AbstractBossSkill.CONST_DarkArmySummonsSkill;   // 11
             bossName_ = "Lich";
             bossSkill_   = "DarkArmySummonsSkill";      //클래스 명
             bossType_   = "Boss";
             break;
        case "BlackArmySummonsSkill" :
             bossSkillIndex_ = AbstractBossSkill.CONST_BlackArmySummonsSkill;   // 13
             bossName_ = "BlackCardinal";
             bossSkill_ = "BlackArmySummonsSkill";      //클래스 명
             bossType_  = "Boss";
             break;
        case "BossSummonsSkill" :
             bossSkillIndex_ = AbstractBossSkill.CONST_BossSummonsSkill;   // 12
             bossName_ = "Lich";
             bossSkill_ = "DarkArmySummonsSkill";
             bossType_  = "Boss";
             break;
        case "ChangeLayoutSkill" :
             bossSkillIndex_ = AbstractBossSkill.CONST_ChangeLayoutSkill;   // 14
             bossName_ = "BlackCardinal";
             bossSkill_ = "ChangeLayoutSkill";      //클래스 명
             bossType_  = "Boss";
             break;     
        default :
             break;
        }
        
        // 현재의 현재 스테이지상태에 맞게 네이밍이 바뀐다.         
        if(stageIndex == 5){
          bossName_ = "BlackCardinal";     
        }else if(stageIndex == 4){
          bossName_ = "Lich";     
        }
    }
    
    // Use this for initialization
    void Start () {
        // Order matters: virtualSettingBossIndex reads CurrentZoneIndex from the controller found
        // here.
        virtualSettingStageController();
        virtualSettingBossIndex();        
    }
    
    public virtual void removeAllSkill(){}
    
    /// <summary>
    /// The base version returns null, so callers must treat null as meaning the skill has no
    /// destroy effect.
    /// </summary>
    public virtual  DelegateDestroyMahjongBossEffect setupDestroyEffectDelegate()
    {
        DelegateDestroyMahjongBossEffect returnDelegate = null;
        
        return returnDelegate;
    }
    
    /// <summary>
    /// Null until virtualSettingStageController runs from Start.
    /// </summary>
    protected AbstractStageController stageController_;
}
