/*
 * Builds every layout in the layout index list as drawn tile GameObjects wrapped in a
 * StageMahjongList, stored under integer keys. randomMahjongWork loads and shuffles each layout
 * from JSON data, while RD_randomMahjongWork generates each one with StageRandomCreateMahjong.
 * Both hook each list's events to the base handlers and make key 0 the current layout. They then
 * destroy the temporary drawing objects and notify observers.
 */
using UnityEngine;
using System.Collections.Generic;

/*
 * 1. 原先本來導入的Zone裡面，每個Zone都需要new一個新的物件(DataController)，讓ZoneController去使用，而現在導入的Stage，
 * 已經使用抽象Class的方式去實體化，並且也將它並未將全部的class實體化產生出來，因此我們先查看，有沒有實際的DataController，如果沒有的話，
 * 我們將使用現行的方式，去new一個新的DataController出來。
 * 
 */
public class NormalStageDataController : AbstractStageDataController {
	#region Constructor

	/// <summary>
	/// layList is kept by reference, so the caller's list is the one iterated later.
	/// </summary>
	public NormalStageDataController (int shuffle,List<int> layList) { 
		currentShuffleIndex_ = shuffle;
		currentLayoutIndexList_ = new List<int>();
		currentLayoutIndexList_ = layList;
	}

	#endregion

	#region Public Method

	/*
	 * 
	 * -----override WorkMethod-----
	 * 
	 * 
	 * 繼承 AbstractStageDataController 
	 * heightController_ 和 checkerController_ 需要直接使用不需要清空
	 * 
	 */
	public override void makeRandomMahjongStage () {
		randomMahjongWork ();


	}

	public override void randomMahjongWork () {
		// count is the key in both dictionaries, so layouts [4, 9] become keys 0 and 1.
		int count = 0;
		// This one temporary holder gets a new CreateMahjongDrawData component per layout, and all
		// of them go when it is destroyed at the end.
		GameObject doObj = new GameObject ("go_CreateDrawObj");
		foreach (int i in currentLayoutIndexList_) {		




			JSONMahjongObjectLoadClass jsonDLC = new JSONMahjongObjectLoadClass ();
			
			List<int[,]> gridList = jsonDLC.jsonGridDataLoad (i);
			List<AdvanceMahjongClass> mahjongList = jsonDLC.jsonMahjongDataLoad (i);
			List<AdvanceMahjongClass> shuffleList = jsonDLC.makeShuffleMahjongData (i, mahjongList);
			 // NewGrid is read after makeShuffleMahjongData, and it is this grid, not gridList,
			 // that gets drawn and stored.
			 List<int[,]> newGridList = jsonDLC.NewGrid;

			AbstractMahjongDraw mahjongDraw = (AbstractMahjongDraw)doObj.AddComponent ("CreateMahjongDrawData");
			mahjongDraw.initDrawController (newGridList, shuffleList);
			mahjongDraw.mahjongDraw ();
			// The object list is read only after mahjongDraw has built it.
			List<GameObject> goList = mahjongDraw.MahjongGameObjectList;


			
			//(2)
			AbstractMahjongListController ml = new StageMahjongList ();
			ml.initData (count, newGridList, goList, shuffleList);
			ml.ClearEvent += new ClearLayoutMahjongEventHandler (clearLayoutMahjongEventHandler);
			ml.NoMoreEvent += new NoMoreMoveEventHandler (noMoreMoveEventHandler);
			ml.DestroyMahjongEvent += new DestroyMahjongEventHandler (destroyMahjongEventHandler);
			ml.ResourcesSaveEvent += new ResourcesSaveEventHandler (resourcesSaveEventHandler);
			ml.GetResourcesEvent += new GetResourcesEventHandler (getResourcesEventHandler);
			// Dictionary.Add throws if the key already exists, so these dictionaries must not
			// still hold keys from an earlier run.
			mahjongDataList_.Add (count, ml);
			mahjongLayoutComplete_.Add (count, false);
			

			count++;

		}
		
		currentLayoutIndex_ = 0;
		// With an empty layout list there is no key 0, and this lookup throws
		// KeyNotFoundException.
		currentMahjongData_ = mahjongDataList_ [currentLayoutIndex_];
		
		
		//destroy 暫時的go
		GameObject[] toDestroyGoList = GameObject.FindGameObjectsWithTag ("CreateCloneMahjongPrefabsTag");
		foreach (GameObject toDestroy in toDestroyGoList) {
			UnityEngine.Object.Destroy (toDestroy);
		}
		
		UnityEngine.Object.Destroy (doObj);
		
		notifyObservers ();
	}


	/// <summary>
	/// Generated-layout variant: a failed layout is skipped, and the next one takes its key number.
	/// </summary>
	public void RD_randomMahjongWork () {
		int count = 0;
		GameObject doObj = new GameObject ("go_CreateDrawObj");
		foreach (int i in currentLayoutIndexList_) {
			

			
			
			StageRandomCreateMahjong rd = new StageRandomCreateMahjong (i,currentShuffleIndex_);
			
			// Only layouts that generate successfully get a key, so [3, 5, 8] with 5 failing gives
			// keys 0 and 1 for layouts 3 and 8.
			if (rd.createMahjongStageLoop ()) {
				
				
				List<int[,]> gridList = rd.LayoutGrid;
				List<AdvanceMahjongClass> mlist = rd.MahjongCarrier;
				AbstractMahjongDraw mahjongDraw = (AbstractMahjongDraw)doObj.AddComponent ("CreateMahjongDrawData");
				mahjongDraw.initDrawController (gridList, mlist);
				mahjongDraw.mahjongDraw ();
				List<GameObject> goList = mahjongDraw.MahjongGameObjectList;
				
				
				
				//(2)
				AbstractMahjongListController ml = new StageMahjongList ();
				ml.initData (count, gridList, goList, mlist);
				ml.ClearEvent += new ClearLayoutMahjongEventHandler (clearLayoutMahjongEventHandler);
				ml.NoMoreEvent += new NoMoreMoveEventHandler (noMoreMoveEventHandler);
				ml.DestroyMahjongEvent += new DestroyMahjongEventHandler (destroyMahjongEventHandler);
				ml.ResourcesSaveEvent += new ResourcesSaveEventHandler (resourcesSaveEventHandler);
				ml.GetResourcesEvent += new GetResourcesEventHandler (getResourcesEventHandler);
				mahjongDataList_.Add (count, ml);
				mahjongLayoutComplete_.Add (count, false);
				count++;


			}
			
			
		}
		
		currentLayoutIndex_ = 0;
		currentMahjongData_ = mahjongDataList_ [currentLayoutIndex_];
		

		//destroy 暫時的go
		GameObject[] toDestroyGoList = GameObject.FindGameObjectsWithTag ("CreateCloneMahjongPrefabsTag");
		foreach (GameObject toDestroy in toDestroyGoList) {
			UnityEngine.Object.Destroy (toDestroy);
		}
		UnityEngine.Object.Destroy (doObj);
		
		notifyObservers ();


	}
	#endregion
}
