/*
 * Holds one mahjong object's data in public fields. The constructor marks each field unset (-1,
 * null or false), setupData overwrites all ten fields in one call, and printf logs them through
 * BS.log.
 */
using MiniJSON;
using UnityEngine;

public class JSONMahjongObjectClass
{
	public int MahjongIndex;					// 마작 ID
	public string MahjongName;					// 마작 파일 명칭
	public int SkillPoint;						// 스킬 포인트
	public bool IsCovered;						// 덮어쒸어진 상황
	public bool IsHalfCovered;					// 해당 마작을 덮을수 있는가(반만 덮어 벗겨져 있는지 아닌지)
	public bool State;							// 현재 상태
	public int Point;							// 마작의 포인트
	public int PosX;							// x 좌표(gameController)
	public int PosY;							// y 좌표(gameController)
	public int LayerIndex;						// 레이어 좌표(gameController)

	public JSONMahjongObjectClass()
	{
		MahjongIndex = -1;
		MahjongName = null;
		SkillPoint = -1;
		IsCovered = false;
		IsHalfCovered = false;
		State = false;
		Point = -1;
		PosX = -1;
		PosY = -1;
		LayerIndex = -1;
	}
	
	/// <summary>
	/// The arguments map in order onto the fields from MahjongIndex to LayerIndex, with ic and ih
	/// setting IsCovered and IsHalfCovered.
	/// </summary>
	public void setupData(int index,
		string name,
		int sp,
		bool ic,
		bool ih,
		bool state,
		int po,
		int x,
		int y,
		int lidx
		)
	{
		MahjongIndex = index;
		MahjongName = name;
		SkillPoint = sp;
		IsCovered = ic;
		IsHalfCovered = ih;
		State = state;
		Point = po;
		PosX = x;
		PosY = y;
		LayerIndex = lidx;
	}
	
	/// <summary>
	/// Writes one log line per field, each ending in a comma except the LayerIndex line.
	/// </summary>
	public void printf()
	{
		BS.log("MahjongIndex : " + MahjongIndex + "," );
		BS.log("MahjongName : " + MahjongName + ",");			
		BS.log("SkillPoint : " + SkillPoint + ",");			
		BS.log("IsCovered : " + IsCovered + ",");				
		BS.log("IsHalfCovered : " + IsHalfCovered + ",");		
		BS.log("State : " + State + ",");						
		BS.log("Point : " + Point + ",");						
		BS.log("PosX : " + PosX + ",");						
		BS.log("PosY : " + PosY + ",");						
		BS.log("LayerIndex : " + LayerIndex);					
	}
}
