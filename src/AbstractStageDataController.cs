/*
 * Holds one stage's running play data and forwards tile work to the layout controller currently in
 * use. The play data covers destroyed tile indices, dropped materials with the tile each came
 * from, cumulative gold and score, and a completion flag per layout. When a tile is destroyed,
 * destroyMahjongEventHandler records its index. Later, getResourcesEventHandler processes only the
 * newest recorded index: it fires achievements and time and point bonuses, rolls whether a
 * material drops, picks which one, and has resourcesSave count it and ask the UI for a popup.
 * clearLayoutMahjongEventHandler either advances to the next layout or, once every layout is done,
 * sends a grade-tallied summary to the stage controller. initStageData must run first, since it
 * creates the collections, and stageController_ must be set before any handler that uses it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Abstract base for stage data; subclasses must supply randomMahjongWork and
/// makeRandomMahjongStage and may override the no-op list-add hooks and the delegating virtual
/// methods.
/// </summary>
public abstract class AbstractStageDataController : BSIFStageDataSubject
{
    /// <summary>
    /// Tile indices in destruction order; getMahjongResources reads only the last entry and never
    /// removes any.
    /// </summary>
    protected List<int> dataDestroyMahjongList_;
    /// <summary>
    /// Material indices, one per successful drop, in drop order; clearLayoutHandler grants one of
    /// each to GameManager at stage clear.
    /// </summary>
    protected List<int> dataExtortionResources_;
    /// <summary>
    /// Kept in step with dataExtortionResources_: obtainResourcesProcessing appends to both
    /// together, and resourcesSave reads the last entry of each as a pair, so the two must stay the
    /// same length.
    /// </summary>
    protected List<int> dataExtortionResourcesMahjongIndex_;
    protected Dictionary<string, int> dataResourcesGrade_;
    protected int dataCumulativeGold_;
    protected int dataCumulativeScorePoint_;
    /// <summary>
    /// Material name to drop count, incremented once per drop in resourcesSave.
    /// </summary>
    protected Dictionary<string, int> dataStoreMaterialNameAndnumber_;
    protected int currentLayoutCount_;
    protected int currentLayoutIndex_;
    protected int currentShuffleIndex_;
    protected List<int> currentLayoutIndexList_;
    protected List<BSIFObserver> observerList_;
    protected List<AdvanceMahjongClass> currentMahjongEnableList_;
    protected bool isMahjongListFirst;
    protected Dictionary<int, int> currentMahjongPairsDic_;
    protected int currentMahjongPairsCount_;
    /// <summary>
    /// Layout key to layout controller; this class only creates it empty, and
    /// changeCurrentLayoutIndex reads it with the indexer, which throws KeyNotFoundException for an
    /// absent key.
    /// </summary>
    protected Dictionary<int, AbstractMahjongListController> mahjongDataList_;
    protected AbstractMahjongListController currentMahjongData_;
    /// <summary>
    /// One flag per layout key; clearLayoutMahjongEventHandler only sets keys already present, and
    /// the stage counts as cleared when every value is true.
    /// </summary>
    protected Dictionary<int, bool> mahjongLayoutComplete_;

    protected AbstractStageDataController()
    {
    }
    /// <summary>
    /// Raised by clearLayoutMahjongEventHandler when some layout is still incomplete; it is invoked
    /// directly, so it needs a subscriber by then or the call throws NullReferenceException.
    /// </summary>
    public event ChangeLayoutEventHandler ChangeLayoutEvent;

    //Getter List
    public List<int> DataDestroyMahjongList {
        get { return this.dataDestroyMahjongList_; }
    }
    public List<int> DataExtortionResources {
        get { return this.dataExtortionResources_; }
    }
    public Dictionary<string, int> DataResourcesGrade {
        get { return this.dataResourcesGrade_; }
    }
    public int DataCumulativeGold {
        get { return this.dataCumulativeGold_; }
    }
    public int DataCumulativeScorePoint {
        get { return this.dataCumulativeScorePoint_; }
    }
    public Dictionary<string, int> DataStoreMaterialNameAndnumber {
        get { return this.dataStoreMaterialNameAndnumber_; }
    }
    public int CurrentLayoutCount {
        get { return this.currentLayoutCount_; }
    }

    public int CurrentLayoutIndex {
        get { return this.currentLayoutIndex_; }
    }

    public int CurrentShuffleIndex
    {
        get { return this.currentShuffleIndex_; }
    }

    public Dictionary<int, AbstractMahjongListController> MahjongDataList
    {
        get { return  this.mahjongDataList_; }
    }

    public AbstractMahjongListController CurrentMahjongData
    {
        get { return this.currentMahjongData_; }
    }

    public Dictionary<int, bool> MahjongLayoutComplete {
        get { return this.mahjongLayoutComplete_; }
    }
    // Stage Controller  (Tryping casting of MonoBehavior Script)
    public AbstractStageController stageController_;
    public AbstractStageController StageController {
        get { return this.stageController_; }
        set { this.stageController_ = value; }
    }

    //Bank 
    private List<Dictionary<string, int>> getGoldBank_ = new List<Dictionary<string, int>>();
    // Getter 2016.09.17 :
    // Goblin Map bool Value Setting
    protected bool isGetGoblineMap_;
    public bool IsGetGoblineMap
    {
        get { return this.isGetGoblineMap_; }
        set { this.isGetGoblineMap_ = value; }
    }

    /// <summary>
    /// Overwritten by every getMahjongPossessions call with the destroyed tile's table Point value;
    /// it is not added to the score total here.
    /// </summary>
    protected int lastPointBonus_;
    public int LastPointBonus
    {
        get { return lastPointBonus_; }
        set { lastPointBonus_ = value; }
    }

    /// <summary>
    /// Overwritten by every getMahjongPossessions call with the tile's table Time after the
    /// percentage and equipment adjustments.
    /// </summary>
    protected float lastTimeBonus_;
    public float LastTimeBonus
    {
        get { return lastTimeBonus_; }
        set { lastTimeBonus_ = value; }
    }
    //------------------------------------------------------
    // Observer Pattern many Observer Add
    //------------------------------------------------------
    public virtual void registerObserver(BSIFObserver o)
    {
        if (this.observerList_ == null) {
            this.observerList_ = new List<BSIFObserver> ();
        }
        this.observerList_.Add (o);
    }
    /// <summary>
    /// Removes only the first occurrence; the list must already exist through registerObserver or
    /// initStageData, or IndexOf throws NullReferenceException.
    /// </summary>
    public virtual void removeObserver(BSIFObserver o)
    {
        int i = this.observerList_.IndexOf (o);
        if (i >= 0) {
            this.observerList_.RemoveAt(i);
        }
    }
    /// <summary>
    /// Iterates the live list with foreach, so an observer that registers or removes observers
    /// inside dataUpdate causes InvalidOperationException.
    /// </summary>
    public virtual void notifyObservers()
    {
        foreach (BSIFObserver o in this.observerList_) {
            o.dataUpdate(this);
        }
    }
    //------------------------------------------------------
    // Data Update Work
    //------------------------------------------------------
    // Data Init
    public void initStageData() 
    {
        this.dataDestroyMahjongList_ = new List<int>();
        this.dataExtortionResources_ = new List<int>();
        this.dataExtortionResourcesMahjongIndex_ = new List<int>();
        this.dataResourcesGrade_ = new Dictionary<string, int>();
        this.dataCumulativeGold_ = 0;
        this.dataCumulativeScorePoint_ = 0;
        this.dataStoreMaterialNameAndnumber_ = new Dictionary<string, int>();

        this.currentLayoutCount_ = 0;
        this.currentLayoutIndex_ = 0;

        if (this.observerList_ == null) {
            this.observerList_ = new List<BSIFObserver> ();
        }

        this.isMahjongListFirst = true;
        this.currentMahjongPairsDic_ = new Dictionary<int, int>();

		this.mahjongDataList_ = new Dictionary<int, AbstractMahjongListController>();
        this.mahjongLayoutComplete_ = new Dictionary<int, bool>();
    }
    /// <summary>
    /// Order matters: the new controller is selected and told about the change before observers are
    /// notified, so observers read the new layout through CurrentMahjongData.
    /// </summary>
    public virtual void changeCurrentLayoutIndex(int index)
    {
        this.currentMahjongData_ = this.mahjongDataList_[index];
        this.currentMahjongData_.notifyCurrentLayoutChange();
        this.notifyObservers();
    }
    /// <summary>
    /// Copies the keys only to count them; the result equals the number of registered layouts, 0
    /// right after initStageData.
    /// </summary>
    public int getMahjongDataListCount()
    {
        List<int> keys = new List<int>(this.mahjongDataList_.Keys);
        return keys.Count;
    }
    //------------------------------------------------------
    // Mahjong Data
    //------------------------------------------------------
    public int removePairCount()
    {
        return this.currentMahjongData_.removePairCount();
    }
    public void restoreCurrentMahjonDataWorks(int pairCount)
    {
        this.currentMahjongData_.restoreCurrentMahjonDataWorks(pairCount);
    }

    // CreateLayout - Common Method 
    public virtual void mahjongListsAdd(List<AdvanceMahjongClass> mahjongList, List<GameObject> objList)
    {
        //Do Nothing
    }

    // BlockMahjongLayout only
    public virtual void mahjongListAdd(List<AdvanceMahjongClass> mahjongList)
    {
        //Do Nothing
    }
    // RailMahjongLayout only
    public virtual void mahjongGameObjectListAdd(List<GameObject> objList)
    {
        //Do Nothing
    }
   
    // Touch work every mahjong In the stage
    public virtual void mahjongEnableToTouch()
    {
        this.currentMahjongData_.mahjongEnableToTouch();
    }

    // Mahjong in layout Grid work
    public virtual void layoutGridWorks(AdvanceMahjongClass firstMahjong, AdvanceMahjongClass secondMahjong)
    {
        this.currentMahjongData_.layoutGridWorks(firstMahjong, secondMahjong);
    }

    // WarningManager ReAarranged Mahjong Grid
    public void warningLayoutGridChange(List<int[,]> grid) {
        this.currentMahjongData_.warningLayoutGridChange(grid);
    }
    public virtual void touchDataWorks()
    {
        this.currentMahjongData_.touchDataWorks();
    }
    public void gameoverMahjongClear()
    {
        this.currentMahjongData_.gameoverMahjongClear();
    }

    // Stage Complete Mahjong's resource data save
    public virtual void resourcesSave() {
        
        if (this.dataExtortionResources_.Count == 0) {
            return;
        }

        float tempMahjongToBlockX = 0;
        float tempMahjongToBlockY = 0;

        string dropName = string.Empty;

        int mahjongIndex = 0;
        bool isMonster = false;

        // if 2 blocks in this Mahjong Back upMahjongData 
        if (this.currentMahjongData_.BackupMahjongData.Count > 1) {

            GameObject BackupMahjongDataLast = this.currentMahjongData_.BackupMahjongData [this.currentMahjongData_.BackupMahjongData.Count - 1];
            GameObject BackupMahjongDataPreLast = this.currentMahjongData_.BackupMahjongData [this.currentMahjongData_.BackupMahjongData.Count - 2];

            float lastMahjongX = BackupMahjongDataLast.transform.localPosition.x;
            float preLastMahjongX = BackupMahjongDataPreLast.transform.localPosition.x;



            // Takes whichever of the last two objects has the smaller local x; for example, last x
            // 120 and pre-last x 80 gives position (80, y of pre-last), and equal x values pick
            // the last object.
            if (lastMahjongX > preLastMahjongX) {
                tempMahjongToBlockX = BackupMahjongDataPreLast.transform.localPosition.x;
                tempMahjongToBlockY = BackupMahjongDataPreLast.transform.localPosition.y;
                AdvanceMahjongClass am = BackupMahjongDataPreLast.GetComponent<AdvanceMahjongClass>();
                dropName = am.MahjongData.Name;
                isMonster = am.MahjongData.IsMonsterMahjong;
                mahjongIndex = am.MahjongData.Index;

            } else {
                tempMahjongToBlockX = BackupMahjongDataLast.transform.localPosition.x;
                tempMahjongToBlockY = BackupMahjongDataLast.transform.localPosition.y;
                AdvanceMahjongClass am = BackupMahjongDataLast.GetComponent<AdvanceMahjongClass>();
                dropName = am.MahjongData.Name;
                isMonster = am.MahjongData.IsMonsterMahjong;
                mahjongIndex = am.MahjongData.Index;
            }
        }

        // These last entries are the drop that obtainResourcesProcessing appended just before
        // calling here.
        int dropIndex = this.dataExtortionResources_[this.dataExtortionResources_.Count - 1];
        int dropMahjongIndex = this.dataExtortionResourcesMahjongIndex_[this.dataExtortionResourcesMahjongIndex_.Count - 1];
        // The index recorded with the drop replaces the one read from the backup object, so the
        // switch below always uses the drop's source tile.
        mahjongIndex = dropMahjongIndex;

        Dictionary<string, string> tempDic = GameManager.SharedGameManager.GetBlockIndexDataTable(dropMahjongIndex);
        string dropMahjongName = tempDic["Name"];

        Dictionary<string, string> resourcesDic = GameManager.SharedGameManager.GetMaterialIndexDataTable(dropIndex);
        string resourcesName = resourcesDic["Name"];

        // Stage Clear Bonus work---------------------------------
        if (this.dataStoreMaterialNameAndnumber_.ContainsKey(resourcesName)) {
            this.dataStoreMaterialNameAndnumber_[resourcesName]++;
        } else {
            this.dataStoreMaterialNameAndnumber_.Add(resourcesName, 1);
        }
        //---------------------------------------------------------

        string[] temp = dropMahjongName.Split('_');
        dropName = string.Empty;
        for (int i = 0; i < temp.Length - 1; ++i) {
            dropName += temp[i];
        }
        // Listed indices replace the derived name with a fixed one; any other index keeps the
        // joined name from above.
        switch (mahjongIndex) {
        // Holy Water
        case 1:
            dropName = "HolyWater";
            break;
            // Hardner
        case 2:
            dropName = "Hardner";
            break;
            // Fire Extinguisher
        case 3:
            dropName = "FireExtinguisher";
            break;
            // Time Potion
        case 4:
            dropName = "TimePotion";
            break;
            // Reverse Potion
        case 5:
            dropName = "ReversePotion";
            break;
            // Composition Potion
        case 6:
            dropName = "CompositionPotion";
            break;
        //Cross Physical,magic,blessing
        case 7:
        case 8:
        case 9:
            dropName = "Cross";
            break;
            // Bullet Physics
        case 10:
        case 11:
        case 12:
        case 13:
            dropName = "Bullet";
            break;
            // Bible
        case 14:
        case 15:
            dropName = "Bible";
            break;
            //Undead skeleton white, black, red, yellow
        case 101:
        case 102:
        case 103:
        case 104:
            dropName = "Skeleton";
            break;
            //The Gargoyle Star and Ruby
        case 112:
        case 113:
            dropName = "Gargoyle";
            break;
            //The Bat
        case 117:
            dropName = "Bat";
            break;
           
        }

        // Mahjong Block Case (Pop Up nonework)
        if (mahjongIndex >= 16 && mahjongIndex <= 22) {

        } else {
            this.stageController_.UIRequestResourceData(new Vector3(tempMahjongToBlockX, tempMahjongToBlockY, 0), resourcesName, dropName);
        }

    }

    /// <summary>
    /// Fires at most one achievement, because the case lists below are disjoint. It then reads
    /// gold, time, skill point and point for the tile from the block table. Block tiles add to the
    /// cumulative gold and the gold bank. It stores the adjusted point and time bonuses and finally
    /// calls stageComboEvent. skillPoint is parsed here but not used further in this method.
    /// </summary>
    public virtual void getMahjongPossessions(int mahjongIdx) {

        // Character Skeleton case use.
        switch (mahjongIdx) {
            case 101:
            case 102:
            case 103:
            case 104:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteSkeleton();
                break;
            default:
                break;
        }
        // Character Nightmare and Succubus big Sister case use.
        switch (mahjongIdx )
        {
            case 105:
            case 106:
            AchievementManager.SharedAchievementManager.SetAchievementDeleteSuccubus();
                break;
            default:
            break;
        }
        // Character Wolfman case use.
        switch (mahjongIdx)
        {
            case 107:
            case 108:
            case 109:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteWerewolf();
                break;
            default:
                break;
        }
        // Character Death and Carts Sir case use.
        switch (mahjongIdx)
        {
            case 110:
            case 111:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteDullahan();
                break;
            default:
                break;
        }
        // Character Gargoyle and Carts Sir case use.
        switch (mahjongIdx)
        {
            case 112:
            case 113:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteGargoyle();
                break;
            default:
                break;
        }
        // Character Vampire Big Sister case use.
        switch (mahjongIdx)
        {
            case 114:
            case 115:
            case 116:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteVampire();
                break;
            default:
                break;
        }
        // Character Elemental case use.
        switch (mahjongIdx)
        {
            case 120:
            case 121:
            case 122:
            case 123:
            case 124:
            case 125:
            case 126:
            case 127:
            case 131:
            case 132:
            case 133:
            case 134:

                AchievementManager.SharedAchievementManager.SetAchievementDeleteElement();
                break;
            default:
                break;
        }
        // Character Kerberos case use.
        switch (mahjongIdx)
        {
            case 128:
            case 129:

                AchievementManager.SharedAchievementManager.SetAchievementDeleteKerberos();
                break;
            default:
                break;
        }
        // Character Wererat case use.
        switch (mahjongIdx)
        {
            case 130:
 
                AchievementManager.SharedAchievementManager.SetAchievementDeleteWererat();
                break;
            default:
                break;
        }
        // Character Zombie case use.
        switch (mahjongIdx)
        {
            case 135:
            case 136:
            
                AchievementManager.SharedAchievementManager.SetAchievementDeleteZombie();
                break;
            default:
                break;
        }
        // Character Witch case use.
        switch (mahjongIdx)
        {

            case 137:
            case 138:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteWitch();
                break;
            default:
                break;
        }

        // Character Black Templar case use.
        switch (mahjongIdx)
        {
            case 140:
            case 141:
            case 142:
                AchievementManager.SharedAchievementManager.SetAchievementDeleteBlackTemplar();
                break;
            default:
                break;
        }
        // Character Black Magician case use.
        switch (mahjongIdx)
        {
            case 143:
            case 144:

                AchievementManager.SharedAchievementManager.SetAchievementDeleteBlackMagician();
                break;
            default:
                break;
        }
        // Character Black Cleric case use.
        switch (mahjongIdx)
        {
            case 145:

                AchievementManager.SharedAchievementManager.SetAchievementDeleteBlackCleric();
                break;
            default:
                break;
        }
            // Character Black Cardinal  case use.
        switch (mahjongIdx)
        {
            case 146:

                AchievementManager.SharedAchievementManager.SetAchievementDeleteBlackCardinal();
                break;
            default:
                break;
        }


        // Each value is parsed from its table string; a missing key throws KeyNotFoundException
        // and non-numeric text throws FormatException.
        Dictionary<string, string> tempDic = GameManager.SharedGameManager.GetBlockIndexDataTable(mahjongIdx);
        int gold = Convert.ToInt32(tempDic["Gold"]);
        float time = float.Parse(tempDic["Time"]);
        int skillPoint = Convert.ToInt32(tempDic["Skill Point"]);
        int point = Convert.ToInt32(tempDic["Point"]);


        // 2016.03.04 Add Blocks Gold bank (Save In GameManager)
        if (mahjongIdx >= 16 && mahjongIdx <= 22)
        {
            string name = tempDic["Name"];
            this.dataCumulativeGold_ += gold;
            Dictionary<string, int> blockGoldBank = new Dictionary<string, int>();
            blockGoldBank.Add(name, gold);
            this.getGoldBank_.Add(blockGoldBank);
        }
        // Carts PlayerTimeBonus Apply.
        if (this.stageController_.PlayerTimeBonus != -1)
        {
            double temp = this.stageController_.PlayerTimeBonus;
            temp *= 0.01;
            time = time + (float)((float)time * temp);
        }
        //10% 시간 감소 삽입.
        if (this.stageController_.PlayerEquipment1 == 6002 || this.stageController_.PlayerEquipment2 == 6002)
        {
            time = time * 0.9f;
        }

        this.lastPointBonus_ = point;
        this.lastTimeBonus_ = time;

        // stageCombo Event
        this.stageController_.stageComboEvent();
    }
    /// <summary>
    /// The weapon skill update runs even when no tile has been destroyed yet; the rest only looks
    /// at the newest destroyed index.
    /// </summary>
    public void getMahjongResources() {
        
        this.stageController_.updateWeaponSkillProc();
        
        if (this.dataDestroyMahjongList_.Count == 0) {
            return;
        }
        
        List<Dictionary<int, Dictionary<string, int>>> xdataList = new List<Dictionary<int, Dictionary<string, int>>>();
        
        int idx = this.dataDestroyMahjongList_[this.dataDestroyMahjongList_.Count - 1];


        // Both branches apply possessions and achievements, but block tiles return before any
        // material roll.
        if (idx >= 16 && idx <= 22) {
            this.getMahjongPossessions(idx);
            return;
        } else {
            this.getMahjongPossessions(idx);
        }

        Dictionary<string, string> dict = GameManager.SharedGameManager.GetMaterialDrop1DataTable(idx);
        // The first drop table's "Per" is the overall drop chance out of 10000; only when that
        // roll succeeds is a material chosen.
        bool tempYet = this.getResourceDropDecide(dict, idx);

        if (tempYet) {
            Dictionary<string, string> dict2 = GameManager.SharedGameManager.GetMaterialDrop2DataTable(idx);
            List<int> tempList = new List<int>();
            Dictionary<int, Dictionary<string, int>> unitmap = new Dictionary<int, Dictionary<string, int>>();
            
            // Builds cumulative ranges from the second table: with Per1 3000 and Per2 2000,
            // Material1 covers 0 to 3000 and Material2 3000 to 5000. Reading stops at the first
            // "N" or after Material8. A repeated material ID makes Dictionary.Add throw
            // ArgumentException.
            tempList.Add(0);
            for (int i = 1; i < 9; i++) {
                string m1 = "Material" + i;
                string pe1 = "Per" + i;
                if (string.Compare(dict2[m1], "N") != 0) {
                    int m1Int = Convert.ToInt32(dict2[m1]);
                    int pe1Int = Convert.ToInt32(dict2[pe1]);

                    int befInt = tempList[tempList.Count - 1];
                    int iInt = befInt + pe1Int;
                    tempList.Add(iInt);

                    Dictionary<string, int> dictUnit = new Dictionary<string, int>();
                    dictUnit.Add("Start", befInt);
                    dictUnit.Add("End", iInt);
                    unitmap.Add(m1Int, dictUnit);
                } else {
                    break;
                }
            }
            // At most one range map is built, so one destroyed tile yields at most one material.
            xdataList.Add(unitmap);
        }

        // Called even when the chance roll failed; an empty list makes it do nothing.
        this.obtainResourcesProcessing(xdataList, idx);
    }

    // Mahjong Drop item decision process

    public void obtainResourcesProcessing(List<Dictionary<int, Dictionary<string, int>>> xdata, int mahjongIdx) {
        for (int i = 0; i < xdata.Count; ++i) {
            Dictionary<int, Dictionary<string, int>> dict = xdata[i];
            // Unity's integer Random.Range excludes the maximum, so the roll is 0 to 9999.
            int num1 = UnityEngine.Random.Range(0, 10000);
            int saveIdx = -1;
            List<int> keyList = new List<int>(dict.Keys);

            for (int j = 0; j < keyList.Count; ++j) {
                int key = keyList[j];
                Dictionary<string, int> unitDict = dict[key];

                int start = unitDict["Start"];
                int end = unitDict["End"];
                
                if (num1 >= start && num1 <= end) {
                    saveIdx = key;
                    break;
                }
            }
            if (saveIdx != -1) {
                this.dataExtortionResources_.Add(saveIdx);
                this.dataExtortionResourcesMahjongIndex_.Add(mahjongIdx);
                this.resourcesSave();
            }
        }
    }

    /// <summary>
    /// Returns true when a roll out of 10000 falls below "Per"; a Per of 0 never drops. The
    /// material bonus percentage and this equipment both raise the roll, making success less
    /// likely. Example: roll 4000 with bonus 25 becomes 5000, which fails against Per 4500.
    /// </summary>
    public bool getResourceDropDecide(Dictionary<string, string> dic, int keyidx) {
        bool resultYet = false;

        string perString = dic["Per"];
        int perInt = Convert.ToInt32(perString);

        if (perInt == 0) {
            resultYet = false;
        } else {
            int num = UnityEngine.Random.Range(0, 10000);
            if (this.stageController_.PlayerMaterialBonus != -1) {
                double temp = this.stageController_.PlayerMaterialBonus;
                temp *= 0.01;
                num = num + (int)((float)num * temp);
            }

            //10% 자원 감소 삽입.
            if (this.stageController_.PlayerEquipment1 == 6003 || this.stageController_.PlayerEquipment2 == 6003) {
                num = num + (int)((float)num * 0.1f);
            }

            if (num < perInt) {
                resultYet = true;
            } else {
                resultYet = false;
            }
        }
          
        return resultYet;
    }

    // developing Mahjong layout Method
    public virtual void layoutSingleGridWorks(AdvanceMahjongClass mahjong)
    {
        BS.log(" # Error layoutSingleGridWorks None!!");
    }
    // When Clear Layout Event
    public void clearLayoutHandler()
    {
        this.stageController_.IsTimeOver = true;
        Dictionary<string, int> tempDic = new Dictionary<string, int>();
        foreach (int item in this.dataExtortionResources_) {
            GameManager.SharedGameManager.SetMaterial(item.ToString(), 1);
                              
            Dictionary<string, string> resourceDict = GameManager.SharedGameManager.GetMaterialIndexDataTable(item);
            string name = resourceDict["Name"];
            string gradeStr = resourceDict["Grade"];
            
            int gradeInt = Convert.ToInt32(gradeStr);
            switch (gradeInt) {
                case 0:
                    if (tempDic.ContainsKey("Common")) {
                        tempDic["Common"]++;
                    } else {
                        tempDic.Add("Common", 1);
                    }
                    break;
                case 1:
                    if (tempDic.ContainsKey("UnCommon")) {
                        tempDic["UnCommon"]++;
                    } else {
                        tempDic.Add("UnCommon", 1);
                    }
                    break;
                case 2:
                    if (tempDic.ContainsKey("Rare")) {
                        tempDic["Rare"]++;
                    } else {
                        tempDic.Add("Rare", 1);
                    }
                    break;
                case 3:
                    if (tempDic.ContainsKey("MythicRare")) {
                        tempDic["MythicRare"]++;
                    } else {
                        tempDic.Add("MythicRare", 1);
                    }
                    break;
                default:
                    BS.log("#Error Gragde Error! ");
                    break;
            }
        }
        // Fills in each grade with 0 so the summary always carries all four grade keys, even with
        // no drops.
        if (tempDic.ContainsKey("Common") == false) {
            tempDic.Add("Common", 0);
        }
        if (tempDic.ContainsKey("UnCommon") == false) {
            tempDic.Add("UnCommon", 0);
        }
        if (tempDic.ContainsKey("Rare") == false) {
            tempDic.Add("Rare", 0);
        }
        if (tempDic.ContainsKey("MythicRare") == false) {
            tempDic.Add("MythicRare", 0);
        }

        tempDic.Add("Gold", this.dataCumulativeGold_);
        tempDic.Add("Point", this.dataCumulativeScorePoint_);
        // Stage type 2 reports Shuffle 0, every other type reports 1.
        if (this.stageController_.CurrentStageType == 2) {
            tempDic.Add("Shuffle", 0);
        } else {
            tempDic.Add("Shuffle", 1);
        }
        // 2016.09.17 Get Goblin Map?
        if (this.isGetGoblineMap_) {
            tempDic.Add("Goblin", 1);
        } else {
            tempDic.Add("Goblin", 0);
        }
        this.stageController_.UIReponesStageClear(tempDic);
    }
    // When Gameover Event
    public virtual void noMoreMoveEventHandler(int index)
    {
        this.stageController_.IsTimeOver = true;
        if (this.stageController_.CurrentWeaponSkillIndex == 2008 || this.stageController_.CurrentWeaponSkillIndex == 2004 || this.stageController_.CurrentWeaponSkillIndex == 2002 || this.stageController_.CurrentWeaponSkillIndex == 2003 || this.stageController_.CurrentWeaponSkillIndex == 2005) {
            if (this.stageController_.CurrentWeaponSkillIndex == 2004 && this.currentMahjongData_.MahjongGameObjects.Count < 3) {
                SoundManager.SharedSoundManager.PlayBGM(0, 7);
                this.stageController_.IsGameOverBGM = true;
                this.stageController_.shakeMahjongLayer();
                this.stageController_.UIReponesStageSkillSelect(0);
                this.stageController_.gameOverHideMahjong();
            } else if(GameManager.SharedGameManager.GetWeaponSkillAble()){
                this.stageController_.shakeMahjongLayer();
                this.stageController_.UIReponesStageSkillSelect(this.stageController_.CurrentWeaponSkillIndex);
            } else {
                SoundManager.SharedSoundManager.PlayBGM(0, 7);
                this.stageController_.IsGameOverBGM = true;
                this.stageController_.shakeMahjongLayer();
                this.stageController_.UIReponesStageSkillSelect(0);
                this.stageController_.gameOverHideMahjong();
            }
        } else {
            SoundManager.SharedSoundManager.PlayBGM(0, 7);
            this.stageController_.shakeMahjongLayer();
            this.stageController_.IsGameOverBGM = true;
            this.stageController_.UIReponesStageSkillSelect(0);
            this.stageController_.gameOverHideMahjong();
        }
        GameManager.SharedGameManager.OnOffPlayInGameButton(false);

    }
    // When Mahjong complete key change - index : key
    public virtual void clearLayoutMahjongEventHandler(int index)
    {
        if (this.mahjongLayoutComplete_.ContainsKey (index)) {
            this.mahjongLayoutComplete_ [index] = true;
            bool resultYet = true;
            List<int> keyList = new List<int>(this.mahjongLayoutComplete_.Keys);
            for(int i=0; i< keyList.Count; i++){
                int key = keyList[i];
                bool completeCheck = this.mahjongLayoutComplete_[key];
                if(completeCheck == false){
                    resultYet = false;
                    break;
                }
            }
            if (resultYet) {
                this.clearLayoutHandler();
            } else {
                this.ChangeLayoutEvent();
                this.currentMahjongData_.notifyCurrentLayoutChange();
                this.stageController_.UIRequestResumeTimer();
            }
        } else {
            BS.log("# ERROR this.mahjongLayoutComplete_ Key Error!!!");
        }
    }
    // When Mahjong Destroy Event
    public void destroyMahjongEventHandler(int resourcesIndex)
    {
        this.dataDestroyMahjongList_.Add (resourcesIndex);
        if (Application.platform == RuntimePlatform.IPhonePlayer || Application.platform == RuntimePlatform.Android) {
            return;
        }
    }

    public virtual void resourcesSaveEventHandler(){

    }

    // AI Save In GetIndex
    public virtual void getResourcesEventHandler()
    {
        this.getMahjongResources ();
    }
    /// <summary>
    /// Adds to the score total that clearLayoutHandler reports as "Point".
    /// </summary>
    public virtual void addComboPointBonus(int value)
    {
        this.dataCumulativeScorePoint_ += value;
    }
    /// <summary>
    /// The time is passed to SetGameTime unchanged and ignored once the game timer reports it is
    /// over.
    /// </summary>
    public virtual void addComboTimeBonus(float time)
    {
        if (!GameTimer.SharedGameTimer.GetGameTimerOver())
        {
            GameTimer.SharedGameTimer.SetGameTime(time);
        }
        else
        {
            return;
        }
    }
    /// <summary>
    /// Resets the current layout controller first, then clears the same play data as initStageData.
    /// It keeps layouts, completion flags, observers, the gold bank and the pairs dictionary. It
    /// needs currentMahjongData_ to be set.
    /// </summary>
    public void firstTurnLoadDataInit()
    {
        this.currentMahjongData_.firstTurnLoadDataInit();
        this.dataDestroyMahjongList_ = new List<int>();
        this.dataExtortionResources_ = new List<int>();
        this.dataExtortionResourcesMahjongIndex_ = new List<int>();
        this.dataResourcesGrade_ = new Dictionary<string, int>();
        this.dataCumulativeGold_ = 0;
        this.dataCumulativeScorePoint_ = 0;
        this.dataStoreMaterialNameAndnumber_ = new Dictionary<string, int>();
    }
    // Inherit
    public abstract void randomMahjongWork();
    public abstract void makeRandomMahjongStage();
}
