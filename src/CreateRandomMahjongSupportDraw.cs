/*
 * Draw step used while a random stage is built: for each tile in mahjongCarrier_ it gets a
 * GameObject from prefabsOrderSetting. It copies index, position, unique id and layer onto that
 * object's AdvanceMahjongClass, sets its sprite, writes the index into layoutNewGrid_ and collects
 * the object. The grid filled here is the one checkMahjongState later reads.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class CreateRandomMahjongSupportDraw : AbstractMahjongDraw {

	public CreateRandomMahjongSupportDraw():base()
	{
		
	}
	
	public override void mahjongDraw ()
	{
		 
		int containIndex = 0;

		// Replaced on every call, so objects from an earlier draw are not kept in the list.
		mahjongGameObjectList_ = new List<GameObject>();



		foreach( AdvanceMahjongClass mahjongInfo in mahjongCarrier_)
		{
			GameObject item = prefabsOrderSetting(mahjongInfo, false);
			AdvanceMahjongClass mahjongBase = item.GetComponent<AdvanceMahjongClass>();



			if(mahjongBase.MahjongData == null)
			{
				mahjongBase.MahjongData = new AdvanceMahjongDataClass();
			}





			item.tag = "CreateCloneMahjongPrefabsTag";

			mahjongBase.MahjongData.Index = mahjongInfo.MahjongData.Index;
			// The sprite name is "BS_ZALVANO_" followed by the tile Name.
			string spriteName = "BS_ZALVANO_" + mahjongInfo.MahjongData.Name;
			mahjongBase.MahjongData.Pos = mahjongInfo.MahjongData.Pos;
			mahjongBase.MahjongData.UniqueIndex = mahjongInfo.MahjongData.UniqueIndex;
			mahjongBase.MahjongData.Layeridx = mahjongInfo.MahjongData.Layeridx;

#region 스플라이 스프라이트 셋팅
			tk2dBaseSprite sprite = item.GetComponent<tk2dBaseSprite>();

			sprite.SetSprite(spriteName);
#endregion




			BSPoint t = mahjongInfo.MahjongData.Pos;
 
			int[,] temp = layoutNewGrid_[mahjongBase.MahjongData.Layeridx];
			
			// The tile fills cells (x,y), (x+1,y), (x,y+1) and (x+1,y+1) of its layer.
			temp[t.x , t.y] = mahjongBase.MahjongData.Index;
			temp[t.x + 1, t.y] = mahjongBase.MahjongData.Index;
			temp [t.x, t.y + 1] = mahjongBase.MahjongData.Index;
			temp [t.x + 1, t.y + 1] = mahjongBase.MahjongData.Index;

			mahjongBase.ParentObject = item;

			mahjongGameObjectList_.Add(item);

		}
 
	}

}
