/*
 * Builds a randomized tile layout for one stage: it loads the stage's layout grid, clones it, and
 * fills the empty cells with matched tile pairs. shuffleInit, called from the constructor, takes
 * the shuffled tile list and loops until no empty cell remains. Each pass uses makePairWork to
 * pull two random cells into cellPair_ and setPairMahjongList to pull two tiles with the same
 * MahjongIndex into pairMahjong_. setFirstMahjongCarrier then writes each tile into the cloned
 * grid and appends a copy to the caller's carrier. Both pair lists are emptied between passes
 * because tiles and cells are matched by position.
 */
using UnityEngine;
using System.Collections.Generic;

public class RandomMahjongStageLayoutController
{
	

	private GameManager gm_;
	
	private bool isNoProblem = true;
	
	private int currentStageIndex_;	// 현재진행중인 스테이지 넘버

	private List<int[,]> inGameLayoutNewGrid_;
	/// <summary>
	/// Receives the placed tile indices; inGameLayoutNewGrid_ is only read to build it.
	/// </summary>
	private List<int[,]> inGameLayoutGridClone_;
	
	/// <summary>
	/// Set from the layout's SpaceNumber and used as the tile count when building shuffle data and
	/// pairs.
	/// </summary>
	private int remainingMahjongNumber_;
	
	private List<bool> aggregationFlagList_ = new List<bool>();
	
	private List<ShuffleDataClass> suffleDataList_;
	private List<ShuffleDataClass> shuffleList_;
	private List<ShuffleDataClass> shuffleListClone_;

	private List<EmptySpaceCellClass> cellPair_ = new List<EmptySpaceCellClass>();
	private List<ShuffleDataClass> pairMahjong_ = new List<ShuffleDataClass>();

	private List<EmptySpaceCellClass> cellPairCollector_ = new List<EmptySpaceCellClass>();

    private List<EmptySpaceCellClass> nextEmptySpaceCarriar_ = new List<EmptySpaceCellClass>();
	
	private List<List<EmptySpaceCellClass>> aggregationList_;
	
	private int stageWinsCount_;
	private int stageLosesCount_;

	private bool isRunButton = false;

	private bool isUpDataFlag = false;
	

	private List<EmptySpaceCellClass> inGameEmptySpaceList_;
	
	private bool isSuccessful_;

	
	/// <summary>
	/// Runs the full fill at construction, so mahjongCarrier_ already holds every placed tile when
	/// the constructor returns.
	/// </summary>
	public RandomMahjongStageLayoutController( int layoutIndex, List<AdvanceMahjongClass> mahjongCarrier_ )
	{
		gm_ = GameManager.SharedGameManager;
		
		currentStageIndex_ = layoutIndex;
		
		inGameLayoutGridClone_ = new List<int[,]>();
		
		inGameEmptySpaceList_ = new List<EmptySpaceCellClass>();
		
		shuffleInit( mahjongCarrier_ );
	}
	
	

	
	public bool IsNoProblem
	{
		get { return isNoProblem; }
	}
	
	public int CurrentStageIndex
	{
		get { return currentStageIndex_; }
		set { currentStageIndex_ = value; }
	}
	
	public List<int[,]> InGameLayoutNewGrid
	{
		get { return inGameLayoutNewGrid_; }
	}
	
	public List<int[,]> InGameLayoutGridClone
	{
		get { return inGameLayoutGridClone_; }
	}
	
	public List<EmptySpaceCellClass> NextESCarriar
	{
		get { return nextEmptySpaceCarriar_; }
	}
	

	public bool IsRunButton
	{
		get { return isRunButton; }
	}

	public bool IsUpDataFlag
	{
		get { return isUpDataFlag;}
	}
	
	public List<EmptySpaceCellClass> InGameESList
	{
		get { return inGameEmptySpaceList_;}
	}
	
	public bool IsSuccessful
	{
		get { return isSuccessful_; }
	}
	

	public bool shuffleInit( List<AdvanceMahjongClass> mahjongCarrier_ )
	{
		MahjongManagerMakeLayoutGridClass mmMakeLayoutGridClass = new MahjongManagerMakeLayoutGridClass();
		
		inGameLayoutNewGrid_ = mmMakeLayoutGridClass.makeLayoutNewGrid( currentStageIndex_ );

		remainingMahjongNumber_ = mmMakeLayoutGridClass.SpaceNumber;
		
		CreateMahjongLayoutMakeCloneClass cmlmcClass = new CreateMahjongLayoutMakeCloneClass( inGameLayoutNewGrid_ );
		
		inGameLayoutGridClone_ = cmlmcClass.LayoutClone; //좌표리스트를 복제하여 새로운 좌표리스트를 만든다.
		
		// Failures are only logged; execution continues with the null value.
		if( inGameLayoutGridClone_ == null ) { BS.log("#ERROR this.inGameLayoutGridClone_ init Fail "); }
		
		
		inGameEmptySpaceList_ = cmlmcClass.EmptySpaceList;
		
		if( inGameEmptySpaceList_ == null ) { BS.log("#ERROR this.inGameEmptySpaceList_ init Fail "); }
		
		//Load next stage
		MahjongNewStageShuffleClass mnssClass = new MahjongNewStageShuffleClass();
		suffleDataList_ = mnssClass.makeNewStageShuffle( currentStageIndex_, remainingMahjongNumber_ );
		
		
		//Shuffle Sequence
		MahjongMakePairsClass mmpClass = new	MahjongMakePairsClass( suffleDataList_ );
		
		// Pairs are built first and then shuffled, so each tile index should appear in matching
		// twos within shuffleList_.
		List<ShuffleDataClass> shuffleListClone = mmpClass.makePairs( remainingMahjongNumber_ );
		
		MahjongMakeShuffleClass mmsClass = new MahjongMakeShuffleClass( shuffleListClone );
		
		shuffleList_ = mmsClass.makeShuffle();
		
		
		// Each pass consumes two cells, so the loop relies on an even count of empty cells.
		while( inGameEmptySpaceList_.Count != 0 )
		{
			makePairWork();
			
			setPairMahjongList( pairMahjong_, shuffleList_ );
			
			setFirstMahjongCarrier( mahjongCarrier_, cellPair_, pairMahjong_ );
			
			//Clear
			for( int i = cellPair_.Count, j = 0 ; j < i ; j++ )
			{
				// Removing from the front count times empties the list, so index i of the next
				// pass's cells again lines up with index i of its tiles.
				cellPair_.RemoveAt(0);
			}
			
			for( int i = pairMahjong_.Count, j = 0 ; j < i ; j++ )
			{
				pairMahjong_.RemoveAt(0);
			}
		}
		
		return true;
	}
	
	
	/// <summary>
	/// Always returns false; its effect is the two cells appended to cellPair_.
	/// </summary>
	public bool makePairWork()
	{
		bool rv = false;

		EmptySpaceCellClass emptySpaceCell0 = null;

		// Random.Range with int bounds excludes the upper bound, so the index stays within the
		// list.
		int emptySpaceIndex0 = Random.Range( 0, inGameEmptySpaceList_.Count );

		emptySpaceCell0 = inGameEmptySpaceList_[emptySpaceIndex0];
		
		// The removal goes through a new instance built from the same fields, so which entry
		// List.Remove drops depends on how EmptySpaceCellClass defines equality.
		inGameEmptySpaceList_.Remove( new EmptySpaceCellClass( emptySpaceCell0.HeadPos, emptySpaceCell0.HeadRightPos, emptySpaceCell0.FootPos, emptySpaceCell0.FootRightPos, emptySpaceCell0.LayerIndex, emptySpaceCell0.CellIndex, emptySpaceCell0.AggregationIndex ) );


		EmptySpaceCellClass emptySpaceCell1 = null;
		
		// Drawn after the first cell is removed, so both picks can only be the same cell if that
		// removal matched nothing.
		int emptySpaceIndex1 = Random.Range( 0, inGameEmptySpaceList_.Count );
		
		emptySpaceCell1 = inGameEmptySpaceList_[emptySpaceIndex1];
		
		inGameEmptySpaceList_.Remove( new EmptySpaceCellClass( emptySpaceCell1.HeadPos, emptySpaceCell1.HeadRightPos, emptySpaceCell1.FootPos, emptySpaceCell1.FootRightPos, emptySpaceCell1.LayerIndex, emptySpaceCell1.CellIndex, emptySpaceCell1.AggregationIndex ) );

		cellPair_.Add( emptySpaceCell0 );
		cellPair_.Add( emptySpaceCell1 );
		
		return rv;
	}
	
	
	/// <summary>
	/// Moves the head tile and the first later tile with the same MahjongIndex into pairMahjong,
	/// removing both from shuffleListClone.
	/// </summary>
	public void setPairMahjongList( List<ShuffleDataClass> pairMahjong, List<ShuffleDataClass> shuffleListClone )
	{
		// With one or no tiles left, nothing is added, so setFirstMahjongCarrier places no tiles
		// for that pass's cells.
		if( shuffleListClone.Count > 1 ) //Push back for shuffle
		{
			pairMahjong.Add( shuffleListClone[0] );
			shuffleListClone.RemoveAt(0);
			
			int tempIndex = -1; 
			for( int i = 0 ; i < shuffleListClone.Count ; i++ )
			{
				ShuffleDataClass temp = shuffleListClone[i];
				
				if( pairMahjong[0].MahjongIndex == temp.MahjongIndex )
				{
					tempIndex = i;
					break;
				}
			}
			
			// Assumes a partner was found; tempIndex stays -1 otherwise.
			pairMahjong.Add( shuffleListClone[tempIndex] );
			shuffleListClone.RemoveAt(tempIndex);
		}
	}
	
	/// <summary>
	/// Tile i goes into cell i, so both lists must be in matching order.
	/// </summary>
	public void setFirstMahjongCarrier( List<AdvanceMahjongClass> mahjongCarrier, List<EmptySpaceCellClass> cellPair, List<ShuffleDataClass> pairMahjong )
	{
		for( int i = 0 ; i < pairMahjong.Count ; i++ )
		{
			ShuffleDataClass sdc = pairMahjong[i];
			EmptySpaceCellClass ecc = cellPair[i];
			
			// The same scene component is looked up and overwritten for every tile, acting as a
			// template.
			AdvanceMahjongClass amc = UnityEngine.GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
			
			amc.MahjongData.Index = sdc.MahjongIndex;
			amc.MahjongData.Name = sdc.MahjongName;
			amc.MahjongData.MahjongSkillPoint = sdc.MahjongSkillPoint;
			amc.MahjongData.MahjongGold = sdc.MahjongGold;
			amc.MahjongData.MahjongTime = sdc.MahjongTime;
			amc.MahjongData.MahjongPoint = sdc.MahjongPoint;
			
			
			amc.MahjongData.Pos = ecc.HeadPos;
			amc.MahjongData.Layeridx = ecc.LayerIndex;
			
			int[,] grid = inGameLayoutGridClone_[ amc.MahjongData.Layeridx ];
			
			// A tile covers a 2x2 block; for Pos (3,5) it writes cells (3,5), (4,5), (3,6) and
			// (4,6) on its layer.
			grid[ amc.MahjongData.Pos.x 	, amc.MahjongData.Pos.y ] 	= amc.MahjongData.Index;
			grid[ amc.MahjongData.Pos.x + 1	, amc.MahjongData.Pos.y ] 	= amc.MahjongData.Index;
			grid[ amc.MahjongData.Pos.x 	, amc.MahjongData.Pos.y + 1 ] = amc.MahjongData.Index;
			grid[ amc.MahjongData.Pos.x + 1	, amc.MahjongData.Pos.y + 1 ] = amc.MahjongData.Index;
			
			// The carrier receives what Clone returns after the fields are set, not the shared
			// component itself.
			AdvanceMahjongClass temp = (AdvanceMahjongClass)amc.Clone();
			mahjongCarrier.Add( temp );
		}
	}

}
