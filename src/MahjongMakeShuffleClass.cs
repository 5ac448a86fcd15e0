/*
 * Returns a random permutation of the tiles as fresh copies, drawing indices with Random.Range and
 * redrawing any index checkList already marks until every position is taken.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 牌を並び変えする
/// </summary>
public class MahjongMakeShuffleClass {

	// 牌のリスト
	private List<ShuffleDataClass> pairsList_;
	
	public MahjongMakeShuffleClass(List<ShuffleDataClass> pairsList) {
		pairsList_ = pairsList;
	}
	
	// ランダムに並び替えをする
	public List<ShuffleDataClass> makeShuffle() {
		
		Dictionary<int, bool> checkList = new Dictionary<int, bool>();
		
		for (int i=0; i<pairsList_.Count; i++) {
			checkList.Add(i, false);
		}
		
		List<ShuffleDataClass> shuffleList = new List<ShuffleDataClass>();
		
		// Positions still unpicked; an empty list skips the loop and yields an empty result.
		int count = pairsList_.Count;
		
		while(count > 0) {
			// The int overload excludes the upper bound, keeping index inside the list.
			int index = Random.Range(0, pairsList_.Count);
			if (checkList[index] == false) {
				checkList[index] = true;
				count--;
				ShuffleDataClass obj = pairsList_[index];
				ShuffleDataClass data = new ShuffleDataClass();
				data.MahjongIndex = obj.MahjongIndex;
				data.MahjongName  = obj.MahjongName;
				shuffleList.Add(data);
			}
		}
		
		return shuffleList;
	}
	
	// デバッグ用
	private void Print(ShuffleDataClass obj) {
	}
}
