/*
 * Draws each tile in mahjongCarrier_ with its prefixed face sprite, keeps its collider and name
 * from the prefab, marks its four grid cells and collects it. It does not override
 * reInitDrawController, so the base version, which does nothing, applies; initDrawController must
 * run before mahjongDraw to set the carrier and create the object list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LayoutSwitchCreateMahjongDrawData : AbstractMahjongDraw
{
	
	public override void initDrawController(List<int[,]> data,
	                                       List<AdvanceMahjongClass> mahjongCarrier )
	{
		mahjongGameObjectList_ = new List<GameObject>();
		// 牌情報クラスを保存
		mahjongCarrier_ = mahjongCarrier;
		
		layoutNewGrid_ = null;
		// レイアウト情報を保存
		layoutNewGrid_ = data;
	}
	
	public override void mahjongDraw()
	{
		clearMahjongDisplay(false);
		
		// Iterates the carrier from initDrawController; each built object gets its own copy of the
		// source data fields.
		foreach(AdvanceMahjongClass mahjong in mahjongCarrier_)
		{
			GameObject go_mj = prefabsOrderSetting(mahjong, true);
			AdvanceMahjongClass mahjongClass = go_mj.GetComponent<AdvanceMahjongClass>();
			if(mahjongClass.MahjongData == null)
				mahjongClass.MahjongData = new AdvanceMahjongDataClass();
			
			mahjongClass.MahjongData.Index = mahjong.MahjongData.Index;
			string mahjongName = "BS_ZALVANO_" + mahjong.MahjongData.Name;
			mahjongClass.MahjongData.Name = mahjongName;
			mahjongClass.MahjongData.Pos = mahjong.MahjongData.Pos;
			mahjongClass.MahjongData.UniqueIndex = mahjong.MahjongData.UniqueIndex;
			mahjongClass.MahjongData.Layeridx = mahjong.MahjongData.Layeridx;
			
			tk2dBaseSprite sprite = go_mj.GetComponent<tk2dBaseSprite>();
			sprite.SetSprite(mahjongClass.MahjongData.Name);
			
			BSPoint mahjongPoint = mahjong.MahjongData.Pos;
			// Marks the tile's 2 by 2 cells on its layer grid with its Index.
			int[,] mahjongLayer = layoutNewGrid_[mahjongClass.MahjongData.Layeridx];
			mahjongLayer[mahjongPoint.x, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
			
			mahjongClass.ParentObject = go_mj;
			mahjongGameObjectList_.Add(go_mj);
		}
	}
}
