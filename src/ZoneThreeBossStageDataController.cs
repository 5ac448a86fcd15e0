/*
 * Builds the boss stage's mahjong layouts, one for each layout index passed in, either from JSON
 * data shuffled by the loader or, in the RD_ variant, by random generation. For each layout a
 * temporary draw component creates the tile objects. A StageMahjongList then wraps the grid,
 * objects and tile data under a sequential key, and this controller subscribes to its clear,
 * no-move, destroy and resource events. Afterwards layout 0 becomes current, leftover tagged clone
 * objects and the temporary parent are destroyed, and observers are notified.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneThreeBossStageDataController : AbstractStageDataController
{
    public ZoneThreeBossStageDataController(int shuffle, List<int> layList)
    {
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        // The stored list is the caller's own instance, so later changes the caller makes to it
        // show up here.
        currentLayoutIndexList_ = layList;
    }

    public override void makeRandomMahjongStage()
    {
        // makeRandomMahjongStage builds the stage from JSON data.
        randomMahjongWork();
    }

    //JSON 만들어진 마작 데이터로 스테이지 제작하기
    public override void randomMahjongWork()
    {
        int index_ = 0;

        // Temporary parent for the draw components; it is destroyed once all layouts are built.
        GameObject goParent = new GameObject("go_CreateDrawObj");

        foreach (int layIndex in currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass loadJson = new JSONMahjongObjectLoadClass();

            List<int[,]> mahjongGrid = loadJson.jsonGridDataLoad(layIndex);

            List<AdvanceMahjongClass> mList = loadJson.jsonMahjongDataLoad(layIndex);

            //마작을 셔플한다
            List<AdvanceMahjongClass> newMList = loadJson.makeShuffleMahjongData(layIndex, mList);
            // The grid is read from NewGrid after the shuffle call, and this grid is drawn
            // together with the shuffled tiles.
            List<int[,]> newMGrid = loadJson.NewGrid;

            // One draw component is added per layout, so three layout indices leave three on the
            // parent.
            AbstractMahjongDraw mahjongDrawCtrl
                = (AbstractMahjongDraw)goParent.AddComponent("CreateMahjongDrawData");

            mahjongDrawCtrl.initDrawController(newMGrid, newMList);
            mahjongDrawCtrl.mahjongDraw();

            List<GameObject> gameObjList = mahjongDrawCtrl.MahjongGameObjectList;

            AbstractMahjongListController collectMList
                = new StageMahjongList();
            // index_ is both the layout's key and its id inside the list controller; keys run 0,
            // 1, 2 in the order of currentLayoutIndexList_.
            collectMList.initData(index_, newMGrid, gameObjList, newMList);

            // These subscriptions carry the list's clear, no-move, destroy and resource events to
            // this controller's handlers.
            collectMList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            collectMList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            collectMList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            collectMList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            collectMList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            mahjongDataList_.Add(index_, collectMList);
            // Every layout starts marked as not completed.
            mahjongLayoutComplete_.Add(index_, false);

            index_++;
        }

        currentLayoutIndex_ = 0;
        // If the layout index list is empty, key 0 is missing and this lookup throws
        // KeyNotFoundException.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        /*
		 * 사용한 게임오브젝트들을 다시 판을 만들때 제거한다
		 */

        GameObject[] mahjCloneArray = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        {
            // Unity's Destroy takes effect at the end of the frame, so these objects still exist
            // for the rest of this call.
            foreach (GameObject dt in mahjCloneArray)
            {
                UnityEngine.Object.Destroy(dt);
            }
        }

        // Destroying the parent also removes the draw components added to it.
        UnityEngine.Object.Destroy(goParent);

        // Observers are notified only after the current layout is set and the cleanup is queued.
        notifyObservers();
    }

    /// <summary>
    /// Random-generation variant. A layout whose createMahjongStageLoop fails is skipped, and
    /// index_ stays for the next one, so keys have no gaps.
    /// </summary>
    public void RD_randomMahjongWork()
    {
        int index_ = 0;

        GameObject goParent = new GameObject("go_CreateDrawObj");
        foreach (int layIndex in currentLayoutIndexList_)
        {
            // Each layout gets its own generator, built from the layout index and the stored
            // shuffle index.
            StageRandomCreateMahjong randomCreate
                = new StageRandomCreateMahjong(layIndex, currentShuffleIndex_);

            if (randomCreate.createMahjongStageLoop())
            {
                List<int[,]> mahjongGrid = randomCreate.LayoutGrid;
                List<AdvanceMahjongClass> mList = randomCreate.MahjongCarrier;

                AbstractMahjongDraw mahjongDrawCtrl
                    = (AbstractMahjongDraw)goParent.AddComponent("CreateMahjongDrawData");

                mahjongDrawCtrl.initDrawController(mahjongGrid, mList);
                mahjongDrawCtrl.mahjongDraw();

                List<GameObject> gameObjList = mahjongDrawCtrl.MahjongGameObjectList;

                AbstractMahjongListController collectMList
                    = new StageMahjongList();
                collectMList.initData(index_, mahjongGrid, gameObjList, mList);

                collectMList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
                collectMList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
                collectMList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
                collectMList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
                collectMList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

                mahjongDataList_.Add(index_, collectMList);
                mahjongLayoutComplete_.Add(index_, false);
                // Incremented only for generated layouts, so keys have no gaps. For example, if
                // the second of three layouts fails, the keys are 0 and 1.
                index_++;
            }
        }

        currentLayoutIndex_ = 0;
        // If every layout failed, key 0 is missing and this lookup throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        GameObject[] mahjCloneArray = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        {
            foreach (GameObject dt in mahjCloneArray)
            {
                UnityEngine.Object.Destroy(dt);
            }
        }

        UnityEngine.Object.Destroy(goParent);

        notifyObservers();
    }
}
