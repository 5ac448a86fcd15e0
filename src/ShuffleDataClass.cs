/*
 * Holder for one tile's shuffle result: index, name, skill point, gold, time and point. The rush
 * stage code copies these onto tile data when placing shuffled tiles, and the index is also
 * written into every grid cell the tile covers.
 */
using UnityEngine;

public class ShuffleDataClass {

	private int mahjongIndex_= 0;
	private string mahjongName_ = null;
	private int mahjongSkillPoint_ = 0;
	private int mahjongGold_ = 0;
	private float mahjongTime_ = 0;
	private int mahjongPoint_ = 0;
	
	public ShuffleDataClass()
	{
		
	}

	public int MahjongIndex {
		get { return mahjongIndex_; }
		set { mahjongIndex_ = value; }
	}
	
	public string MahjongName {
		get { return mahjongName_; }
		set { mahjongName_ = value; }
	}
	
	public int MahjongSkillPoint {
		get { return mahjongSkillPoint_; }
		set { mahjongSkillPoint_ = value; }
	} 
	
	public int MahjongGold {
		get { return mahjongGold_; }
		set { mahjongGold_ = value; }
	}
	
	public float MahjongTime {
		get { return mahjongTime_; }
		set { mahjongTime_ = value; }
	}
	
	public int MahjongPoint {
		get { return mahjongPoint_; }
		set { mahjongPoint_ = value; }
	} 
}
