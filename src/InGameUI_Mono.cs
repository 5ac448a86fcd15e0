using UnityEngine;
using System;

/// <summary>
/// Interface callback hub for the in-game screen. Every public method only forwards to the
/// GameManager singleton, so button, animation-event and cut-in hooks stay bound to this component
/// while game logic lives in the controller.
/// </summary>
public class InGameUI_Mono : MonoBehaviour {

    /// <summary>
    /// Together with the frame and fps fields below, nothing in the shown methods reads or writes
    /// this.
    /// </summary>
    private string  systemInfoLabel;

    private	int	    frameCount = 0;
    private	float	deltaCount = 0.0f;
    private	float	fps = 0.0f;
    private	float	highestFps;
    private string  fpsLabel = "wait...";
    private	float	updateRate = 2.0f;
    private float   lowestFps = 9999f;

    void OnGUI()
    {
    }

    // Use this for initialization
    void Start ()
    {
    }
	
	// Update is called once per frame
	void Update ()
    {   
    }

    // Call When Skill Button Clicks
    public void OnWeaponSkillCoolTime()
    {
        // Reached through GameManager.SharedGameManager, so the controller singleton must exist
        // before any interface callback fires.
        GameManager.SharedGameManager.OnWeaponSkillCoolTime();
    }

    // Call When Skill Button Clicks
    public void OnClickWeaponSkill()
    {
        GameManager.SharedGameManager.OnClickWeaponSkill();
    }
    
    // Call When Skill Button Clicks
    public void OnClickCharacterSkill()
    {
        GameManager.SharedGameManager.OnClickCharacterSkill();
    }

    public void TimeOverEffect(string value)
    {
        // The string is passed through unchanged; the controller decides what it means.
        GameManager.SharedGameManager.TimeOverEffect(value);
    }

    /// <summary>
    /// timeout 이펙트 종료 호출.
    /// </summary>
    public void EndTimeOverEffect()
    {
        GameManager.SharedGameManager.EndTimeOverEffect();
    }

    /////////////////////////////////////////////////////////////////////
    //  Call When Item Button Clicks
    public void OnClickItem(GameObject obj)
    {
        // The clicked object is passed so the controller can tell which item slot was pressed.
        GameManager.SharedGameManager.OnClickItem(obj);
    }
    /////////////////////////////////////////////////////////////////////
    // Call When Pause Button Clicks
    public void OnClickPauseContinue()
    {
        GameManager.SharedGameManager.OnClickPauseContinue();
    }
    ////////////////////////////////////////////////////
    /// <summary>
    /// Calls when pause button clicks(Go to world map).
    /// </summary>
    public void OnClickPauseWorldMap()
    {
        GameManager.SharedGameManager.OnClickPauseWorldMap();
    }
    /////////////////////////////////////////////////////////
    // Call When BGM Button Clicks
    public void OnClickPauseBGM()
    {
        GameManager.SharedGameManager.OnClickPauseBGM();
    }
    // Call When SFX Button Clicks
    public void OnClickPauseSFX()
    {
        GameManager.SharedGameManager.OnClickPauseSFX();
    }

    // Call When Weapon Skill is Clicked and Start to Reload
    //obj = btn_01
	public void StartWeaponSkillCoolTime()//BUTTON
    {
        // Reload runs as three callbacks in order: start, repeated updates, then end.
        GameManager.SharedGameManager.StartWeaponSkillCoolTime();
    }

    // Call When Weapon Skill is Updated While Reload
    //obj = btn_01
    public void UpdateWeaponSkillCoolTime()
    {
        GameManager.SharedGameManager.UpdateWeaponSkillCoolTime();
    }

    // Call When Weapon Skill is Ended While Reload
    //obj = btn_01
    public void EndWeaponSkillCoolTime()
    {
        GameManager.SharedGameManager.EndWeaponSkillCoolTime();
    }

    /////////////////////////////////////////////////////////////////////////////////////////////////////
    //  Call At GatherIcon Label
    public void MoveGatherIcon(GameObject go_GatherList)
    {
        // The gather icon runs move, then scale, then ending, then end; the index parameter picks
        // the icon.
        GameManager.SharedGameManager.MoveGatherIcon(go_GatherList);
    }
    public void ScaleGatherIcon(int index)
    {
        GameManager.SharedGameManager.ScaleGatherIcon(index);		
    }
    public void EndingGather(int index)
    {
        GameManager.SharedGameManager.EndingGather(index);		
    }
    public void EndGather(int index)
    {
        GameManager.SharedGameManager.EndGather(index);		
    }
    public void OnClickResultContinue()
    {
        GameManager.SharedGameManager.OnClickResultContinue();
    }
    /// <summary>
    /// Inits the shuffle.
    /// </summary>
    public void InitShuffle()
    {
        // The shuffle steps arrive as separate callbacks, so their order is set by whoever calls
        // them, not by this class.
        GameManager.SharedGameManager.InitShuffle();
    }
    /// <summary>
    /// Turns the shuffle card.
    /// </summary>
    public void TurnShuffleCard()
    {
        GameManager.SharedGameManager.TurnShuffleCard();
    }
    /// <summary>
    /// Shuffles the type1.
    /// </summary>
    public void ShuffleType1()
    {
        GameManager.SharedGameManager.ShuffleType1();
    }
    /// <summary>
    /// Shuffles the type2.
    /// </summary>
    public void ShuffleType2()
    {
        GameManager.SharedGameManager.ShuffleType2();
    }
    /// <summary>
    /// Shuffles the type3.
    /// </summary>
    public void ShuffleType3()
    {
        GameManager.SharedGameManager.ShuffleType3();
    }
    /// <summary>
    /// Seconds the shuffle type3.
    /// </summary>
    public void SecondShuffleType3()
    {
        GameManager.SharedGameManager.SecondShuffleType3();
    }
    /// <summary>
    /// Shuffles the card.
    /// </summary>
    public void ShuffleCard()
    {
        GameManager.SharedGameManager.ShuffleCard();
    }
    /// <summary>
    /// Ends the shuffle.
    /// </summary>
    public void EndShuffle()
    {
        GameManager.SharedGameManager.EndShuffle();
    }
    /// <summary>
    /// Countings the shuffle.
    /// </summary>
    public void CountingShuffle()
    {
        GameManager.SharedGameManager.CountingShuffle();
    }
    /// <summary>
    /// Calls When Shuffled Card box Clicks
    /// </summary>
    public void OnClickShuffleCard(GameObject obj)
    {
        // The clicked card box object is forwarded so the controller can work out which card was
        // chosen.
        GameManager.SharedGameManager.OnClickShuffleCard(obj);
    }

    /////////////////

    public void UpdateItemCoolTime(int index)
    {
        // The index names the item slot whose cool time is updating or ending.
        GameManager.SharedGameManager.UpdateItemCoolTime(index);
    }
    public void EndItemCoolTime(int index)
    {
        GameManager.SharedGameManager.EndItemCoolTime(index);
    }
    
    /// <summary>
    /// Actions the player1.
    /// </summary>
    /// <param name="name">Name.</param>
    public void ActionPlayer1(string name)
    {
        // Player cut-in runs as action 1, action 2, ending, end; each step passes the same name
        // string.
        GameManager.SharedGameManager.ActionPlayer1(name);
    }
    public void ActionPlayer2(string name)
    {
        GameManager.SharedGameManager.ActionPlayer2(name);
    }
    public void EndingPlayer(string name)
    {
        GameManager.SharedGameManager.EndingPlayer(name);
    }
    public void EndPlayer(string name)
    {
        GameManager.SharedGameManager.EndPlayer(name);
    }

    ///////////////////////////////////////////////////////////////////////////
    //
    //Cut In Skill : Player Monster Characters
    // 등장씬
    public void ActionVampire1(string name)
    {
        // Monster cut-ins follow the same action, ending, end sequence as the player cut-in.
        GameManager.SharedGameManager.ActionVampire1(name);
    }
    // 공격씬
    public void ActionVampire2(string name)
    {
        GameManager.SharedGameManager.ActionVampire2(name);
    }
    // 마무리
    public void EndingVampire(string name)
    {
        GameManager.SharedGameManager.EndingVampire(name);
    }
    // 종료
    public void EndVampire(string name)
    {
        GameManager.SharedGameManager.EndVampire(name);
    }

    /// <summary>
    /// Ends the time over.
    /// </summary>
    public void EndTimeOver()
    {
        GameManager.SharedGameManager.EndTimeOver();
    }
    /// <summary>
    /// Plays the time over sound.
    /// </summary>
    /// <param name="value">Value.</param>
    public void PlayTimeOverSound(int value)
    {
        // The int value goes to the controller unchanged.
        GameManager.SharedGameManager.PlayTimeOverSound(value);
    }

    /// <summary>
    /// Inits the result reward.
    /// </summary>
    /// <param name="reward">Reward.</param>
    public void InitResultReward(string reward)
    {
        GameManager.SharedGameManager.InitResultReward(reward);
    }

    /// <summary>
    /// Calls When Retry Button Clicks (On Fail Result)
    /// </summary>
    public void OnClickResultFailRetry()
    {
        GameManager.SharedGameManager.OnClickResultFailRetry();
    }
    
    /// <summary>
    /// Hands off from the shuffle phase to the result phase.
    /// </summary>
    public void ShuffleToResult()
    {
        GameManager.SharedGameManager.ShuffleToResult();
    }
    
    /// <summary>
    /// Normal ready cut-in has two action steps, then ending and end; the boss version below has
    /// one action step.
    /// </summary>
    public void ActionReadyNormal1()
    {
        GameManager.SharedGameManager.ActionReadyNormal1();
    }
    public void ActionReadyNormal2()
    {
        GameManager.SharedGameManager.ActionReadyNormal2();
    }
    public void EndingCutInReadyNormal()
    {
        GameManager.SharedGameManager.EndingCutInReadyNormal();
    }
    public void EndCutInReadyNormal()
    {
        GameManager.SharedGameManager.EndCutInReadyNormal();
    }
    public void ActionReadyBoss1(string name)
    {
        GameManager.SharedGameManager.ActionReadyBoss1(name);
    }
    public void EndingCutInReadyBoss()
    {
        GameManager.SharedGameManager.EndingCutInReadyBoss();
    }
    public void EndCutInReadyBoss()
    {
        GameManager.SharedGameManager.EndCutInReadyBoss();
    }
    /// <summary>
    /// Readies the cut-in state before a cut-in sequence plays.
    /// </summary>
    public void SetCutInReady()
    {
        GameManager.SharedGameManager.SetCutInReady();
    }
    public void CountingSkillSelect()
    {
        GameManager.SharedGameManager.CountingSkillSelect();
    }
    public void OnClickSkillSelectSkill(){
        GameManager.SharedGameManager.OnClickSkillSelectSkill();
    }
    public void EndGameOverEffect()
    {
        GameManager.SharedGameManager.EndGameOverEffect();
    }
    /// <summary>
    /// Clears to shuffle.
    /// </summary>
    public void ClearToShuffle()
    {
        GameManager.SharedGameManager.ClearToShuffle();
    }
    /// <summary>
    /// Inits the result button.
    /// </summary>
    public void InitResultButton()
    {
        GameManager.SharedGameManager.InitResultButton();
    }
    // For Shuffle버튼 애니메이션
    /// <summary>
    /// Sets the shuffle label.
    /// </summary>
    /// <param name="value">If set to <c>true</c> value.</param>
    public void SetShuffleLabel(bool value) {
        // True or false is passed through to switch the shuffle label.
        GameManager.SharedGameManager.SetShuffleLabel(value);		
    }
    // For Random Weapon
    /// <summary>
    /// Sets the weapon skill reload
    /// </summary>
    public void SetWeaponSkillReload() {
        GameManager.SharedGameManager.SetWeaponSkillReload();
    }
    /// <summary>
    /// Settings the complete shuffle.
    /// </summary>
    public void SettingCompleteShuffle()
    {
        GameManager.SharedGameManager.SettingCompleteShuffle();
    }
    /// <summary>
    /// Wolf cut-in steps take a skill string, not a name, but follow the same action, ending, end
    /// order.
    /// </summary>
    public void ActionWereWolf1(string skill)
    {
        GameManager.SharedGameManager.ActionWereWolf1(skill);
    }
    public void ActionWereWolf2(string skill)
    {
        GameManager.SharedGameManager.ActionWereWolf2(skill);
    }
    public void EndingWereWolf(string skill)
    {
        GameManager.SharedGameManager.EndingWereWolf(skill);
    }
    public void EndWereWolf(string skill)
    {
        GameManager.SharedGameManager.EndWereWolf(skill);
    }
    public void ActionSpirit1(string name)
    {
        GameManager.SharedGameManager.ActionSpirit1(name);
    }
    public void ActionSpirit2(string name)
    {
        GameManager.SharedGameManager.ActionSpirit2(name);
    }
    public void EndingSpirit(string name)
    {
        GameManager.SharedGameManager.EndingSpirit(name);
    }
    public void EndSpirit(string name)
    {
        GameManager.SharedGameManager.EndSpirit(name);
    }
    public void OnClickPause()
    {
        GameManager.SharedGameManager.OnClickPause();
    }
    public void ActionRush(string name)
    {
        GameManager.SharedGameManager.ActionRush(name);
    }
    public void EndingRush(string name)
    {
        GameManager.SharedGameManager.EndingRush(name);
    }
    public void EndRush(string name)
    {
        GameManager.SharedGameManager.EndRush(name);
    }
    /// <summary>
    /// Inits the shuffle sound.
    /// </summary>
    public void InitShuffleSound()
    {
        GameManager.SharedGameManager.InitShuffleSound();
    }
    /// <summary>
    /// Lich action steps 2 to 4 are defined further down; the ending and end calls here close the
    /// sequence.
    /// </summary>
    public void ActionLich1(string skill)
    {
        GameManager.SharedGameManager.ActionLich1(skill);
    }

    public void EndingLich(string skill)
    {
        GameManager.SharedGameManager.EndingLich(skill);
    }

    public void EndLich(string skill)
    {
        GameManager.SharedGameManager.EndLich(skill);
    }

    /// <summary>
    /// Four action steps, then ending and end, in that order.
    /// </summary>
    public void ActionBlackCardinal1(string skill)
    {
        GameManager.SharedGameManager.ActionBlackCardinal1(skill);
    }
    public void ActionBlackCardinal2(string skill)
    {
        GameManager.SharedGameManager.ActionBlackCardinal2(skill);
    }
    public void ActionBlackCardinal3(string skill)
    {
        GameManager.SharedGameManager.ActionBlackCardinal3(skill);
    }
    public void ActionBlackCardinal4(string skill)
    {
        GameManager.SharedGameManager.ActionBlackCardinal4(skill);
    }
    public void EndingBlackCardinal(string skill)
    {
        GameManager.SharedGameManager.EndingBlackCardinal(skill);
    }
    public void EndBlackCardinal(string skill)
    {
        GameManager.SharedGameManager.EndBlackCardinal(skill);
    }
    /// <summary>
    /// Ends the add time effect.
    /// </summary>
    public void EndAddTimeEffect()
    {
        GameManager.SharedGameManager.EndAddTimeEffect();
    }

    /// <summary>
    /// Calls when retry button is clicked
    /// </summary>
    /// <param name="obj">Object.</param>
    public void OnClickResultFailConfirm(GameObject obj)
    {
        // Forwards the confirm click on the fail result; the object parameter is passed to the
        // controller.
        GameManager.SharedGameManager.OnClickResultFailConfirm(obj);
    }


    /// <summary>
    /// Calls when back button is clicked
    /// </summary>
    /// <param name="obj">Object.</param>
    public void OnClickPauseConfirm(GameObject obj)
    {
        // Confirm button of the pause popup; the pressed object goes to the controller.
        GameManager.SharedGameManager.OnClickPauseConfirm(obj);
    }

    public void ActionLich2(string skill)
    {
        GameManager.SharedGameManager.ActionLich2(skill);
    }
    public void ActionLich3(string skill)
    {
        GameManager.SharedGameManager.ActionLich3(skill);
    }
    public void ActionLich4(string skill)
    {
        GameManager.SharedGameManager.ActionLich4(skill);
    }

}
