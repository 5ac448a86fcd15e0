/*
 * Plays the sliding animation of a boss cut-in for a given skill name, then hands control to
 * ActionBlackCardinal3 on go_Mono with that same name. Every named skill case does the same thing.
 * The CutIn_Character child of go_Boss slides 1136 local units to the right, and the CutIn_Label
 * child slides the same distance 0.1 seconds later. The label's move carries the completion
 * callback. Any other skill name instead shows five CutIn_Back_ children of the character and
 * moves each one to a fixed position, and the last of those moves carries the callback.
 */
using System.Collections;


using LitJson;

using UnityEngine;

public partial class CutIn {
    
    /// <summary>
    /// Starts the tweens and returns at once, because iTween runs them over later frames. The only
    /// way control moves on is the oncomplete callback. If a CutIn_Character, CutIn_Label or
    /// CutIn_Back_ child is missing, FindChild returns null and reading .gameObject throws, so no
    /// callback is ever scheduled.
    /// </summary>
    public void actionBlackCardinal2(string skill) {
        // The ten named cases differ only in the label they match. Changing one case's timing or
        // distance means changing it in every case to keep them consistent, and any name not
        // listed falls through to the background-panel animation in default.
        switch (skill) {
                    case "GrayMahjongOverRapSkill":
                // The path is relative to go_Boss and is looked up again on every call, so
                // renaming the child in the scene breaks this case.
                GameObject character = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash = new Hashtable();
                // The f suffixes keep the values typed as float inside the untyped Hashtable.
                hash.Add("delay", 0.1f);
                hash.Add("islocal", true);
                // The target is computed from the current local x, so the move is relative. For
                // example, a character at x = -1200 ends at x = -64. Calling this again before the
                // first move finishes reads a position part-way along the first tween.
                hash.Add("x", character.transform.localPosition.x + 1136f);
                // With linear easing and a time of 0.1 seconds, the character moves 1136 units at
                // a constant speed over that tenth of a second.
                hash.Add("easetype", iTween.EaseType.linear);
                hash.Add("time", 0.1f);
                // This move has no oncomplete, so the sequence does not wait on the character.
                // Only the label's move below drives the next step.
                iTween.MoveTo(character, hash);
                GameObject label = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash2 = new Hashtable();
                // The label waits 0.2 seconds while the character waits 0.1, so the label starts
                // just as the character's 0.1-second move ends. The label then finishes about 0.3
                // seconds after this method is called.
                hash2.Add("delay", 0.2f);
                hash2.Add("islocal", true);
                hash2.Add("x", label.transform.localPosition.x + 1136f);
                hash2.Add("easetype", iTween.EaseType.linear);
                hash2.Add("time", 0.1f);
                // iTween calls the method named here on oncompletetarget. If the name does not
                // match a method there, the chain stops after this animation.
                hash2.Add("oncomplete", "ActionBlackCardinal3");
                // The callback goes to go_Mono rather than to the moved label, so the component
                // that continues the cut-in has to live on that object.
                hash2.Add("oncompletetarget", this.go_Mono);
                // The original skill name is passed through so that the next step can branch on
                // the same string this switch used.
                hash2.Add("oncompleteparams", skill);
                iTween.MoveTo(label, hash2);
                // Ends this case once both tweens are queued. Nothing here waits for them, so the
                // caller regains control immediately.
                break;
            
        // This case repeats the first case with only the variable names changed: the same
        // children, offsets, delays, easing and callback.
        case "WolfSummonsSkill":
                GameObject character2 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash3 = new Hashtable();
                hash3.Add("delay", 0.1f);
                hash3.Add("islocal", true);
                hash3.Add("x", character2.transform.localPosition.x + 1136f);
                hash3.Add("easetype", iTween.EaseType.linear);
                hash3.Add("time", 0.1f);
                iTween.MoveTo(character2, hash3);
                GameObject label2 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash4 = new Hashtable();
                hash4.Add("delay", 0.2f);
                hash4.Add("islocal", true);
                hash4.Add("x", label2.transform.localPosition.x + 1136f);
                hash4.Add("easetype", iTween.EaseType.linear);
                hash4.Add("time", 0.1f);
                hash4.Add("oncomplete", "ActionBlackCardinal3");
                hash4.Add("oncompletetarget", this.go_Mono);
                hash4.Add("oncompleteparams", skill);
                iTween.MoveTo(label2, hash4);
                break;
            
        case "PhantomSummonsSkill":
                GameObject character3 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash5 = new Hashtable();
                hash5.Add("delay", 0.1f);
                hash5.Add("islocal", true);
                hash5.Add("x", character3.transform.localPosition.x + 1136f);
                hash5.Add("easetype", iTween.EaseType.linear);
                hash5.Add("time", 0.1f);
                iTween.MoveTo(character3, hash5);
                GameObject label3 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash6 = new Hashtable();
                hash6.Add("delay", 0.2f);
                hash6.Add("islocal", true);
                hash6.Add("x", label3.transform.localPosition.x + 1136f);
                hash6.Add("easetype", iTween.EaseType.linear);
                hash6.Add("time", 0.1f);
                hash6.Add("oncomplete", "ActionBlackCardinal3");
                hash6.Add("oncompletetarget", this.go_Mono);
                hash6.Add("oncompleteparams", skill);
                iTween.MoveTo(label3, hash6);
                break;
            
        case "EarthQuakeSkill":
                GameObject character4 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash7 = new Hashtable();
                hash7.Add("delay", 0.1f);
                hash7.Add("islocal", true);
                hash7.Add("x", character4.transform.localPosition.x + 1136f);
                hash7.Add("easetype", iTween.EaseType.linear);
                hash7.Add("time", 0.1f);
                iTween.MoveTo(character4, hash7);
                GameObject label4 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash8 = new Hashtable();
                hash8.Add("delay", 0.2f);
                hash8.Add("islocal", true);
                hash8.Add("x", label4.transform.localPosition.x + 1136f);
                hash8.Add("easetype", iTween.EaseType.linear);
                hash8.Add("time", 0.1f);
                hash8.Add("oncomplete", "ActionBlackCardinal3");
                hash8.Add("oncompletetarget", this.go_Mono);
                hash8.Add("oncompleteparams", skill);
                iTween.MoveTo(label4, hash8);
                break;
            
        // Like every named case above it, this builds two hashtables fresh for this call, so no
        // tween settings carry over between calls.
        case "FireAttackSkill":
                GameObject character5 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash9 = new Hashtable();
                hash9.Add("delay", 0.1f);
                hash9.Add("islocal", true);
                hash9.Add("x", character5.transform.localPosition.x + 1136f);
                hash9.Add("easetype", iTween.EaseType.linear);
                hash9.Add("time", 0.1f);
                iTween.MoveTo(character5, hash9);
                GameObject label5 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash10 = new Hashtable();
                hash10.Add("delay", 0.2f);
                hash10.Add("islocal", true);
                hash10.Add("x", label5.transform.localPosition.x + 1136f);
                hash10.Add("easetype", iTween.EaseType.linear);
                hash10.Add("time", 0.1f);
                hash10.Add("oncomplete", "ActionBlackCardinal3");
                hash10.Add("oncompletetarget", this.go_Mono);
                hash10.Add("oncompleteparams", skill);
                iTween.MoveTo(label5, hash10);
                break;
            
        case "KrakenAttackSkill":
                GameObject character6 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash11 = new Hashtable();
                hash11.Add("delay", 0.1f);
                hash11.Add("islocal", true);
                hash11.Add("x", character6.transform.localPosition.x + 1136f);
                hash11.Add("easetype", iTween.EaseType.linear);
                hash11.Add("time", 0.1f);
                iTween.MoveTo(character6, hash11);
                GameObject label6 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash12 = new Hashtable();
                hash12.Add("delay", 0.2f);
                hash12.Add("islocal", true);
                hash12.Add("x", label6.transform.localPosition.x + 1136f);
                hash12.Add("easetype", iTween.EaseType.linear);
                hash12.Add("time", 0.1f);
                hash12.Add("oncomplete", "ActionBlackCardinal3");
                hash12.Add("oncompletetarget", this.go_Mono);
                hash12.Add("oncompleteparams", skill);
                iTween.MoveTo(label6, hash12);
                break;
            
        case "BatSummonsSkill":
                GameObject character7 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash13 = new Hashtable();
                hash13.Add("delay", 0.1f);
                hash13.Add("islocal", true);
                hash13.Add("x", character7.transform.localPosition.x + 1136f);
                hash13.Add("easetype", iTween.EaseType.linear);
                hash13.Add("time", 0.1f);
                iTween.MoveTo(character7, hash13);
                GameObject label7 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash14 = new Hashtable();
                hash14.Add("delay", 0.2f);
                hash14.Add("islocal", true);
                hash14.Add("x", label7.transform.localPosition.x + 1136f);
                hash14.Add("easetype", iTween.EaseType.linear);
                hash14.Add("time", 0.1f);
                hash14.Add("oncomplete", "ActionBlackCardinal3");
                hash14.Add("oncompletetarget", this.go_Mono);
                hash14.Add("oncompleteparams", skill);
                iTween.MoveTo(label7, hash14);
                break;
            
        case "SmokeSummonsSkill":
                GameObject character8 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash15 = new Hashtable();
                hash15.Add("delay", 0.1f);
                hash15.Add("islocal", true);
                hash15.Add("x", character8.transform.localPosition.x + 1136f);
                hash15.Add("easetype", iTween.EaseType.linear);
                hash15.Add("time", 0.1f);
                iTween.MoveTo(character8, hash15);
                GameObject label8 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash16 = new Hashtable();
                hash16.Add("delay", 0.2f);
                hash16.Add("islocal", true);
                hash16.Add("x", label8.transform.localPosition.x + 1136f);
                hash16.Add("easetype", iTween.EaseType.linear);
                hash16.Add("time", 0.1f);
                hash16.Add("oncomplete", "ActionBlackCardinal3");
                hash16.Add("oncompletetarget", this.go_Mono);
                hash16.Add("oncompleteparams", skill);
                iTween.MoveTo(label8, hash16);
                break;
            
        case "DrainLifeSkill":
                GameObject character9 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash17 = new Hashtable();
                hash17.Add("delay", 0.1f);
                hash17.Add("islocal", true);
                hash17.Add("x", character9.transform.localPosition.x + 1136f);
                hash17.Add("easetype", iTween.EaseType.linear);
                hash17.Add("time", 0.1f);
                iTween.MoveTo(character9, hash17);
                GameObject label9 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash18 = new Hashtable();
                hash18.Add("delay", 0.2f);
                hash18.Add("islocal", true);
                hash18.Add("x", label9.transform.localPosition.x + 1136f);
                hash18.Add("easetype", iTween.EaseType.linear);
                hash18.Add("time", 0.1f);
                hash18.Add("oncomplete", "ActionBlackCardinal3");
                hash18.Add("oncompletetarget", this.go_Mono);
                hash18.Add("oncompleteparams", skill);
                iTween.MoveTo(label9, hash18);
                break;
            
        case "DarkArmySummonsSkill":
                GameObject character10 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                Hashtable hash19 = new Hashtable();
                hash19.Add("delay", 0.1f);
                hash19.Add("islocal", true);
                hash19.Add("x", character10.transform.localPosition.x + 1136f);
                hash19.Add("easetype", iTween.EaseType.linear);
                hash19.Add("time", 0.1f);
                iTween.MoveTo(character10, hash19);
                GameObject label10 = go_Boss.transform.FindChild("CutIn_Label").gameObject;
                Hashtable hash20 = new Hashtable();
                hash20.Add("delay", 0.2f);
                hash20.Add("islocal", true);
                hash20.Add("x", label10.transform.localPosition.x + 1136f);
                hash20.Add("easetype", iTween.EaseType.linear);
                hash20.Add("time", 0.1f);
                hash20.Add("oncomplete", "ActionBlackCardinal3");
                hash20.Add("oncompletetarget", this.go_Mono);
                hash20.Add("oncompleteparams", skill);
                iTween.MoveTo(label10, hash20);
                break;
            
        // An unknown skill name, including an empty string, reaches this branch. It animates
        // background panels instead of sliding the character and label, but it still ends by
        // calling ActionBlackCardinal3 with the same name.
        default:
                GameObject character11 = go_Boss.transform.FindChild("CutIn_Character").gameObject;
                // One hashtable is reused for all five panel moves. Because it is filled in step
                // by step inside the loop, the first four MoveTo calls are made before the
                // callback keys exist.
                Hashtable hashBack = new Hashtable();
                hashBack.Add("islocal", true);
                // This is an absolute local position rather than an offset, so every panel goes to
                // the same point defined by CutIn.BACK_2_X and CutIn.BACK_2_Y, with z set to 0.
                hashBack.Add("position", new Vector3(CutIn.BACK_2_X, CutIn.BACK_2_Y, (float) 0f));
                // easeInExpo starts slowly and speeds up sharply, so the panels seem to snap into
                // place within the 0.1-second move.
                hashBack.Add("easetype", iTween.EaseType.easeInExpo);
                hashBack.Add("time", 0.1f);
                // Visits panels CutIn_Back_0 through CutIn_Back_4, in that order. The float bounds
                // compare correctly against the int counter, so the loop body runs exactly five
                // times.
                for (int i = (int) 0f; (i < 5f); i = (i + 1)) {
                    // This is true only on the last pass, i = 4, so Hashtable.Add runs once per
                    // key and never throws for a duplicate. Only the fifth panel's move is given
                    // the callback.
                    if ((i == 4f)) {
                        hashBack.Add("oncomplete", "ActionBlackCardinal3");
                        hashBack.Add("oncompletetarget", this.go_Mono);
                        hashBack.Add("oncompleteparams", skill);
                    }
                    // The panel is activated before its tween starts, so it is visible for the
                    // whole move.
                    character11.transform.FindChild(("CutIn_Back_" + i)).gameObject.SetActive(true);
                    // The child is looked up by name a second time here, so a panel that exists
                    // for SetActive is also found for the move.
                    iTween.MoveTo(character11.transform.FindChild(("CutIn_Back_" + i)).gameObject, hashBack);
                }
                // After the loop, all five moves are started with no delay and the same duration,
                // so they finish together. The fifth move's completion then fires the next step of
                // the cut-in.
                break;
            
        }
    }
}
