/*
 * Builds the boss stage's layouts. For each layout index in the list, it loads that layout's grid
 * and tile data, shuffles them, draws the tiles, and wraps the result in a
 * ZoneFourBossStageMahjongList stored under keys 0, 1, 2, and so on, with its five events routed
 * to this controller's handlers. After the loop, layout 0 is made current, objects tagged
 * CreateCloneMahjongPrefabsTag and the temporary drawing object are destroyed, and observers are
 * notified. RD_randomMahjongWork follows the same steps with StageRandomCreateMahjong generating
 * each layout, and it drops layouts whose generation fails.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFourBossStageDataController : AbstractStageDataController {

	/// <summary>
	/// The caller's list itself is kept, since the empty list is replaced on the next line, so
	/// later changes to layList show up here.
	/// </summary>
	public ZoneFourBossStageDataController(int shuffle , List<int> layList) {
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
        // key follows list order and serves as both the dictionary key and the first argument to
        // initData.
        int key = 0;
        
        GameObject ob = new GameObject("go_CreateDrawObj");
        foreach (int index in currentLayoutIndexList_) {
            JSONMahjongObjectLoadClass js = new JSONMahjongObjectLoadClass();
            List<int[,]> jMahjongGrid = js.jsonGridDataLoad(index);
            List<AdvanceMahjongClass> jMahjongClassArray = js.jsonMahjongDataLoad(index);
            List<AdvanceMahjongClass> newShuffleMahjong = js.makeShuffleMahjongData(index ,jMahjongClassArray);
            List<int[,]> newLayoutGrid = js.NewGrid;
            // Every layout adds its own CreateMahjongDrawData component to the same temporary
            // object, and all of them go when that object is destroyed below.
            AbstractMahjongDraw drawObj = (AbstractMahjongDraw)ob.AddComponent("CreateMahjongDrawData");
            drawObj.initDrawController(newLayoutGrid, newShuffleMahjong);
            drawObj.mahjongDraw();
            List<GameObject> layoutGameObjectList = drawObj.MahjongGameObjectList ;
            AbstractMahjongListController mahjongListController = new ZoneFourBossStageMahjongList();
            mahjongListController.initData( key, newLayoutGrid, layoutGameObjectList , newShuffleMahjong );
            // Each layout's events are routed to this controller's handlers right after initData,
            // so the list controller can raise them without a null check.
            mahjongListController.ClearEvent += clearLayoutMahjongEventHandler;
            mahjongListController.NoMoreEvent += noMoreMoveEventHandler;
            mahjongListController.DestroyMahjongEvent += destroyMahjongEventHandler;
            mahjongListController.ResourcesSaveEvent += resourcesSaveEventHandler;
            mahjongListController.GetResourcesEvent += getResourcesEventHandler ;

            // Dictionary.Add throws on a duplicate key. key only increases within one run, so keys
            // are fresh as long as the dictionaries start empty.
            mahjongDataList_.Add(key , mahjongListController);
            mahjongLayoutComplete_.Add(key, false);
            key++;
        }

        currentLayoutIndex_ = 0;
        // Needs at least one layout index; with an empty list the dictionary stays empty and this
        // lookup throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        GameObject[] allCloneObjects = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        
        foreach (GameObject destroyMahjong in allCloneObjects) {
            GameObject.Destroy(destroyMahjong);
        }

        GameObject.Destroy(ob);

        // Observers are notified last, so they see layout 0 already current.
        notifyObservers();
    }

	public void RD_randomMahjongWork() {
        int key = 0;

        GameObject ob = new GameObject("go_CreateDrawObj");
        foreach (int index in currentLayoutIndexList_) {
            StageRandomCreateMahjong getMahjong = new StageRandomCreateMahjong(index, currentShuffleIndex_ );
            // A failed generation skips the layout, and the next one takes its key, so keys have no
            // gaps.
            if (getMahjong.createMahjongStageLoop()) {
                List<int[,]> newGrid = getMahjong.LayoutGrid;
                List<AdvanceMahjongClass> newMahjongClassList = getMahjong.MahjongCarrier ; 
                AbstractMahjongDraw drawObj = (AbstractMahjongDraw)ob.AddComponent("CreateMahjongDrawData");
                drawObj.initDrawController(newGrid, newMahjongClassList);
                drawObj.mahjongDraw();
                List<GameObject> layoutGameObjectList = drawObj.MahjongGameObjectList ;
                AbstractMahjongListController mahjongListController = new ZoneFourBossStageMahjongList();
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
        // Needs one layout to have generated, or the lookup throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        GameObject[] allCloneObjects = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        foreach (GameObject destroyMahjong in allCloneObjects) {
            GameObject.Destroy(destroyMahjong);
        }

        GameObject.Destroy(ob);

        notifyObservers();
    }


}
