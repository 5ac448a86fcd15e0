/*
 * Builds a random stage for rush play by simulating pair removals on a freshly drawn layout, then
 * places shuffled tile data onto the positions in removal order. createMahjongStageLoop retries
 * createMahjongStage until a run succeeds. Only then does it call makeShuffleWorks, which needs
 * the PairMajongData saved by that run. makeShuffleWorks fills LayoutGrid, MahjongCarrier,
 * RushMahjongIndex and RushMahjongName for callers to read after a true return.
 * setMahjongRemovedGridWork and deleteMahjongData keep the simulated grid and tile list in step
 * during removal.
 */
using System.Collections.Generic;
using UnityEngine;
using LitJson;

/// <summary>
/// 　Mahjong randomstage loop class.
/// </summary>
public class RushStageRandomCreateMahjong {
	//Current StageIndex
	private int currentStageIndex_;
	//Current shuffle index
	private int currentShuffleIndex_;

	/// <summary>
	/// Set by createMahjongStage to tell the retry loop whether the last attempt counts as a
	/// success.
	/// </summary>
	private bool isLoop = false;

	/// <summary>
	/// Positions of each removed pair, in removal order, from the last successful attempt;
	/// makeMahjongCarrierWorks fills them two at a time.
	/// </summary>
	private List<List<AdvanceMahjongDataClass>> PairMajongData = null;

	public List<int[,]> LayoutGrid = null;

	public List<AdvanceMahjongClass> MahjongCarrier = null;

	public int RushMahjongIndex = -1;

	public string RushMahjongName = null;

    public RushStageRandomCreateMahjong(int stageIndex, int shuffle)
    {
        currentStageIndex_ = stageIndex;
        currentShuffleIndex_ = shuffle;
    }

	bool IsLoop
	{
		get { return isLoop; }
		set { isLoop = value;}
	}

	/// <summary>
	/// creates the mahjong stage loop.
	/// </summary>
	/// <returns><c>true</c>, if mahjong stage loop was created, <c>false</c> otherwise.</returns>
	public  bool createMahjongStageLoop()
	{
		bool isBool = false;
		// At most 1000 attempts. Each attempt creates its own grid and drawing component and
		// destroys that component when it ends.
		for(int i = 0; i < 1000; i++) {
				createMahjongStage();
			if(isLoop) {
				break;
			}
		}

		if(!isLoop) {
  	        BS.log("## ERROR ## randomStageMakeLoop ## RandomStage Create Fail!!");
			isBool = false;
			return isBool;
		}

		isBool = true;

		//　MAkeShuffle
		makeShuffleWorks (currentShuffleIndex_);
		return isBool;
	}

	/// <summary>
	/// create mahjong stage
	/// </summary>
	/// <returns><c>true</c>, if mahjong stage was created, <c>false</c> otherwise.</returns>
	public  bool createMahjongStage()
	{
		// slice mahjong array.
		List<AdvanceMahjongClass> sliceMahjong = new List<AdvanceMahjongClass>();
		// create random mahjong stage layout class.
		RandomMahjongStageLayoutController randomMahjongStageLayout = new RandomMahjongStageLayoutController(currentStageIndex_, sliceMahjong);
		// in game layout new grid.
		List<int[,]> grid = randomMahjongStageLayout.InGameLayoutNewGrid;

		List<AdvanceMahjongClass> removeMahjongList = new List<AdvanceMahjongClass>();

		List<List<AdvanceMahjongDataClass>> pairMajongData = new List<List<AdvanceMahjongDataClass>>();
		// random mahjong class.
		GameObject go = GameObject.Find("go_GameObject");
		// A temporary drawing component is added to the go_GameObject scene object, which must
		// exist.
		AbstractMahjongDraw randomMahjongController = go.AddComponent<CreateRandomMahjongSupportDraw>();



		// init layout grid.
		randomMahjongController.initDrawController(grid, sliceMahjong);
		// draw.
		randomMahjongController.mahjongDraw();
		// random mahjong list list.
		List<GameObject> mahjongList = randomMahjongController.MahjongGameObjectList;

		bool isLastCheckSingle = false;
		bool isLastCheckNoneMahjong = false;

		// Each pass collects the tiles that checkMahjongState reports removable on the current
		// grid and picks two different ones at random. It records them as a pair, then clears them
		// from the grid and the list.
		for(int i = 0; i < 10000; i++) {
			// Can remove mahjong array
			List<AdvanceMahjongClass> cachedMahjostList = new List<AdvanceMahjongClass>();
			foreach(GameObject item in mahjongList) {
				AdvanceMahjongClass mahjongClass = item.GetComponent<AdvanceMahjongClass>();
				if(mahjongClass.checkMahjongState(grid)){
					cachedMahjostList.Add(mahjongClass);
				}
			}
			// A single removable tile cannot form a pair, so the attempt fails here.
			if(cachedMahjostList.Count == 1) {
				isLoop = false;
				isLastCheckSingle = true;
				break;
			}


			// random mahjong index.
			int randomMahjongIndex = UnityEngine.Random.Range(0,cachedMahjostList.Count);
			AdvanceMahjongClass removeMahjongClass = (AdvanceMahjongClass)cachedMahjostList[randomMahjongIndex].Clone();
			int randomIndex = -1;
			// Rerolls until the second pick differs from the first.
			for(int j = 0; j < 100000; j++) {
			randomIndex = UnityEngine.Random.Range(0,cachedMahjostList.Count);
			if(randomMahjongIndex != randomIndex) {
					break;
				}
			}
			AdvanceMahjongClass removeMahjongClass2 = (AdvanceMahjongClass)cachedMahjostList[randomIndex].Clone();
			removeMahjongList.Add(removeMahjongClass);
			removeMahjongList.Add(removeMahjongClass2);
			// pair anchor
			List<AdvanceMahjongDataClass> pairAnchor = new List<AdvanceMahjongDataClass>();
			pairAnchor.Add(removeMahjongClass.MahjongData);
			pairAnchor.Add(removeMahjongClass2.MahjongData);
			pairMajongData.Add(pairAnchor);
			
			// create removed grid.
			setMahjongRemovedGridWork(removeMahjongClass, grid);
			setMahjongRemovedGridWork(removeMahjongClass2, grid);
			// create removed mahjong game object.
			deleteMahjongData(removeMahjongClass, mahjongList);
			deleteMahjongData(removeMahjongClass2, mahjongList);			

			if(mahjongList.Count == 0) {
				//success
				isLastCheckSingle = false;
				isLoop = true;
				break;
			}

		}

		// Any exit other than the single-candidate case, including reaching the 10000-pass limit,
		// returns true and saves the pairs.
		if(!isLastCheckSingle) {
			isLoop =  true;
			PairMajongData = pairMajongData;
		}
		Object.Destroy (randomMahjongController);
		return isLoop;
	}

	/// <summary>
	/// make shuffle works.
	/// </summary>
	public void makeShuffleWorks(int stageIndex) {
		// Make new grid.
		MahjongManagerMakeLayoutGridClass ml = new MahjongManagerMakeLayoutGridClass();
		List<int[,]> grid = ml.makeLayoutNewGrid(stageIndex);
		int spaceCount = ml.SpaceNumber;

		//Stage Shuffle
		MahjongNewStageShuffleClass stageShuffle = new MahjongNewStageShuffleClass();
		List<ShuffleDataClass> list = stageShuffle.makeNewStageShuffle(stageIndex, spaceCount);
		MahjongMakeRushPairsClass mmrp = new MahjongMakeRushPairsClass(list);

		List<ShuffleDataClass> pairList = mmrp.makePairs(spaceCount);

		RushMahjongIndex = mmrp.RushMahjongIndex;
		RushMahjongName = mmrp.RushMahjongName;

		List<List<ShuffleDataClass>> listowner = new List<List<ShuffleDataClass>>();
		List<ShuffleDataClass> pairListwoner = new List<ShuffleDataClass>();
		int count = 0;
		foreach(ShuffleDataClass item in pairList) {


			
			// Groups the pair list into consecutive twos; a trailing odd item is never added to
			// listowner.
			if(pairListwoner.Count < 2) {
				pairListwoner.Add(item);
				count++;
			}
			
			if(pairListwoner.Count >= 2) {
				listowner.Add(pairListwoner);
				pairListwoner = new List<ShuffleDataClass>();
			}
		}
			
		List<List<ShuffleDataClass>> shufflelist = new List<List<ShuffleDataClass>>();
		// Draws the groups in random order and removes each drawn group, so every group appears
		// exactly once and its two members stay together.
		for(int i = listowner.Count; i > 0; i--) {
			int changedNumber =  UnityEngine.Random.Range(0, listowner.Count);
			List<ShuffleDataClass> changedData = listowner[changedNumber];

			shufflelist.Add(changedData);
			listowner.RemoveAt(changedNumber);
		}
			
		List<ShuffleDataClass> itemsss = new List<ShuffleDataClass>();
		foreach(List<ShuffleDataClass> lists in shufflelist) {
			foreach(ShuffleDataClass ij in lists)
			{
				itemsss.Add(ij);
			}
				
		}
		MahjongCarrier = makeMahjongCarrierWorks(itemsss, PairMajongData, grid);
		LayoutGrid = grid;
	}

	public List<AdvanceMahjongClass> makeMahjongCarrierWorks (List<ShuffleDataClass> shuffleList, List<List<AdvanceMahjongDataClass>> pairMajongData, List<int[,]> grid)
	{
		List<AdvanceMahjongClass> carrierData = new List<AdvanceMahjongClass>();
		
		int count = 0;
		foreach(List<AdvanceMahjongDataClass> item in pairMajongData) {
			foreach(AdvanceMahjongDataClass list in item) {
				// One container component is reused for every tile. Its data is overwritten and
				// written into the grid, then cloned, so the clone must come after the fields are
				// set.
				AdvanceMahjongClass mj =GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
				// shuffleList must hold at least as many items as PairMajongData has positions.
				ShuffleDataClass sdc = shuffleList[count++];
				mj.MahjongData.Index = sdc.MahjongIndex;
				mj.MahjongData.Name = sdc.MahjongName;
				mj.MahjongData.MahjongSkillPoint = sdc.MahjongSkillPoint;
				mj.MahjongData.MahjongGold = sdc.MahjongGold;
				mj.MahjongData.MahjongTime = sdc.MahjongTime;
				mj.MahjongData.MahjongPoint = sdc.MahjongPoint;
				mj.MahjongData.Pos = new BSPoint(list.Pos.x, list.Pos.y);
				mj.MahjongData.Layeridx = list.Layeridx;
				// Each tile covers a 2x2 block, so its Index goes into all four cells;
				// setMahjongRemovedGridWork checks the same four cells.
				int[,] layerGrid = grid[mj.MahjongData.Layeridx];
				layerGrid[mj.MahjongData.Pos.x, mj.MahjongData.Pos.y] = mj.MahjongData.Index;
				layerGrid[mj.MahjongData.Pos.x + 1, mj.MahjongData.Pos.y] = mj.MahjongData.Index;
				layerGrid[mj.MahjongData.Pos.x, mj.MahjongData.Pos.y + 1] = mj.MahjongData.Index;
				layerGrid[mj.MahjongData.Pos.x + 1, mj.MahjongData.Pos.y + 1] = mj.MahjongData.Index;
				
				AdvanceMahjongClass advanceMahjong = (AdvanceMahjongClass)mj.Clone();
				carrierData.Add(advanceMahjong);
			}
		}

		return carrierData;
	}

	/// <summary>
	/// delete mahjong data.
	/// </summary>
	/// <param name="mahjong">Mahjong.</param>
	/// <param name="mahjongList">Mahjong list.</param>
	public bool deleteMahjongData(AdvanceMahjongClass mahjong, List<GameObject> mahjongList)
	{
		bool isResult = false;
		int targetIndex = -1;
		
		for(int i = 0; i < mahjongList.Count; i++) {
			GameObject item = mahjongList[i];
			AdvanceMahjongClass itemMahjongClass = item.GetComponent<AdvanceMahjongClass>();
			// Tiles are matched by layer, index and position rather than by reference; only the
			// first match is removed.
			if(itemMahjongClass.MahjongData.Layeridx == mahjong.MahjongData.Layeridx) {
				if(itemMahjongClass.MahjongData.Index == mahjong.MahjongData.Index) {
					if(itemMahjongClass.MahjongData.Pos.x == mahjong.MahjongData.Pos.x) {
						if(itemMahjongClass.MahjongData.Pos.y == mahjong.MahjongData.Pos.y) {
							targetIndex = i;
							break;
						}
					}
				}
			}
		}
		
		if(targetIndex != -1) {
			mahjongList.RemoveAt(targetIndex);
			isResult = true;
			return isResult;
		}
		return isResult;
	}

	/// <summary>
	/// make removed grid data.
	/// </summary>
	/// <param name="mahjong">Remove mahjong class.</param>
	/// <param name="layoutGrid">Layout grid.</param>
	public void setMahjongRemovedGridWork(AdvanceMahjongClass mahjong, List<int[,]> layoutGrid) {
		int[,] grid = layoutGrid[mahjong.MahjongData.Layeridx];
		int removedGridValue,removedGridValue2,removedGridValue3, removedGridValue4 = -1;
		removedGridValue =
			removedGridValue2 =
				removedGridValue3 =
				removedGridValue4 = 0;
		removedGridValue = grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y];
		removedGridValue2 = grid[mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y];
		removedGridValue3 = grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1];
		removedGridValue4 = grid[mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1];
		
		// The block is cleared only when its four cells sum to four times the tile's Index. For
		// example, Index 7 needs a total of 28; any other total leaves the grid unchanged.
		int result = removedGridValue + removedGridValue2 + removedGridValue3 + removedGridValue4;
		int removedResult = mahjong.MahjongData.Index
			+ mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
		
		if(result == removedResult) {
			grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y] = 0;
			grid[mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y] = 0;
			grid[mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1] = 0;
			grid[mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1] = 0;
		}
	}
}
