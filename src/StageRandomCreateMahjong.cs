/*
 * Generates a random tile arrangement for a stage that can be cleared completely.
 * createMahjongStage lays the stage out and draws its tiles through a temporary support component.
 * It then repeatedly removes two random free tiles from a working grid, recording each removed
 * pair's position and layer in PairMajongData until no tile is left; an attempt that reaches
 * exactly one free tile fails. The loop methods retry this up to 1000 times, checking the isLoop
 * flag each attempt leaves behind, and on success call makeShuffleWorks. That method shuffles tile
 * faces in blocks of two, places each block on one recorded pair, and stores the results in
 * MahjongCarrier and LayoutGrid.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the stage and shuffle indexes, the isLoop outcome of the latest attempt, and the pairs
/// from the last successful attempt; LayoutGrid and MahjongCarrier are only assigned by
/// makeShuffleWorks.
/// </summary>
public class StageRandomCreateMahjong
{
	/// <summary>
	/// 現在のステージインデックス
	/// </summary>
	private int currentStageIndex_;
	/// <summary>
	/// 現在のシャッフルインデックス
	/// </summary>
	private int currentShuffleIndex_;
	/// <summary>
	/// ループチェック
	/// </summary>
	bool isLoop = false;
	/// <summary>
	/// 牌2つセット
	/// </summary>
	List<List<AdvanceMahjongDataClass>> PairMajongData ;
	/// <summary>
	/// シフルした牌をステージに貼り付けたグリットデータ
	/// </summary>
	public List<int[,]> LayoutGrid;
	/// <summary>
	/// シャッフルした牌データ
	/// </summary>
	public List<AdvanceMahjongClass> MahjongCarrier;

	/// <summary>
	/// 一個のシャッフルデータ（例：６番の場合）
	/// </summary>
	/// <param name="stageIndex">Stage index.</param>
	/// <param name="shuffle">Shuffle.</param>
	public StageRandomCreateMahjong(int stageIndex, int shuffle)
	{
		// Only stores the indexes; no layout is built until createMahjongStageLoop or
		// createMahjongStage runs.
		this.currentStageIndex_ = stageIndex;
		this.currentShuffleIndex_ = shuffle;
	}
	
	/// <summary>
	/// ループチェック
	/// </summary>
	private bool IsLoop {
		get {
			return isLoop;
		}
		set {
			isLoop = value;
		}
	}

	/// <summary>
	/// ＩＮシャッフル作成ループ
	/// </summary>
	/// <returns></returns>
	public bool createMahjongStageLoop()
	{
		bool flag = false;
		
		// Each attempt rebuilds the layout and draws new random pairs, so a retry can succeed
		// where an earlier one hit a single free tile. The return value of createMahjongStage is
		// ignored here; the isLoop field it sets decides the outcome.
		for ( int i = 0; i < 1000; i++ ) {

			createMahjongStage();			
			if ( isLoop ) {
				break;
			}			
		}
		
		
		// After 1000 failed attempts nothing is shuffled, and MahjongCarrier and LayoutGrid keep
		// whatever they held before.
		if ( !isLoop ) {
			BS.log("## ERROR ## randomStageMakeLoop ## RandomStage Create Fail!!");
			flag = false;
			return flag;
		}
		flag = true;
		// Runs only after a successful attempt, because it reads the PairMajongData that attempt
		// stored.
		makeShuffleWorks(currentShuffleIndex_);
		return flag;
	}

	public bool createMahjongStage()
	{
		// removedList goes to both the layout controller and the draw component; this method never
		// reads it afterwards.
		List<AdvanceMahjongClass> removedList = new List<AdvanceMahjongClass>();
		RandomMahjongStageLayoutController layoutController_ 
			= new RandomMahjongStageLayoutController(currentStageIndex_, removedList);
		// The working grid has one int[,] per layer, and each tile covers a 2x2 block of cells.
		// Removed tiles have their cells set to 0, which changes what checkMahjongState reports
		// for the rest.
		List<int[,]> layoutGrid = layoutController_.InGameLayoutNewGrid;
		List<AdvanceMahjongClass> pairList = new List<AdvanceMahjongClass>();	
		List<List<AdvanceMahjongDataClass>> pairMajongData = new List<List<AdvanceMahjongDataClass>>();
		
		// The support draw component is added to go_GameObject for this attempt only and destroyed
		// at the end. mahjongDraw fills MahjongGameObjectList, whose entries carry the
		// AdvanceMahjongClass components that the loop below reads and removes.
		GameObject originObj = GameObject.Find("go_GameObject");
		AbstractMahjongDraw draw = originObj.AddComponent("CreateRandomMahjongSupportDraw") as AbstractMahjongDraw;
		draw.initDrawController(layoutGrid, removedList);
		
		draw.mahjongDraw();
		List<GameObject> targetMahjongGameObjectList = draw.MahjongGameObjectList;

		bool success = false;
		bool deleteFlag = false;
		// Each pass removes two tiles, so 10000 passes cover up to 20000 tiles. A pass ends the
		// attempt either when exactly one tile is free (failure) or when the object list is empty
		// (success).
		for ( int deleteCount = 0; deleteCount < 10000; deleteCount++ )
		{
			List<AdvanceMahjongClass> targetMahjongList = new List<AdvanceMahjongClass>();		
			// Free tiles are recomputed against the grid on every pass, because clearing two tiles
			// can free others.
			for ( int n = 0; n < targetMahjongGameObjectList.Count; n++ )
			{
				GameObject mahjongObj = targetMahjongGameObjectList[n];
				AdvanceMahjongClass mahjongClass = mahjongObj.GetComponent<AdvanceMahjongClass>() as AdvanceMahjongClass;
				if (mahjongClass.checkMahjongState(layoutGrid)) 
				{
					targetMahjongList.Add(mahjongClass);
				}
			}
			
			// 消せる牌が１個しかなければ、それはバグってる形として抜ける
			if ( targetMahjongList.Count == 1 ) {
				// Marks the attempt as failed so the block after the loop leaves PairMajongData
				// untouched.
				deleteFlag = true;			
				isLoop = false;			
				break;				
			}		

			// Random.Range with int arguments excludes the upper bound, so both indexes fall in
			// 0..Count-1.
			int mahjongnum1 = UnityEngine.Random.Range (0, targetMahjongList.Count);
			AdvanceMahjongClass mahjong1 = (AdvanceMahjongClass)targetMahjongList[mahjongnum1].Clone();

			int mahjongnum2 = -1;
			// Redraws until the second index differs from the first. With two free tiles, each
			// draw repeats the first index with probability 1/2, so this many draws practically
			// always finds a different one.
			for ( int i = 0; i < 100000; i++ ) {
				mahjongnum2 = UnityEngine.Random.Range (0, targetMahjongList.Count);
				if (mahjongnum1 != mahjongnum2) {
					break;
				}
			}

			AdvanceMahjongClass mahjong2 = (AdvanceMahjongClass)targetMahjongList[mahjongnum2].Clone();
			pairList.Add(mahjong1);			
			pairList.Add(mahjong2);

			List<AdvanceMahjongDataClass> pairList2 = new List<AdvanceMahjongDataClass>();
			// Only MahjongData (position, layer, Index) is kept for each pair. This ordered list
			// is what makeMahjongCarrierWorks later fills with shuffled faces.
			pairList2.Add(mahjong1.MahjongData);
			pairList2.Add(mahjong2.MahjongData);
			pairMajongData.Add(pairList2);
			
			// Grid cells must be cleared before the next pass recomputes free tiles.
			// deleteMahjongData then drops the matching scene object so it is not checked again.
			setMahjongRemovedGridWork(mahjong1, layoutGrid);
			setMahjongRemovedGridWork(mahjong2, layoutGrid);

			deleteMahjongData(mahjong1, targetMahjongGameObjectList);	
			deleteMahjongData(mahjong2, targetMahjongGameObjectList);
			
			if ( targetMahjongGameObjectList.Count == 0 ) {

				deleteFlag = false;
				isLoop = true;			
				break;	
			}		
		}
			
		// deleteFlag is true only on the one-free-tile exit. isLoop therefore also ends true if
		// the 10000-pass cap runs out, and PairMajongData then holds the pairs recorded so far.
		if ( !deleteFlag ) {
			isLoop = true;
			PairMajongData = pairMajongData;
			
		}
		// Removes only the component added above; go_GameObject itself stays. Unity carries out
		// Destroy after the current frame's update.
		UnityEngine.Object.Destroy(draw);
		
		return isLoop;
	}

	/// <summary>
	/// ＩＮシャッフル作成ループ（RD版）
	/// </summary>
	/// <returns></returns>
	public bool RD_createMahjongStageLoop()
	{
		bool result = false;

		// The same retry loop as createMahjongStageLoop: up to 1000 calls to createMahjongStage,
		// judged by isLoop, then makeShuffleWorks on success.
		for ( int tryCount = 0; tryCount < 1000; tryCount++ ) {
			createMahjongStage();
			if ( isLoop ) {
				break;
			}
		}

		if ( !isLoop ) {
			BS.log("## ERROR ## randomStageMakeLoop ## RandomStage Create Fail!!");
			result = false;
			return result;
		}
		result = true;
		makeShuffleWorks(currentShuffleIndex_);
		return result;
	}

	/// <summary>
	/// 牌を２個ずつ消しながら、ステージが全部消せるか確認する（RD版）
	/// </summary>
	/// <returns></returns>
	public bool RD_createMahjongStage()
	{
		List<AdvanceMahjongClass> removedMahjongList = new List<AdvanceMahjongClass>();
		RandomMahjongStageLayoutController layoutController
			= new RandomMahjongStageLayoutController(currentStageIndex_, removedMahjongList);
		List<int[,]> workGrid = layoutController.InGameLayoutNewGrid;
		List<AdvanceMahjongClass> removedPairs = new List<AdvanceMahjongClass>();
		List<List<AdvanceMahjongDataClass>> pairDataList = new List<List<AdvanceMahjongDataClass>>();

		GameObject gameObj = GameObject.Find("go_GameObject");
		AbstractMahjongDraw supportDraw = gameObj.AddComponent("CreateRandomMahjongSupportDraw") as AbstractMahjongDraw;
		supportDraw.initDrawController(workGrid, removedMahjongList);

		supportDraw.mahjongDraw();
		List<GameObject> mahjongObjects = supportDraw.MahjongGameObjectList;

		bool success = false;
		bool failed = false;
		// The same removal loop as createMahjongStage: collect the free tiles, fail on exactly
		// one, otherwise remove two distinct random ones until the object list is empty.
		for ( int loopCount = 0; loopCount < 10000; loopCount++ )
		{
			// 今消せる牌を集める
			List<AdvanceMahjongClass> freeMahjongList = new List<AdvanceMahjongClass>();
			foreach ( GameObject obj in mahjongObjects ) {
				AdvanceMahjongClass freeMahjong = obj.GetComponent<AdvanceMahjongClass>() as AdvanceMahjongClass;
				if ( freeMahjong.checkMahjongState(workGrid) ) {
					freeMahjongList.Add(freeMahjong);
				}
			}

			// 消せる牌が１個しかなければ失敗
			if ( freeMahjongList.Count == 1 ) {
				failed = true;
				isLoop = false;
				break;
			}

			int firstIndex = UnityEngine.Random.Range(0, freeMahjongList.Count);
			AdvanceMahjongClass firstMahjong = (AdvanceMahjongClass)freeMahjongList[firstIndex].Clone();

			int secondIndex = -1;
			for ( int retry = 0; retry < 100000; retry++ ) {
				secondIndex = UnityEngine.Random.Range(0, freeMahjongList.Count);
				if ( firstIndex != secondIndex ) {
					break;
				}
			}

			AdvanceMahjongClass secondMahjong = (AdvanceMahjongClass)freeMahjongList[secondIndex].Clone();
			removedPairs.Add(firstMahjong);
			removedPairs.Add(secondMahjong);

			List<AdvanceMahjongDataClass> pairData = new List<AdvanceMahjongDataClass>();
			pairData.Add(firstMahjong.MahjongData);
			pairData.Add(secondMahjong.MahjongData);
			pairDataList.Add(pairData);

			setMahjongRemovedGridWork(firstMahjong, workGrid);
			setMahjongRemovedGridWork(secondMahjong, workGrid);

			deleteMahjongData(firstMahjong, mahjongObjects);
			deleteMahjongData(secondMahjong, mahjongObjects);

			// 全部消せた
			if ( mahjongObjects.Count == 0 ) {
				failed = false;
				isLoop = true;
				break;
			}
		}

		// failed is true only on the one-free-tile exit, so running out of passes also leaves
		// isLoop true.
		if ( !failed ) {
			isLoop = true;
			PairMajongData = pairDataList;
		}
		UnityEngine.Object.Destroy(supportDraw);

		return isLoop;
	}

	/// <summary>
	/// シャッフルをバラバラにして、ステージに貼り付け。
	/// </summary>
	/// <param name="shuffleIndex">Shuffle index.</param>
	public void makeShuffleWorks(int shuffleIndex)
	{
		// 現在のレイアウトグリット（ボタンを押しながら作るんだけど、牌１個でも消えない）
		// どの位置に牌を貼れるか決めるため。
		MahjongManagerMakeLayoutGridClass managerMakeLayoutGrid = new MahjongManagerMakeLayoutGridClass();
		// A fresh grid, separate from the working grid emptied during the attempt. SpaceNumber
		// from the same builder sizes the shuffle and pair lists.
		List<int[,]> layoutGrid = managerMakeLayoutGrid.makeLayoutNewGrid(currentStageIndex_);
		int spaceNumber = managerMakeLayoutGrid.SpaceNumber;
		
		// シャッフル
		MahjongNewStageShuffleClass mahjongNewStageShuffle = new MahjongNewStageShuffleClass();
		List<ShuffleDataClass> makedShuffleList = mahjongNewStageShuffle.makeNewStageShuffle(shuffleIndex, spaceNumber);
		
		// シャッフルを牌２個セット
		MahjongMakePairsClass makePairs = new MahjongMakePairsClass(makedShuffleList);
		List<ShuffleDataClass> pairsList = makePairs.makePairs(spaceNumber);
		
		// 牌をバラバラにする処理。（例：6個牌を総１回に２個取り出す）
		List<List<ShuffleDataClass>> loopPairsList = new List<List<ShuffleDataClass>>();
		List<ShuffleDataClass> tempPairsList = new List<ShuffleDataClass>();
		int ct = 0;
		// Groups pairsList into consecutive blocks of two; for example, A,B,C,D,E,F becomes
		// [A,B],[C,D],[E,F]. An odd last entry stays in tempPairsList and is never added.
		foreach ( ShuffleDataClass data in pairsList ) {
			if ( tempPairsList.Count < 2 ) {
				tempPairsList.Add(data);
				ct++;
			}
			if ( tempPairsList.Count >= 2 ) {
				loopPairsList.Add(tempPairsList);
				tempPairsList = new List<ShuffleDataClass>();
			}
		}
		// 取り出したシャッフルをさらにバラバラにする処理。
		List<List<ShuffleDataClass>> endPairsList = new List<List<ShuffleDataClass>>();
		int listCount = loopPairsList.Count; 
		// Draws the blocks in random order without replacement. With 3 blocks the passes pick from
		// 3, 2, then 1 remaining, so every block appears exactly once.
		for ( int i = 0; i < listCount; i++ ) {
			int randomNumber = UnityEngine.Random.Range(0, loopPairsList.Count);
			List<ShuffleDataClass> pairData = loopPairsList[randomNumber];
			endPairsList.Add(pairData);
			loopPairsList.RemoveAt(randomNumber);
		}
		// シャッフルを2個ずつ、1セット（リスト）で用意されている。
		List<ShuffleDataClass> shufflePairList = new List<ShuffleDataClass>();
		// Flattening keeps the two entries of each block adjacent: entries 0-1 form one block, 2-3
		// the next, and so on.
		foreach ( List<ShuffleDataClass> list in endPairsList ) {
			foreach ( ShuffleDataClass shuffleData in list ) {
				shufflePairList.Add(shuffleData);
			}
		}
		
		// ２個セットのシャッフルと、ステージに貼られている牌の位置情報をたして、牌が出来上がる。
		MahjongCarrier = makeMahjongCarrierWorks(shufflePairList, PairMajongData, layoutGrid);
		
		// シャッフルした牌をステージに貼り付けたって仮定して、シャッフルした牌を入れて出来上がったグリット。
		LayoutGrid = layoutGrid;
		
	}	
	/// <summary>
	/// ２個セットのシャッフルと、ステージに貼られている牌の位置情報をたして、牌が出来上がる。
	/// </summary>
	/// <param name="shuffleList"></param>
	/// <param name="pairMajongData"></param>
	/// <param name="grid"></param>
	/// <returns></returns>
	public List<AdvanceMahjongClass> makeMahjongCarrierWorks(List<ShuffleDataClass> shuffleList,List<List<AdvanceMahjongDataClass>>pairMajongData, List<int[,]> grid)
	{
		// Walks the recorded pairs in removal order and gives each tile position the next
		// shuffleList entry, so entries 2k and 2k+1 land on the two tiles of pair k. shuffleList
		// needs at least as many entries as there are recorded tiles.
		List<AdvanceMahjongClass> carrier = new List<AdvanceMahjongClass>();
		
		int sListCount = 0;
		foreach ( List<AdvanceMahjongDataClass> mahjongDataList in pairMajongData ) {
			
			foreach ( AdvanceMahjongDataClass mahjongData in mahjongDataList ) {
				// 牌の本体たち
				AdvanceMahjongClass carrierItem = GameObject.Find( "go_ObjContainer" ).GetComponent<AdvanceMahjongClass>() as AdvanceMahjongClass;
				
				// シャッフル
				ShuffleDataClass shuffleData = shuffleList[sListCount++];
				
				// The component on go_ObjContainer is looked up by the same name and overwritten
				// on every iteration. Only the clone taken below keeps each tile's values, so the
				// list must hold clones.
				carrierItem.MahjongData.Index = shuffleData.MahjongIndex;
				carrierItem.MahjongData.Name  = shuffleData.MahjongName;
				carrierItem.MahjongData.MahjongSkillPoint = shuffleData.MahjongSkillPoint;
				carrierItem.MahjongData.MahjongGold       = shuffleData.MahjongGold;
				carrierItem.MahjongData.MahjongTime       = shuffleData.MahjongTime;
				carrierItem.MahjongData.MahjongPoint      = shuffleData.MahjongPoint;
				carrierItem.MahjongData.Pos = new BSPoint ( mahjongData.Pos.x, mahjongData.Pos.y);
				carrierItem.MahjongData.Layeridx = mahjongData.Layeridx;
				
				// Writes the face Index into the tile's 2x2 block on its layer; for example, Pos
				// (4,6) fills (4,6), (5,6), (4,7) and (5,7).
				int[,] layout = grid[carrierItem.MahjongData.Layeridx];
				layout[ carrierItem.MahjongData.Pos.x,     carrierItem.MahjongData.Pos.y    ] = carrierItem.MahjongData.Index;
				layout[ carrierItem.MahjongData.Pos.x + 1, carrierItem.MahjongData.Pos.y    ] = carrierItem.MahjongData.Index;
				layout[ carrierItem.MahjongData.Pos.x,     carrierItem.MahjongData.Pos.y + 1] = carrierItem.MahjongData.Index;
				layout[ carrierItem.MahjongData.Pos.x + 1, carrierItem.MahjongData.Pos.y + 1] = carrierItem.MahjongData.Index;
				
				AdvanceMahjongClass carrierCloneItem = (AdvanceMahjongClass)carrierItem.Clone();
				
				carrier.Add (carrierCloneItem);
			}
		}
		
		return carrier;
	}
	
	
	
	// リストから削除できたらtrueを返す
	public bool deleteMahjongData(AdvanceMahjongClass mahjong, List<GameObject> mahjongList) 
	{
		bool flag = false;			
		int index = -1;
		// A linear search matching on layer, face Index and both coordinates. Only the first match
		// is removed; if nothing matches, the list is unchanged and false is returned.
		for ( int i = 0; i < mahjongList.Count; i++ ) {
			GameObject gObject = mahjongList[i];
			AdvanceMahjongClass mahjongClass = gObject.GetComponent<AdvanceMahjongClass>() as AdvanceMahjongClass;
			if ( mahjongClass.MahjongData.Layeridx != mahjong.MahjongData.Layeridx ) {
				continue;
			}
			if ( mahjongClass.MahjongData.Index != mahjong.MahjongData.Index ) {
				continue;
			}
			if ( mahjongClass.MahjongData.Pos.x != mahjong.MahjongData.Pos.x ) {
				continue;
			}
			if ( mahjongClass.MahjongData.Pos.y != mahjong.MahjongData.Pos.y ) {
				continue;
			}
			index = i;
			break;	
		}
		if ( index != -1 ) {
			mahjongList.RemoveAt(index);
			flag = true;
			return flag;
		}
		return flag;
	}
	
	/// <summary>
	/// Sets the mahjong removed grid work.
	/// </summary>
	/// <param name="mahjong">Mahjong.</param>
	/// <param name="layoutGrid">Layout grid.</param>
	public void setMahjongRemovedGridWork(AdvanceMahjongClass mahjong, List<int[,]> layoutGrid)
	{
		int[,] tempLayout = layoutGrid[ mahjong.MahjongData.Layeridx ];
		int upperLeft =	0,
			upperRight =  0,				
			lowerLeft =  0,
			lowerRight =  0;
		upperLeft  = tempLayout[ mahjong.MahjongData.Pos.x,     mahjong.MahjongData.Pos.y    ];
		upperRight = tempLayout[ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y    ];
		lowerLeft  = tempLayout[ mahjong.MahjongData.Pos.x,     mahjong.MahjongData.Pos.y + 1];
		lowerRight = tempLayout[ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1];				
		
		// Clears the 2x2 block only when its four cells sum to four times Index. For example,
		// Index 7 with all cells 7 gives 28 == 28 and the cells are zeroed; a block already
		// cleared sums to 0 and is left as is.
		int up = upperLeft + upperRight + lowerLeft + lowerRight;
		int down = mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
		if ( up == down ) {
			tempLayout[ mahjong.MahjongData.Pos.x,     mahjong.MahjongData.Pos.y    ] = 0;
			tempLayout[ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y    ] = 0;
			tempLayout[ mahjong.MahjongData.Pos.x,     mahjong.MahjongData.Pos.y + 1] = 0;
			tempLayout[ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1] = 0;
		} else {

		}
	}
}
