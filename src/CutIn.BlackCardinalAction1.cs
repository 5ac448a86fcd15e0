/*
 * Plays the opening stage of a boss cut-in and then hands control to ActionBlackCardinal2. Under
 * go_Boss it shows the character group and, for the ten listed skill names, places five background
 * pieces and two smoke objects. It then uses iTween to slide the character, and after it the
 * label, in from 1136 units to the right, and sweeps thirteen light objects across in a staggered
 * wave. When the label's tween completes, iTween sends ActionBlackCardinal2 to go_Mono with the
 * skill string. That message is the only link to the next stage.
 */
using UnityEngine;
using System.Collections;

public partial class CutIn
{
    /// <summary>
    /// Starts the cut-in for the given skill name and returns at once; all motion runs later in
    /// iTween's own updates. Timing for a listed skill: the character moves from 0 to 0.1 s and the
    /// label from 0.1 to 0.2 s, which is when ActionBlackCardinal2 fires. Light i moves from 0.05*i
    /// to 0.05*i+0.2 s, so the last light ends at 0.8 s. For any other skill the label moves from
    /// 0.6 to 0.7 s instead.
    /// </summary>
    public void actionBlackCardinal1(string skill)
    {
        // One variable is reused in turn for the character group, the label and each light, so
        // what it refers to depends on how far execution has gone.
        GameObject go_cardinal = null;
        // A separate table is needed for each tween because Hashtable.Add throws on a duplicate
        // key. Only one switch branch runs, so each key is added to each table exactly once.
        Hashtable iTweenArgs1 = new Hashtable();
        Hashtable iTweenArgs2 = new Hashtable();

        // The lookup is by exact child name under go_Boss. If the child is missing, FindChild
        // returns null and reading .gameObject throws before anything is shown.
        go_cardinal = go_Boss.transform.FindChild("CutIn_Character").gameObject;
        // Activated before any tween is started so the group is visible while iTween moves it.
        go_cardinal.SetActive(true);

        // C# matches the string ordinally and case-sensitively. A null or unlisted skill falls to
        // default, which skips the background and smoke layout.
        switch (skill)
        {
            // This case and the nine after it run identical code. A change to the layout or timing
            // has to be made in all ten cases to keep them consistent.
            case "GrayMahjongOverRapSkill":
                // The background pieces are children of CutIn_Character, so localPosition is
                // relative to the character group. The group's own slide therefore carries them
                // along with it.
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                // eulerAngles sets the world rotation, not the local one. The tilt stays at
                // BACK_0_RZ degrees whatever rotation the parents have.
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                // Each piece is positioned and rotated before it is activated, so it first appears
                // already in its set pose.
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                // Pieces 1 and 2 share a fixed 20 degree world tilt. Only pieces 0 and 4 take
                // their angle from a constant.
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                // Piece 3 leans the other way, at -30 degrees.
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                // Piece 4's angle comes from BACK_4_RZ, which is read each time this runs.
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                // The smoke objects are only switched on. They keep whatever position and rotation
                // they already have.
                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                // With islocal set, "x" is read as a local-space coordinate. This matches the base
                // value taken from localPosition on the next line.
                iTweenArgs1.Add("islocal", true);
                // The start point is the group's current local x plus 1136. For example, a group
                // at local x 0 jumps to 1136 and slides back to 0. Because the base is read at
                // call time, a group left off its resting x makes the slide end there instead.
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                // No delay and 0.1 s of linear motion, so the character is in place at 0.1 s.
                iTweenArgs1.Add("time", 0.1f);
                // MoveFrom treats the current position as the end point and the given x as the
                // start point. Only x is animated, so y and z stay as they are.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                // From here the variable holds the label, a direct child of go_Boss rather than of
                // the character group. The label therefore moves only by its own tween.
                go_cardinal.SetActive(true);

                // A 0.1 s delay makes the label start exactly when the character's 0.1 s slide
                // ends, so the two enter one after the other.
                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                // This offset is taken from the label's own local x, not the character's. Each
                // object returns to its own starting spot.
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                // oncompletetarget makes iTween send the completion message to go_Mono rather than
                // to the label. The receiving method must therefore be on a component of go_Mono.
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                // The method name is a plain string. Renaming ActionBlackCardinal2 without
                // changing this string would silently stop the cut-in from moving on to its next
                // stage.
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                // The original skill string is passed on, so the next stage can branch on the same
                // name.
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                // Only the label tween carries the completion callback. The light sweep below is
                // not awaited, so the next stage starts at 0.2 s while the lights are still
                // moving.
                break;

            // Same layout and timing as the first case. Only the skill string forwarded to
            // ActionBlackCardinal2 differs.
            case "WolfSummonsSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // Character slide: 0 s delay, 0.1 s, starting 1136 units right of its current
                // local x.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                // Label slide with the completion callback, which fires at about 0.2 s after this
                // call.
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case; the layout constants and angles are applied unchanged.
            case "PhantomSummonsSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // The background pieces were laid out before this tween starts, so they travel in
                // with the character group.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case. Any new skill that should show the background pieces needs
            // its own case like this one; otherwise it takes the default path.
            case "EarthQuakeSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // MoveFrom on the group moves the background pieces and smoke with it, since they
                // are its children.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case. The string must match the caller's spelling exactly because
            // the comparison is ordinal.
            case "FireAttackSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // The character tween has no oncomplete, so its end is not observed. The chain
                // depends only on the label tween finishing.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case; the background and smoke objects are re-posed on every call,
            // so earlier changes to them are overwritten.
            case "KrakenAttackSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // The group starts 1136 units to the right of where it is now and returns to that
                // spot over 0.1 s.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case, with identical angles of 20, 20 and -30 degrees for pieces 1
            // to 3.
            case "BatSummonsSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                // The label tween's completion, not the end of the method, is what triggers
                // ActionBlackCardinal2 with this skill.
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case; the label delay of 0.1 s keeps it behind the character.
            case "SmokeSummonsSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                // Label moves from 0.1 to 0.2 s, then ActionBlackCardinal2 receives the skill
                // name.
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Same as the first case; the smoke objects are activated here but not moved or
            // rotated.
            case "DrainLifeSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // The tween is added to the character group, so all of its active children slide
                // with it.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Last named case; identical to the first.
            case "DarkArmySummonsSkill":
                go_cardinal.transform.FindChild("CutIn_Back_0").localPosition = new Vector3(BACK_0_X, BACK_0_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_0").eulerAngles = new Vector3(0, 0, BACK_0_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_0").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_1").localPosition = new Vector3(BACK_1_X, BACK_1_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_1").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_1").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_2").localPosition = new Vector3(BACK_2_X, BACK_2_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_2").eulerAngles = new Vector3(0, 0, 20f);
                go_cardinal.transform.FindChild("CutIn_Back_2").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_3").localPosition = new Vector3(BACK_3_X, BACK_3_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_3").eulerAngles = new Vector3(0, 0, -30f);
                go_cardinal.transform.FindChild("CutIn_Back_3").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Back_4").localPosition = new Vector3(BACK_4_X, BACK_4_Y, 0);
                go_cardinal.transform.FindChild("CutIn_Back_4").eulerAngles = new Vector3(0, 0, BACK_4_RZ);
                go_cardinal.transform.FindChild("CutIn_Back_4").gameObject.SetActive(true);

                go_cardinal.transform.FindChild("CutIn_Smoke_0").gameObject.SetActive(true);
                go_cardinal.transform.FindChild("CutIn_Smoke_1").gameObject.SetActive(true);

                //-- 立ち絵イン
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                // Character slide from its local x + 1136 back to its current local x, linear,
                // over 0.1 s.
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                //-- ラベルイン
                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                iTweenArgs2.Add("delay", 0.1f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                // The callback fires on go_Mono about 0.2 s after the call.
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;

            // Reached for null or unlisted skills. The background and smoke objects are neither
            // positioned nor activated here, so they stay in whatever state they were already in.
            default:
                iTweenArgs1.Add("delay", 0f);
                iTweenArgs1.Add("islocal", true);
                // The variable still refers to the character group at this point, so this slide
                // moves the whole group exactly as the named cases do.
                iTweenArgs1.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs1.Add("easetype", iTween.EaseType.linear);
                iTweenArgs1.Add("time", 0.1f);
                iTween.MoveFrom(go_cardinal, iTweenArgs1);

                go_cardinal = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                go_cardinal.SetActive(true);

                // A 0.6 s delay equals the delay of the last light (0.05 × 12), so here the label
                // waits for the sweep. It lands at 0.7 s and ActionBlackCardinal2 fires then,
                // compared with 0.2 s in the named cases.
                iTweenArgs2.Add("delay", 0.6f);
                iTweenArgs2.Add("islocal", true);
                iTweenArgs2.Add("x", go_cardinal.transform.localPosition.x + 1136f);
                iTweenArgs2.Add("easetype", iTween.EaseType.linear);
                iTweenArgs2.Add("time", 0.1f);
                iTweenArgs2.Add("oncompletetarget", go_Mono);
                // Same completion target and message as the named cases, so the next stage is
                // reached on this path too.
                iTweenArgs2.Add("oncomplete", "ActionBlackCardinal2");
                iTweenArgs2.Add("oncompleteparams", skill);
                iTween.MoveFrom(go_cardinal, iTweenArgs2);
                break;
        }

        // CutIn Light
        for (int i = 0; i < 13; i++)
        {
            // A new table is created for each light because reusing one would make Add throw on
            // keys that are already present.
            Hashtable iTweenArgs = new Hashtable();

            // Lights are found by name, CutIn_Light_0 to CutIn_Light_12. Any missing index makes
            // FindChild return null and the loop throws.
            go_cardinal = go_Boss.transform.FindChild("CutIn_Light_" + i.ToString()).gameObject;
            // This shift is written to the transform and nothing here undoes it. After the tween,
            // the light rests 1136 units left of where it was before the call.
            go_cardinal.transform.localPosition = go_cardinal.transform.localPosition - new Vector3(1136f, 0, 0);
            // Activated after the shift, so the light never shows at its old position.
            go_cardinal.SetActive(true);

            // The start is staggered by 0.05 s per index: light 0 at 0 s, light 6 at 0.3 s, light
            // 12 at 0.6 s.
            iTweenArgs.Add("delay", 0.05f * i);
            iTweenArgs.Add("islocal", true);
            // The start point is the shifted x plus 2272, which is 1136 right of the pre-call
            // position. For example, a light first at 100 is set to -1036, tweens from 1236 and
            // ends at -1036. It therefore crosses 2272 units.
            iTweenArgs.Add("x", go_cardinal.transform.localPosition.x + 2272f);
            iTweenArgs.Add("easetype", iTween.EaseType.linear);
            // Each light takes 0.2 s, twice as long as the character and label slides, for twice
            // the distance, so it moves at the same speed.
            iTweenArgs.Add("time", 0.2f);
            // These tweens have no completion callback, so nothing waits for the sweep to finish.
            iTween.MoveFrom(go_cardinal, iTweenArgs);
        }
    }
}
