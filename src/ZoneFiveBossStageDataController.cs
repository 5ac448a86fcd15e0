/*
 * Builds every layout of a boss stage from the JSON layout loader. randomMahjongWork loads,
 * shuffles and draws each requested layout index, wraps the tiles in a StageFiveMahjongList keyed
 * by build order and subscribes this controller to its events. It then selects layout 0, destroys
 * the temporary draw objects and notifies observers.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

public class ZoneFiveBossStageDataController : AbstractStageDataController
{

	public ZoneFiveBossStageDataController(int shuffle, List<int> layList)
	{
		currentShuffleIndex_ = shuffle;
		currentLayoutIndexList_ = new List<int>();
		// The caller's list is kept by reference, so later changes to it are seen here.
		currentLayoutIndexList_ = layList;
	}

	public override void makeRandomMahjongStage()
	{
		randomMahjongWork();
	}

	public override void randomMahjongWork()
	{
		int count = 0;
		GameObject createObj = new GameObject("go_CreateDrawObj");

		foreach (int layoutIndex in currentLayoutIndexList_)
		{
			JSONMahjongObjectLoadClass jsonClass = new JSONMahjongObjectLoadClass();
			/*
			 * Load Grids Datas
			 */
			List<int[,]> grids = jsonClass.jsonGridDataLoad(layoutIndex);
			/*
			 * Load Pair Datas
			 */
			List<AdvanceMahjongClass> orderList = jsonClass.jsonMahjongDataLoad(layoutIndex);
			/* Make Shuffle Pair
			 */
			List<AdvanceMahjongClass> randomList = jsonClass.makeShuffleMahjongData(layoutIndex, orderList);

			List<int[,]> newGrid = jsonClass.NewGrid;

			// Each layout adds a new draw component to the same temporary object, which is
			// destroyed at the end.
			AbstractMahjongDraw drawController = (AbstractMahjongDraw)createObj.AddComponent("CreateMahjongDrawData");

			drawController.initDrawController(newGrid, randomList);
			drawController.mahjongDraw();

			List<GameObject> drawGrid = drawController.MahjongGameObjectList;
			AbstractMahjongListController listController = new StageFiveMahjongList();

			// Keys come from count, not layoutIndex; a layout list of {7, 3} gives keys 0 and 1,
			// each marked incomplete.
			listController.initData(count, newGrid, drawGrid, randomList);

			listController.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
			listController.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
			listController.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
			listController.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
			listController.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);

			mahjongDataList_.Add(count, listController);
			mahjongLayoutComplete_.Add(count, false);
			count++;

		}

		currentLayoutIndex_ = 0;
		// Needs at least one layout index: with an empty list, key 0 is missing and the indexer
		// throws.
		currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];

		GameObject[] removeList = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");

		foreach (var obj in removeList)
		{
			UnityEngine.Object.Destroy(obj);
		}

		UnityEngine.Object.Destroy(createObj);
		notifyObservers();
	}

}
