/*
 * Models one tile on a layered board, where each tile fills a 2x2 block of cells in a per-layer
 * int grid and keeps its data in an AdvanceMahjongDataClass. checkMahjongState reads the cells
 * beside the tile on its own layer and over it on the next layer. From them it sets the covered
 * flags and the data's State, which is true when the tile can be picked. It then calls
 * showMahjongData to copy the results into public fields for viewing. Clone, Equals and
 * GetHashCode let copies be made and matched by pair index and position while a stage is
 * generated.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class AdvanceMahjongClass : MonoBehaviour, ICloneable,IEquatable<AdvanceMahjongClass> {

	//----------------------
    public GameObject ParentObject;
 
    /// <summary>
    /// Set by checkMahjongState: true when at least one of the four cells above the tile on the
    /// next layer is nonzero.
    /// </summary>
    private bool isHalfCovered_;
 
	/// <summary>
	/// Only changed through IsNightVisionBlock; showMahjongData copies it into NightVision_D.
	/// </summary>
	private bool isNightVisionBlock_;
	//-------------------------------

	public string UniqueIndex;
	/// <summary>
	/// This field and the public ones down to UPLayerGrid_BaseDownRight are only written by
	/// showMahjongData; they mirror the data and the neighbouring grid cells, and nothing in this
	/// class reads them back.
	/// </summary>
	public int Index;
	public string Name;
	public int MahjongSkillPoint;
	
	public bool IsCovered_D;
	public bool IsHalfCovered_D;
	public bool OpenState_D;
	public bool NightVision_D;
	
	public int MahjongPoint;
	public int PosX;
	public int PosY;

	public int Layeridx;
 
	
	/// <summary>
	/// Left values come from columns x-2 and x-1, where the Right-suffixed pair is x-1, the column
	/// touching the tile; Down values come from row y+1.
	/// </summary>
	public int LeftGrid_Base;
	public int LeftGrid_BaseDown;
	public int LeftGrid_BaseRight;
	public int LeftGrid_BaseDownRight;
	
	/// <summary>
	/// RightGrid_Base and RightGrid_BaseDown read column x+3, while the BaseRight pair reads x+2,
	/// the column touching the tile.
	/// </summary>
	public int RightGrid_Base;
	public int RightGrid_BaseDown;
	public int RightGrid_BaseRight;
	public int RightGrid_BaseDownRight;

	/// <summary>
	/// Cells of the next layer over the tile's own 2x2 footprint; on the top layer showMahjongData
	/// leaves them unchanged.
	/// </summary>
	public int UPLayerGrid_Base;
	public int UPLayerGrid_BaseDown;
	public int UPLayerGrid_BaseRight;
	public int UPLayerGrid_BaseDownRight;

 
	private AdvanceMahjongDataClass mahjongData_ = new AdvanceMahjongDataClass();

    /// <summary>
    /// Starts true, so a tile counts as covered until checkMahjongState has run on it.
    /// </summary>
    private bool isCovered_ = true;


	/// <summary>
    /// 마작 데이터 담당
    /// </summary>
    public AdvanceMahjongDataClass MahjongData
    {
        get { return mahjongData_; }
        set { mahjongData_ = value; }
    }

 

    public bool IsCovered
    {
        get { return isCovered_; }
        set { isCovered_ = value; }
    }


    public bool IsHalfCovered
    {
        get { return isHalfCovered_; }
        set { isHalfCovered_ = value; }
    }


    public bool IsNightVisionBlock
    {
        get { return isNightVisionBlock_; }
        set { isNightVisionBlock_ = value; }
    }



	/// <summary>
	/// 인스펙터용 데이터 표기용 함수
	/// </summary>
	public void showMahjongData( List<int[,]> ogrid)
	{
		UniqueIndex = mahjongData_.UniqueIndex; //고유 아이디
		Index = mahjongData_.Index; //마작 pair인덱스
		Name = mahjongData_.Name; //마작네임

		MahjongSkillPoint = mahjongData_.MahjongSkillPoint; // 스킬 포인트

		IsCovered_D = isCovered_; // 덮힌상태
		IsHalfCovered_D = isHalfCovered_; 

		OpenState_D = mahjongData_.State; // 오픈상태
		NightVision_D = isNightVisionBlock_; // nightvision

		MahjongPoint = mahjongData_.MahjongPoint; //마작포인트
		PosX = mahjongData_.Pos.x; //마작 x포지션
		PosY = mahjongData_.Pos.y; //마작 y포지션

		Layeridx = mahjongData_.Layeridx;  // 마작 깊이

       
		//left
		int leftGrid_BaseX = mahjongData_.Pos.x - 2;
		// The same clamped offsets as checkMahjongState. For example, at x=0 both x-2 and x-1
		// clamp to column 0 instead of going out of range.
		int leftGrid_BaseRightX = mahjongData_.Pos.x - 1;
		int leftGrid_BaseDownY = mahjongData_.Pos.y + 1;
 
		int convXleftGrid_Base = Mathf.Clamp(leftGrid_BaseX, 0, 23);
		int convXleftGrid_Right = Mathf.Clamp(leftGrid_BaseRightX, 0, 23);
		int convYLeftGrid_Down = Mathf.Clamp(leftGrid_BaseDownY, 0, 9);
 
		//right 
		int rightGrid_BaseX = mahjongData_.Pos.x + 2;
		int rightGrid_BaseRightX = mahjongData_.Pos.x + 3;
		int rightGrid_BaseDownY = mahjongData_.Pos.y + 1;
 
		int convXRightGrid_Base = Mathf.Clamp(rightGrid_BaseX, 0, 23);
		int convXRightGrid_Right = Mathf.Clamp(rightGrid_BaseRightX, 0, 23);
		int convYRightGrid_Down = Mathf.Clamp(rightGrid_BaseDownY, 0, 9);

		// Pos.y is used unclamped here, so it must already lie inside the layer array.
		int[,] layerGrid = ogrid[mahjongData_.Layeridx];
		LeftGrid_Base = layerGrid[convXleftGrid_Base, mahjongData_.Pos.y];
		LeftGrid_BaseDown = layerGrid[convXleftGrid_Base, convYLeftGrid_Down];
		LeftGrid_BaseRight = layerGrid[convXleftGrid_Right, mahjongData_.Pos.y];
		LeftGrid_BaseDownRight = layerGrid[convXleftGrid_Right, convYLeftGrid_Down];
		RightGrid_Base = layerGrid[convXRightGrid_Right, mahjongData_.Pos.y];
		RightGrid_BaseDown = layerGrid[convXRightGrid_Right, convYRightGrid_Down];
		RightGrid_BaseRight = layerGrid[convXRightGrid_Base, mahjongData_.Pos.y];
		RightGrid_BaseDownRight = layerGrid[convXRightGrid_Base, convYRightGrid_Down];


		// Only reads the next layer when one exists in ogrid.
		if(mahjongData_.Layeridx < ogrid.Count - 1)
		{
			int[,] upLayerGrid = ogrid[mahjongData_.Layeridx + 1];
			UPLayerGrid_Base = upLayerGrid[mahjongData_.Pos.x,mahjongData_.Pos.y];
			UPLayerGrid_BaseDown = upLayerGrid[mahjongData_.Pos.x + 1,mahjongData_.Pos.y];
			UPLayerGrid_BaseRight = upLayerGrid[mahjongData_.Pos.x, mahjongData_.Pos.y + 1];
			UPLayerGrid_BaseDownRight = upLayerGrid[mahjongData_.Pos.x + 1, mahjongData_.Pos.y + 1];

		}

		

	}


	/// <summary>
    /// mahjong의 현재 상태를 검사(탑 마작 여부, 왼쪽및 오른쪽에 대한 상태검사)
	/// </summary>
	/// <param name="ogrid">Ogrid.</param>
	public bool checkMahjongState(  List<int[,]> ogrid)
	{
       
		// Resets all three results first, so each call recomputes them from the grid alone and not
		// from an earlier call.
		isCovered_ = true;
        isHalfCovered_ = false;
		mahjongData_.State = false;
		bool checkDataMahjongState = mahjongData_.State;
		
		//left
		int leftGrid_BaseX = mahjongData_.Pos.x - 2;
		int leftGrid_BaseRightX = mahjongData_.Pos.x - 1;
		int leftGrid_BaseDownY = mahjongData_.Pos.y + 1;

		int convXleftGrid_Base = Mathf.Clamp(leftGrid_BaseX, 0, 23);
		int convXleftGrid_Right = Mathf.Clamp(leftGrid_BaseRightX, 0, 23);
		int convYLeftGrid_Down = Mathf.Clamp(leftGrid_BaseDownY, 0, 9);

		//right 
		int rightGrid_BaseX = mahjongData_.Pos.x + 2;
		int rightGrid_BaseRightX = mahjongData_.Pos.x + 3;
		int rightGrid_BaseDownY = mahjongData_.Pos.y + 1;

		int convXRightGrid_Base = Mathf.Clamp(rightGrid_BaseX, 0, 23); 
		int convXRightGrid_Right = Mathf.Clamp(rightGrid_BaseRightX, 0, 23); 
		int convYRightGrid_Down = Mathf.Clamp(rightGrid_BaseDownY, 0, 9);


		// Reads the same eight neighbour cells as showMahjongData; the columns touching the tile
		// are x-1 on the left and x+2 on the right.
		int[,] leftGrid = ogrid[mahjongData_.Layeridx];

		int LeftGrid_Base = leftGrid[convXleftGrid_Base,mahjongData_.Pos.y];

		int LeftGrid_BaseDown = leftGrid[convXleftGrid_Base,convYLeftGrid_Down];

		int LeftGrid_BaseRight = leftGrid[convXleftGrid_Right,mahjongData_.Pos.y];

		int LeftGrid_BaseDownRight = leftGrid[convXleftGrid_Right,convYLeftGrid_Down];


		int RightGrid_Base = leftGrid[convXRightGrid_Right,mahjongData_.Pos.y];

		int RightGrid_BaseDown = leftGrid[convXRightGrid_Right,convYRightGrid_Down];

		int RightGrid_BaseRight = leftGrid[convXRightGrid_Base,mahjongData_.Pos.y];

		int RightGrid_BaseDownRight = leftGrid[convXRightGrid_Base,convYRightGrid_Down];

		int tmpUP_Base;
		int tmpUP_BaseDown;
		int tmpUP_BaseRight;
		int tmpUP_BaseDownRight;
		tmpUP_Base = 0;
		tmpUP_BaseDown = 0;
		tmpUP_BaseRight = 0;
		tmpUP_BaseDownRight = 0;
		// With a layer above, the tile is fully covered when all four cells over its footprint are
		// nonzero, half covered when one to three are, and neither when none are; on the top layer
		// it is neither.
		if(mahjongData_.Layeridx < ogrid.Count - 1)
		{
			int[,] upLayerGrid = ogrid[mahjongData_.Layeridx + 1];
			tmpUP_Base = upLayerGrid[mahjongData_.Pos.x,mahjongData_.Pos.y];
			tmpUP_BaseDown = upLayerGrid[mahjongData_.Pos.x + 1,mahjongData_.Pos.y];
			tmpUP_BaseRight = upLayerGrid[mahjongData_.Pos.x, mahjongData_.Pos.y + 1];
			tmpUP_BaseDownRight = upLayerGrid[mahjongData_.Pos.x + 1, mahjongData_.Pos.y + 1];
 
			if(tmpUP_Base != 0 && tmpUP_BaseDown != 0 && tmpUP_BaseRight != 0 && tmpUP_BaseDownRight != 0)
			{
				isCovered_ = true;
                isHalfCovered_ = true;
			}
            else
            {
				int halfCheckCount = 0;
				if(tmpUP_Base != 0)
				{
					halfCheckCount++;
				}
					
				if(tmpUP_BaseDown != 0)
				{
					halfCheckCount++;
				}
				if(tmpUP_BaseRight != 0)
				{
					halfCheckCount++;
				}
				if(tmpUP_BaseDownRight != 0)
				{
					halfCheckCount++;
				}
				

                isCovered_ = false;
				if(halfCheckCount >= 1)
				{
		            isHalfCovered_ = true;
				}
				else
				{
					isCovered_ = false;
					 isHalfCovered_ = false;
					
				}
				
            }
		}
        else
        {
            isCovered_ = false;
            isHalfCovered_ = false;
        }
 
		// Sum of the four cells above, which stays 0 on the top layer; any nonzero sum skips the
		// side test, so State stays false.
		int containLayerGrid = tmpUP_Base + tmpUP_BaseDown + tmpUP_BaseRight + tmpUP_BaseDownRight;

        int leftGrid_Box = 0;
        int rightGrid_Box = 0;
        int leftGridCheck_Box = 0;
        int rightGridCheck_Box = 0;

		// The side test uses the unclamped offsets, so a tile with x below 2 counts as having an
		// empty left side, and one with x above 21 an empty right side.
		if(containLayerGrid == 0)
		{
 

        //더 이상 외곽의 1번라인을 체크하지 않도록 조건을 걸어주자.
        if (leftGrid_BaseX < 0 || leftGrid_BaseRightX < 0)
        {
            leftGrid_Box = 0;
            leftGridCheck_Box = 0;
        }

        else
        {
            leftGrid_Box = LeftGrid_Base + LeftGrid_BaseDown + LeftGrid_BaseRight + LeftGrid_BaseDownRight;
            leftGridCheck_Box = LeftGrid_BaseRight + LeftGrid_BaseDownRight;

        }

        if (rightGrid_BaseX > 24 || rightGrid_BaseRightX > 24)
        {
            rightGrid_Box = 0;
            rightGridCheck_Box = 0;
        }
        else
        {
            rightGrid_Box = RightGrid_Base + RightGrid_BaseDown + RightGrid_BaseRight + RightGrid_BaseDownRight;
            rightGridCheck_Box = RightGrid_BaseRight + RightGrid_BaseDownRight;

        }
 
        // The tile becomes selectable when either side is empty, or when either side's touching
        // column is empty even if the far column is filled. Example: tile at x=4, a tile at x=2
        // filling columns 2 and 3, columns 6 and 7 empty: leftGrid_Box is nonzero, rightGrid_Box
        // is 0, so State is true.
        if(leftGrid_Box == 0 || rightGrid_Box == 0 || rightGridCheck_Box == 0 ||leftGridCheck_Box == 0)
			{
				mahjongData_.State = true;
			}
			else
			{
				mahjongData_.State = false;
				
                 
			}

		}
 



		// Runs after State is set so the inspector fields show this call's result.
		showMahjongData(ogrid);
		return mahjongData_.State;

	}


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Copies the listed data fields into a new data object, leaving out OriginMahjongIndex,
	/// OriginMahjongName and IsMonsterMahjong, and puts it on a memberwise copy. The copy therefore
	/// does not share this tile's data object, which makeMahjongCarrierWorks relies on when it
	/// refills one shared instance and clones it for each tile.
	/// </summary>
	public object Clone()
	{
		AdvanceMahjongDataClass data = new AdvanceMahjongDataClass();
		data.UniqueIndex = mahjongData_.UniqueIndex;
		data.Index = mahjongData_.Index;
		data.Name = mahjongData_.Name;
		data.MahjongSkillPoint = mahjongData_.MahjongSkillPoint;
		data.MahjongGold = mahjongData_.MahjongGold;
		data.MahjongTime = mahjongData_.MahjongTime;
		data.MahjongPoint = mahjongData_.MahjongPoint;
		data.Pos = mahjongData_.Pos;
		data.Layeridx = mahjongData_.Layeridx;
		data.State = mahjongData_.State;
		data.PairIndex = mahjongData_.PairIndex;
		data.StateIndex = mahjongData_.StateIndex;
		AdvanceMahjongClass temp = (AdvanceMahjongClass)this.MemberwiseClone();
		temp.MahjongData = data;
		
		return temp;
	}

	/// <summary>
	/// 중복체크 필수 : 클론에 대한 - 스테이지 셔플마다 필요함.
	/// </summary>
	/// <param name="obj">Object.</param>
	public override bool Equals (object obj)
	{
		  
		if (obj == null) 
		{
			return false;
		}
		
		AdvanceMahjongClass mahjong = obj as AdvanceMahjongClass;
		if (mahjong == null) 
		{
			return false;
		}
		else
		{
			return Equals (mahjong);
		}
	}

	/// <summary>
	/// Returns the pair index alone, which equal tiles share because Equals compares Index.
	/// </summary>
	public override int GetHashCode ()
	{
		return mahjongData_.Index;
	}

	/// <summary>
	/// Tiles match when Index, Pos.x and Pos.y are equal; Layeridx is not compared, so same-index
	/// tiles at one position on different layers count as equal.
	/// </summary>
	public bool Equals(AdvanceMahjongClass other)
	{
		if (other == null) 
		{
			return false;
		}
		bool isEqual = true;
		if( mahjongData_.Index != other.MahjongData.Index)
		{
			isEqual = false;
		}
		if( mahjongData_.Pos.x != other.MahjongData.Pos.x)
		{
			isEqual = false;
		}
		if( mahjongData_.Pos.y != other.MahjongData.Pos.y)
		{
			isEqual = false;
		}
		return isEqual;
	}

	
}
