/*
 * Builds the tile layouts for a counter stage from a list of layout indexes. randomMahjongWork
 * loads each layout's grid and tiles from JSON and shuffles them. It draws them through a
 * temporary CreateMahjongDrawData component and stores one StageMahjongList per layout under keys
 * 0, 1, 2 in list order, with its events wired to this controller's handlers. RD_randomMahjongWork
 * does the same with randomly generated layouts. Both then make key 0, or the first generated key,
 * current, destroy the temporary clone prefabs and draw object, and notify observers.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneOneInCounterDataController : AbstractStageDataController
{
    public ZoneOneInCounterDataController(int shuffle, List<int> layList)
    {
        // The shuffle index is used only by RD_randomMahjongWork.
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        // The caller's list is kept by reference, replacing the empty list created on the line
        // above.
        currentLayoutIndexList_ = layList;
    }

    #region Override method

    public override void makeRandomMahjongStage()
    {
        // Only the JSON-based build runs here.
        randomMahjongWork();
    }

    #endregion

    #region Specific method

    public override void randomMahjongWork()
    {
        // Dictionary key for each layout, independent of the layout index itself: indexes 7 and 3
        // become keys 0 and 1.
        int counter = 0;

        // One temporary object hosts a new draw component per layout and is destroyed after all
        // layouts are built.
        GameObject drawObj = new GameObject("go_CreateDrawObj");

        foreach (var layIndex in currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass jmol = new JSONMahjongObjectLoadClass();

            var gridList = jmol.jsonGridDataLoad(layIndex);

            var mahjongList = jmol.jsonMahjongDataLoad(layIndex);

            // The shuffled list, not the raw loaded one, is what gets drawn and stored.
            var shuffleList = jmol.makeShuffleMahjongData(layIndex, mahjongList);

            var layoutGrid = jmol.NewGrid;

            AbstractMahjongDraw drawController = (AbstractMahjongDraw)drawObj.AddComponent("CreateMahjongDrawData");
            drawController.initDrawController(layoutGrid, shuffleList);
            drawController.mahjongDraw();

            var clonedObjArray = drawController.MahjongGameObjectList;

            AbstractMahjongListController newMahjongList = new StageMahjongList();
            newMahjongList.initData(counter, layoutGrid, clonedObjArray, shuffleList);
            // Each layout list reports clears, no-move states, destroyed tiles and resource events
            // back to this controller.
            newMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            newMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            newMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            newMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            newMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

            mahjongDataList_.Add(counter, newMahjongList);
            // Every layout starts as not completed.
            mahjongLayoutComplete_.Add(counter, false);

            ++counter;


        }

        currentLayoutIndex_ = 0;
        // Key 0 is read directly, so the index list needs at least one entry.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        // Objects tagged CreateCloneMahjongPrefabsTag are removed, then the draw host.
        foreach (var x in GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag"))
        {
            Object.Destroy(x);
        }
        Object.Destroy(drawObj);


        // Observers are told only after the current layout is set.
        notifyObservers();
    }

    public void RD_randomMahjongWork()
    {
        int counter = 0;

        GameObject drawObj = new GameObject("go_CreateDrawObj");

        // 랜덤 생성하기.
        foreach (var layIndex in currentLayoutIndexList_)
        {
            // Each layout is generated from its index and the stored shuffle index.
            StageRandomCreateMahjong rcm = new StageRandomCreateMahjong(layIndex, currentShuffleIndex_);

            // A failed generation skips its key but still increments counter, so keys can have
            // gaps; the first generated key below is used as the starting layout.
            if (rcm.createMahjongStageLoop())
            {
                List<int[,]> layoutList = rcm.LayoutGrid;

                List<AdvanceMahjongClass> carrierList = rcm.MahjongCarrier;


                AbstractMahjongDraw drawController = (AbstractMahjongDraw)drawObj.AddComponent("CreateMahjongDrawData");
                drawController.initDrawController(layoutList, carrierList);
                drawController.mahjongDraw();

                var clonedObjArray = drawController.MahjongGameObjectList;

                AbstractMahjongListController newMahjongList = new StageMahjongList();
                newMahjongList.initData(counter, layoutList, clonedObjArray, carrierList);
                newMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
                newMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
                newMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
                newMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
                newMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

                mahjongDataList_.Add(counter, newMahjongList);
                mahjongLayoutComplete_.Add(counter, false);
            }

            ++counter;
        }

        currentLayoutIndex_ = 0;
        // Example: with three indexes where the first generation fails, the keys are 1 and 2, so
        // the loop moves from 0 to 1; it never goes past counter minus 1.
        while (currentLayoutIndex_ < counter - 1 && !mahjongDataList_.ContainsKey(currentLayoutIndex_))
            ++currentLayoutIndex_;
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

        foreach (var x in GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag"))
        {
            Object.Destroy(x);
        }
        Object.Destroy(drawObj);

        notifyObservers();
    }

    #endregion
}
