/*
 * Draws every tile in mahjongCarrier_ with its prefixed face sprite, removes its BoxCollider,
 * marks its four grid cells and adds it to the object list. Besides Index and Name it fills
 * OriginMahjongIndex and OriginMahjongName with the same values. initDrawController must run
 * first; reInitDrawController prepares data for resotreStageMahjong, which does not set the Origin
 * fields.
 */
using UnityEngine;
using System.Collections.Generic;

public class CreateMahjongDrawData : AbstractMahjongDraw
{
	public override void initDrawController(List<int[,]> data,
	                                        List<AdvanceMahjongClass> mahjongCarrier)
	{
		mahjongGameObjectList_ = new List<GameObject>();
		// 牌情報クラスを保存
		mahjongCarrier_ = mahjongCarrier;
		
		layoutNewGrid_ = null;
		// レイアウト情報を保存
		layoutNewGrid_ = data;
	}
	
	public override void reInitDrawController(List<int[,]> data,
	                                          List<AdvanceMahjongDataClass> mahjongCarrier )
	{
		mahjongGameObjectList_ = new List<GameObject>();
		// 牌情報クラスを保存
		mahjongCarrier_ = null;
		mahjongDataCarrier_ = mahjongCarrier;
		layoutNewGrid_ = null;
		// レイアウト情報を保存
		layoutNewGrid_ = data;
		// Zeroes the newly given grids in place, so cells from an earlier layout do not stay
		// filled.
		clearGridData();
	}
	
	
	public override void mahjongDraw()
	{
		clearMahjongDisplay(false);
		
		int mahjong_idx = 1;
		foreach(AdvanceMahjongClass mahjong in mahjongCarrier_)
		{
			GameObject go_mj = prefabsOrderSetting(mahjong, true);
			BoxCollider mjcollider = go_mj.GetComponent<BoxCollider>();
			
			// Removing a component with Destroy takes effect at the end of the frame.
			Destroy(mjcollider);

			go_mj.name = "CreateMahjongDrawData " + mahjong_idx++;
			AdvanceMahjongClass mahjongClass = go_mj.GetComponent<AdvanceMahjongClass>();
			if(mahjongClass.MahjongData == null)
				mahjongClass.MahjongData = new AdvanceMahjongDataClass();
			
			mahjongClass.MahjongData.Index = mahjong.MahjongData.Index;
			// The Origin fields get a second copy of the draw-time index and prefixed name, kept
			// apart from Index and Name.
			mahjongClass.MahjongData.OriginMahjongIndex = mahjong.MahjongData.Index;
			string mahjongName = "BS_ZALVANO_" + mahjong.MahjongData.Name;
			mahjongClass.MahjongData.Name = mahjongName;
			mahjongClass.MahjongData.OriginMahjongName = mahjongName;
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
