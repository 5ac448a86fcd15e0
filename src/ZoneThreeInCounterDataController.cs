/*
 * Creates the encounter stage's mahjong layouts from the given layout indices, building each from
 * shuffled JSON data or, in RD_randomMahjongWork, by random generation. Each layout is drawn by a
 * temporary CreateMahjongDrawData component. It is then wrapped with its grid and tile data in a
 * StageMahjongList stored under a gap-free key, and this controller subscribes to that list's
 * events. After the loop, layout 0 is made current, tagged clone objects and the temporary parent
 * are destroyed, and observers are notified.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneThreeInCounterDataController : AbstractStageDataController
{
    public ZoneThreeInCounterDataController(int shuffle, List<int> layList)
    {
        // Of the shown methods, only RD_randomMahjongWork reads the shuffle index.
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        // Keeps a reference to the caller's list, not a copy.
        currentLayoutIndexList_ = layList;
    }

    public override void makeRandomMahjongStage()
    {
        // This controller builds its stage from JSON data.
        randomMahjongWork();
    }

    //JSON 만들어진 마작 데이터로 스테이지 제작하기
    public override void randomMahjongWork()
    {
        int index_ = 0;

        // Every draw component created in the loop is attached here and goes away when this object
        // is destroyed.
        GameObject goParent = new GameObject("go_CreateDrawObj");
        foreach (int layIndex in currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass loadJson = new JSONMahjongObjectLoadClass();

            List<int[,]> mahjongGrid = loadJson.jsonGridDataLoad(layIndex);

            List<AdvanceMahjongClass> mList = loadJson.jsonMahjongDataLoad(layIndex);

            //마작을 셔플한다
            List<AdvanceMahjongClass> newMList = loadJson.makeShuffleMahjongData(layIndex, mList);
            // NewGrid is read only after makeShuffleMahjongData, and this grid is drawn together
            // with the shuffled tiles.
            List<int[,]> newMGrid = loadJson.NewGrid;

            AbstractMahjongDraw mahjongDrawCtrl
                = (AbstractMahjongDraw)goParent.AddComponent("CreateMahjongDrawData");

            mahjongDrawCtrl.initDrawController(newMGrid, newMList);
            mahjongDrawCtrl.mahjongDraw();

            List<GameObject> gameObjList = mahjongDrawCtrl.MahjongGameObjectList;

            AbstractMahjongListController collectMList
                = new StageMahjongList();
            // Keys follow the order of the layout index list: the first entry gets 0, the next 1.
            collectMList.initData(index_, newMGrid, gameObjList, newMList);

            // Routes each list's clear, no-move, destroy and resource notifications to this
            // controller.
            collectMList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            collectMList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            collectMList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            collectMList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            collectMList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            mahjongDataList_.Add(index_, collectMList);
            // Each new layout starts as not completed.
            mahjongLayoutComplete_.Add(index_, false);

            index_++;
        }

        currentLayoutIndex_ = 0;
        // An empty layout index list leaves no key 0, so this line throws.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        /*
		 * 사용한 게임오브젝트들을 다시 판을 만들때 제거한다
		 */

        GameObject[] mahjCloneArray = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

        {
            // Unity defers Destroy to the end of the frame, so these objects stay valid until
            // then.
            foreach (GameObject dt in mahjCloneArray)
            {
                UnityEngine.Object.Destroy(dt);
            }
        }

        UnityEngine.Object.Destroy(goParent);

        // Observers run after the current layout is assigned.
        notifyObservers();
    }

    /// <summary>
    /// Random-generation variant. Layouts that fail generation are skipped, and the next one takes
    /// their index.
    /// </summary>
    public void RD_randomMahjongWork()
    {
        int index_ = 0;

        GameObject goParent = new GameObject("go_CreateDrawObj");
        foreach (int layIndex in currentLayoutIndexList_)
        {
            StageRandomCreateMahjong randomCreate
                = new StageRandomCreateMahjong(layIndex, currentShuffleIndex_);

            // Only layouts for which createMahjongStageLoop returns true are drawn and stored.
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
                index_++;
            }
        }

        currentLayoutIndex_ = 0;
        // Throws if generation of every layout failed.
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
