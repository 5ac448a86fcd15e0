//====================================================================================
// StageScreenShotRandomCreateMahjong.cs
//
// ランダム作成牌をスクリーンショット用のswfを作るために作る。
// ＩＮシャッフル作成処理を抜き出した。
//====================================================================================
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Holds the stage index, the isLoop outcome of the latest attempt, and the pairs from the last
/// successful attempt. makeShuffleWorks fills LayoutGrid and MahjongCarrier.
/// </summary>
public class StageScreenShotRandomCreateMahjong
{
	/// <summary>
	/// 現在のステージインデックス
	/// </summary>
	private int currentStageIndex_;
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
	public StageScreenShotRandomCreateMahjong(int stageIndex)
	{
		// There is no shuffle index here; the stage index is the only input.
		this.currentStageIndex_ = stageIndex;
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
		
		// Allows up to 10 attempts. The latest createMahjongStage sets isLoop, which decides
		// success; its return value is ignored.
		for ( int i = 0; i < 10; i++ ) {
			
			createMahjongStage();			
			if ( isLoop ) {
				break;
			}			
		}
		
		
		if ( !isLoop ) {
			BS.log("## ERROR ## randomStageMakeLoop ## RandomStage Create Fail!!");
			flag = false;
			return flag;
		}
		flag = true;
		// The stage index is passed as shuffleIndex, which makeShuffleWorks hands to
		// makeNewStageShuffle.
		makeShuffleWorks(currentStageIndex_);
		return flag;
	}

	public bool createMahjongStage()
	{
		List<AdvanceMahjongClass> removedList = new List<AdvanceMahjongClass>();
		RandomMahjongStageLayoutController layoutController_ 
			= new RandomMahjongStageLayoutController(currentStageIndex_, removedList);
		List<int[,]> layoutGrid = layoutController_.InGameLayoutNewGrid;
		List<AdvanceMahjongClass> pairList = new List<AdvanceMahjongClass>();	
		List<List<AdvanceMahjongDataClass>> pairMajongData = new List<List<AdvanceMahjongDataClass>>();
		
		// The support draw component lives only for this attempt. It supplies the tile objects
		// whose AdvanceMahjongClass components the loop reads and removes.
		GameObject originObj = GameObject.Find("go_GameObject");
		AbstractMahjongDraw draw = originObj.AddComponent("CreateRandomMahjongSupportDraw") as AbstractMahjongDraw;
		draw.initDrawController(layoutGrid, removedList);
		
		draw.mahjongDraw();
		List<GameObject> targetMahjongGameObjectList = draw.MahjongGameObjectList;

		bool success = false;
		bool deleteFlag = false;
		// Each pass removes two tiles, so 1000 passes cover up to 2000 tiles before the cap ends
		// the loop.
		for ( int deleteCount = 0; deleteCount < 1000; deleteCount++ )
		{
			List<AdvanceMahjongClass> targetMahjongList = new List<AdvanceMahjongClass>();		
			// Free tiles are recomputed every pass, because the two clearings from the previous
			// pass can free others.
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
				deleteFlag = true;			
				isLoop = false;			
				break;				
			}		
			
			// Int Random.Range excludes the upper bound, so the index is in 0..Count-1.
			int mahjongnum1 = UnityEngine.Random.Range (0, targetMahjongList.Count);
			AdvanceMahjongClass mahjong1 = (AdvanceMahjongClass)targetMahjongList[mahjongnum1].Clone();
			int mahjongnum2 = -1;
			// Only 100 redraws. At least two free tiles are present here, so the indexes can differ.
			for ( int i = 0; i < 100; i++ ) {
				mahjongnum2 = UnityEngine.Random.Range (0, targetMahjongList.Count);
				if (mahjongnum1 != mahjongnum2) {
					break;
				}
			}
			
			AdvanceMahjongClass mahjong2 = (AdvanceMahjongClass)targetMahjongList[mahjongnum2].Clone();
			pairList.Add(mahjong1);			
			pairList.Add(mahjong2);
			
			List<AdvanceMahjongDataClass> pairList2 = new List<AdvanceMahjongDataClass>();
			pairList2.Add(mahjong1.MahjongData);
			pairList2.Add(mahjong2.MahjongData);
			pairMajongData.Add(pairList2);
			
			// Clearing the grid first and then dropping the scene objects keeps both views in step
			// for the next pass.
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
		
		// Only the one-free-tile exit sets deleteFlag, so reaching the pass cap still counts as
		// success and stores the pairs recorded so far.
		if ( !deleteFlag ) {
			isLoop = true;
			PairMajongData = pairMajongData;

		}
		// Only the added component is destroyed, and Unity applies Destroy after the current
		// frame's update.
		UnityEngine.Object.Destroy(draw);
		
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
		// A fresh grid for placing the shuffled faces; SpaceNumber from the same builder sizes the
		// shuffle.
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
		// Groups entries into consecutive blocks of two; for example, six entries give three
		// blocks. An odd last entry is never added.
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
		// Picks a random remaining block and removes it on each pass, so every block is taken
		// exactly once, in random order.
		for ( int i = 0; i < listCount; i++ ) {
			int randomNumber = UnityEngine.Random.Range(0, loopPairsList.Count);
			List<ShuffleDataClass> pairData = loopPairsList[randomNumber];
			endPairsList.Add(pairData);
			loopPairsList.RemoveAt(randomNumber);
		}
		// シャッフルを2個ずつ、1セット（リスト）で用意されている。
		List<ShuffleDataClass> shufflePairList = new List<ShuffleDataClass>();
		// Flattening keeps each block's two entries next to each other.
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
		// Shuffle entries are consumed in order: entries 2k and 2k+1 go to the two tiles of
		// recorded pair k, so shuffleList must be at least as long as the recorded tiles.
		List<AdvanceMahjongClass> carrier = new List<AdvanceMahjongClass>();
		
		int sListCount = 0;
		foreach ( List<AdvanceMahjongDataClass> mahjongDataList in pairMajongData ) {
			
			foreach ( AdvanceMahjongDataClass mahjongData in mahjongDataList ) {
				// 牌の本体たち
				AdvanceMahjongClass carrierItem = GameObject.Find( "go_ObjContainer" ).GetComponent<AdvanceMahjongClass>() as AdvanceMahjongClass;
				
				// シャッフル
				ShuffleDataClass shuffleData = shuffleList[sListCount++];
				
				// The same go_ObjContainer component is overwritten on each iteration; the clone
				// added below keeps the values.
				carrierItem.MahjongData.Index = shuffleData.MahjongIndex;
				carrierItem.MahjongData.Name  = shuffleData.MahjongName;
				carrierItem.MahjongData.MahjongSkillPoint = shuffleData.MahjongSkillPoint;
				carrierItem.MahjongData.MahjongGold       = shuffleData.MahjongGold;
				carrierItem.MahjongData.MahjongTime       = shuffleData.MahjongTime;
				carrierItem.MahjongData.MahjongPoint      = shuffleData.MahjongPoint;
				carrierItem.MahjongData.Pos = new BSPoint ( mahjongData.Pos.x, mahjongData.Pos.y);
				carrierItem.MahjongData.Layeridx = mahjongData.Layeridx;
				
				// Stamps Index into the 2x2 block starting at Pos on that layer.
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
		// Matches on layer, Index, x and y, and removes only the first match; if nothing matches,
		// it returns false and the list is unchanged.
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
		
		// The cells are zeroed only when the block sums to 4 x Index; for example, Index 5 needs a
		// sum of 20. An already-cleared block sums to 0 and stays unchanged.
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
