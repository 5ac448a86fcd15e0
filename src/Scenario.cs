/*
 * Plays story cutscenes as a series of steps, each step laying out up to five sprites on fixed UI
 * slots and animating them in with iTween before a tap-to-continue prompt appears. The constructor
 * fills a nested table of scenarios, steps and sprite entries; initScenario picks the scenario and
 * queues its asset bundles, and setScenarioSprite, once those bundles can be read, attaches
 * sprites to the slots and shows step 1. Each tap on the prompt shows the next step through
 * onClickScenarioContinue, while skipScenario jumps the current step to its final layout. After
 * the last step the code routes to the replay list, the tutorial or a map, and the exit paths
 * strip the added components and release the bundles. The counters scene_Flow, scene_Num and
 * scenario_Num are shared by all of these and only hold a scenario after firstSettingScenario and
 * an initScenario call.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Plain class with no base type; tween callbacks are aimed at go_Mono by method name, such as
/// "ShowScenarioContinue", "NotFadeInScene" and "InitScenarioTutorial", so that object must handle
/// those names.
/// </summary>
public class Scenario {
    //Scenario Variable.
    private const int DEFAULT_LAYER = 11000;

    /// <summary>
    /// Base tween duration in seconds; most cases scale it, e.g. ANIMATION_TIME * 0.3f gives 0.45s.
    /// </summary>
    private const float ANIMATION_TIME = 1.5f;
    /// <summary>
    /// Per-slot stagger in seconds; a default fade on slot index i starts after ANIMATION_DELAY *
    /// i, so slot 2 begins at 3.0s.
    /// </summary>
    private const float ANIMATION_DELAY = 1.5f;

    /// <summary>
    /// Root UI object cached in firstSettingScenario; every slot, the background, the prompt and
    /// the tutorial object are looked up under it by child name.
    /// </summary>
    private GameObject go_Scenario;
    /// <summary>
    /// Receives the iTween callbacks, and its own scale is the target of the ScaleFrom timer
    /// tweens; skipScenario sets its scale back to 1 after removing those tweens.
    /// </summary>
    private GameObject go_Mono;
    
    /// <summary>
    /// Indexed by scenario number minus 1. Each dictionary maps step keys "1".."N" to lists of
    /// "SpriteName_x_y" entries; keys must run consecutively from "1", because showScenario looks
    /// up scene_Flow.ToString() and stops once scene_Flow exceeds the key count.
    /// </summary>
    private List <Dictionary <string, List<string>>> scenario_List;

    /// <summary>
    /// Next step to show, 1-based; showScenario increments it right after laying out a step, so
    /// while a step is on screen it already points one past it, which skipScenario offsets with
    /// scene_Flow - 1.
    /// </summary>
    private int scene_Flow;
    /// <summary>
    /// Step count of the current scenario, taken from its dictionary's key count.
    /// </summary>
    private int scene_Num;
    /// <summary>
    /// 1-based scenario number; it selects both the table entry and the "ScenarioCollection" bundle
    /// name.
    /// </summary>
    private int scenario_Num;


    /// <summary>
    /// Builds the whole table in code. list_SceneInfo is reused as a builder: a dictionary keeps a
    /// reference to the list it is given, so a new list is created after each Add to
    /// dict_SceneList, otherwise the next step's sprites would be appended to the step already
    /// stored.
    /// </summary>
    public Scenario() {
        List<string> list_SceneInfo = new List<string>();
        Dictionary<string, List<string>> dict_SceneList = new Dictionary<string, List<string>>();

        scenario_List = new List<Dictionary<string, List<string>>>();
        
        //Scenario 01
        //==========================================================
        list_SceneInfo.Add ("Scenario-1-1_300_380");
        list_SceneInfo.Add ("Scenario-1-2_505_565");
        list_SceneInfo.Add ("Scenario-1-3_775_300");
        
        // Step "1" of scenario 1 holds three sprites, placed in slots 0 to 2 in list order.
        dict_SceneList.Add ("1", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        // Five entries, the largest of any step; only slots Scenario_Scene_0 to Scenario_Scene_4
        // are prepared, so no step may hold more than five.
        list_SceneInfo.Add ("Scenario-1-4_208_405");
        list_SceneInfo.Add ("Scenario-1-5_160_435");
        list_SceneInfo.Add ("Scenario-1-6_17_440");
        list_SceneInfo.Add ("Scenario-1-7_705_300");
        list_SceneInfo.Add ("Scenario-1-8_960_295");
        
        dict_SceneList.Add ("2", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-1-9_568_350");
        
        dict_SceneList.Add ("3", list_SceneInfo);

        // New list made before moving on, so the next scenario's first step does not write into
        // the list already stored under key "3".
        list_SceneInfo = new List<string>();
        
        // Scenario 1 sits at index 0 with three steps.
        scenario_List.Add (dict_SceneList);
        
        //Scenario 02
        //==========================================================
        dict_SceneList = new Dictionary<string, List<string>>();
        
        // Filled into the list created at the end of scenario 1, then stored as step "1" of
        // scenario 2.
        list_SceneInfo.Add ("Scenario-2-1_245_355");
        list_SceneInfo.Add ("Scenario-2-2_695_495");
        list_SceneInfo.Add ("Scenario-2-3_900_295");
        
        dict_SceneList.Add ("1", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-2-4_600_320");
        list_SceneInfo.Add ("Scenario-2-5_330_475");
        
        dict_SceneList.Add ("2", list_SceneInfo);

        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-2-6_250_340");
        list_SceneInfo.Add ("Scenario-2-7_1020_570");
        list_SceneInfo.Add ("Scenario-2-8_970_445");
        list_SceneInfo.Add ("Scenario-2-9_855_215");
        
        dict_SceneList.Add ("3", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-2-10_568_340");
        
        dict_SceneList.Add ("4", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-2-11_165_495");
        list_SceneInfo.Add ("Scenario-2-12_165_205");
        list_SceneInfo.Add ("Scenario-2-13_745_350");

        dict_SceneList.Add ("5", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        
        // Scenario 2 sits at index 1 with five steps.
        scenario_List.Add (dict_SceneList);
        
        //Scenario 03
        //===========================================================
        dict_SceneList = new Dictionary<string, List<string>>();
        
        list_SceneInfo.Add ("Scenario-3-1_335_335");
        list_SceneInfo.Add ("Scenario-3-2_850_440");
        list_SceneInfo.Add ("Scenario-3-3_850_180");
        
        dict_SceneList.Add ("1", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-3-4_335_335");
        list_SceneInfo.Add ("Scenario-3-5_865_425");
        list_SceneInfo.Add ("Scenario-3-6_965_165");
        list_SceneInfo.Add ("Scenario-3-7_1085_190");
        
        dict_SceneList.Add ("2", list_SceneInfo);
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-3-8_245_480");
        list_SceneInfo.Add ("Scenario-3-9_535_370");
        list_SceneInfo.Add ("Scenario-3-10_770_240");
        
        dict_SceneList.Add ("3", list_SceneInfo);
        
        list_SceneInfo = new List<string>();

        // Scenario 3 sits at index 2 with three steps.
        scenario_List.Add (dict_SceneList);
        
        //Scenario Prologue
        //===========================================================
        dict_SceneList = new Dictionary<string, List<string>>();
        
        // Stored at index 3, so it is played as scenario number 4 and loads "ScenarioCollection4".
        list_SceneInfo.Add ("Scenario-4-1_568_340");
        dict_SceneList.Add ("1", list_SceneInfo);    
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-2_568_340");
        dict_SceneList.Add ("2", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-3_210_465");
        list_SceneInfo.Add ("Scenario-4-4_400_325");
        list_SceneInfo.Add ("Scenario-4-5_835_350");
        
        dict_SceneList.Add ("3", list_SceneInfo);    
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-6_300_535");
        list_SceneInfo.Add ("Scenario-4-7_240_330");
        list_SceneInfo.Add ("Scenario-4-8_155_155");
        list_SceneInfo.Add ("Scenario-4-9_790_355");
        
        dict_SceneList.Add ("4", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-10_380_340");
        list_SceneInfo.Add ("Scenario-4-11_920_325");
        
        dict_SceneList.Add ("5", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        // Two entries at the same position; in showScenario the second fades in on top of the
        // first because its higher index gives a higher sorting order.
        list_SceneInfo.Add ("Scenario-4-12_568_355");
        list_SceneInfo.Add ("Scenario-4-13_568_355");
        dict_SceneList.Add ("6", list_SceneInfo);    


        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-14_340_380");
        list_SceneInfo.Add ("Scenario-4-15_800_485");
        list_SceneInfo.Add ("Scenario-4-16_950_240");
        
        dict_SceneList.Add ("7", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-4-17_568_340");
        
        dict_SceneList.Add ("8", list_SceneInfo);    
        
        list_SceneInfo = new List<string>();

        // Prologue stored at index 3 with eight steps.
        scenario_List.Add (dict_SceneList);



        //Scenario Tutorial
        //===========================================================
        dict_SceneList = new Dictionary<string, List<string>>();
        
        // Stored at index 4 and played as scenario number 5; each of its three steps is a single
        // sprite at (568, 350).
        list_SceneInfo.Add ("Scenario-5-1_568_350");
        dict_SceneList.Add ("1", list_SceneInfo);    
        
        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-5-2_568_350");
        dict_SceneList.Add ("2", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        list_SceneInfo.Add ("Scenario-5-3_568_350");
        
        dict_SceneList.Add ("3", list_SceneInfo);    

        list_SceneInfo = new List<string>();
        
        // Fifth and last entry, so valid scenario numbers are 1 to 5, since every lookup indexes
        // scenario_List with number - 1.
        scenario_List.Add (dict_SceneList);
    }
    
    ~Scenario() {
    }

    /// <summary>
    /// Must run before any other method because it caches go_Scenario and go_Mono; GameObject.Find
    /// only returns active objects, so this has to run while UI_Scenario is still active, before it
    /// is hidden here. Zeroed counters mean no scenario is loaded yet.
    /// </summary>
    public void firstSettingScenario() {
        
        go_Scenario = GameObject.Find("UI_Scenario");
        
        // Prompt hidden ahead of time so it does not show when the root is activated for a
        // scenario before its first step finishes.
        go_Scenario.transform.FindChild("Scenario_Continue").gameObject.SetActive(false);
        go_Scenario.SetActive(false);
        
        go_Mono = GameObject.Find("Mono_Out");
        
        scene_Flow = 0;
        scene_Num = 0;
        scenario_Num = 0;
    }
    
    /// <summary>
    /// Public entry to settingScenarioSprite, which reads the bundles queued by loadScenarioSprite
    /// through GetAssetBundle, so it should only be called once those bundles are available.
    /// </summary>
    public void setScenarioSprite() {
        settingScenarioSprite();
    }

    public void initScenario() {
        // The status has the form "Prefix_N" and the number after the first underscore is parsed,
        // e.g. "Replay_2" gives 2; a status without an underscore or with a non-numeric part
        // throws here.
        int scenario_Count = int.Parse(GameManager.SharedGameManager.GetScenarioStatus().Split('_')[1]);
        
        // Keys are copied only to count steps; for scenario 2 this gives scene_Num 5.
        List <string> list_Keys = new List<string>(scenario_List[scenario_Count -1].Keys);
        
        // Playback starts at step "1".
        scene_Flow = 1;
        scene_Num = list_Keys.Count; 
        scenario_Num = scenario_Count;
        
        go_Scenario.SetActive(true);
        
        // A replay leaves the status untouched so showScenario still sees the "Replay" prefix
        // after the last step; any other run marks this scenario "Complete_N" at once, before its
        // steps are shown.
        if (GameManager.SharedGameManager.GetScenarioStatus().Split('_')[0] == "Replay") {
        }
        else {
            GameManager.SharedGameManager.SetScenarioStatus("Complete_" + scenario_Count);
        }
        
        // Only queues the bundles; sprites are attached later through setScenarioSprite.
        loadScenarioSprite();
    }
    
    /// <summary>
    /// Variant taking the 1-based number directly; it never takes the replay path, because it
    /// overwrites both the status and the origin status, e.g. value 4 gives "Complete_4".
    /// </summary>
    public void initScenario(int value) {
        List <string> list_Keys = new List<string>(scenario_List[value - 1].Keys);
        
        scene_Flow = 1;
        scene_Num = list_Keys.Count; 
        scenario_Num = value;
        
        go_Scenario.SetActive(true);
        
        GameManager.SharedGameManager.SetScenarioStatus("Complete_" + value);
        GameManager.SharedGameManager.SetOriginScenarioStatus("Complete_" + value);
        
        loadScenarioSprite();
    }
    
    /// <summary>
    /// Shows step scene_Flow of the current scenario, or, once every step has been shown, leaves
    /// the scenario. Each sprite of the step gets the slot matching its list index, a position from
    /// its entry, a sorting order by index and one of the per-name animations below; the last
    /// sprite's tween carries the callback that brings up the continue prompt.
    /// </summary>
    private void showScenario() {
        GameObject go_Scene = null;
        tk2dSprite tk2d_Scene = null;
        string[] str_Split = null;
        
        List <string> list_Scene = new List<string>();
        
        // Past the last step: scenario 3 has scene_Num 3, so the call with scene_Flow 4 ends it.
        if (scene_Flow > scene_Num) {
            // A replay run is marked complete and loading "ScenarioToScenarioReplay" starts.
            if (GameManager.SharedGameManager.GetScenarioStatus().Split('_')[0] == "Replay") {
                GameManager.SharedGameManager.SetScenarioStatus("Complete_" + scenario_Num);
                GameManager.SharedGameManager.StartLoading("ScenarioToScenarioReplay");
            }
            else if (GameManager.SharedGameManager.GetTutorialStatus(1) == "false") {
                setScenarioTutorialLayer();
                GameManager.SharedGameManager.StartLoadingBlack("SetScenarioTutorial");
            }
            else {
                GameManager.SharedGameManager.StartLoading("ScenarioToWorldMap");
            }
        }
        else {
            // All five slots are hidden, including ones this step leaves unused, so sprites from
            // the previous step do not linger.
            for (int index = 0; index < 5; index++) {
                go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_" + index).gameObject;
                go_Scene.SetActive(false);
            }
            
            // Prompt stays hidden until showScenarioContinue or skipScenario brings it back.
            go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
            go_Scene.SetActive(false);
            
            // The step number is the string key; e.g. scenario 2 with scene_Flow 3 yields the four
            // entries "Scenario-2-6" to "Scenario-2-9".
            list_Scene = scenario_List[scenario_Num - 1][scene_Flow.ToString()];
            
            for (int index = 0; index < list_Scene.Count; index++) {
                // A new hashtable per sprite, since iTween reads its options from it and each
                // sprite needs its own delay and target.
                Hashtable hs = new Hashtable();
                
                str_Split = list_Scene[index].Split('_');
                go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_" + index).gameObject;
                // The entry position is always applied first; several cases then offset the slot
                // and tween it back to this position.
                go_Scene.transform.localPosition = new Vector3(float.Parse(str_Split[1]), float.Parse(str_Split[2]), 0.0f);
                
                tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
                // Higher index draws on top: index 0 gives 11010, index 3 gives 11040.
                tk2d_Scene.SortingOrder = DEFAULT_LAYER + ((index + 1) * 10);
                // The sprite is chosen by name from the collection assigned to the slot in
                // settingScenarioSprite.
                tk2d_Scene.SetSprite(str_Split[0]);
                tk2d_Scene.Build();
                
                // Only the last sprite of the step carries the completion callback, so the prompt
                // is queued once per step; if that sprite's case started no tween, nothing would
                // bring the prompt up.
                if (index == (list_Scene.Count -1)) {
                    hs.Add ("oncomplete", "ShowScenarioContinue");
                    hs.Add ("oncompletetarget", go_Mono);
                }
                
                // Cases are picked by sprite name and unlisted names get the default fade. Slots
                // are inactive here, so each case either activates its slot itself or leaves that
                // to the NotFadeInScene start callback.
                switch (str_Split[0]) {
                    case "Scenario-1-5":
                        // Slide in from the left: the slot starts 1136 units left of its entry
                        // position and eases back; Scenario-1-5 at index 1 waits 1.5s and ends at
                        // x 160.
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition - new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x + 1136.0f);
                        // One second flat, not scaled from ANIMATION_TIME.
                        hs.Add("time", 1.0f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-1-6":
                        // Shown at once with no tween; its hashtable goes unused, which only works
                        // because it is not the last sprite of its step.
                        go_Scene.SetActive(true);
                        break;
                        
                    case "Scenario-1-9":
                        go_Scene.SetActive(true);
                        
                        // Scenario-1-9 is the only sprite of its step, so its delay is 0.
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME);
                        
                        // MoveFrom leaves the slot at its entry position and animates it in from
                        // 1136 units to the left over 1.5s.
                        iTween.MoveFrom(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-2":
                        // Slide in from the right: the slot starts 1136 units right of its entry
                        // position.
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // The negative term pulls it ahead of the usual stagger: at index 1 the
                        // delay is 1.5 - 0.9 = 0.6s, and the slide takes 0.45s.
                        hs.Add("delay", ANIMATION_DELAY * index - ANIMATION_TIME * 0.6f);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.3f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-3":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // At index 2 the delay is 3.0 - 1.95 = 1.05s, arriving just after
                        // Scenario-2-2.
                        hs.Add("delay", ANIMATION_DELAY * index - ANIMATION_TIME * 1.3f);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.3f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-4":
                        // Alpha is set to 0 before activation so the sprite never flashes at full
                        // opacity; tk2dColorTo then raises it to 1.
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // At index 0 the fade starts at once and takes 0.75s.
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;

                    case "Scenario-2-5":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // At index 1 the delay is 1.5 - 0.75 = 0.75s, so this fade starts as
                        // Scenario-2-4's ends.
                        hs.Add("delay", ANIMATION_DELAY * index - ANIMATION_TIME * 0.5f);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;

                    case "Scenario-2-6":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition - new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        // Fast stagger of 0.3s per index with 0.3s slides: Scenario-2-6 to 2-9
                        // start at 0, 0.3, 0.6 and 0.9s.
                        hs.Add("delay", ANIMATION_DELAY * 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x + 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.2f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;

                    case "Scenario-2-7":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.2f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-8":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.2f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-9":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.2f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-2-11":
                        // The slot is not tweened: a ScaleFrom on go_Mono acts as a timer whose
                        // onstart calls NotFadeInScene with the slot, activating it instantly;
                        // Scenario-2-11 to 2-13 appear at 0, 0.7 and 1.4s.
                        hs.Add("delay", 0.7f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        // This also scales go_Mono from 0.9 to its current scale over 0.7s; for
                        // Scenario-2-13, the last in its step, this go_Mono tween carries the
                        // prompt callback.
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-2-12":
                        hs.Add("delay", 0.7f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-2-13":
                        hs.Add("delay", 0.7f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);                    
                        break;
                        
                    case "Scenario-3-1":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition - new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // Half stagger: 0.75s per index with 0.75s slides; Scenario-3-5 and 3-6
                        // start at 0.75 and 1.5s.
                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x + 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;

                    case "Scenario-3-3":
                        // Rises from 640 units below its entry position at constant speed over
                        // 1.5s; at index 2 it starts after 1.5s.
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition - new Vector3(0.0f, 640.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index);
                        hs.Add("islocal", true);
                        hs.Add("y", go_Scene.transform.localPosition.y + 640.0f);
                        hs.Add("time", ANIMATION_TIME);
                        hs.Add("easetype", iTween.EaseType.linear);
                        
                        iTween.MoveTo(go_Scene, hs);

                        break;

                    case "Scenario-3-4":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition - new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x + 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-3-5":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-3-6":
                        go_Scene.transform.localPosition = go_Scene.transform.localPosition + new Vector3(1136.0f, 0.0f, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index);
                        hs.Add("islocal", true);
                        hs.Add("x", go_Scene.transform.localPosition.x - 1136.0f);
                        hs.Add("time", ANIMATION_TIME * 0.5f);
                        hs.Add("easetype", iTween.EaseType.easeInExpo);
                        
                        iTween.MoveTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-3-7":
                        // Starts 0.5s later than the half stagger: at index 3 the delay is 2.25 +
                        // 0.5 = 2.75s, and it pops in over a 0.45s timer.
                        hs.Add("delay", ANIMATION_DELAY * 0.5f * index + 0.5f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.3f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;

                    case "Scenario-3-8":
                        // One-second stagger: Scenario-3-8 to 3-10 appear at 0, 1 and 2 seconds.
                        hs.Add("delay", 1.0f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-3-9":
                        hs.Add("delay", 1.0f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-3-10":
                        hs.Add("delay", 1.0f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", 0.7f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);    
                        break;

                    case "Scenario-4-1":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // Single-sprite step, so the fade starts at once and lasts 0.99s.
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.66f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-2":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        // Half the length of Scenario-4-1's fade, 0.495s.
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-3":
                        // 0.495s per index plus a 0.3s lead: index 0 appears at 0.3s, index 1 at
                        // 0.795s.
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-4":
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-5":
                        // An extra 0.8s hold: at index 2 the delay is 0.99 + 0.8 + 0.3 = 2.09s,
                        // with a 0.15s timer.
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + 0.8f + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.1f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-6":
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);              
                        break;

                    case "Scenario-4-7":
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-8":
                        hs.Add("delay", ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);                    
                        break;

                    case "Scenario-4-9":
                        // Held back a further 0.99s: at index 3 the delay is 1.485 + 0.99 + 0.3 =
                        // 2.775s.
                        hs.Add("delay",ANIMATION_DELAY * 0.33f * index + ANIMATION_TIME * 0.66f + ANIMATION_TIME * 0.2f);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.1f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-10":
                        // 0.99s stagger: Scenario-4-10 at index 0 appears at once, and
                        // Scenario-4-11 at index 1 fades from 0.99s, its tween carrying the prompt
                        // callback.
                        hs.Add("delay", ANIMATION_DELAY * 0.66f * index);
                        hs.Add("islocal", true);
                        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        hs.Add("onstart", "NotFadeInScene");
                        hs.Add("onstarttarget", go_Mono);
                        hs.Add("onstartparams", go_Scene);
                        
                        iTween.ScaleFrom(go_Mono, hs);
                        break;
                        
                    case "Scenario-4-11":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * 0.66f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.66f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;

                    case "Scenario-4-12":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // Scenario-4-12 at index 0 fades over 0.495s; Scenario-4-13 at index 1
                        // then fades over 1.4s from 0.99s at the same position.
                        hs.Add("delay", ANIMATION_DELAY * 0.66f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-13":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * 0.66f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", 1.4f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;

                    case "Scenario-4-14":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // Fixed 0.2s stagger: 0, 0.2 and 0.4s, each over 0.495s.
                        hs.Add("delay", 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-15":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-16":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", 0.2f * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME * 0.33f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    case "Scenario-4-17":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        // Only sprite of its step, so a 1.4s fade starting at once.
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", 1.4f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);
                        break;
                        
                    // Tutorial steps: one sprite each, faded in over 1.4s with no delay.
                    case "Scenario-5-1":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", 1.4f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);                        
                        break;
                        
                    case "Scenario-5-2":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", 1.4f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);                           
                        break;
                        
                    case "Scenario-5-3":
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);

                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", 1.4f);
                        
                        iTween.tk2dColorTo(go_Scene, hs);                    
                        break;
                        
                    default:
                        // Default: full 1.5s fade staggered by ANIMATION_DELAY; Scenario-1-8 at
                        // index 4 starts at 6.0s and, as last of its step, triggers the prompt at
                        // 7.5s.
                        tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 0.0f);
                        go_Scene.SetActive(true);
                        
                        hs.Add("delay", ANIMATION_DELAY * index);
                        hs.Add("islocal", true);
                        hs.Add("tk2dalpha", 1.0f);
                        hs.Add("time", ANIMATION_TIME);
                        
                        iTween.tk2dColorTo(go_Scene, hs);                    
                        break;
                }
            }
            
            // Advanced only after layout, so the next call shows the following step.
            scene_Flow++;

            // The skip button is set up after each step's tweens have been started.
            go_Scenario.GetComponent<Scenario_Mono>().InitScenarioSkipButton();
        }
    }
    
    /// <summary>
    /// Jumps the step on screen to its final state: each of its slots is placed at its entry
    /// position, made fully opaque and activated, the timer tweens on go_Mono are removed, and the
    /// prompt is shown at once with its button set up.
    /// </summary>
    public void skipScenario() {
        GameObject go_Scene = null;
        string[] str_Split = null;
        
        tk2dSprite tk2d_Scene = null;
        
        List <string> list_Scene = new List<string>();
        
        // scene_Flow already points to the next step, so minus one is the step being played;
        // during step 2, scene_Flow is 3.
        list_Scene = scenario_List[scenario_Num - 1][(scene_Flow - 1).ToString()];
            
        for (int index = 0; index < list_Scene.Count; index++) {
            str_Split = list_Scene[index].Split('_');
            go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_" + index).gameObject;
            go_Scene.transform.localPosition = new Vector3(float.Parse(str_Split[1]), float.Parse(str_Split[2]), 0.0f);
                
            tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
            // Alpha forced to 1 for fade-ins cut short before reaching full opacity.
            tk2d_Scene.color = new Color(tk2d_Scene.color.r, tk2d_Scene.color.g, tk2d_Scene.color.b, 1.0f);
            
            go_Scene.SetActive(true);
        }
        
        //Itween delete.
        iTween[] list_Itween = null;
        // Only the tweens on go_Mono are collected; these carry the NotFadeInScene starts and, in
        // ScaleFrom steps, the prompt callback, so removing them stops those callbacks firing
        // after the skip.
        list_Itween = go_Mono.GetComponents<iTween>();
        
        for (int index = 0; index < list_Itween.Length; index++) {
            go_Mono.GetComponent<DeleteComponent>().DeleteItween(list_Itween[index]);
        }
        
        // Cancelled ScaleFrom tweens can leave go_Mono at a partial scale, so it is set back to 1.
        go_Mono.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        
        go_Scenario.transform.FindChild("Scenario_Continue").gameObject.SetActive(true);
        
        // The prompt's button is set up here directly, because this path does not go through the
        // NotFadeInScene start of showScenarioContinue.
        go_Scenario.GetComponent<Scenario_Mono>().InitScenarioButton();
    }
    
    /// <summary>
    /// Runs after the last sprite's tween completes; a go_Mono ScaleFrom timer waits 1s, then its
    /// start callback shows the prompt and sets up its button through NotFadeInScene.
    /// </summary>
    public void showScenarioContinue() {
        GameObject go_Scene = null;
        go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
            
        Hashtable hs = new Hashtable();
        hs.Add("delay", 1.0f);
        hs.Add("islocal", true);
        hs.Add("scale", new Vector3(0.9f, 0.9f, 0.9f));
        hs.Add("time", ANIMATION_TIME);
        hs.Add("onstart", "NotFadeInScene");
        hs.Add("onstarttarget", go_Mono);
        hs.Add("onstartparams", go_Scene);
                        
        iTween.ScaleFrom(go_Mono, hs);
    }
    
    /// <summary>
    /// Turns the button off first so the prompt cannot be tapped twice while the next step is laid
    /// out, then shows that step, or leaves the scenario after the last one.
    /// </summary>
    public void onClickScenarioContinue() {
        go_Scenario.GetComponent<Scenario_Mono>().OffScenarioButton();
        
        GameManager.SharedGameManager.SetLoadingBlack();        
        showScenario();
    }
    
    /// <summary>
    /// Start callback for the ScaleFrom timers: activates the object it is given; for the prompt it
    /// also turns the scenario button off and sets it up again.
    /// </summary>
    public void notFadeInScene(GameObject obj) {
        
        if (obj.name == "Scenario_Continue") {
            go_Scenario.GetComponent<Scenario_Mono>().OffScenarioButton();
            go_Scenario.GetComponent<Scenario_Mono>().InitScenarioButton();
        }
        
        obj.SetActive(true);
    }
    
    /// <summary>
    /// Hides the scenario, releases its sprites and bundles, then opens a map: ZoneIndex "N" opens
    /// the world map, and any other value is read as a 1-based zone, e.g. "3" gives InitZoneMap(2);
    /// a non-numeric value other than "N" throws in int.Parse.
    /// </summary>
    public void scenarioToWorldMap() {
        go_Scenario.SetActive(false);
        
        removeScenarioSprite();
        
        if (GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] == "N") {
            GameManager.SharedGameManager.InitWorldMap();
        }
        else {
            GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]) - 1);
        }
    }    

    /// <summary>
    /// The end of a replay: the scenario goes as on the way to the map, and the replay list opens.
    /// </summary>
    public void scenarioToScenarioReplay() {
        go_Scenario.SetActive(false);
        
        removeScenarioSprite();
        
        GameManager.SharedGameManager.InitScenarioReplay();
    }

    /// <summary>
    /// Switches from the finished scenario to the tutorial: hides the prompt and slot 0, shows the
    /// tutorial skeleton with its looping "animation", and fades the background to transparent over
    /// 1.5s, after which InitScenarioTutorial is sent to go_Mono.
    /// </summary>
    public void setScenarioTutorial() {        
        GameObject go_Scene = null;
        Hashtable hs = new Hashtable();
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
        go_Scene.SetActive(false);
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_0").gameObject;
        go_Scene.SetActive(false);
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Tutorial").gameObject;
        go_Scene.SetActive(true);       
        // Track 0, looping.
        go_Scene.GetComponent<SkeletonAnimation>().state.SetAnimation( 0, "animation", true );
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_BG").gameObject;
        
        hs.Add("islocal", true);
        hs.Add("tk2dalpha", 0.0f);
        hs.Add("time", ANIMATION_TIME);
        
        hs.Add("oncomplete", "InitScenarioTutorial");
        hs.Add("oncompletetarget", go_Mono);
 
        // Draws with the lowered layers set by setScenarioTutorialLayer before loading began.
        iTween.tk2dColorTo(go_Scene, hs);       
        
        GameManager.SharedGameManager.SetLoadingBlack();        
    }
    
    /// <summary>
    /// Starts tutorial 1, the same tutorial whose status showScenario and loadScenarioSprite check.
    /// </summary>
    public void initScenarioTutorial() {
        GameManager.SharedGameManager.InitTutorial(1);
    }
    
    /// <summary>
    /// Marks tutorial 1 done with the string "true", so later scenarios neither queue the skeleton
    /// bundles nor end in the tutorial.
    /// </summary>
    public void completeScenarioTutorial() {
        GameManager.SharedGameManager.SetTutorialStatus(1, "true");
        GameManager.SharedGameManager.StartLoading("ScenarioToWorldMap");
    }

    /// <summary>
    /// Queues bundles under the group "Scenario": ScenarioCollection1 always, since the
    /// tap-to-continue sprite comes from it, plus the collection for scenario_Num; for scenario 1
    /// both names are "ScenarioCollection1". The three skeleton bundles are added only while
    /// tutorial 1 is "false".
    /// </summary>
    private void loadScenarioSprite() {
        List<string> list_AssetBundle = new List<string>();
        
        list_AssetBundle.Add("ScenarioCollection1");
        list_AssetBundle.Add("ScenarioCollection" + scenario_Num);
        
        if (GameManager.SharedGameManager.GetTutorialStatus(1) == "false") {
            list_AssetBundle.Add("Ashley_SkeletonData");
            list_AssetBundle.Add("MessageWindow_SkeletonData");
            list_AssetBundle.Add("Shop_BackGround_SkeletonData");
        }
        
        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle("Scenario", list_AssetBundle);
    }
    
    /// <summary>
    /// Prepares the UI for the current scenario from the loaded bundles and then shows step 1; the
    /// components it adds to the prompt, slots and tutorial object are the ones
    /// removeScenarioSprite deletes on exit.
    /// </summary>
    private void settingScenarioSprite() {
        GameObject go_Scene = null;
        tk2dSprite tk2d_Scene = null;
        AssetBundle tempAssetBundle = null;
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_BG").gameObject;
        tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
        // Layer and opacity restored, since in an earlier run setScenarioTutorialLayer may have
        // moved the background to 8900 and setScenarioTutorial faded it to alpha 0.
        tk2d_Scene.SortingOrder = DEFAULT_LAYER;
        tk2d_Scene.color = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        
        // The tutorial skeleton is built only while the tutorial is pending, the same condition
        // under which loadScenarioSprite queued its bundle.
        if (GameManager.SharedGameManager.GetTutorialStatus(1) == "false") {
            GameManager.SharedGameManager.SetTutorialSprite();

            tempAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("Shop_BackGround_SkeletonData");
            
            go_Scene = go_Scenario.transform.FindChild("Scenario_Tutorial").gameObject;

            go_Scene.AddComponent<SkeletonAnimation>();
            go_Scene.AddComponent<SkeletonUtility>();
                
            go_Scene.GetComponent<SkeletonRenderer>().skeletonDataAsset = (SkeletonDataAsset)tempAssetBundle.Load("Shop_BackGround_SkeletonData");
            // Reset runs after the data asset is assigned so the renderer is rebuilt from it.
            go_Scene.GetComponent<SkeletonRenderer>().Reset();
            
            go_Scene.GetComponent<SkeletonUtility>().SpawnSubRenderers(8800);
        }
        
        // Hidden in both cases; setScenarioTutorial activates it when the tutorial begins.
        go_Scene = go_Scenario.transform.FindChild("Scenario_Tutorial").gameObject;
        go_Scene.SetActive(false);

        //Continue
        tempAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ScenarioCollection1");

        go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
        // A new tk2dSprite each run; removeScenarioSprite deletes it with its MeshRenderer and
        // MeshFilter.
        go_Scene.AddComponent<tk2dSprite>();
        
        tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
        tk2d_Scene.Collection = ((GameObject)tempAssetBundle.Load("ScenarioCollection1")).GetComponent<tk2dSpriteCollectionData>();
        tk2d_Scene.SetSprite("tap-to-continue");
        // 11000 + 110 = 11110, above slot 4 at 11050.
        tk2d_Scene.SortingOrder = DEFAULT_LAYER + (11 * 10);
        tk2d_Scene.Build();
        
        tempAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("ScenarioCollection" + scenario_Num);

        // Only the collection is assigned here; each slot's sprite name, position and layer are
        // set per step in showScenario.
        for (int index = 0; index < 5; index++) {
            go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_" + index).gameObject;
            go_Scene.AddComponent<tk2dSprite>();
            
            tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
            tk2d_Scene.Collection = ((GameObject)tempAssetBundle.Load("ScenarioCollection" + scenario_Num)).GetComponent<tk2dSpriteCollectionData>();
        }
        
        GameManager.SharedGameManager.SetLoadingBlack();
        // Step 1 is shown right away, with scene_Flow already 1 from initScenario.
        showScenario();
    }
    
    /// <summary>
    /// Undoes settingScenarioSprite: deletes the sprite and mesh components from the prompt and all
    /// five slots, and the skeleton components from the tutorial object, then releases the two
    /// scenario collection bundles.
    /// </summary>
    private void removeScenarioSprite() {
        GameObject go_Scene = null;
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<tk2dSprite>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshFilter>());
        
        for (int index = 0; index < 5; index++) {
            go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_" + index).gameObject;

            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<tk2dSprite>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshRenderer>());
            go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshFilter>());
        }

        go_Scene = go_Scenario.transform.FindChild("Scenario_Tutorial").gameObject;            
        
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<SkeletonUtility>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<SkeletonAnimation>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshRenderer>());
        go_Mono.GetComponent<DeleteComponent>().DeleteObjectComponent(go_Scene.GetComponent<MeshFilter>());

        // A child under the tutorial object is treated as the spawned "Submesh 0": it is hidden,
        // detached from the UI and handed to DeleteBasket; only that one child is handled.
        if (go_Scene.transform.childCount != 0) {
            go_Scene = go_Scene.transform.FindChild("Submesh 0").gameObject;
            go_Scene.SetActive(false);
            go_Scene.transform.parent = null;
            go_Mono.GetComponent<DeleteBasket>().AddBasket(go_Scene);
        }

        // For scenario 1 the same bundle name is removed twice.
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ScenarioCollection1");
        AssetBundleManager.SharedAssetBundleManager.RemoveAssetBundle("ScenarioCollection" + scenario_Num);
    }
    
    /// <summary>
    /// Moves the background to 8900 and the prompt and slot 0 to 8910, all below the 11000 range
    /// used during playback; settingScenarioSprite puts the background back at 11000 on the next
    /// run.
    /// </summary>
    private void setScenarioTutorialLayer() {
        GameObject go_Scene = null;
        tk2dSprite tk2d_Scene = null;

        go_Scene = go_Scenario.transform.FindChild("Scenario_BG").gameObject;
        tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
        tk2d_Scene.SortingOrder = 8900;
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Continue").gameObject;
        tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
        tk2d_Scene.SortingOrder = 8910;
        
        go_Scene = go_Scenario.transform.FindChild("Scenario_Scene_0").gameObject;
        tk2d_Scene = go_Scene.GetComponent<tk2dSprite>();
        tk2d_Scene.SortingOrder = 8910;
    }
}
