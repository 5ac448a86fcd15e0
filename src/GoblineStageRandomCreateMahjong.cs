using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Goblin Stage Random Create Mahjong 
/// 랜덤제작 마작 스테이지
/// </summary>
public class GoblineStageRandomCreateMahjong {

	/// <summary>
	/// 셔플링에 대한 현재 스테이지의 마작의 factor를 처리하기 위한 int 
	/// </summary>
	private int currentStageIndex_;

	/// <summary>
	/// 셔플링 스테이지 소비 상품권 번호
	/// </summary>
	private int currentShuffleIndex_;

#region 해당스테이지에 대한 인덱스

	/// <summary>
	/// gob list.
	/// 스테이지의 페어데이터를 페어별로 넘버링을 해서 저장하는 리스트
	/// </summary>
	private List<List<AdvanceMahjongClass>> goblinePairList_;



	#endregion

#region london method;
	/// <summary>
	/// Outcome of the last createMahjongStage call; createMahjongStageLoop reads it.
	/// </summary>
	bool isLoop;

	private bool IsLoop
	{
		get{ return isLoop;}
		set{ isLoop = value; }
	}


	/// <summary>
	/// Removed tile pairs from the last accepted attempt, in removal order, which makeShuffleWorks
	/// consumes. It is only set at the end of createMahjongStage.
	/// </summary>
	private List<List<AdvanceMahjongDataClass>> PairMajongData;
#endregion

#region 외부접근 정보들.
	/// <summary>
	/// 마작 배열 layout을 나누어 주는 Resizearry.
	/// </summary>
	public List<int[,]> LayoutGrid;

	/// <summary>
	/// 레이아웃 그리드에 대한 마작정보
	/// </summary>
	public List<AdvanceMahjongClass> MahjongCarrier;
	#endregion

	
	#region 프로퍼티
	public List<List<AdvanceMahjongClass>> GoblinePairList
	{
		get{ return goblinePairList_;}
		set{ goblinePairList_ = value; }
	}
	#endregion

	/// <summary>
	/// 랜덤 마작 제작 생성자
	/// </summary>
	/// <param name="stageIndex">Stage index.</param>
	/// <param name="shuffle">Shuffle.</param>
	public GoblineStageRandomCreateMahjong(int stageIndex, int shuffle )
	{
		currentStageIndex_ = stageIndex;
		currentShuffleIndex_ = shuffle;
 		// Created once here and only appended to by makeMahjongCarrierWorks, so repeated calls
 		// accumulate pairs.
 		goblinePairList_ = new List<List<AdvanceMahjongClass>>();
	}

	/// <summary>
	/// 랜덤 페어 마작 스테이지 만들기
	/// </summary>
	/// <returns>The mahjong stage loop.</returns>
	public bool createMahjongStageLoop()
	{
		// Tries up to 1000 random removal orders. If none finishes it returns false without
		// filling tiles; otherwise it fills the layout from the last accepted attempt.
		bool boolCheckResult = false;


		for(int i=0; i< 1000; i++)
		{
			createMahjongStage();
			if(isLoop)
			{
				break;
			}
		}


		if(!isLoop)
		{

			boolCheckResult = false;

			return boolCheckResult;
		}
		else
		{
			boolCheckResult = true;
		}

		makeShuffleWorks(currentShuffleIndex_);



		return boolCheckResult;

	}

	/// <summary>
	/// 마작을 하나의 페어마다 조각 내서 마작 정보 입력 하도록 되어 있는 것.
	/// </summary>
	/// <returns><c>true</c>, if mahjong stage was created, <c>false</c> otherwise.</returns>
	public bool createMahjongStage()
	{

		//최초의 레이아웃 그리드의 단계를 클래스에 인입하는 것이다.
		//해당 인스턴스는 현재의 레이아웃 그리드 정보를 체크하여 맵정보 마작정보를 배열만큼 생성한다.

#region RANDOM STAGE INSTANCE
		List<AdvanceMahjongClass> temptMahjongCarrier = new List<AdvanceMahjongClass>();

		// One attempt: draw the layout, then repeatedly remove a random pair of open tiles. Each
		// recorded pair was open when removed, so removing the pairs in recorded order clears the
		// board once each pair gets matching tiles.
		RandomMahjongStageLayoutController randomMahjongStageLayoutController = new RandomMahjongStageLayoutController(currentStageIndex_,temptMahjongCarrier
		 );

		List<int[,]> tempGrid = randomMahjongStageLayoutController.InGameLayoutNewGrid;
#endregion
 

		List<AdvanceMahjongClass> arrangePairCreteMahjongInfoUnderClass = new List<AdvanceMahjongClass>();


		// This local shadows the field of the same name and only reaches the field at the
		// assignment after the loop.
		List<List<AdvanceMahjongDataClass>> PairMajongData = new List<List<AdvanceMahjongDataClass>>();


	   // Needs a scene object named "go_GameObject". The draw component is added by type name and
	   // destroyed at the end of the attempt.
	   GameObject ClassObj = GameObject.Find("go_GameObject");
	   AbstractMahjongDraw mahjongDrawSupport = (AbstractMahjongDraw)ClassObj.AddComponent("CreateRandomMahjongSupportDraw");

		mahjongDrawSupport.initDrawController(tempGrid,temptMahjongCarrier);

		//마작을 그리드로 좌표 표시하여 그림.
		mahjongDrawSupport.mahjongDraw();

		List<GameObject>  mahjongGameObjectList = mahjongDrawSupport.MahjongGameObjectList;


		bool checkFindStage = false;
		bool finishLoopCheck = false;


		for(int i=0; i< 10000; i++)
		{

			//현재 리스트의 마작 중 선택 가능한 것들에 대한 정보
			List<AdvanceMahjongClass> attemptPairCreateMahjongInfoList = new  List<AdvanceMahjongClass>();

			//모든 마작 선택 시도 : 해당 시도를 하여 가능한 마작 페어 포함리스트 갯수 정보를 나열함.
			for(int k=0; k< mahjongGameObjectList.Count; k++)
			{
				GameObject mahjongInstance = mahjongGameObjectList[k];
				AdvanceMahjongClass selectMahjong = mahjongInstance.GetComponent<AdvanceMahjongClass>();
		

 
				// Open tiles are recomputed from tempGrid on every pass, because each removal can
				// free tiles below or beside it.
				if(selectMahjong.checkMahjongState(tempGrid))
				{
					attemptPairCreateMahjongInfoList.Add(selectMahjong);
				}

                 
			}

            //다음의 마작 남은 수가 1개일경우.


#region CASE_1 : 남은 마작이 기타케이스로 있는 경우가 발생됨.
			if(attemptPairCreateMahjongInfoList.Count == 1)
			{
				finishLoopCheck = true;
				isLoop = false;
				break;
			}
#endregion

 


			//슬롯머쉰 처럼 인덱스를 흐트려서 페어간의 마작이 서로 짝을 찾도록 유도함.
			int randomIndex = UnityEngine.Random.Range(0,attemptPairCreateMahjongInfoList.Count);

			//임의의 마작 인덱스 가지기.
			AdvanceMahjongClass mahjongInstance_Left
				= (AdvanceMahjongClass)attemptPairCreateMahjongInfoList[randomIndex].Clone();

			int rightIndex = -1;
			// Redraws until the second pick differs from the first, giving two distinct tiles when
			// there are at least two candidates.
			for(int j=0; j< 100000; j++)
			{
				rightIndex = UnityEngine.Random.Range(0,attemptPairCreateMahjongInfoList.Count);
				if( randomIndex != rightIndex)
				break;
			}

			AdvanceMahjongClass mahjongInstance_Right
				= (AdvanceMahjongClass)attemptPairCreateMahjongInfoList[rightIndex].Clone();


			arrangePairCreteMahjongInfoUnderClass.Add(mahjongInstance_Left);
			arrangePairCreteMahjongInfoUnderClass.Add(mahjongInstance_Right);



#region pair 마작 인스턴스용 데이터 저장.
			List<AdvanceMahjongDataClass> pairMahjongDataClassUnderClass = new List<AdvanceMahjongDataClass>();

			AdvanceMahjongDataClass dataListLeftPair = mahjongInstance_Left.MahjongData;
			AdvanceMahjongDataClass dataListRightPair =  mahjongInstance_Right.MahjongData;


			pairMahjongDataClassUnderClass.Add(dataListLeftPair);
			pairMahjongDataClassUnderClass.Add(dataListRightPair);

 
			PairMajongData.Add(pairMahjongDataClassUnderClass);



			//그리드 마작 삭제.
			setMahjongRemovedGridWork(mahjongInstance_Left, tempGrid);
			// Cells are cleared before the next pass, so the next open-tile scan sees the space
			// the pair left.
			setMahjongRemovedGridWork(mahjongInstance_Right, tempGrid);




			//페어원소 마작 인스턴스 임시 데이터 제거.

			deleteMahjongData(mahjongInstance_Left,  mahjongGameObjectList);

			deleteMahjongData(mahjongInstance_Right,  mahjongGameObjectList);

			if(mahjongGameObjectList.Count == 0) // 페어 제거가 완전히 됨.
			{
				finishLoopCheck = false;
				isLoop = true;
				break;
			}


#endregion


		}


		// Reached when the board emptied or the 10000 passes ran out. Only the single-leftover
		// case skips it, leaving isLoop false.
		if(!finishLoopCheck)
		{
			isLoop = true;
			this.PairMajongData = PairMajongData;
		}

       
		UnityEngine.Object.Destroy(mahjongDrawSupport);
		return isLoop; //게임 성공 실패 여부를 알려주자.

	}

	/// <summary>
	/// 마작 셔플 동작 
	/// </summary>
	/// <param name="shuffleIndex">Shuffle index.</param>
	public void makeShuffleWorks(int shuffleIndex)
    {
		 List<ShuffleDataClass> shuffleArrayFirst;
		 List<ShuffleDataClass> uneven_First;
		 List<ShuffleDataClass> uneven_Second;


		// The removal pass left tempGrid empty, so a fresh grid for the stage is built and filled
		// here.
		MahjongManagerMakeLayoutGridClass mmmg = new MahjongManagerMakeLayoutGridClass();		
		//레이아웃 맵 그리드 생성.
		List<int[,]> makeLayoutNewGrid = mmmg.makeLayoutNewGrid(currentStageIndex_);
		
		int FreeSpaceBlockNumber = mmmg.SpaceNumber;
		
		// 셔플 데이터 베이스 생성 : 공간 맞추기
		MahjongNewStageShuffleClass shuffleObject = new MahjongNewStageShuffleClass(); 

		shuffleArrayFirst = shuffleObject.makeNewStageShuffle(shuffleIndex,FreeSpaceBlockNumber);
		MahjongMakePairsClass mmp  = new MahjongMakePairsClass(shuffleArrayFirst);
		List<ShuffleDataClass> pairShffuleLisst = mmp.makePairs(FreeSpaceBlockNumber);
		 
		List<List<ShuffleDataClass>>  unevenLevenShuffleList1 = new List<List<ShuffleDataClass>>();


		List<ShuffleDataClass> shuffleElementdataHolder = new List<ShuffleDataClass>();
 
		int tmpMahjongCount = 0;
		// Groups consecutive entries in twos so the shuffle below moves pairs, not single tiles;
		// entries makePairs put side by side stay together. A trailing odd entry is dropped.
		foreach(ShuffleDataClass data in pairShffuleLisst)
		{
			if(shuffleElementdataHolder.Count < 2)
			{
				shuffleElementdataHolder.Add(data);
				tmpMahjongCount++;
				
			}
			if(shuffleElementdataHolder.Count >= 2)
			{
				unevenLevenShuffleList1.Add(shuffleElementdataHolder);
				shuffleElementdataHolder = new List<ShuffleDataClass>();
			}
		}
		 
 
		List<List<ShuffleDataClass>>  unevenLevenShuffleList2= new List<List<ShuffleDataClass>>();
		// k is fixed at the starting count while the source list shrinks, giving a random order of
		// the pairs without repeats.
		for(int k=unevenLevenShuffleList1.Count, i=0; i < k; i++)
		{
			int randomIndex = UnityEngine.Random.Range(0,unevenLevenShuffleList1.Count);
			List<ShuffleDataClass>  g_data = unevenLevenShuffleList1[randomIndex];
			unevenLevenShuffleList2.Add(g_data);
			unevenLevenShuffleList1.RemoveAt(randomIndex);
			
		}
		List<ShuffleDataClass> randomShuffleIndexData = new List<ShuffleDataClass>();
		
		foreach(List<ShuffleDataClass> unevenElementData in unevenLevenShuffleList2)
		{
			
			foreach(ShuffleDataClass data in unevenElementData)
			{
				randomShuffleIndexData.Add(data);
			}
			
		}
		

		// Needs at least two shuffle entries per recorded pair, because shuffleList is read in
		// step with PairMajongData.
		MahjongCarrier = makeMahjongCarrierWorks(randomShuffleIndexData,PairMajongData,makeLayoutNewGrid);

		LayoutGrid = makeLayoutNewGrid;

	}

	/// <summary>
	/// 마작 캐리어 메이킹 : 데이터 그리드를 완성한 다음 이 그리드까지 생성된
	/// 단계에서 그리드 정보 리스트로 만들어줌.
	/// </summary>
	/// <returns>The mahjong carrier works.</returns>
	/// <param name="shuffleList">Shuffle list.</param>
	/// <param name="pairMajongData">Pair majong data.</param>
	/// <param name="grid">Grid.</param>
	public List<AdvanceMahjongClass> makeMahjongCarrierWorks(List<ShuffleDataClass>  shuffleList,
                                                                List<List<AdvanceMahjongDataClass>> pairMajongData, List<int [,]> grid )
	{
		
		List<AdvanceMahjongClass> makeMahjongCarrier = new List<AdvanceMahjongClass>();
		
		int j = 0;
		foreach(List<AdvanceMahjongDataClass> dataList in pairMajongData)
		{
			List<AdvanceMahjongClass> goblinPairUnderList = new List<AdvanceMahjongClass>();
			foreach(AdvanceMahjongDataClass data in dataList)
			{
				
				// One shared component is rewritten for every tile. Requires a scene object named
				// "go_ObjContainer" carrying this component.
				AdvanceMahjongClass mahjongClassInstnace = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
				
				// Consecutive entries go to the two positions of one removed pair, which is why
				// makeShuffleWorks keeps entries in twos.
				ShuffleDataClass mahjongInteger = shuffleList[j++] ;
				
				//셔플 데이터를 가져오자.
				
				
				mahjongClassInstnace.MahjongData.Index = mahjongInteger.MahjongIndex; // 여기에서 마작 페어 인덱스를 해줌.
				mahjongClassInstnace.MahjongData.Name = mahjongInteger.MahjongName;
				mahjongClassInstnace.MahjongData.MahjongSkillPoint = mahjongInteger.MahjongSkillPoint;
				mahjongClassInstnace.MahjongData.MahjongGold = mahjongInteger.MahjongGold;
				
				
				mahjongClassInstnace.MahjongData.MahjongTime = mahjongInteger.MahjongTime;
				mahjongClassInstnace.MahjongData.MahjongPoint = mahjongInteger.MahjongPoint;
				mahjongClassInstnace.MahjongData.Pos = new BSPoint(data.Pos.x,data.Pos.y) ;
				mahjongClassInstnace.MahjongData.Layeridx = data.Layeridx;
				
				int[,] tempGrid = grid[mahjongClassInstnace.MahjongData.Layeridx];
				 
				// Stamps the final Index into the 2x2 footprint, so LayoutGrid holds the filled
				// board.
				tempGrid[mahjongClassInstnace.MahjongData.Pos.x, mahjongClassInstnace.MahjongData.Pos.y] = mahjongClassInstnace.MahjongData.Index;
				tempGrid[mahjongClassInstnace.MahjongData.Pos.x + 1, mahjongClassInstnace.MahjongData.Pos.y] = mahjongClassInstnace.MahjongData.Index;
				tempGrid [mahjongClassInstnace.MahjongData.Pos.x, mahjongClassInstnace.MahjongData.Pos.y + 1] = mahjongClassInstnace.MahjongData.Index;
				tempGrid [mahjongClassInstnace.MahjongData.Pos.x + 1, mahjongClassInstnace.MahjongData.Pos.y + 1] = mahjongClassInstnace.MahjongData.Index;
				
				
				//공용 인스턴스를 재사용하므로 클론을 만들어 리스트에 담음.
				AdvanceMahjongClass retGobjectt = (AdvanceMahjongClass)mahjongClassInstnace.Clone();
				makeMahjongCarrier.Add(retGobjectt);
				goblinPairUnderList.Add( retGobjectt);
				
			}
			
			goblinePairList_.Add(goblinPairUnderList);
			
		}

		return makeMahjongCarrier;
	}


	/// <summary>
	/// 리스트에서 해당 마작과 같은 마작을 제거함.
	/// </summary>
	/// <returns><c>true</c>, if mahjong data was deleted, <c>false</c> otherwise.</returns>
	/// <param name="mahjong">Mahjong.</param>
	/// <param name="mahjongList">Mahjong list.</param>
	public bool deleteMahjongData(AdvanceMahjongClass mahjong,List< GameObject> mahjongList)
	{
        
		bool removeCheck = false;
 
		int destroyTargetIndex = -1;
       


		for(int i=0; i< mahjongList.Count; i++)
		{
              

			GameObject tmp = mahjongList[i];
			AdvanceMahjongClass container = tmp.GetComponent<AdvanceMahjongClass>();



			// Matches on layer, Index and position. Only the first match is removed, and false is
			// returned when none matches.
			if(container.MahjongData.Layeridx == mahjong.MahjongData.Layeridx)
			{
				if(container.MahjongData.Index == mahjong.MahjongData.Index)
				{
					if(container.MahjongData.Pos.x == mahjong.MahjongData.Pos.x)
					{
						if(container.MahjongData.Pos.y == mahjong.MahjongData.Pos.y)
						{
							destroyTargetIndex = i;
							break;
							 
						}

					}
				}

			}

		}
		if(destroyTargetIndex != -1)
		{
			//target Mahjong Destroy
			mahjongList.RemoveAt(destroyTargetIndex);


			removeCheck = true;
			return removeCheck;

		}
		
		return removeCheck;

	}

	/// <summary>
	/// 그리드에서 해당 마작의 자리를 비움.
	/// </summary>
	/// <param name="mahjong">Mahjong.</param>
	/// <param name="layoutGrid">Layout grid.</param>
    public void setMahjongRemovedGridWork(AdvanceMahjongClass mahjong, List<int[,]> layoutGrid)
	{
        
		int[,] tempLayoutGrid = layoutGrid[mahjong.MahjongData.Layeridx];
		int topLeft,topRight,bottomLeft,bottomRight;
		topLeft = topRight = bottomLeft = bottomRight = 0;
		 
		topLeft = tempLayoutGrid[ mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y];
		topRight = tempLayoutGrid[ mahjong.MahjongData.Pos.x + 1,  mahjong.MahjongData.Pos.y ];
		bottomLeft = tempLayoutGrid[ mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1 ];
		bottomRight = tempLayoutGrid [ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y + 1 ];




		// Clears only when the four cells sum to four times Index; for Index 7 that is 28.
		// Otherwise the grid is left unchanged.
		int ck = topLeft + topRight + bottomLeft + bottomRight;
		int gm =  mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index + mahjong.MahjongData.Index;
		if( ck == gm )
		{
			tempLayoutGrid[ mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y ] = 0;
			tempLayoutGrid[ mahjong.MahjongData.Pos.x + 1, mahjong.MahjongData.Pos.y ] = 0;
			tempLayoutGrid[ mahjong.MahjongData.Pos.x, mahjong.MahjongData.Pos.y + 1 ] = 0;
			tempLayoutGrid[ mahjong.MahjongData.Pos.x + 1 , mahjong.MahjongData.Pos.y + 1] = 0;
		}

	}



}

public class MahjongNewStageShuffleClass {
	

	GameManager gm_;


	public MahjongNewStageShuffleClass()
	{
		gm_ = GameManager.SharedGameManager;
	}

	public List<ShuffleDataClass> makeNewStageShuffle(int stage,  int spaceNum)
	{
		
		Dictionary<string,string> tableData = GameManager.SharedGameManager.GetStageDataTable(stage);//저장

		List<ShuffleDataClass> dataResult = new List<ShuffleDataClass>();
		
		List<string> indexNames = new List<string>(tableData.Keys);
		
		
		
		List<string> nornalTile = new List<string>();
		// Starts at 1, so the first key of the table is never used as a tile. Values of "N" are
		// skipped. Every other value must parse as an integer block index, or Convert.ToInt32
		// throws.
		for (int i=1; i< indexNames.Count; i++)
		{
		
			string target = tableData[indexNames[i]];
			if(target.CompareTo("N") != 0)
			{
				
				nornalTile.Add(indexNames[i]);
			}
			
		}
		
		
		List<string> shuffleDrawList = new List<string>();
		for(int k=nornalTile.Count, i=0; i < k; i++)
		{
		
			int randomIndex = UnityEngine.Random.Range(0,nornalTile.Count);
			shuffleDrawList.Add(nornalTile[randomIndex]);
			nornalTile.RemoveAt(randomIndex);

		}
		

		 
		//조각맞추기 갯수를 4개씩 묶어서 페어 맞추기.

		for(int i=0; i< shuffleDrawList.Count; i++)
		{
			ShuffleDataClass pieceElement  = new ShuffleDataClass();


			int index = Convert.ToInt32(tableData[shuffleDrawList[i]]);
			
			//테이블 블록 인덱스에 데이터 테이블 데이터를 담는 변수.
			Dictionary<string,string> blockTableDatas = GameManager.SharedGameManager.GetBlockIndexDataTable(index);
		 	string name = blockTableDatas["Name"];
 

		 
			pieceElement.MahjongIndex = index;
			pieceElement.MahjongName = name;
			pieceElement.MahjongSkillPoint = Convert.ToInt32(blockTableDatas["Skill Point"]);
			// Gold goes through float and the cast truncates, so "12.7" becomes 12.
			pieceElement.MahjongGold = (int)Convert.ToSingle(blockTableDatas["Gold"]);
			pieceElement.MahjongTime = Convert.ToSingle(blockTableDatas["Time"]);
			pieceElement.MahjongPoint = Convert.ToInt32(blockTableDatas["Point"]);
			 


			dataResult.Add(pieceElement); 
			
		}

		// Each entry counts for four spaces. Extra entries cover the shortfall divided by four,
		// rounded up only when the fraction exceeds 0.4. With 10 entries and spaceNum 50: 40,
		// shortfall 10, 2.5 - 0.4 = 2.1, so 3 extra. With spaceNum 41: 0.25 - 0.4 has ceiling 0,
		// so none.
		int RandomShuffle = dataResult.Count * 4;
		int tmp = 0;
		if(RandomShuffle < spaceNum)
		{  
			float space =  Mathf.Abs(RandomShuffle - spaceNum);
			float tmp2 = space / 4;
			tmp = (int)Mathf.Ceil(tmp2 - 0.4f);

		}


		if(tmp != 0)
		{
	
			Dictionary<string, string> tableDataExtend = GameManager.SharedGameManager.GetExtendDataTable(stage);

			
			List<string> indexNamesExtend = new List<string>(tableDataExtend.Keys);
			
			
			
			List<string> nornalTileExtend = new List<string>();
			// Same first-key and "N" rules as the stage table.
			for (int i=1; i< indexNamesExtend.Count; i++)
			{
				
				string target = tableDataExtend[indexNamesExtend[i]];
				if(target.CompareTo("N") != 0)
				{
					
					nornalTileExtend.Add(indexNamesExtend[i]);
				}
				
			}
			
			
			List<string> shuffleDrawListExtend = new List<string>();
			for(int k=nornalTileExtend.Count, i=0; i < k; i++)
			{
				
				int randomIndex = UnityEngine.Random.Range(0,nornalTileExtend.Count);
				shuffleDrawListExtend.Add(nornalTileExtend[randomIndex]);
				nornalTileExtend.RemoveAt(randomIndex);
				
			}



		// Each pass takes one extend entry without replacement, so the extend table needs at least
		// tmp usable keys. Indexing an empty list throws.
		for(int i=0; i< tmp; i++)
		{
			int checkExtend = UnityEngine.Random.Range(0, shuffleDrawListExtend.Count);
			string item = shuffleDrawListExtend[checkExtend];

			if(shuffleDrawListExtend.Count > 0)
			{
				shuffleDrawListExtend.RemoveAt(checkExtend);
			}
			 

			ShuffleDataClass data = new ShuffleDataClass();
			
			int index = Convert.ToInt32(tableDataExtend[item]);
			
			//테이블 블록 인덱스에 데이터 테이블 데이터를 담는 변수. : 블록 인덱스를 타고 가면 데이터 된다.
			Dictionary<string,string> blockTableDatas = GameManager.SharedGameManager.GetBlockIndexDataTable(index);
			string name = blockTableDatas["Name"];
			
			
			data.MahjongIndex = index;
			data.MahjongName = name;
			data.MahjongSkillPoint = Convert.ToInt32(blockTableDatas["Skill Point"]);
			data.MahjongGold = (int)Convert.ToSingle(blockTableDatas["Gold"]);
			data.MahjongTime = Convert.ToSingle(blockTableDatas["Time"]);
			data.MahjongPoint = Convert.ToInt32(blockTableDatas["Point"]);
			
			
			//마작 체크 갯수를 처리 할 수 있는 정보 제작.
			dataResult.Add(data);
			
		}
	}
 
		return dataResult;
	}

}
