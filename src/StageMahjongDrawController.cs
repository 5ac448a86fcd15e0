/*
 * Takes the grids and objects already built by a list controller, by reference, shows each object
 * with the blank sprite and then resets the list's touch state.
 */
using UnityEngine;

public class StageMahjongDrawController : AbstractMahjongDraw
{
	/// <summary>
	/// 麻雀内容の描画をおこない、それからタッチクリアまで演出を行う
	/// </summary>
	/// <param name='mahjongList'>
	/// Mahjong list.
	/// </param>
	public override void mahjongListDraw(AbstractMahjongListController mahjongList)
	{
		clearMahjongDisplay(false);
		
		layoutNewGrid_ = mahjongList.LayoutGrid;
		mahjongGameObjectList_ = mahjongList.MahjongGameObjects;
		
		foreach(GameObject goMahjong in mahjongGameObjectList_)
		{
			goMahjong.SetActive(true);
			questStartEffectMahjongScreening(goMahjong);
		}
		mahjongList.resetTouchState();
	}
}
