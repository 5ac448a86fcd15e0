/*
 * Expands each source tile into four separate copies in input order and returns the first
 * layoutCount, so early tiles fill the result in groups of four.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 牌のペアを作る
/// </summary>
public class MahjongMakePairsClass {

	// 牌のリスト
	private List<ShuffleDataClass> shuffleData_;
	
	// リストをもらう
	public MahjongMakePairsClass(List<ShuffleDataClass> sData) {
		shuffleData_ = sData;
	}
	
	//牌配置の数文ペアをつくる
	public List<ShuffleDataClass> makePairs(int layoutCount) {
		
		List<ShuffleDataClass> shuffleList = new List<ShuffleDataClass>();
		
		//牌のペアを作る
		foreach (ShuffleDataClass obj in shuffleData_) {
			for (int i=0; i<4; i++) {
				ShuffleDataClass data = new ShuffleDataClass();
				data.MahjongIndex = obj.MahjongIndex;
				data.MahjongName = obj.MahjongName;
				shuffleList.Add(data);
			}
		}
		
		// layoutCount分のペアを作る
		List<ShuffleDataClass> pairsList = new List<ShuffleDataClass>();
		// Tiles A,B,C with layoutCount 6 give A,A,A,A,B,B; a layoutCount above four times the tile
		// count throws.
		for (int i=0; i<layoutCount; i++) {
			pairsList.Add(shuffleList[i]);	
		}
		
		return pairsList;
	}
}
