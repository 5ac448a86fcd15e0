/*
 * Shows a board's stored tile objects by reactivating them. Only board 0 first clears the display
 * and plays the quest-start effect on each tile; every board then resets its touch state.
 */
using UnityEngine;

public class NewZoneFiveBossStageMahjongDrawController : AbstractMahjongDraw
{

    public NewZoneFiveBossStageMahjongDrawController()
    {

    }

    public override void mahjongListDraw(AbstractMahjongListController mahjongList)
    {
        if( mahjongList.UniqueLayoutIndex == 0 )	clearMahjongDisplay(false);

        layoutNewGrid_ = mahjongList.LayoutGrid;
        mahjongGameObjectList_ = mahjongList.MahjongGameObjects;

        for( int i=0; i<mahjongGameObjectList_.Count; i++ )
        {
            GameObject drawMahjongGameObject = mahjongGameObjectList_[i];
            drawMahjongGameObject.SetActive(true);

            if( mahjongList.UniqueLayoutIndex == 0 )	questStartEffectMahjongScreening(drawMahjongGameObject);
        }

        mahjongList.resetTouchState();
    }

}
