/*
 * Loads the tile layouts of a zone two stage. randomMahjongWork turns each index in the
 * constructor's layout list into a drawn StageMahjongList keyed from 0 in list order, with its
 * clear, no-move, destroy and resource events routed to this controller. RD_randomMahjongWork
 * builds them from generated layouts and skips failures. Both end with layout 0 current, the
 * temporary draw object and every tagged object destroyed, and observers notified.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneTwoInCounterDataController : AbstractStageDataController 
{
    public ZoneTwoInCounterDataController(int shuffle, List<int> layList) {
        currentShuffleIndex_ = shuffle;
        // Keeps the caller's list itself, not a copy; the empty list made here is replaced on the
        // next line.
        currentLayoutIndexList_ = new List<int>();
        currentLayoutIndexList_ = layList;
    }
    
    public override void makeRandomMahjongStage()
    {
        // This is always the JSON path; RD_randomMahjongWork is not called from here.
        randomMahjongWork();
    }

    public override void randomMahjongWork() {
        int cnt = 0;
        GameObject createDrawObj = new GameObject("go_CreateDrawObj");
        foreach(int layoutIndex in currentLayoutIndexList_) {
            JSONMahjongObjectLoadClass jsonLoad = new JSONMahjongObjectLoadClass();
            List<int[,]> gridOBJ = jsonLoad.jsonGridDataLoad(layoutIndex);
            List<AdvanceMahjongClass> mahjongOBJ = jsonLoad.jsonMahjongDataLoad(layoutIndex);
            List<AdvanceMahjongClass> shuffleMahjongOBJ = jsonLoad.makeShuffleMahjongData(layoutIndex, mahjongOBJ);
            // Shuffling produces NewGrid, which replaces the loaded grid for both drawing and the
            // list data.
            List<int[,]> newGrid = jsonLoad.NewGrid;
            AbstractMahjongDraw drawCtrl = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");
            drawCtrl.initDrawController(newGrid, shuffleMahjongOBJ);
            drawCtrl.mahjongDraw();
            List<GameObject> drawOBJList = drawCtrl.MahjongGameObjectList;
            
            AbstractMahjongListController newMahjongList = new StageMahjongList();
            // The list gets cnt as its index, the same number used as its dictionary key.
            newMahjongList.initData(cnt, newGrid, drawOBJList, shuffleMahjongOBJ);
            newMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            newMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            newMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            newMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            newMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            // Dictionary.Add throws if cnt already exists, so both dictionaries must lack these
            // keys when this runs.
            mahjongDataList_.Add(cnt, newMahjongList);
            mahjongLayoutComplete_.Add(cnt, false);
            cnt++;
        }

        currentLayoutIndex_ = 0;
        // Throws KeyNotFoundException if the layout list was empty.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        // Every object with this tag in the scene is destroyed, together with the helper object
        // that hosted the draw components.
        GameObject[] destroyObjList = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach(GameObject destroyObj in destroyObjList) {
            GameObject.Destroy(destroyObj);
        }

        GameObject.Destroy(createDrawObj);

        notifyObservers();
    }

    /// <summary>
    /// Procedural variant; a failed layout is skipped and the next one takes its key, so only a
    /// failure of every layout makes the lookup below throw.
    /// </summary>
    public void RD_randomMahjongWork() {
        int cnt = 0;
        GameObject createDrawObj = new GameObject("go_CreateDrawObj");
        foreach(int layoutIndex in currentLayoutIndexList_) {
            StageRandomCreateMahjong randomObj = new StageRandomCreateMahjong(layoutIndex, currentShuffleIndex_);
            // With indexes 3, 5 and 8 and layout 5 failing, layouts 3 and 8 are stored under keys
            // 0 and 1.
            bool complete = randomObj.createMahjongStageLoop();

            if(complete) {
                List<int[,]> gridOBJ = randomObj.LayoutGrid;
                List<AdvanceMahjongClass> mahjongOBJ = randomObj.MahjongCarrier;
                // The generated grid and tiles go straight to drawing, with no shuffle step.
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
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        GameObject[] destroyObjList = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach(GameObject destroyObj in destroyObjList) {
            GameObject.Destroy(destroyObj);
        }

        GameObject.Destroy(createDrawObj);

        // Observers are notified only after the current layout is set.
        notifyObservers();
    }


}
