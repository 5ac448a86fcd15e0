/*
 * Builds the tile list like the plain pair maker, but the first source tile gets twelve copies
 * instead of four and is stored in RushMahjongIndex and RushMahjongName, which only makePairs
 * fills, so read them after calling it.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// ラッシュ用のペアを作る
/// </summary>
public class MahjongMakeRushPairsClass {
	
	// 牌のリスト
	private List<ShuffleDataClass> shuffleData_;
	
	// リストをもらう
	public MahjongMakeRushPairsClass(List<ShuffleDataClass> sData) {
		shuffleData_ = sData;
	}
	
	public int RushMahjongIndex;
	public string RushMahjongName;
	
	//牌配置の数文ペアをつくる
	public List<ShuffleDataClass> makePairs(int layoutCount) {
		
		List<ShuffleDataClass> shuffleList = new List<ShuffleDataClass>();
		
		bool rush = true;
		
		//牌のペアを作る
		foreach (ShuffleDataClass obj in shuffleData_) {
			
			if (rush == true) {
				
				// Tiles A,B with layoutCount 14 give twelve A then two B.
				for (int i=0; i<12; i++) {
					ShuffleDataClass data = new ShuffleDataClass();
					data.MahjongIndex = obj.MahjongIndex;
					data.MahjongName = obj.MahjongName;
					
					RushMahjongIndex = obj.MahjongIndex;
					RushMahjongName  = obj.MahjongName;
					shuffleList.Add(data);
				}
				// Clearing the flag after the first element keeps the twelve-copy branch to one
				// tile.
				rush = false;
			} else {
				for (int i=0; i<4; i++) {
					ShuffleDataClass data = new ShuffleDataClass();
					data.MahjongIndex = obj.MahjongIndex;
					data.MahjongName = obj.MahjongName;
					shuffleList.Add(data);
				}
			}
		}
		
		// layoutCount分のペアを作る
		List<ShuffleDataClass> pairsList = new List<ShuffleDataClass>();
		for (int i=0; i<layoutCount; i++) {
			pairsList.Add(shuffleList[i]);	
		}
		
		return pairsList;
	}
}
