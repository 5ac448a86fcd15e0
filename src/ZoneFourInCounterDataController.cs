/*
 * Builds the zone four in-counter stage's layouts, one StageMahjongList per layout index in the
 * list. Each index's grid and tile data are loaded, shuffled and drawn, and the list controller is
 * stored under keys 0, 1, 2, and so on, with its events routed to this controller's handlers. Once
 * all layouts are built, layout 0 is made current, tagged clone objects and the temporary drawing
 * object are destroyed, and observers are notified. RD_randomMahjongWork follows the same steps
 * with StageRandomCreateMahjong generating each layout.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFourInCounterDataController : AbstractStageDataController {

	/// <summary>
	/// Holds a reference to the caller's list, not a copy; the freshly made empty list is
	/// overwritten at once.
	/// </summary>
	public ZoneFourInCounterDataController(int shuffle , List<int> layList) {
		currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        currentLayoutIndexList_ = layList;
	}

    public override void makeRandomMahjongStage() {
        randomMahjongWork();
    }

    /// <summary>
    /// 全ての層の牌をランダム生成するメソッド
    /// </summary>
    public override void randomMahjongWork() {
        // key counts built layouts and becomes both the dictionary key and the layout index handed
        // to initData.
        int key = 0;
        
        GameObject ob = new GameObject("go_CreateDrawObj");
        foreach (int index in currentLayoutIndexList_) {
            JSONMahjongObjectLoadClass js = new JSONMahjongObjectLoadClass();
            List<int[,]> jMahjongGrid = js.jsonGridDataLoad(index);
            List<AdvanceMahjongClass> jMahjongClassArray = js.jsonMahjongDataLoad(index);
            List<AdvanceMahjongClass> newShuffleMahjong = js.makeShuffleMahjongData(index ,jMahjongClassArray);
            List<int[,]> newLayoutGrid = js.NewGrid;
            // All drawers are components on one temporary object, which is destroyed after the
            // loop.
            AbstractMahjongDraw drawObj = (AbstractMahjongDraw)ob.AddComponent("CreateMahjongDrawData");
            drawObj.initDrawController(newLayoutGrid, newShuffleMahjong);
            drawObj.mahjongDraw();
            List<GameObject> layoutGameObjectList = drawObj.MahjongGameObjectList ;
            // Uses the general StageMahjongList, so this stage has no lich box handling in its
            // list controllers.
            AbstractMahjongListController mahjongListController = new StageMahjongList();
            mahjongListController.initData( key, newLayoutGrid, layoutGameObjectList , newShuffleMahjong );
            mahjongListController.ClearEvent += clearLayoutMahjongEventHandler;
            mahjongListController.NoMoreEvent += noMoreMoveEventHandler;
            mahjongListController.DestroyMahjongEvent += destroyMahjongEventHandler;
            mahjongListController.ResourcesSaveEvent += resourcesSaveEventHandler;
            mahjongListController.GetResourcesEvent += getResourcesEventHandler ;

            // Add throws on a repeated key, but key grows by one per layout, so each layout gets a
            // new key.
            mahjongDataList_.Add(key , mahjongListController);
            mahjongLayoutComplete_.Add(key, false);
            key++;
        }

        currentLayoutIndex_ = 0;
        // An empty index list leaves nothing under key 0, and this lookup throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        GameObject[] allCloneObjects = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        
        foreach (GameObject destroyMahjong in allCloneObjects) {
            GameObject.Destroy(destroyMahjong);
        }

        GameObject.Destroy(ob);

        // Notifying last means observers already see layout 0 as the current data.
        notifyObservers();
    }

	public void RD_randomMahjongWork() {
        int key = 0;

        GameObject ob = new GameObject("go_CreateDrawObj");
        foreach (int index in currentLayoutIndexList_) {
            StageRandomCreateMahjong getMahjong = new StageRandomCreateMahjong(index, currentShuffleIndex_ );
            // Layouts that fail to generate are skipped, and the next one takes their key.
            if (getMahjong.createMahjongStageLoop()) {
                List<int[,]> newGrid = getMahjong.LayoutGrid;
                List<AdvanceMahjongClass> newMahjongClassList = getMahjong.MahjongCarrier ; 
                AbstractMahjongDraw drawObj = (AbstractMahjongDraw)ob.AddComponent("CreateMahjongDrawData");
                drawObj.initDrawController(newGrid, newMahjongClassList);
                drawObj.mahjongDraw();
                List<GameObject> layoutGameObjectList = drawObj.MahjongGameObjectList ;
                AbstractMahjongListController mahjongListController = new StageMahjongList();
                mahjongListController.initData( key, newGrid, layoutGameObjectList , newMahjongClassList );
                mahjongListController.ClearEvent += clearLayoutMahjongEventHandler;
                mahjongListController.NoMoreEvent += noMoreMoveEventHandler;
                mahjongListController.DestroyMahjongEvent += destroyMahjongEventHandler;
                mahjongListController.ResourcesSaveEvent += resourcesSaveEventHandler;
                mahjongListController.GetResourcesEvent += getResourcesEventHandler ;
                mahjongDataList_.Add(key, mahjongListController);
                mahjongLayoutComplete_.Add(key, false);
                key++;
            }
        }

        currentLayoutIndex_ = 0;
        // Throws if every layout failed to generate.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        GameObject[] allCloneObjects = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach (GameObject destroyMahjong in allCloneObjects) {
            GameObject.Destroy(destroyMahjong);
        }

        GameObject.Destroy(ob);

        notifyObservers();
    }


}
