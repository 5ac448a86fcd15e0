/*
 * Copies a list of integer layer grids and, for each cell holding -1, records a 2x2 empty-space
 * entry while writing -1 to -4 into that block of the copy. The constructor builds the copy at
 * once, so EmptySpaceList and LayoutClone are filled together. The two clone methods rebuild lists
 * of those entries as new objects, so callers can change them apart from the originals.
 */
using System.Collections.Generic;
using UnityEngine;
using BSGameDataXML;

// マージアルゴリズム用クラス
public class CreateMahjongLayoutMakeCloneClass
{

	/// <summary>
	/// First cell index given to an empty space; makeLayoutClone adds 2 per entry and never resets
	/// it between layers, so with two -1 cells in layer 0 the first one in layer 1 gets 15005.
	/// </summary>
	public const int CELLINDEXNUMBER = 15001;

	List<EmptySpaceCellClass> emptySpaceList_;
	List<int[,]> layoutGrid_;
	List<int[,]> layoutClone_;

	public CreateMahjongLayoutMakeCloneClass(List<int[,]> grid)
	{
		// Must exist before makeLayoutClone runs, because that method adds entries to it.
		emptySpaceList_ = new List<EmptySpaceCellClass>();
		layoutGrid_ = grid;
		layoutClone_ = makeLayoutClone();

	}

	public List<EmptySpaceCellClass> EmptySpaceList
	{
		get
		{
			return emptySpaceList_;
		}
	}

	public List<int[,]> LayoutClone
	{
		get
		{
			return layoutClone_;
		}
	}

	// デストラクタ
	~CreateMahjongLayoutMakeCloneClass()
	{
	}

	//-----------------------------------------------------------
	// 空き(複数)マスの取得および、マージンのためのGrid作成
	//
	//-----------------------------------------------------------
	public List<int[,]> makeLayoutClone()
	{
		List<int[,]> retList = new List<int[,]>();
		int layer = 0;
		int cellIndexNumber = CELLINDEXNUMBER;
		foreach (int[,] g in layoutGrid_)
		{

			int[,] layout = new int[g.GetLength(0), g.GetLength(1)];
			for (int y = 0; y < g.GetLength(1); y++)
			{
				for (int x = 0; x < g.GetLength(0); x++)
				{
					layout[x, y] = g[x, y];

					//-- 空きスペース(複数で構成されたAggregationの親)の場合 
					if (g[x, y] == -1)
					{
						EmptySpaceCellClass newEmptySpace = new EmptySpaceCellClass(new BSPoint(x, y),
																		  new BSPoint(x + 1, y),
																		  new BSPoint(x, y + 1),
																		  new BSPoint(x + 1, y + 1),
																		  layer,
																		  cellIndexNumber,
																		  AggregetionIndex.ME);
						emptySpaceList_.Add(newEmptySpace);

						layout[x, y] = -1;
						layout[x + 1, y] = -2;
						layout[x, y + 1] = -3;
						layout[x + 1, y + 1] = -4;
						cellIndexNumber += 2;
					}
				}
			}

			retList.Add(layout);
			layer++;
		}
		return retList;
	}


	public List<EmptySpaceCellClass> makeEmptySpaceListClone(List<EmptySpaceCellClass> targetList)
	{
		List<EmptySpaceCellClass> retList = new List<EmptySpaceCellClass>();
		foreach (EmptySpaceCellClass e in targetList)
		{
			// Each entry is rebuilt from its positions, layer, cell index and aggregation index,
			// so the returned list holds new entries in the same order.
			EmptySpaceCellClass cloneEmptySpace = new EmptySpaceCellClass(e.HeadPos,
															 e.HeadRightPos,
															 e.FootPos,
															 e.FootRightPos,
															 e.LayerIndex,
															 e.CellIndex,
															 e.AggregationIndex);
			retList.Add(cloneEmptySpace);
		}

		return retList;
	}

	public List<List<EmptySpaceCellClass>> makeSumListClone(List<List<EmptySpaceCellClass>> sumList)
	{
		List<List<EmptySpaceCellClass>> retList = new List<List<EmptySpaceCellClass>>();
		foreach (List<EmptySpaceCellClass> list in sumList)
		{
			List<EmptySpaceCellClass> newList = new List<EmptySpaceCellClass>();
			foreach (EmptySpaceCellClass e in list)
			{
				// Same per-entry rebuild as makeEmptySpaceListClone, done for each inner list, so
				// the outer and inner lists are both new.
				EmptySpaceCellClass cloneEmptySpace = new EmptySpaceCellClass(e.HeadPos,
																 e.HeadRightPos,
																 e.FootPos,
																 e.FootRightPos,
																 e.LayerIndex,
																 e.CellIndex,
																 e.AggregationIndex);
				newList.Add(cloneEmptySpace);
			}
			retList.Add(newList);
		}
		return retList;
	}

}
