/*
 * Builds every board layout of a layout-switch stage. For each layout index it loads grid and tile
 * data, shuffles the tiles and draws them through a temporary component on a scratch object. It
 * then wraps them in a StageMahjongList whose events go to the base class handlers, stored under a
 * running key. After the loop, layout 0 becomes current, all clone-tagged objects and the scratch
 * object are destroyed, and observers are notified. RD_randomMahjongWork does the same through
 * StageRandomCreateMahjong and skips layouts whose creation fails.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
public class LayoutSwitchStageDataController : AbstractStageDataController {

    public LayoutSwitchStageDataController(int shuffle,List<int> layList)
    {
        currentShuffleIndex_ = shuffle;
        // The caller's list is stored itself, not copied.
        currentLayoutIndexList_ = layList;
    }

    /// <summary>
    /// マージャン牌のランダム作成手順の初期化
    /// </summary>
    public override void makeRandomMahjongStage()
    {
        //初めは、ステージで表示されている盤面を全部位を作る。
        randomMahjongWork();
    }

    /// <summary>
    /// マージャンの牌の作成
    /// </summary>
    public override void randomMahjongWork()
    {
        // Running key for both dictionaries and the unique index given to initData; layouts {3, 7,
        // 8} get keys 0, 1 and 2 in list order.
        int dCount = 0;
        GameObject go_DrawObj = new GameObject("go_CreateDrawObj");
        foreach (int itemIndex in currentLayoutIndexList_)
        {

            JSONMahjongObjectLoadClass jsonLoadClass = new JSONMahjongObjectLoadClass();
            List<int[,]> layoutGridList = jsonLoadClass.jsonGridDataLoad(itemIndex);//グリッドの通し番号
            List<AdvanceMahjongClass> layoutMahjongList = jsonLoadClass.jsonMahjongDataLoad(itemIndex);//使用する麻雀牌のリスト
            //シャッフルする
            List<AdvanceMahjongClass> mahjongCarrier = jsonLoadClass.makeShuffleMahjongData(itemIndex, layoutMahjongList);
            
            
            
            // The grid for drawing is taken from NewGrid after the shuffle.
            List<int[,]> grids = jsonLoadClass.NewGrid;

            //牌を召喚する。
            AbstractMahjongDraw dDrawController = (AbstractMahjongDraw)go_DrawObj.AddComponent("CreateMahjongDrawData");
            dDrawController.initDrawController(grids, mahjongCarrier);
            dDrawController.mahjongDraw();
            List<GameObject> MahjongGameObjL = dDrawController.MahjongGameObjectList;
            //最初の情報登録
            AbstractMahjongListController dataMahjongList = new StageMahjongList();
            dataMahjongList.initData(dCount, grids, MahjongGameObjL, mahjongCarrier);

            dataMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            dataMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            dataMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            dataMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            dataMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            // Dictionary.Add throws on an existing key, so the dictionaries must not yet hold
            // these keys.
            mahjongDataList_.Add(dCount, dataMahjongList);
            mahjongLayoutComplete_.Add(dCount, false);
            dCount++; 
        }

        currentLayoutIndex_ = 0;
        // An empty layout list leaves key 0 absent, and this lookup throws KeyNotFoundException.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        // Every active object in the scene with this tag is destroyed, not only those from this
        // call.
        GameObject[] cloneMahjongAll = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach (GameObject cloneMahjong in cloneMahjongAll)
        {
            UnityEngine.Object.Destroy(cloneMahjong);
        }
        UnityEngine.Object.Destroy(go_DrawObj);
        // Observers are notified once the current layout data is set.
        notifyObservers();
    }

    public void RD_randomMahjongWork()
    {
        int dCount = 0;
        GameObject go_DrawObj = new GameObject("go_CreateDrawObj");
        foreach (int itemIndex in currentLayoutIndexList_)
        {

        // The layout index is passed for both arguments, so currentShuffleIndex_ plays no part in
        // this path.
        StageRandomCreateMahjong carrierData = new StageRandomCreateMahjong(itemIndex, itemIndex);
        // A failed layout gets no entry, and the next one takes its key. Keys thus have no gaps,
        // and key 0 exists for the lookup below once one layout succeeds.
        if(carrierData.createMahjongStageLoop())
        {
            List<int[,]> grids = carrierData.LayoutGrid;
            List<AdvanceMahjongClass> mahjongCarrier = carrierData.MahjongCarrier;

            //牌を召喚する。
            AbstractMahjongDraw dDrawController = (AbstractMahjongDraw)go_DrawObj.AddComponent("CreateMahjongDrawData");
            dDrawController.initDrawController(grids, mahjongCarrier);
            dDrawController.mahjongDraw();
            List<GameObject> MahjongGameObjL = dDrawController.MahjongGameObjectList;
            //最初の情報登録
            AbstractMahjongListController dataMahjongList = new StageMahjongList();
            dataMahjongList.initData(dCount, grids, MahjongGameObjL, mahjongCarrier);
            //各レイアウトされたデータをひとつのまとまりとして認識している。
            dataMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            dataMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            dataMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            dataMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            dataMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            // Only successful layouts reach here, so keys stay 0, 1, 2 even when one layout in
            // between fails.
            mahjongDataList_.Add(dCount, dataMahjongList);
            mahjongLayoutComplete_.Add(dCount, false);
            dCount++;
        }
               
            
        }

        currentLayoutIndex_ = 0;
        // Throws KeyNotFoundException when no layout succeeded.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        GameObject[] cloneMahjongAll = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach (GameObject cloneMahjong in cloneMahjongAll)
        {
            UnityEngine.Object.Destroy(cloneMahjong);
        }
        UnityEngine.Object.Destroy(go_DrawObj);
        // Observers hear of the new data only after layout 0 is current.
        notifyObservers();
    }
}
