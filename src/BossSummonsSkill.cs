/*
 * Owns a set of child boss skills and fires one of them on a timer. playSkill refuses a second
 * start while playing, then setupSkill adds the children as components on go_GameObject and shares
 * this skill's data-controller subscribers with them. Update then calls playBossSkill every
 * timeCheckValue_ seconds until isStopSkill is set, and layout changes are forwarded to every
 * child.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class BossSummonsSkill : AbstractBossSkill
{
	private bool isSetup;
	private int summonMahjongLayoutIndex_;
	private List<AbstractBossSkill> skillList_;
	private float nextTimeCheck_;
	private int bossIndex_;
	private int nextSkillIndex_;
	private bool isFirst = true;
	private float timeCheckValue_ = 10f;

	public override event RequestDataControllerEventHandler RequestDataControllerEvent;
	public override bool playSkill(bool option)
	{
		BS.log("BossSummonsSkill Call");
		if (isPlaySkill)
		{
			return false;
		}

		playSkillChange(true);

		isStopSkill = false;


		int index = UnityEngine.Random.Range(0, 4);
		bossIndex_ = index;

		setupSkill(0);
		return true;
	}

	public void setupSkill(int index)
	{
		nextSkillIndex_ = 0;
		skillList_ = new List<AbstractBossSkill>();
		GameObject bossObject = GameObject.Find("go_GameObject");


		switch (index)
		{
			case 0:
				BS.log("Zone 1 Boss  Call");
				// Components are added by type name, so each string must name an existing
				// AbstractBossSkill class.
				AbstractBossSkill temp = (AbstractBossSkill)bossObject.AddComponent("WolfSummonsSkill");
				AbstractBossSkill tempTwo = (AbstractBossSkill)bossObject.AddComponent("GrayMahjongOverRapSkill");

				// Adding this event to a child copies its current invocation list: handlers
				// subscribed to this skill later never reach the child, and if there are none yet,
				// nothing is added.
				temp.RequestDataControllerEvent += RequestDataControllerEvent;
				tempTwo.RequestDataControllerEvent += RequestDataControllerEvent;
				// The second child's destroy-effect delegate is hooked onto the stage effects'
				// event, so stageController_ must be set before setupSkill runs.
				DelegateDestroyMahjongBossEffect test = tempTwo.setupDestroyEffectDelegate();

				stageController_.StageEffect.DestroyMahjongBossEffectEvent += test;

				skillList_.Add(temp);
				skillList_.Add(tempTwo);

				nextTimeCheck_ = Time.time + timeCheckValue_;

				break;

			case 1:
				BS.log("Zone 2 Boss  Call");
				AbstractBossSkill temp2 = (AbstractBossSkill)bossObject.AddComponent("PhantomSummonsSkill");
				temp2.RequestDataControllerEvent += RequestDataControllerEvent;

				skillList_.Add(temp2);

				break;

			case 2:
				BS.log("Zone 3 Boss  Call");
				AbstractBossSkill temp3 = (AbstractBossSkill)bossObject.AddComponent("BatSummonsSkill");
				AbstractBossSkill temp3_2 = (AbstractBossSkill)bossObject.AddComponent("SmokeSummonsSkill");
				AbstractBossSkill temp3_3 = (AbstractBossSkill)bossObject.AddComponent("DrainLifeSkill");

				temp3.RequestDataControllerEvent += RequestDataControllerEvent;
				temp3_2.RequestDataControllerEvent += RequestDataControllerEvent;
				temp3_3.RequestDataControllerEvent += RequestDataControllerEvent;

				skillList_.Add(temp3);
				skillList_.Add(temp3_2);
				skillList_.Add(temp3_3);

				break;

			case 3:
				BS.log("Zone 4 Boss  Call");
				AbstractBossSkill temp4 = (AbstractBossSkill)bossObject.AddComponent("VampireSummonsSkill");
				AbstractBossSkill temp4_2 = (AbstractBossSkill)bossObject.AddComponent("DarkArmySummonsSkill");

				temp4.RequestDataControllerEvent += RequestDataControllerEvent;
				temp4_2.RequestDataControllerEvent += RequestDataControllerEvent;

				skillList_.Add(temp4);
				skillList_.Add(temp4_2);

				break;

			default:
				break;
		}
		// Every case, default included, schedules the first attempt timeCheckValue_ seconds from
		// now.
		nextTimeCheck_ = Time.time + timeCheckValue_;
	}

	public void playBossSkill()
	{
		bool isFlag = false;

		List<int> comparator = new List<int>();

		while (!isFlag)
		{
			// Each child is tried at most once per call: picks already in comparator are skipped,
			// and the loop ends when a child's playSkill returns true or all have been tried. With
			// two children, if child 1 declines, repeated picks of 1 are skipped until 0 comes up.
			if (comparator.Count >= skillList_.Count)
			{
				break;
			}

			int randomIndex = UnityEngine.Random.Range(0, skillList_.Count);
			bool flag = true;
			foreach (var number in comparator)
			{
				if (number == randomIndex)
				{
					flag = false;
					break;
				}
			}

			if (flag)
			{
				comparator.Add(randomIndex);  //비교를 위해 저장
				AbstractBossSkill temp = skillList_[randomIndex];
				if (temp.playSkill(true))
				{
					isFlag = true;
					break;
				}
			}
		}
	}

	void Update()
	{
		if (!isStopSkill && Time.time > nextTimeCheck_)
		{
			playBossSkill();
			// The next check is rescheduled whether or not a child started.
			nextTimeCheck_ = Time.time + timeCheckValue_;
		}
	}

	public override void interfaceCurrentLayoutChange()
	{
		BS.log("get event BossSummonsSkill !!");
		foreach (var skill in skillList_)
		{
			skill.interfaceCurrentLayoutChange();
		}
	}
}
