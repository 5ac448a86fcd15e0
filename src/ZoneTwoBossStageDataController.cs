/*
 * Builds every tile layout of a boss stage at load time. The layout indexes given to the
 * constructor are walked in order. Each layout is drawn by a temporary helper object and wrapped
 * in a StageMahjongList whose events route back to this controller's handlers, stored under keys
 * 0, 1, 2 and so on. Layout 0 then becomes current, the helper and the tagged clone objects are
 * destroyed, and observers are notified. RD_randomMahjongWork follows the same path with generated
 * layouts instead of JSON data.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneTwoBossStageDataController : AbstractStageDataController 
{
    /// <summary>
    /// layList is stored by reference, so later changes to the caller's list change the layouts
    /// built here; the new empty list is replaced at once.
    /// </summary>
    public ZoneTwoBossStageDataController(int shuffle, List<int> layList) {
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        currentLayoutIndexList_ = layList;
    }
    
    public override void makeRandomMahjongStage()
    {
        randomMahjongWork();
    }

    public override void randomMahjongWork() {
        int cnt = 0;
        GameObject createDrawObj = new GameObject("go_CreateDrawObj");
        foreach(int layoutIndex in currentLayoutIndexList_) {
            JSONMahjongObjectLoadClass jsonLoad = new JSONMahjongObjectLoadClass();
            List<int[,]> gridOBJ = jsonLoad.jsonGridDataLoad(layoutIndex);
            List<AdvanceMahjongClass> mahjongOBJ = jsonLoad.jsonMahjongDataLoad(layoutIndex);
            // The draw and the list both use NewGrid, read after makeShuffleMahjongData, together
            // with the shuffled tiles.
            List<AdvanceMahjongClass> shuffleMahjongOBJ = jsonLoad.makeShuffleMahjongData(layoutIndex, mahjongOBJ);
            List<int[,]> newGrid = jsonLoad.NewGrid;
            // Each layout adds another CreateMahjongDrawData component to the same helper object;
            // all of them go when that object is destroyed below.
            AbstractMahjongDraw drawCtrl = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");
            drawCtrl.initDrawController(newGrid, shuffleMahjongOBJ);
            drawCtrl.mahjongDraw();
            List<GameObject> drawOBJList = drawCtrl.MahjongGameObjectList;
            
            AbstractMahjongListController newMahjongList = new StageMahjongList();
            newMahjongList.initData(cnt, newGrid, drawOBJList, shuffleMahjongOBJ);
            newMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            newMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            newMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            newMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            newMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            // Keys restart at 0 on each call and Dictionary.Add throws on a duplicate key, so a
            // second call on the same dictionaries throws.
            mahjongDataList_.Add(cnt, newMahjongList);
            mahjongLayoutComplete_.Add(cnt, false);
            cnt++;
        }

        currentLayoutIndex_ = 0;
        // An empty layout index list leaves key 0 missing, and this lookup then throws
        // KeyNotFoundException.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        // Removes every object carrying this tag from the scene, not only those made during this
        // call.
        GameObject[] destroyObjList = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach(GameObject destroyObj in destroyObjList) {
            GameObject.Destroy(destroyObj);
        }

        GameObject.Destroy(createDrawObj);

        // Observers are notified last, when the current layout is already set.
        notifyObservers();
    }

    /// <summary>
    /// Variant that generates each layout procedurally with the shuffle index; a failed layout is
    /// skipped and cnt stays for the next one, so keys have no gaps.
    /// </summary>
    public void RD_randomMahjongWork() {
        int cnt = 0;
        GameObject createDrawObj = new GameObject("go_CreateDrawObj");
        foreach(int layoutIndex in currentLayoutIndexList_) {
            StageRandomCreateMahjong randomObj = new StageRandomCreateMahjong(layoutIndex, currentShuffleIndex_);
            // With indexes 4, 7 and 9 and layout 7 failing, layouts 4 and 9 end up under keys 0
            // and 1.
            bool complete = randomObj.createMahjongStageLoop();

            if(complete) {
                List<int[,]> gridOBJ = randomObj.LayoutGrid;
                List<AdvanceMahjongClass> mahjongOBJ = randomObj.MahjongCarrier;
                // The generated grid and tiles are drawn as they are, with no separate shuffle
                // step.
                AbstractMahjongDraw drawCtrl = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");
                drawCtrl.initDrawController(gridOBJ, mahjongOBJ);
                drawCtrl.mahjongDraw();
                List<GameObject> drawOBJList = drawCtrl.MahjongGameObjectList;
                
                AbstractMahjongListController newMahjongList = new StageMahjongList();
                newMahjongList.initData(cnt, gridOBJ, drawOBJList, mahjongOBJ);
                newMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
                newMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
                newMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
                newMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
                newMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

                mahjongDataList_.Add(cnt, newMahjongList);
                mahjongLayoutComplete_.Add(cnt, false);
                cnt++;
            }
        }

        currentLayoutIndex_ = 0;
        // If every layout failed, key 0 is missing and this lookup throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        GameObject[] destroyObjList = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach(GameObject destroyObj in destroyObjList) {
            GameObject.Destroy(destroyObj);
        }

        GameObject.Destroy(createDrawObj);

        notifyObservers();
    }

    public override void layoutSingleGridWorks(AdvanceMahjongClass mahjong) {
        BS.log("layoutSingleGridWorks Work Done!!");
        // Only the current layout receives the tile.
        currentMahjongData_.layoutSingleGridWorks(mahjong);
    }
}
