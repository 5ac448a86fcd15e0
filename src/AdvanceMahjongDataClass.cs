using System;
using UnityEngine;

/// <summary>
/// Serializable record for one tile. Index is both the tile type that pairs match on and the value
/// written into grid cells, so it must be nonzero to register as occupied. Pos is the top-left cell
/// of the 2x2 footprint, Layeridx indexes the layer list, and State is the open flag set by
/// checkMahjongState.
/// </summary>
[Serializable]
public class AdvanceMahjongDataClass  {


#region FINED INDEX DATA

	protected int originMahjongIndex_;

 	protected string originMahjongName_;

#endregion

	/// <summary>
	/// 마작의 유니크 인덱스 고유의 아이디
	/// </summary>
	private string uniqueIndex_;

	/// <summary>
	/// 마작 인덱스 넘버링
	/// </summary>
	private int index_;


	/// <summary>
	/// 마작 이름 저장
	/// </summary>
	private string name_;

	/// <summary>
	/// 몬스터가 사용하는 마작인지 여부 체크
	/// </summary>
	private bool isMonsterMahjong_;



	/// <summary>
	/// 마작 스킬 포인트
	/// </summary>
	private int mahjongSkillPoint_;


	/// <summary>
	/// 마작에 표시될 골드 수치
	/// </summary>
	private int mahjongGold_;


	/// <summary>
	/// 마작에 시간표시
	/// </summary>
	private float  mahjongTime_;

	/// <summary>
	/// 마작에 포인트 표시
	/// </summary>
	private int mahjongPoint_;


	/// <summary>
	/// 마작의 가로 세로 위치 정보
	/// </summary>
	private BSPoint pos_;


	/// <summary>
	/// 마작의 layer 깊이 정보 
	/// </summary>
	private int layeridx_;



	/// <summary>
	/// 마작이 열려있는지 닫혀있는지를 알려주는 상태유지 bool값
	/// </summary>
	private bool state_;


	
	/// <summary>
	/// 마작의 pair 정보가 담김
	/// </summary>
	private int pairIndex_;

    public int StateIndex;


	#region PROPERT
	public int OriginMahjongIndex
	{
		get{ return originMahjongIndex_; }
		set{ originMahjongIndex_ = value;}
	}
	public string OriginMahjongName
	{
		get{ return originMahjongName_; }
		set{ originMahjongName_ = value;}
	}
	public string UniqueIndex
	{
		get{ return uniqueIndex_; }
		set{ uniqueIndex_ = value;}
	}
	public int Index
	{
		get{ return index_; }
		set{ index_ = value;}
	}
	public string Name
	{
		get{ return name_; }
		set{ name_ = value;}
	}
	public bool IsMonsterMahjong
	{
		get{ return isMonsterMahjong_; }
		set{ isMonsterMahjong_ = value;}
	}
	public int MahjongSkillPoint
	{
		get{ return mahjongSkillPoint_; }
		set{ mahjongSkillPoint_ = value;}
	}
	public int MahjongGold
	{
		get{ return mahjongGold_; }
		set{ mahjongGold_ = value;}
	}
	public float  MahjongTime
	{
		get{ return mahjongTime_; }
		set{ mahjongTime_ = value;}
	}
	public int MahjongPoint
	{
		get{ return mahjongPoint_; }
		set{ mahjongPoint_ = value;}
	}
	public BSPoint Pos
	{
		get{ return pos_; }
		set{ pos_ = value;}
	}
	public int Layeridx
	{
		get{ return layeridx_; }
		set{ layeridx_ = value;}
	}

	public bool State
	{
		get{ return state_; }
		set{ state_ = value;}
	}
	public int PairIndex
	{
		get{ return pairIndex_; }
		set{ pairIndex_ = value;}
	}
	#endregion
 

	public AdvanceMahjongDataClass()
	{
		
	}

}
