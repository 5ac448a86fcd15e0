/*
 * Turns a stage's layout sheets into occupancy grids, one per layer, where a 1 in the sheet marks
 * the top-left cell of a 2x2 tile. makeLayoutGrid keeps each layer as a flat List<int>, and
 * makeLayoutNewGrid keeps it as an int[w,h] array. Both set each marked cell to -1, fill the
 * tile's other three cells with -2, -3 and -4, and count the marked cells in SpaceNumber. The
 * point helpers convert between flat indices and x,y points for the list form.
 */
using UnityEngine;
using System.Collections.Generic;

public class MahjongManagerMakeLayoutGridClass {
	private GameManager gm_ = null;

	/// <summary>
	/// Number of tile origins found by the last make call; -1 until one runs, and reset to 0 at the
	/// start of each.
	/// </summary>
	private int spaceNumber_ = -1;

	public MahjongManagerMakeLayoutGridClass() 
	{
		gm_ = GameManager.SharedGameManager;

	}

	public int SpaceNumber 
	{
		get { return spaceNumber_; }
	}

	// ここ麻雀を配置するためのメソッドです
	//Layoutスプレットシートにいろんなステージのレイアウトが入力されています
	//stageIndexを目的のステージ番号を入力すると
	//Layoutスプレットシートから目的のステージの番号のLayoutデータを読み取ります
	//マージャーコントローラのInitGridWorksの中で
	//2次元で作った List<List<int>>型のgridListのList<int>となります
	//Layoutスプレットシートには、麻雀が置かれている場所は1、置かれていない場所には0が書かれています
	//アセットのなかで大きさ２ｘ２になっている麻雀が多いので
	//全部で10x24x2で480個の図形の中に表記しないといけません
	//その中で大きさ2x2の麻雀を配置しないといけないので
	//スペースを麻雀の大きさぐらいにして麻雀が置かれているかどうか確認するためのデータを作ります
	//大きさ２ｘ２になっている麻雀が置かれている場合-1を入力し
	//でない場合0の値を入力しています
	//gridListを使って麻雀を配置し
	//配置が終わったgridListは、麻雀をシャッフルし、後になる麻雀を再配置するとき
	//どこにその麻雀がいるかを確認するために使われます
	public List<List<int>> makeLayoutGrid(int stageIndex)
	{
		spaceNumber_ = 0;
		int gridWidth = 0;
		int gridHeight = 0;

		//gridListですが、
		//麻雀が置かれているか置かれていないかを確認し
		//大きさ２ｘ２になっている麻雀が置かれている場所-1を入力し
		//置かれていない場所0を入力して、後でこのListを使って麻雀を移動させても
		//そこに麻雀がいるかいないかの確認ができます
		List<List<int>> gridList = new List<List<int>>();

		//Layoutスプレットシートに保管されている端末のLayoutの大きさを抽出
		//ステージの数は１０個になっているので
		//１０個の端末のデータを抽出します
		//垂直36　水平30で保管されているので
		//垂直３６ｘ水平30ｘレイアウトの数分のデータで
		//ステージに麻雀が置かれている場所を決めています
		List<MahjongStageLayoutClass> layoutData = gm_.GetLayout(stageIndex);
		foreach(MahjongStageLayoutClass layout in layoutData) {
			int w = gridWidth = layout.GetWidth();
			int h = gridHeight = layout.GetHeight();
			int idx = layout.GetIndex();
			List<int> srcData = layout.GetData();
			List<int> clipData = new List<int>();

			foreach(int data in srcData) {
				if(data == 1) {
					clipData.Add(-1);
					spaceNumber_++;
				}
				else {
					clipData.Add(0);
				}
			}

			// Filling happens in a second pass so every origin is already -1; setFillBlankData
			// only overwrites cells still at 0, so neighbouring origins are kept.
			for(int i = 0; i < clipData.Count; i++) {
				int targetValue = clipData[i];
				int nx = 0;
				int ny = 0;
				//-1は横１ｘ２縦、２ｘ２のサイズの麻雀が置かれる場所を探してgridListに-1をいれます
				if(targetValue == -1) {
					BSPoint point = getCalculatePoint(i, w);
					setFillBlankData(point, w, clipData);
				}
			}
			gridList.Add(clipData);
		}

		return gridList;
	}
	
	public List<int[,]> makeLayoutNewGrid(int stageIndex)
	{
		spaceNumber_ = 0;
		int gridWidth = 0;
		int gridHeight = 0;
		
		//Layoutスプレットシートに保管されている端末のLayoutの大きさを抽出
		//ステージの数は１０個になっているので
		//１０個の端末のデータを抽出します
		//垂直36　水平30で保管されているので
		//垂直３６ｘ水平30ｘレイアウトの数分のデータで
		//ステージに麻雀が置かれている場所を決めています
		List<MahjongStageLayoutClass> layoutData = gm_.GetLayout(stageIndex);
		List<int[,]> sizedList = new List<int[,]>();
		
		foreach(MahjongStageLayoutClass layout in layoutData) {
			int w = gridWidth = layout.GetWidth();
			int h = gridHeight = layout.GetHeight();
			int[,] data = new int[w,h];
			int idx = layout.GetIndex();
			List<int> srcData = layout.GetData();
			int rowCount = 0;
			int widthCount = 0;
			int gridHeighCount = 0;
			// Source data is read in runs of 24, each run filling x 0 to 23 of one row. For
			// example, item 24 resets rowCount to 1 and widthCount to 0, moves to y 1, and writes
			// data[0,1].
			for(int i = 0; i < srcData.Count; i++)
			{
				int targetValue = srcData[i];
				if(rowCount < 24) {
					if(targetValue == 1) {
						data[widthCount++, gridHeighCount] = -1;
						spaceNumber_++;
					}
					else {
						data[widthCount++, gridHeighCount] = 0;
					}
					rowCount++;
				}
				else {
					rowCount = 1;
					widthCount = 0;
					gridHeighCount++;
					if(targetValue == 1) {
						data[widthCount++, gridHeighCount] = -1;
						spaceNumber_++;
					}
					else {
						data[widthCount++, gridHeighCount] = 0;
					}
				}
			}
			sizedList.Add(data);
		}

		// The other three cells of each tile are marked only after every layer is filled.
		setFillBlankNewData(sizedList);
		return sizedList;
	}

	public void setFillBlankNewData(List<int[,]> List)
	{
		foreach(int[,] item in List) {
			int height = item.GetLength(1);
			int width = item.GetLength(0);
			for(int h = 0; h < height; h++) {
				for( int w = 0; w < width; w++ )
				{
					int value = item[w, h];
					// Each -1 origin writes -2 to its right, -3 below and -4 diagonally,
					// overwriting whatever those cells held.
					if( value == -1 ) {
						item[w + 1, h] = -2;
						item[w, h + 1] = -3;
						item[w + 1, h + 1] = -4;
					}
				}
			}
		}
	}

	public BSPoint getCalculatePoint(int value, int width) {
		int changeWidth = 0;
		int changeHeight = 0;
		// Row is the index divided by width, then taken modulo 10, and column is the remainder
		// left by the subtraction loop. For example, value 53 with width 24 gives row 2 and column
		// 5.
		float pointFloat = (float)value / (float)width;
		changeHeight = (int)pointFloat % 10;

		for(;value >= width; value -= width){

		}
		changeWidth = value;
		BSPoint point = new BSPoint(changeWidth, changeHeight);
		return point;
	}

	public void setFillBlankData(BSPoint point, int width, List<int> data) {
		BSPoint targetPoint = new BSPoint(point.x + 1, point.y);
		int setValue = getDataValue (targetPoint, width, data);
		if(setValue == 0) {
			setDataValue(targetPoint, width, data, -2);
		}

		targetPoint = new BSPoint(point.x, point.y + 1);
		setValue = getDataValue (targetPoint, width, data);
		if(setValue == 0) {
			setDataValue(targetPoint, width, data, -3);
		}

		targetPoint = new BSPoint(point.x + 1, point.y + 1);
		setValue = getDataValue (targetPoint, width, data);
		if(setValue == 0) {
			setDataValue(targetPoint, width, data, -4);
		}
	}

	public int getDataValue(BSPoint point, int width, List<int> data) {
		// Flat index is x + y * width, so (5,2) with width 24 is 53.
		int gridValue = point.x + point.y * width;
		int gridValue2 = data[gridValue];
		return gridValue2;
	}
	
	public void setDataValue(BSPoint point, int width, List<int> data, int value) {
		int gridValue = point.x + point.y * width;
		data[gridValue] = value;
	}
}
