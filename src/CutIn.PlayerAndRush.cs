/*
 * Runs three sliding cut-in overlays with iTween: player skill (go_Player), monster rush
 * (go_Monster) and the boss exit (go_Boss). It also does the one-time sprite setup they depend on.
 * Each overlay is a chain in which every step starts tweens and names the next step as the
 * oncomplete callback on go_Mono, passing the name along as oncompleteparams; those callback names
 * match the methods here apart from the leading capital. The init steps slide the root to x 0, the
 * action steps animate the children in, and the ending steps slide the children 1136 units off
 * with staggered delays. The end steps then undo every child offset, park the root at a fixed x,
 * hide it, tell GameManager the cut-in finished and turn the in-game buttons back on, which init
 * switched off.
 */
using System;
using System.Collections;
using UnityEngine;

public partial class CutIn
{
    /// <summary>
    /// Slides the boss label, character and background 1136 units right, each 0.06 s after the one
    /// before. Only the background tween carries the EndBlackCardinal callback. It starts last with
    /// the same duration ANIMATION_TIME_3, so cleanup runs after all three tweens have finished,
    /// and skill is handed on as its parameter.
    /// </summary>
    public void endingBlackCardinal(string skill)
    {
        GameObject go_Temp = null;

        string tempString = "EndBlackCardinal";

        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();
        Hashtable hashtable_2 = new Hashtable();
        
        go_Temp = go_Boss.transform.FindChild("CutIn_Label").gameObject;
        hashtable_0.Add("delay", 1.0f);
        hashtable_0.Add("islocal", true);
        // The target comes from the position at call time, so a label at x 0 ends at 1136.
        // endBlackCardinal subtracts the same 1136 afterwards, so the two numbers must always
        // change together.
        hashtable_0.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_0.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_0);
        
        go_Temp = go_Boss.transform.FindChild("CutIn_Character").gameObject;
        hashtable_1.Add("delay", 1.06f);
        hashtable_1.Add("islocal", true);
        hashtable_1.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_1.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_1);
        
        go_Temp = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
        hashtable_2.Add("delay", 1.12f);
        hashtable_2.Add("islocal", true);
        hashtable_2.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_2.Add("time", ANIMATION_TIME_3);
        hashtable_2.Add("oncompletetarget", go_Mono);
        hashtable_2.Add("oncomplete", tempString);
        hashtable_2.Add("oncompleteparams", skill);
        iTween.MoveTo(go_Temp, hashtable_2);
    }

    /// <summary>
    /// Returns the boss overlay to its resting state after the exit tweens. It hides the five back
    /// pieces and both smoke sprites, puts every child back where it started and hides go_Boss. It
    /// then reports completion and turns the weapon-skill and item tweens and the in-game buttons
    /// back on.
    /// </summary>
    public void endBlackCardinal(string skill)
    {
        GameObject go_Temp = null;

        // The root is set to a fixed x of 1136 rather than shifted, so its position does not
        // depend on where earlier tweens left it.
        go_Boss.transform.localPosition = new Vector3(1136.0f, 0.0f, 0.0f);

        for(int i = 0 ; i < 5 ; i++)
        {
            // Every named child must exist. FindChild returns null for a missing child, and
            // reading .gameObject on that throws.
            go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Back_" + i.ToString()).gameObject.SetActive(false);  
        }

        go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Smoke_0").gameObject.SetActive(false);
        go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Smoke_1").gameObject.SetActive(false);

        for(int i = 0 ; i < 13 ; i++)
        {
            go_Temp = go_Boss.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
            // Each light was pushed 1136 units to the left when the cut-in started, so this
            // undoes that offset. Without it, every later boss cut-in would start its lights a
            // further 1136 units off.
            go_Temp.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        }
        
        // Undoes the +1136 exit move from endingBlackCardinal for the label, background and
        // character, so a label that ended at 1136 returns to 0. Skipping any of them would shift
        // that object by 1136 in the next boss cut-in.
        go_Temp = go_Boss.transform.FindChild("CutIn_Label").gameObject;
        go_Temp.transform.localPosition += new Vector3(-1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
        go_Temp.transform.localPosition += new Vector3(-1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Boss.transform.FindChild("CutIn_Character").gameObject;
        go_Temp.transform.localPosition += new Vector3(-1136.0f, 0.0f, 0.0f);

        go_Boss.SetActive(false);

        GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();
        GameManager.SharedGameManager.SetWeaponSkillItween(true);
        GameManager.SharedGameManager.SetItemItween(true);
        GameManager.SharedGameManager.OnOffPlayInGameButton(true);
    }

    /// <summary>
    /// Starts the player cut-in. It turns off the in-game buttons and the weapon-skill and item
    /// tweens, sets the CutIn_&lt;name&gt; character sprite and the Label_&lt;skill&gt; label
    /// sprite, hides the character, label and all 13 lights, shows only the background and slides
    /// go_Player to local x 0. It reads tk2dSprite components that settingCutInSprite adds, so that
    /// setup has to have run first.
    /// </summary>
    public void initPlayer(string name, string skill)
    {
        GameObject go_Temp = null;
        
        tk2dSprite temp_Sprite = null;
        
        Hashtable hashtable_0 = new Hashtable();

        GameManager.SharedGameManager.OnOffPlayInGameButton(false);

        go_Player.SetActive(true);

        go_Temp = go_Player.transform.FindChild("CutIn_Character").gameObject;

        temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
        temp_Sprite.SetSprite("CutIn_" + name);

        // The character stays hidden until actionPlayer1 shows it, once the root has finished
        // sliding in.
        go_Temp.SetActive(false);

        // Sets the character's start spot per player: x is 568 in every listed case and only y
        // differs. Any other name leaves the character wherever it already was.
        switch(name)
        {
            case PLAYER_0:
                go_Temp.transform.localPosition = new Vector3(568.0f, 296.0f, 0.0f);
                break;

            case PLAYER_1:
                go_Temp.transform.localPosition = new Vector3(568.0f, 280.0f, 0.0f);
                break;

            case PLAYER_2:
                go_Temp.transform.localPosition = new Vector3(568.0f, VAMPIREALPHA_Y, 0.0f);
                break;

            default:
                break;
        }
        
        for(int i = 0 ; i < 13 ; i++)
        {
            go_Temp = go_Player.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
            go_Temp.SetActive(false);
        }

        go_Temp = go_Player.transform.FindChild("CutIn_Label").gameObject;
        
        temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
        temp_Sprite.SetSprite("Label_" + skill);
        
        go_Temp.SetActive(false);

        go_Temp = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
        
        temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
        go_Temp.SetActive(true);

        // Only x is tweened, to 0, so go_Player slides sideways from x -1136, where endPlayer
        // parks it.
        hashtable_0.Add("islocal", true);
        hashtable_0.Add("x", 0);
        hashtable_0.Add("easetype", iTween.EaseType.linear);
        hashtable_0.Add("time", ANIMATION_TIME_3);
        hashtable_0.Add("oncompletetarget", go_Mono);
        hashtable_0.Add("oncomplete", "ActionPlayer1");
        // Only name goes on to the next step, so skill is used for nothing beyond the label
        // sprite.
        hashtable_0.Add("oncompleteparams", name);

        iTween.MoveTo(go_Player, hashtable_0);

        // These stay off until endPlayer turns them back on.
        GameManager.SharedGameManager.SetWeaponSkillItween(false);
        GameManager.SharedGameManager.SetItemItween(false);
    }

    /// <summary>
    /// Drops the character in from 640 units below while it grows by ANIMATION_SCALE, both over 0.1
    /// s, then sweeps the 13 lights across. The ActionPlayer2 callback sits on the character's
    /// tween, so the next step starts after 0.1 s while the lights keep moving for up to 0.8 s
    /// (light 12: 0.6 s delay plus 0.2 s).
    /// </summary>
    public void actionPlayer1(string name)
    {
        GameObject temp_Go = null;

        string temp_String = "ActionPlayer2";

        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();

        temp_Go = go_Player.transform.FindChild("CutIn_Character").gameObject;
        temp_Go.SetActive(true);
        
        hashtable_0.Add("islocal", true);
        // MoveFrom places the object at the given y and tweens it back to its current y. A
        // character at y 296 starts at -344 and rises to 296.
        hashtable_0.Add("y", temp_Go.transform.localPosition.y - 640.0f);
        hashtable_0.Add("easetype", iTween.EaseType.linear);
        hashtable_0.Add("time", 0.1f);
        hashtable_0.Add("oncompletetarget", go_Mono);
        hashtable_0.Add("oncomplete", temp_String);
        hashtable_0.Add("oncompleteparams", name);

        iTween.MoveFrom(temp_Go, hashtable_0);
        
        hashtable_1.Add("islocal", true);
        // Grows relative to the current scale. actionPlayer2 later sets the scale back to exactly
        // 1, so repeated cut-ins do not compound it.
        hashtable_1.Add("scale", temp_Go.transform.localScale + new Vector3(ANIMATION_SCALE, ANIMATION_SCALE, 0.0f));
        hashtable_1.Add("easetype", iTween.EaseType.linear);
        hashtable_1.Add("time", 0.1f);
        
        iTween.ScaleTo(temp_Go, hashtable_1);

        // light
        for(int i = 0 ; i < 13 ; i++)
        {
            Hashtable hashtable_light = new Hashtable();
            
            temp_Go = go_Player.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
            // Each light is shifted 1136 right, and MoveFrom starts it 2272 left of that. A light
            // resting at x 0 sweeps from -1136 to 1136 and stays there until endPlayer subtracts
            // the 1136 again.
            temp_Go.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
            temp_Go.SetActive(true);
            
            // The lights start 0.05 s apart, from 0 s for light 0 to 0.6 s for light 12, which
            // staggers the streak.
            hashtable_light.Add("delay", 0.05f * i);
            hashtable_light.Add("islocal", true);
            hashtable_light.Add("x", temp_Go.transform.localPosition.x - 2272.0f);
            hashtable_light.Add("easetype", iTween.EaseType.linear);
            hashtable_light.Add("time", 0.2f);
            
            iTween.MoveFrom(temp_Go, hashtable_light);
        }
    }

    /// <summary>
    /// Waits ANIMATION_TIME_1, then moves the character to a per-player spot and scales it to 1
    /// over the same time. After 0.6 s it slides the label in, and the label tween's EndingPlayer
    /// callback moves the chain on to its exit.
    /// </summary>
    public void actionPlayer2(string name)
    {
        GameObject temp_Go = null;

        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();
        Hashtable hashtable_2 = new Hashtable();

        // Only the three player names add a position key. For any other name the MoveTo table has
        // no target position.
        switch(name)
        {
            case PLAYER_0:
                hashtable_0.Add("position", new Vector3(AEAS_X, AEAS_Y, 0.0f));
                break;

            case PLAYER_1:
                hashtable_0.Add("position", new Vector3(SARAH_X, SARAH_Y, 0.0f));
                break;
            case PLAYER_2:
                hashtable_0.Add("position", new Vector3(AARON_X, AARON_Y, 0.0f));
                break;

            default:
                break;
        }
        
        temp_Go = go_Player.transform.FindChild("CutIn_Character").gameObject;
        
        hashtable_0.Add("delay", ANIMATION_TIME_1);
        hashtable_0.Add("islocal", true);
        hashtable_0.Add("easetype", iTween.EaseType.linear);
        hashtable_0.Add("time", ANIMATION_TIME_1);
        
        iTween.MoveTo(temp_Go, hashtable_0);
        
        hashtable_1.Add("delay", ANIMATION_TIME_1);
        hashtable_1.Add("islocal", true);
        hashtable_1.Add("scale", new Vector3(1.0f, 1.0f, 1.0f));
        hashtable_1.Add("easetype", iTween.EaseType.linear);
        hashtable_1.Add("time", ANIMATION_TIME_1);
        
        iTween.ScaleTo(temp_Go, hashtable_1);

        temp_Go = go_Player.transform.FindChild("CutIn_Label").gameObject;
        temp_Go.SetActive(true);
        
        hashtable_2.Add("delay", 0.6f);
        hashtable_2.Add("islocal", true);
        // The label starts 1136 left of its resting x and arrives back there after 0.1 s, so its
        // net position is unchanged.
        hashtable_2.Add("x", temp_Go.transform.localPosition.x - 1136.0f);
        hashtable_2.Add("easetype", iTween.EaseType.linear);
        hashtable_2.Add("time", 0.1f);
        hashtable_2.Add("oncompletetarget", go_Mono);
        hashtable_2.Add("oncomplete", "EndingPlayer");
        hashtable_2.Add("oncompleteparams", name);
        
        iTween.MoveFrom(temp_Go, hashtable_2);
    }

    /// <summary>
    /// Slides the label, character and background 1136 units left, staggered 0.06 s apart starting
    /// at 1.12 s, which holds the finished cut-in for over a second. The background starts last and
    /// carries EndPlayer, so cleanup waits for all three tweens.
    /// </summary>
    public void endingPlayer(string name)
    {
        GameObject go_Temp = null;

        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();
        Hashtable hashtable_2 = new Hashtable();

        go_Temp = go_Player.transform.FindChild("CutIn_Label").gameObject;
        hashtable_0.Add("delay", 1.12f);
        hashtable_0.Add("islocal", true);
        hashtable_0.Add("x", go_Temp.transform.localPosition.x - 1136.0f);
        hashtable_0.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_0);
        
        go_Temp = go_Player.transform.FindChild("CutIn_Character").gameObject;
        hashtable_1.Add("delay", 1.18f);
        hashtable_1.Add("islocal", true);
        hashtable_1.Add("x", go_Temp.transform.localPosition.x - 1136.0f);
        hashtable_1.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_1);

        go_Temp = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
        hashtable_2.Add("delay", 1.24f);
        hashtable_2.Add("islocal", true);
        hashtable_2.Add("x", go_Temp.transform.localPosition.x - 1136.0f);
        hashtable_2.Add("time", ANIMATION_TIME_3);
        hashtable_2.Add("oncompletetarget", go_Mono);
        hashtable_2.Add("oncomplete", "EndPlayer");
        hashtable_2.Add("oncompleteparams", name);
        iTween.MoveTo(go_Temp, hashtable_2);
    }

    /// <summary>
    /// Cleans up after endingPlayer. It parks go_Player at x -1136, where initPlayer's slide to 0
    /// begins, clears the pending method, restores every child offset, hides the overlay and hands
    /// control back to GameManager with tweens and buttons re-enabled.
    /// </summary>
    public void endPlayer(string name)
    {
        GameObject go_Temp = null;

        go_Player.transform.localPosition = new Vector3(-1136.0f, 0.0f, 0.0f);

        // Every listed METHOD value is reset to empty, and only METHOD_0 also starts the item cool
        // time. An unlisted value is left as it is.
        switch(method)
        {
            case METHOD_0:
                method = string.Empty;
                GameManager.SharedGameManager.StartItemCoolTime();
                break;
            
            case METHOD_1:
                method = string.Empty;
                break;

            case METHOD_2:
                method = string.Empty;
                break;

            case METHOD_3:
                method = string.Empty;
                break;

            default:
                break;
        }

        // Removes the +1136 that actionPlayer1 left on each light. The label, background and
        // character get back the 1136 that endingPlayer took, so a label that ended at -1136
        // returns to 0.
        for(int i = 0 ; i < 13 ; i++)
        {
            go_Temp = go_Player.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
            go_Temp.transform.localPosition -= new Vector3(1136.0f, 0.0f, 0.0f);
        }
        
        go_Temp = go_Player.transform.FindChild("CutIn_Label").gameObject;
        go_Temp.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
        go_Temp.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Player.transform.FindChild("CutIn_Character").gameObject;
        go_Temp.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);

        go_Player.SetActive(false);
         
        GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();
        GameManager.SharedGameManager.SetWeaponSkillItween(true);
        GameManager.SharedGameManager.SetItemItween(true);
        GameManager.SharedGameManager.OnOffPlayInGameButton(true);
    }

    /// <summary>
    /// Starts the rush cut-in, using name both for the three character copies (CutIn_&lt;name&gt;)
    /// and for the label (Label_&lt;name&gt;). The copies and label start hidden, the background is
    /// shown, and go_Monster slides to local x 0 before ActionRush gets name. Unlike initPlayer, it
    /// turns off only the in-game buttons, not the weapon-skill or item tweens.
    /// </summary>
    private void initRush(string name)
    {
        GameObject go_Temp = null;

        tk2dSprite temp_Sprite = null;

        Hashtable hashtable_0 = new Hashtable();
        
        go_Monster.SetActive(true);

        for(int i = 0 ; i < 3 ; i++)
        {
            go_Temp = go_Monster.transform.FindChild("CutIn_Character_" + i.ToString()).gameObject;
            
            temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
            temp_Sprite.SetSprite("CutIn_" + name);
            
            go_Temp.SetActive(false);
        }

        go_Temp = go_Monster.transform.FindChild("CutIn_Label").gameObject;
        
        temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
        temp_Sprite.SetSprite("Label_" + name);
        
        go_Temp.SetActive(false);

        go_Temp = go_Monster.transform.FindChild("CutIn_BackGround").gameObject;
        
        temp_Sprite = go_Temp.GetComponent<tk2dSprite>();
        go_Temp.SetActive(true);

        hashtable_0.Add("islocal", true);
        hashtable_0.Add("x", 0);
        hashtable_0.Add("easetype", iTween.EaseType.linear);
        hashtable_0.Add("time", ANIMATION_TIME_3);
        hashtable_0.Add("oncompletetarget", go_Mono);
        hashtable_0.Add("oncomplete", "ActionRush");
        hashtable_0.Add("oncompleteparams", name);

        iTween.MoveTo(go_Monster, hashtable_0);

        GameManager.SharedGameManager.OnOffPlayInGameButton(false);
    }

    /// <summary>
    /// Flies the three copies in from 1136 units right, one every 0.1 s, then the label, which
    /// carries EndingRush. Each object is shifted right first and then tweened to that x minus
    /// 1136, which is its original x, so all four end where they began. For example, copy 1 at x 0
    /// jumps to 1136 and returns to 0 between 0.1 s and 0.2 s.
    /// </summary>
    public void actionRush(string name)
    {
        GameObject temp_Go = null;

        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();
        Hashtable hashtable_2 = new Hashtable();
        Hashtable hashtable_3 = new Hashtable();
        
        temp_Go = go_Monster.transform.FindChild("CutIn_Character_0").gameObject;

        temp_Go.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        temp_Go.SetActive(true);
        
        hashtable_0.Add("delay", 0.0f);
        hashtable_0.Add("islocal", true);
        hashtable_0.Add("x", temp_Go.transform.localPosition.x - 1136.0f);
        hashtable_0.Add("easetype", iTween.EaseType.linear);
        hashtable_0.Add("time", 0.1f);
        
        iTween.MoveTo(temp_Go, hashtable_0);

        temp_Go = go_Monster.transform.FindChild("CutIn_Character_1").gameObject;
        temp_Go.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        temp_Go.SetActive(true);
        
        hashtable_1.Add("delay", 0.1f);
        hashtable_1.Add("islocal", true);
        hashtable_1.Add("x", temp_Go.transform.localPosition.x - 1136.0f);
        hashtable_1.Add("easetype", iTween.EaseType.linear);
        hashtable_1.Add("time", 0.1f);
        
        iTween.MoveTo(temp_Go, hashtable_1);

        temp_Go = go_Monster.transform.FindChild("CutIn_Character_2").gameObject;
        
        temp_Go.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        temp_Go.SetActive(true);
        
        hashtable_2.Add("delay", 0.2f);
        hashtable_2.Add("islocal", true);
        hashtable_2.Add("x", temp_Go.transform.localPosition.x - 1136.0f);
        hashtable_2.Add("easetype", iTween.EaseType.linear);
        hashtable_2.Add("time", 0.1f);
        
        iTween.MoveTo(temp_Go, hashtable_2);
        
        temp_Go = go_Monster.transform.FindChild("CutIn_Label").gameObject;
        
        temp_Go.transform.localPosition += new Vector3(1136.0f, 0.0f, 0.0f);
        temp_Go.SetActive(true);
        
        // The label's delay reuses the ANIMATION_SCALE constant. The chain continues only after
        // this tween, not after the third copy.
        hashtable_3.Add("delay", ANIMATION_SCALE);
        hashtable_3.Add("islocal", true);
        hashtable_3.Add("x", temp_Go.transform.localPosition.x - 1136.0f);
        hashtable_3.Add("easetype", iTween.EaseType.linear);
        hashtable_3.Add("time", 0.1f);
        hashtable_3.Add("oncompletetarget", go_Mono);
        hashtable_3.Add("oncomplete", "EndingRush");
        hashtable_3.Add("oncompleteparams", name);
        
        iTween.MoveTo(temp_Go, hashtable_3);
    }

    /// <summary>
    /// Exits in reverse order of entry: label, copies 2, 1 and 0, then background. Each starts 0.06
    /// s after the last, beginning at 1.0 s, and moves 1136 right over ANIMATION_TIME_3. The
    /// background starts last, so its EndRush callback fires after every other tween has ended.
    /// </summary>
    public void endingRush(string name)
    {
        GameObject go_Temp = null;
        
        Hashtable hashtable_0 = new Hashtable();
        Hashtable hashtable_1 = new Hashtable();
        Hashtable hashtable_2 = new Hashtable();
        Hashtable hashtable_3 = new Hashtable();
        Hashtable hashtable_4 = new Hashtable();
        
        go_Temp = go_Monster.transform.FindChild("CutIn_Label").gameObject;
        hashtable_0.Add("delay", 1.0f);
        hashtable_0.Add("islocal", true);
        hashtable_0.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_0.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_0);
        
        go_Temp = go_Monster.transform.FindChild("CutIn_Character_2").gameObject;
        hashtable_1.Add("delay", 1.06f);
        hashtable_1.Add("islocal", true);
        hashtable_1.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_1.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_1);
        
        go_Temp = go_Monster.transform.FindChild("CutIn_Character_1").gameObject;
        hashtable_2.Add("delay", 1.12f);
        hashtable_2.Add("islocal", true);
        hashtable_2.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_2.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_2);

        go_Temp = go_Monster.transform.FindChild("CutIn_Character_0").gameObject;
        hashtable_3.Add("delay", 1.18f);
        hashtable_3.Add("islocal", true);
        hashtable_3.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_3.Add("time", ANIMATION_TIME_3);
        iTween.MoveTo(go_Temp, hashtable_3);

        go_Temp = go_Monster.transform.FindChild("CutIn_BackGround").gameObject;
        hashtable_4.Add("delay", 1.24f);
        hashtable_4.Add("islocal", true);
        hashtable_4.Add("x", go_Temp.transform.localPosition.x + 1136.0f);
        hashtable_4.Add("time", ANIMATION_TIME_3);
        hashtable_4.Add("oncompletetarget", go_Mono);
        hashtable_4.Add("oncomplete", "EndRush");
        hashtable_4.Add("oncompleteparams", name);
        iTween.MoveTo(go_Temp, hashtable_4);
    }

    /// <summary>
    /// Parks go_Monster at x 1136 and subtracts the 1136 that endingRush added to the label,
    /// background and all three copies. It then hides the overlay and reports completion,
    /// re-enabling only the in-game buttons, since those are all initRush turned off.
    /// </summary>
    public void endRush(string name)
    {
        GameObject go_Temp = null;
        
        go_Monster.transform.localPosition = new Vector3(1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Monster.transform.FindChild("CutIn_Label").gameObject;
        go_Temp.transform.localPosition -= new Vector3(1136.0f, 0.0f, 0.0f);
        
        go_Temp = go_Monster.transform.FindChild("CutIn_BackGround").gameObject;
        go_Temp.transform.localPosition -= new Vector3(1136.0f, 0.0f, 0.0f);

        for(int i = 0 ; i < 3 ; i++)
        {
            go_Temp = go_Monster.transform.FindChild("CutIn_Character_" + i.ToString()).gameObject;
            go_Temp.transform.localPosition -= new Vector3(1136.0f, 0.0f, 0.0f);
        }

        go_Monster.SetActive(false);

        GameManager.SharedGameManager.StageControllerUIResponesCurrentCutInAnimationCompete();
        GameManager.SharedGameManager.OnOffPlayInGameButton(true);
    }

    /// <summary>
    /// Adds and builds a tk2dSprite on every cut-in object, using collections from bundles fetched
    /// through AssetBundleManager. The shared CutInCollection covers the ready and go prompts,
    /// backgrounds and lights; the player, boss and monster bundles cover characters and labels.
    /// Character and label sprites are left unchosen here, because initPlayer and initRush pick
    /// them by name. AddComponent runs on each call, so calling this again adds further sprites to
    /// the same objects.
    /// </summary>
    private void settingCutInSprite()
    {
        GameObject temp_Go = null;

        tk2dSprite temp_Sprite = null;
        
        AssetBundle temp_AssetBundle = null;

        int temp_Int = 0;

        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInCollection");
        
        temp_Go = go_CutIn.transform.FindChild("CutIn_Ready").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("ready");
        // Sorting orders decide the stacking. The prompts at 10100 sit above every other cut-in
        // sprite, whose orders here run from 10010 to 10070.
        temp_Sprite.SortingOrder = 10100;
        temp_Sprite.Build();
        
        temp_Go = go_CutIn.transform.FindChild("CutIn_Go").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("go");
        temp_Sprite.SortingOrder = 10100;
        temp_Sprite.Build();

        temp_Go = go_Monster.transform.FindChild("CutIn_BackGround").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("BlackBar_short");
        temp_Sprite.SortingOrder = 10010;
        temp_Sprite.Build();
        
        temp_Go = go_Player.transform.FindChild("CutIn_BackGround").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("cutin-bg-1");
        temp_Sprite.SortingOrder = STANDARD_LAYER;
        temp_Sprite.Build();
        
        temp_Go = go_Boss.transform.FindChild("CutIn_BackGround").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("cutin-bg-2");
        temp_Sprite.SortingOrder = 10010;
        temp_Sprite.Build();

        for(int i = 0 ; i < 13 ; i++)
        {
            temp_Go = go_Player.transform.FindChild("CutIn_Light_" + i).gameObject;
            temp_Go.AddComponent<tk2dSprite>();
            temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
            temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
            // Integer Random.Range excludes its upper bound, so each light gets sprite 1 or 2 and
            // an offset of 0 or 30. A blue light lands at 10020 (behind the player character at
            // 10030) or 10050 (over it and over the label at 10040).
            temp_Sprite.SetSprite("cutin-light-blue-" + UnityEngine.Random.Range(1, 3));
            temp_Sprite.SortingOrder = 10020 + (UnityEngine.Random.Range(0, 2) * 30);
            temp_Sprite.Build();

            temp_Go = go_Boss.transform.FindChild("CutIn_Light_" + i).gameObject;
            temp_Go.AddComponent<tk2dSprite>();
            temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
            temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection")).GetComponent<tk2dSpriteCollectionData>();
            // Red lights land at 10040, behind the boss character at 10050, or at 10070, over both
            // the character and the boss label at 10060.
            temp_Sprite.SetSprite("cutin-light-red-" + UnityEngine.Random.Range(1, 3));
            temp_Sprite.SortingOrder = 10040 + (UnityEngine.Random.Range(0, 2) * 30);
            temp_Sprite.Build();
        }
        
        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInCollection_Player");
        temp_Go = go_Player.transform.FindChild("CutIn_Character").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();

        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Player")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SortingOrder = 10030;
        temp_Sprite.Build();
        
        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInLabelCollection");
        temp_Go = go_Player.transform.FindChild("CutIn_Label").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInLabelCollection")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SortingOrder = 10040;
        temp_Sprite.Build();
        
        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInCollection_Boss");
        temp_Go = go_Boss.transform.FindChild("CutIn_Character").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SortingOrder = 10050;
        temp_Sprite.Build();
        
        temp_Go = go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Smoke_0").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("smoke_01");
        temp_Sprite.SortingOrder = 10040;
        temp_Sprite.Build();

        temp_Go = go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Smoke_1").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();

        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SetSprite("smoke_02");
        temp_Sprite.SortingOrder = 10040;
        temp_Sprite.Build();

        // One pass over 15 indices covers the five back pieces (only while i is below 5) and all
        // fifteen after-effect sprites.
        for(int i = 0 ; i < 15 ; i++)
        {
            temp_Int = i;

            if(temp_Int < 5)
            {
                temp_Go = go_Boss.transform.FindChild("CutIn_Character").FindChild("CutIn_Back_" + temp_Int).gameObject;
                temp_Go.AddComponent<tk2dSprite>();
                temp_Sprite = temp_Go.GetComponent<tk2dSprite>();

                temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
                temp_Sprite.SetSprite("back_" + temp_Int);
                temp_Sprite.SortingOrder = 10045;
                temp_Sprite.Build();
            }

            temp_Go = go_Boss.transform.FindChild("CutIn_AfterEffect_" + i).gameObject;
            temp_Go.AddComponent<tk2dSprite>();
            temp_Sprite = temp_Go.GetComponent<tk2dSprite>();

            temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
            temp_Sprite.SortingOrder = 10060;
            // Each after-effect starts fully transparent; only alpha is set to 0 and the colour is
            // kept.
            temp_Sprite.color = new Color(temp_Sprite.color.r, temp_Sprite.color.g, temp_Sprite.color.b, 0.0f);
            temp_Sprite.Build();
        }
        
        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInLabelCollection_Boss");
        temp_Go = go_Boss.transform.FindChild("CutIn_Label").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInLabelCollection_Boss")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SortingOrder = 10060;
        temp_Sprite.Build();

        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInCollection_Monster");
        
        // All three rush copies share one collection, and initRush later gives them all the same
        // sprite.
        for(int i = 0 ; i < 3 ; i++)
        {
            temp_Go = go_Monster.transform.FindChild("CutIn_Character_" + i).gameObject;
            temp_Go.AddComponent<tk2dSprite>();
            temp_Sprite = temp_Go.GetComponent<tk2dSprite>();

            temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInCollection_Monster")).GetComponent<tk2dSpriteCollectionData>();
            temp_Sprite.SortingOrder = 10040;
            temp_Sprite.Build();
        }

        temp_AssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("CutInLabelCollection_Monster");
        temp_Go = go_Monster.transform.FindChild("CutIn_Label").gameObject;
        temp_Go.AddComponent<tk2dSprite>();
        temp_Sprite = temp_Go.GetComponent<tk2dSprite>();
        
        temp_Sprite.Collection = ((GameObject)temp_AssetBundle.Load("CutInLabelCollection_Monster")).GetComponent<tk2dSpriteCollectionData>();
        temp_Sprite.SortingOrder = 10060;
        temp_Sprite.Build();
    }
}
