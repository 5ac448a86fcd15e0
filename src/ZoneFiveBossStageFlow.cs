/*
 * Runs nine boss skills on a fixed rotation. setSkillList adds the skills as components on
 * go_GameObject, wires their data and effects requests to this flow, and builds a 21-step table
 * mapping each step to a skill index. Nothing fires until lostTimeAdd has run. After that, Update
 * plays the scheduled skill each time the level clock passes currentTimeCheck_, advances the step
 * and schedules the next, wrapping to step 0 after the last.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class ZoneFiveBossStageFlow : AbstractStageFlow
{

	private Dictionary<int, Dictionary<string, string>> skillTimeTable_ = new Dictionary<int, Dictionary<string, string>>();

	private float firstCheckTime_ = 15.0f;
	private float secondCheckTime_ = 6.0f;

	private float currentTimeCheck_;
	private int currentSkillIndex_;
	private bool isFirstSkillOn;
	private int bossSkillCount_;
	private int nextSkillIndex_;

	private int timeIndex_;
	private int timeTableCount_;
	private bool isReadySkill;
	private float lostTime_;
	private bool isLostTime;
	private int beforeTimeIndex_ = -1;

	private GameObject newGO;
	private bool isName;

	public ZoneFiveBossStageFlow()
	{

	}

	public override void setSkillList()
	{
		skillList_ = new List<AbstractBossSkill>();
		newGO = GameObject.Find("go_GameObject");


		// This order is the skill index the time table uses, so reordering it changes which skill
		// each step plays.
		List<string> skillNameList = new List<string> 
		{ 
			"BlackArmySummonsSkill",
			"ChangeLayoutSkill",
			"DrainLifeSkill",
			"GrayMahjongOverRapSkill",
			"KrakenAttackSkill",
			"EarthQuakeSkill",
			"SmokeSummonsSkill",
			"PhantomSummonsSkill",
			"FireAttackSkill",
		};

		foreach (var skillName in skillNameList)
		{
			AbstractBossSkill newSkill = (AbstractBossSkill)newGO.AddComponent(skillName);
			newSkill.RequestDataControllerEvent += new RequestDataControllerEventHandler(requestDataControllerEventHandler);
			newSkill.RequestStageEffectsEvent += new RequestStageEffectsEventHandler(requestStageEffectsEventHandler);
			skillList_.Add(newSkill);
		}

		for (int i = 0; i < skillList_.Count; i++)
		{
			AbstractBossSkill temp = skillList_[i];
			string newName = "BlackCardinal";
			temp.BossName = newName;
		}

		bossSkillCount_ = skillList_.Count;
		timeIndex_ = 0;
		beforeTimeIndex_ = 0;
		makeTimeTable();
	}

	/// <summary>
	/// Whichever branch runs, the tail settles the result: the step wraps to 0 past
	/// timeTableCount_, the next fire time is secondCheckTime_ plus lostTime_ after now, and the
	/// skill comes from the table. After step 20 fires, timeIndex_ becomes 21, wraps to 0 and skill
	/// 0 is next.
	/// </summary>
	public void setNextValueControll()
	{
		if (!isFirstSkillOn)
		{
			var tempTime = Time.timeSinceLevelLoad + lostTime_ + firstCheckTime_;
			isReadySkill = true;
			isFirstSkillOn = true;
		}
		else
		{
			if (timeIndex_ > timeTableCount_)
			{
				timeIndex_ = 0;
			}
			currentTimeCheck_ = getNextTime();
			currentSkillIndex_ = getNextSkill();
			isReadySkill = true;
			isFirstSkillOn = true;
		}

		if (timeIndex_ > timeTableCount_ && isFirstSkillOn == true)
		{
			timeIndex_ = 0;
		}

		currentTimeCheck_ = getNextTime();
		currentSkillIndex_ = getNextSkill();
		isReadySkill = true;
		isFirstSkillOn = true;
	}

	public float getNextTime()
	{
		// The interval comes from secondCheckTime_, not the table's Time value; level time 30 with
		// lostTime_ 2 gives 38.
		float temp = Time.timeSinceLevelLoad + lostTime_ + secondCheckTime_;
		return temp;
	}

	public int getNextSkill()
	{
		int index = -1;
		var tempTable = skillTimeTable_[timeIndex_];
		// The skill index is stored as a string and parsed back; timeIndex_ must be a table key
		// from 0 to timeTableCount_.
		index = Convert.ToInt32(tempTable["Skill"]);

		return index;
	}

	void Update()
	{
		// Skills wait during time over, cut-ins and weapon skills; the schedule keeps its time, so
		// a due skill fires on the first free frame.
		if (stageController_.IsTimeOver || stageController_.IsCutIn || stageController_.IsWeaponSkillPlaying)
		{
			return;
		}

		if (Time.timeSinceLevelLoad > currentTimeCheck_ && isReadySkill == true && isLostTime == true)
		{
			AbstractBossSkill Bskill = skillList_[currentSkillIndex_];
			Bskill.playSkill(true);
			beforeTimeIndex_ = timeIndex_;
			timeIndex_++;
			setNextValueControll();
		}
	}

	public override void lostTimeAdd(float time)
	{
		// Replaces lostTime_ rather than adding to it, schedules the next skill and enables
		// firing.
		lostTime_ = time;
		setNextValueControll();
		isLostTime = true;
	}

	public void makeTimeTable()
	{
		timeIndex_ = 0;
		skillTimeTable_ = new Dictionary<int, Dictionary<string, string>>();

		List<int> indexList = new List<int>
		{
			/* 0 = BlackArmySummonsSkill
			 * 1 = ChangeLayoutSkill
			 * 2 = DrainLifeSkill
			 * 3 = GrayMahjongOverRapSkill
			 * 4 = KrakenAttackSkill
			 * 5 = EarthQuakeSkill
			 * 6 = SmokeSummonsSkill
			 * 7 = PhantomSummonsSkill
			 * 8 = FireAttackSkill 
			  */

			//0 
			0, 
			
			//1	(6Sec)
			1,
			
			//2 (8sec)
			0,
			
			//3	(10sec)
			2,
			
			//4	(12sec)
			0, 

			//5	(14sec)
			3, 

			//6	(16sec)
			1, 

			//7	(18sec)
			4, 

			//8	(20sec)
			0, 

			//9	(22sec) 1째
			0, 

			//10	(24sec)
			0, 

			//11	(26sec) 2째
			1, 

			//12	(28sec)
			0, 

			//13	(30sec)
			6, 

			//14	(32sec)
			0,
			
			//15	(34sec)
			7, 

			//16	(36sec)
			1,
			
			//17	(38sec)
			8, 
			
			//18	(40sec)
			0, 
			
			//19	(44sec) 3째
			0, 
			
			//20	(46sec) 
			1	
		};

		List<float> timeList = new List<float>
		{
			//0	
			4.0f,
			
			//1 
			6.0f,
			
			//2	
			8.0f,

			//3	 
			10.0f,
			
			//4	 
			12.0f,

			//5	 
			14.0f,

			//6	
			16.0f, 

			//7
			18.0f, 

			//8 
			20.0f, 

			//9
			22.0f, 

			//10 
			24.0f, 

			//11 
			26.0f,

			//12 
			28.0f, 

			//13
			30.0f, 

			//14
			32.0f,

			//15	 
			34.0f,

			//16	
			36.0f,
			
			//17	
			38.0f, 

			//18
			40.0f,
			
			//19
			44.0f,
			
			//20
			46.0f	

		};

		BS.log("<color=brown>Message: Zone 5 Flow indexList Count: " + indexList.Count + " timeList Count: " + timeList.Count + "</color>");

		//index를 key로 가집니다.
		for (int i = 0; i < indexList.Count; i++)
		{
			int skillIndex = indexList[i];
			float time = timeList[i];
			Dictionary<string, string> newResult = makeTimeDicObj(skillIndex, time);
			skillTimeTable_.Add(i, newResult);
		}

		// The last valid step, 20 for 21 entries; the wrap test uses greater-than, so step 20
		// still plays.
		timeTableCount_ = indexList.Count - 1;
		isFirstSkillOn = false;
	}

	public Dictionary<string, string> makeTimeDicObj(int skillIndex, float time)
	{
		Dictionary<string, string> newResult = new Dictionary<string, string>();

		string timeStr = Convert.ToString(time);

		newResult.Add("Skill", skillIndex.ToString());
		newResult.Add("Time", timeStr);

		return newResult;
	}

	void Start() 
	{
	}
}
