/*
 * Draws the stage once, on the first dataUpdate, then asks the data controller to run
 * touchDataWorks and mahjongEnableToTouch, in that order. mahjongDraw builds a new object list
 * each time, builds each tile with its prefixed face sprite and collider, and marks its four cells
 * in the layer grids.
 */
using UnityEngine;
using System.Collections.Generic;

public class NormalStageMahjongDrawController : AbstractMahjongDraw
{
	/**
	 * 1回のみの描画と牌の開きの有効化
	 */
	private bool isFirst = false;
	/// <summary>
	/// The isFirst flag makes later calls do nothing; calling mahjongDraw directly still redraws.
	/// </summary>
	public override void dataUpdate(AbstractStageDataController dataController)
	{

		// GameMainSceneは配列参照権限領域が1.1.3fまでは内部アドレスをずっと持つので
		// 重複描画を行わないでおきます。
		if(!isFirst)
		{
			isFirst = true;
			mahjongDraw();
			dataController.touchDataWorks();
			dataController.mahjongEnableToTouch();
		}
	}
	
	public override void mahjongDraw()
	{
		clearMahjongDisplay(false);
		// mahjong_layer_listの牌配列をもとに画像表示命令
		int i = 0;

		// A new list, so objects from an earlier draw are dropped from it; clearMahjongDisplay has
		// already deactivated them.
		mahjongGameObjectList_ = new List<GameObject>();
		foreach(AdvanceMahjongClass mahjong in mahjongCarrier_)
		{
			GameObject go_mj = prefabsOrderSetting(mahjong, true);

			AdvanceMahjongClass mahjongClass = go_mj.GetComponent<AdvanceMahjongClass>();
			
			
			if(mahjongClass.MahjongData == null)
				mahjongClass.MahjongData = new AdvanceMahjongDataClass();
			
			// i counts up with the loop, so mahjongCarrier_[i] is the same element as mahjong.
			mahjongClass.MahjongData.Index = mahjongCarrier_[i].MahjongData.Index;
			string mahjongName = "BS_ZALVANO_" + mahjongCarrier_[i].MahjongData.Name;
			mahjongClass.MahjongData.Name = mahjongName;
			mahjongClass.MahjongData.Pos = mahjongCarrier_[i].MahjongData.Pos;
		
			mahjongClass.MahjongData.UniqueIndex = mahjongCarrier_[i].MahjongData.UniqueIndex;
			mahjongClass.MahjongData.Layeridx = mahjongCarrier_[i].MahjongData.Layeridx;
			
			tk2dBaseSprite sprite = go_mj.GetComponent<tk2dBaseSprite>();
			sprite.SetSprite(mahjongClass.MahjongData.Name);
			/// 飛ばす命令を送る場合は、必ず描画に先立って 牌情報クラスに牌飛ばし命令を送る必要があります。
			BSPoint mahjongPoint = mahjongCarrier_[i].MahjongData.Pos;
			// Marks the tile's 2 by 2 cells on its layer grid with its Index.
			int[,] mahjongLayer = layoutNewGrid_[mahjongClass.MahjongData.Layeridx];
			mahjongLayer[mahjongPoint.x, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
			
			mahjongClass.ParentObject = go_mj;
			mahjongGameObjectList_.Add(go_mj);
			
			
			i++;
		}
	}
	
}
