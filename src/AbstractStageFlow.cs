/*
 * Base for a stage's boss-skill flow: subclasses build skillList_ in setSkillList, and most other
 * members are hooks that do nothing or return 0. As an effect observer it hands out the stage
 * controller's data controller and the assigned stage effects.
 */
using UnityEngine;
using System.Collections.Generic;

public abstract class AbstractStageFlow : MonoBehaviour,
                                          BSIFStageEffectObserver
{
	protected List<AbstractBossSkill> skillList_;
	public List<AbstractBossSkill> SkillList
	{
		get { return skillList_; }
	}
	public AbstractStageController stageController_;
	public AbstractStageEffects stageEffect_;
	
	/**********************************************/
	/* スキル発動フラグ存在チェック               */
	/* ボススキルの発動は重複を避ける             */
	/**********************************************/
	protected bool isBossSkillReady_;
	
	/**********************************************/
	/* 以前の処理を保持                           */
	/* 処理削除をかけたボススキル用               */
	/**********************************************/
	protected AbstractBossSkill th;
	public AbstractBossSkill BeforBossSkill
	{
		get { return th; }
	}
	
	/**********************************************/
	/* メインクラス。スキルセットを行う。         */
	/* スキルセット後、トップから順番に           */
	/* ベースクラスに要求が送られる               */
	/* BaseStageFlowのSkillListが設定されます。   */
	/**********************************************/
	public abstract void setSkillList();
	
	public virtual void destroyMahjongFlag(bool isValue)
	{
		
	}
	
	public virtual void setPhaseValue(int value)
	{
		
	}
	public virtual int getPhaseValue()
	{
		return 0;
	}
	/// <summary>
	/// Lets each skill clear its own work, then removes the skill component at frame end; the list
	/// keeps its entries, and skillList_ must be set before this runs.
	/// </summary>
	public virtual void removeAllSkill()
	{
		foreach(AbstractBossSkill skill in SkillList)
		{
			skill.removeAllSkill();
			Destroy(skill);
		}
	}
	public virtual AbstractStageDataController requestDataControllerEventHandler()
	{
		// stageController_ is a public field and must be assigned before this is called.
		return stageController_.getDataController();
	}
	
	public virtual AbstractStageEffects requestStageEffectsEventHandler()
	{
		return stageEffect_;
	}
	
	public virtual void lostTimeAdd(float time)
	{
		
	}
	public virtual void syncData()
	{
		
	}
	
	public virtual List<AbstractBossSkill> getSkillList()
	{
		return skillList_;
	}
	
	List<string> test = new List<string>();
}
