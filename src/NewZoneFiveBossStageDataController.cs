/*
 * Builds the boss stage's boards from the layout indices passed to the constructor. For each
 * layout, tile and grid data are loaded and shuffled, then drawn through a drawing component on a
 * temporary host object. Each board is wrapped in a per-board list controller whose events go to
 * this class's inherited handlers. Boards are stored under keys 0, 1, 2… and marked not complete,
 * and board 0 becomes current. The tagged clone objects and the host are then destroyed and
 * observers notified. RD_randomMahjongWork follows the same path with randomly generated layouts.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public class NewZoneFiveBossStageDataController : AbstractStageDataController
{
    /// <summary>
    /// Only stores state; nothing is built until makeRandomMahjongStage runs. The list is kept by
    /// reference, and its order fixes the board keys.
    /// </summary>
    public NewZoneFiveBossStageDataController( int shuffle , List<int> layList)
    {
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = layList;
    }

    /// <summary>
    /// Goes to randomMahjongWork, which loads boards from layout data, not to RD_randomMahjongWork.
    /// </summary>
    public override void makeRandomMahjongStage()
    {
        randomMahjongWork();
    }


    public override void randomMahjongWork()
    {
        //ストックと座標を元にマップを作る

        int indexWork = 0;
        // A single host carries every drawing component added in the loop, and it is destroyed
        // once all boards are built.
        GameObject goDrawObj = new GameObject("go_CreateDrawObj");
        foreach( int layoutIndex in currentLayoutIndexList_ )
        {
            JSONMahjongObjectLoadClass createMahjong = new JSONMahjongObjectLoadClass();
            List<int [, ]> grid = createMahjong.jsonGridDataLoad(layoutIndex);
            List<AdvanceMahjongClass> mahjongList = createMahjong.jsonMahjongDataLoad(layoutIndex);	//ストックと座標の情報
            List<AdvanceMahjongClass> saveMList = createMahjong.makeShuffleMahjongData(layoutIndex, mahjongList);

            // Read after the shuffle call; this grid is the one passed on to drawing and to the
            // board controller.
            List<int [, ]> newGrid = createMahjong.NewGrid;

            // The component is added by name and must derive from AbstractMahjongDraw for the cast
            // to succeed; each board adds another one to the same host.
            AbstractMahjongDraw newCMD = (AbstractMahjongDraw)goDrawObj.AddComponent("CreateMahjongDrawData");	//麻雀牌描画クラスセット
            newCMD.initDrawController(newGrid , saveMList);
            newCMD.mahjongDraw();	//麻雀牌描画実行

            List<GameObject> goList = newCMD.MahjongGameObjectList;

            //盤面ごとの麻雀情報クラスを設定
            AbstractMahjongListController mahjongListData = new StageMahjongList();
            // indexWork is both the board's unique index and its key below, so the two always
            // match.
            mahjongListData.initData(indexWork, newGrid, goList , saveMList);
            // Every board routes its events to the same inherited handlers, which must tell boards
            // apart by their own data.
            mahjongListData.ClearEvent += new ClearLayoutMahjongEventHandler( clearLayoutMahjongEventHandler );
            mahjongListData.NoMoreEvent += new NoMoreMoveEventHandler( noMoreMoveEventHandler );
            mahjongListData.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            mahjongListData.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);

            mahjongListData.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            // For example, the list {7, 3} stores board 0 from layout 7 and board 1 from layout 3.
            mahjongDataList_.Add(indexWork, mahjongListData);
            mahjongLayoutComplete_.Add(indexWork, false);
            indexWork++;
        }

        currentLayoutIndex_ = 0;
        // An empty layout list leaves no key 0 for this lookup.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        //生成に使用したオブジェクトを削除
        GameObject[] cloneObj = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        // Unity destroys these objects at the end of the frame, not at once.
        foreach( GameObject destroyObj in cloneObj)	UnityEngine.Object.Destroy(destroyObj);
        UnityEngine.Object.Destroy(goDrawObj);

        // Runs only after every board is stored and the current board is set, so observers see the
        // finished state.
        notifyObservers();
    }





//  以下ランダムで生成（旧処理）
    public void RD_randomMahjongWork()
    {
        //ストックと座標を元にマップを作る

        int indexWork = 0;
        GameObject goDrawObj = new GameObject("go_CreateDrawObj");
        foreach( int grid in currentLayoutIndexList_ )
        {
            // The layout index is passed as both constructor arguments.
            StageRandomCreateMahjong randomCreateMahjong = new StageRandomCreateMahjong(grid , grid);
            // A failed generation is skipped, and the next board takes its key, so key 0 is there
            // once one board succeeds.
            if( randomCreateMahjong.createMahjongStageLoop() == false )
            {
                continue;
            }

            List<int [, ]> saveGrid = randomCreateMahjong.LayoutGrid;
            List<AdvanceMahjongClass> saveMList = randomCreateMahjong.MahjongCarrier;

            AbstractMahjongDraw newCMD = (AbstractMahjongDraw)goDrawObj.AddComponent("CreateMahjongDrawData");	//麻雀牌描画クラスセット
            newCMD.initDrawController(saveGrid , saveMList);
            newCMD.mahjongDraw();	//麻雀牌描画実行

            List<GameObject> goList = newCMD.MahjongGameObjectList;

            //盤面ごとの麻雀情報クラスを設定
            AbstractMahjongListController mahjongListData = new StageMahjongList();
            mahjongListData.initData( indexWork , saveGrid , goList , saveMList );
            mahjongListData.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            mahjongListData.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            mahjongListData.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            mahjongListData.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);

            mahjongListData.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            mahjongDataList_.Add( indexWork , mahjongListData );
            mahjongLayoutComplete_.Add( indexWork , false );
            // If the second of three layouts fails, the stored keys are 0 and 1.
            indexWork++;
        }

        currentLayoutIndex_ = 0;
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        //生成に使用したオブジェクトを削除
        GameObject[] cloneObj = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach( GameObject destroyObj in cloneObj)	UnityEngine.Object.Destroy(destroyObj);
        UnityEngine.Object.Destroy(goDrawObj);

        notifyObservers();
    }


}
