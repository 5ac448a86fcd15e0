/*
 * Simulates resource drops for one stage without play. Start runs init, which takes the stage
 * index from GameManager and resets the accumulators, then starts stageLoop. stageLoop runs
 * makeShuffleWorks 100 times, one frame each. Each run builds a layout and shuffle and, for each
 * visited tile, adds gold and rolls the drop tables, so totals accumulate across all 100 runs.
 * Afterwards the drops are tallied per material index and logged. Finally GameManager's stage
 * index is advanced and the scene is loaded again.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;

public class MahjongResourcesDropController : MonoBehaviour
{
    /// <summary>
    /// *int : RandomMomber
    /// **key1 : Material/Ex)  Material0
    /// **key2 : Range/Start/End =>  0 => "Start":0 , "End":5330
    /// </summary>
    GameManager gm_;
    int CurrentStageIndex_;
    List<int> destroyMahjongList_;  //인게임에서 파괴할 마작정보
    /// <summary>
    /// Holds one material index per successful drop roll, across every run of the stage.
    /// </summary>
    List<int> inGameExtortionResources_;
    Dictionary<string,int> inGameResourcesGrade_;   //강취된 자원 등급별로 저장  
    int inGameCumulativeGold_;
    /// <summary>
    /// Maps a material index, as a string, to how many times it dropped; filled by
    /// materialsAcquiredSingleLogOutput.
    /// </summary>
    Dictionary<string, int> storeMaterialNameAndnumber_;
    /// <summary>
    /// Sets how many layouts stageLoop simulates per stage.
    /// </summary>
    int loopValue_;
    
    public int CurrentStageIndex
    {
        get { return CurrentStageIndex_;}
        set { CurrentStageIndex_ = value; }
    }
 
    public void init()
    {
        gm_ = GameManager.SharedGameManager;
        CurrentStageIndex_ = gm_.CurrentStageIndex;  
       
        // Remaps edge stage indices: -1 becomes 1 and 201 becomes 200. Because stageLoop advances
        // the index by one, finishing stage 200 sets 201, which maps back to 200 here, so stage
        // 200 runs again.
        switch(CurrentStageIndex_)
        {
            case -1 :
                CurrentStageIndex_ = 1;
                break;
            case 201 :
                CurrentStageIndex_ = 200;
                break;
        }

        destroyMahjongList_ = new List<int>();        
        inGameExtortionResources_ = new List<int>();
        inGameResourcesGrade_ = new Dictionary<string, int>();
        inGameCumulativeGold_ = 0;
        storeMaterialNameAndnumber_ = new Dictionary<string, int>();
        loopValue_ = 100;      
    }
    
    // Use this for initialization
    void Start()
    {
        init();
        StartCoroutine(stageLoop(CurrentStageIndex_));    
    }
    
    /// <summary>
    /// Builds CSV rows: a header, one Gold row with the total, and one row per material index with
    /// its count. It logs when a file for this stage already exists at the computed path.
    /// </summary>
    public void makeSaveFile(){
        
      List<string> storeData = new List<string>();
        storeData.Add( "ResourcesIndex,Count" );
        string goldData = "Gold," + inGameCumulativeGold_.ToString();  //돈 
        storeData.Add(goldData);
        List<string> materialNameList = new List<string>(storeMaterialNameAndnumber_.Keys);
        foreach( string key in materialNameList ){
            string data = key +  "," + storeMaterialNameAndnumber_[key].ToString();
            storeData.Add(data);
        }
    
     // For example, stage 3 gives
     // Resources/Data/StageResourcesData/StageResourcesData_3_SaveFile.csv under
     // Application.dataPath.
     string savePath = "Resources/Data/StageResourcesData/StageResourcesData_" + CurrentStageIndex_ + "_SaveFile.csv";
     string dataPath = Application.dataPath + "/" + savePath;  
       if( File.Exists(dataPath)){
          Debug.Log("SameFile!!!");
       }else{
       }
    }
    
    public IEnumerator stageLoop(int sidx){
        for( int i = 0 ; i < this.loopValue_ ; i++ ){
            // Yielding the nested coroutine waits for each run to finish, so runs never overlap.
            yield return StartCoroutine(makeShuffleWorks(sidx));        
        }
        materialsAcquiredSingleLogOutput();
        Debug.Log("Gold : " + inGameCumulativeGold_.ToString());
        makeSaveFile();
        
        
        // init reads GameManager.CurrentStageIndex, so this value picks the stage that is
        // simulated when init runs again after the scene load.
        this.gm_.CurrentStageIndex = CurrentStageIndex_ + 1;
        Application.LoadLevel("inGameScene-ResourcesDrop");
        yield return null;
    }
    
    public IEnumerator makeShuffleWorks( int stageIndex ){
            
        //stageIndex별 Grid 정보를 두 리스트에 저장
        MahjongManagerMakeLayoutGridClass layoutGrid = new MahjongManagerMakeLayoutGridClass();
        layoutGrid.makeLayoutNewGrid(stageIndex);
        // Integer division gives the number of pairs. For example, 144 spaces give 72, and 145
        // would also give 72.
        int remainingMahjongNumber = layoutGrid.SpaceNumber/2;    
        
        //할당된 공간수(짝)만큼 셔플만들어 stageIndex셔플리스트에 저장
        MahjongNewStageShuffleClass shuffleClass = new MahjongNewStageShuffleClass();
        List<ShuffleDataClass> suffleDataList = shuffleClass.makeNewStageShuffle(stageIndex,remainingMahjongNumber);

        //단짝 리스트로 복사
        List<ShuffleDataClass> rawPairsList = new List<ShuffleDataClass>();
        // Each shuffle entry is copied twice in a row. For example, [A,B,C] becomes [A,A,B,B,C,C].
        foreach( ShuffleDataClass obj in suffleDataList){
            for(int i = 0; i < 2 ; i++){
                ShuffleDataClass newObj = new ShuffleDataClass();
                newObj.MahjongIndex = obj.MahjongIndex;
                newObj.MahjongName = obj.MahjongName;
                newObj.MahjongSkillPoint = obj.MahjongSkillPoint;
                newObj.MahjongGold = obj.MahjongGold;
                newObj.MahjongTime = obj.MahjongTime;
                newObj.MahjongPoint = obj.MahjongPoint;
                rawPairsList.Add(newObj);
            }
        }
        
        //실제 인게임처럼, 짝N만큼의 랜덤선택작업을 반복한다. remainingMahjongNumber
        for ( int i = 0 ; i < remainingMahjongNumber ; i++){
              this.getInGameResourcesSingle(rawPairsList[i].MahjongIndex);
        }

       yield return null;
    }
    
    /// <summary>
    /// Adds the tile's gold, then rolls the drop-1 chance. On a hit it builds cumulative ranges
    /// from the drop-2 table; on a miss it passes an empty list, so no material is rolled. For
    /// example, Per1 = 3000 and Per2 = 5000 give Material1 [0,3000] and Material2 [3000,8000].
    /// </summary>
    public void getInGameResourcesSingle(int mahjongIndex){
        List<Dictionary<int, Dictionary<string, int>>> insertData = new List<Dictionary<int, Dictionary<string, int>>>();

        this.setMahjongDataResult(mahjongIndex);
        
        // 드랍착용확률 자원을 획득하느냐 .
        var extortionMaterialOne = gm_.GetMaterialDrop1DataTable(mahjongIndex);   
        var attainResourcesOne = this.getDropOneResourcesResult(extortionMaterialOne, mahjongIndex);   
    
        if(attainResourcesOne)
        {    
             // 드랍1 - 0억 ~ Max억을 새로한다.(1억 범주의 확률테이블)
             var extortionMaterialTwo = gm_.GetMaterialDrop2DataTable(mahjongIndex);              
             List<int> rateWWidth = new List<int>();   //중첩테이블의 arange를 [0,per1,per2,..,0,100000]을  저장  오름차순
             Dictionary<int, Dictionary<string, int>> dropTenit = new Dictionary<int, Dictionary<string, int>>();
             // The leading 0 makes the first range start at 0.
             rateWWidth.Add(0);
             for(int i = 1 ; i < 9 ;++i)
             {
                 string materialKey = "Material" + i.ToString();
                 string per = "Per" + i.ToString();
                     // Slots are read in order from 1 to 8, and the first "N" ends the table, so
                     // later slots are ignored. A material index that appears twice makes
                     // Dictionary.Add throw.
                     if( string.Compare( extortionMaterialTwo[materialKey], "N" ) != 0 )
                     {
                      int tableMaterial = System.Convert.ToInt32(extortionMaterialTwo[materialKey]);
                      int tablePer  = System.Convert.ToInt32(extortionMaterialTwo[per]);
                         int prevVal = rateWWidth[rateWWidth.Count-1];
                         int nextVal = prevVal + tablePer;
                         rateWWidth.Add(nextVal);
                         Dictionary<string,int> subIndex = new Dictionary< string, int>();
                         subIndex.Add("Start",prevVal);
                         subIndex.Add("End",nextVal);
                         dropTenit.Add(tableMaterial,subIndex); 
                     }
                     else{
                         break;
                     }
                 }
             insertData.Add(dropTenit);
        }    

        //강탈받은 마작의 자원획득테이블 추가 입력
        getInGameResourcesCore(insertData);
        
        return;
    }
    
    //돈 테이블 및 캐어스 획득 rate 처리
    public void setMahjongDataResult(int mahjongIdx){  
        Dictionary<string,string> blockDataDic = gm_.GetBlockIndexDataTable(mahjongIdx);
        // Convert.ToInt32 throws on a non-numeric Gold entry. The gold is summed on every visit,
        // including both copies of a pair.
        int materialGold = System.Convert.ToInt32(blockDataDic["Gold"]);
        this.inGameCumulativeGold_ += materialGold;
    }

    /// <summary>
    /// Per is read as a chance out of 10000. Random.Range(0,10000) returns 0 to 9999, so Per 2500
    /// gives a 25% hit, 0 never hits, and any value of 10000 or more always hits.
    /// </summary>
    public bool getDropOneResourcesResult(Dictionary< string, string> dic,int keyidx){
         bool result = false;   
         string perInfo = dic["Per"];
         int value = System.Convert.ToInt32(perInfo);
                
         if( value == 0 ){
           result = false; 
         }
         else{
             int r = UnityEngine.Random.Range(0,10000);
             if( r < value ) {
                 result = true;
             }
             else{
                 result = false;
             }
         }
         return result;
    }
    //변형해서 사용한다. for Lop!!
    public void getInGameResourcesCore(List<Dictionary< int , Dictionary< string , int >>> xdata)
    {
        foreach(Dictionary< int , Dictionary<string,int> > obj in xdata)
        {
            // There is one roll per table. Both ends of each range are inclusive, so a roll on a
            // shared boundary, such as 3000, goes to whichever range is visited first. A roll
            // above the last End, such as 8500 when the table ends at 8000, drops nothing.
            int randomMomber = UnityEngine.Random.Range(0,10000);
            int getResourcesIdx = -1;

            List<int> mKeys = new List<int>(obj.Keys);
            foreach(int key in mKeys ){
                 Dictionary<string,int> subData = obj[key];
                 int start = subData["Start"];
                 int end   = subData["End"];
                    if( randomMomber >= start && randomMomber <= end ){
                        getResourcesIdx = key;
                        break;
                    }     
            }
            if(getResourcesIdx != -1)
            {
               this.inGameExtortionResources_.Add(getResourcesIdx);
            }
        }
    }
    
    public void materialsAcquiredSingleLogOutput()
    {
        // With no drops, the counts stay empty, so only the header and Gold rows are built
        // afterwards.
        if(this.inGameExtortionResources_.Count == 0){
           Debug.Log("No One !!");
           return;
        }
        
        foreach(int ridx in inGameExtortionResources_)
        {
            var materialInfoDic = gm_.GetMaterialIndexDataTable(ridx);
            var materialGrade = materialInfoDic["Name"];
        
            // Counts are keyed by the index's string form and are reset only in init, so they
            // cover every run of the current stage.
            if(this.storeMaterialNameAndnumber_.ContainsKey(ridx.ToString()))
            {
                var ln = this.storeMaterialNameAndnumber_;
                var count_idx = ridx.ToString();
                ln[count_idx] = this.storeMaterialNameAndnumber_[count_idx] + 1; 
            }
            else{
                this.storeMaterialNameAndnumber_.Add(ridx.ToString(),1);
            }

        }
        
        List<string> mKeys = new List<string>(storeMaterialNameAndnumber_.Keys);
        foreach( string key in mKeys ){
            Debug.Log("Resources ID : " + key + "  value : " + storeMaterialNameAndnumber_[key].ToString());
        }
    }
}
