/*
 * Shows a layout's tile objects. For the layout with unique index 0 it first clears what is
 * displayed and plays the start effect on each tile; for any other layout it only activates the
 * tiles. It then resets the layout's touch state.
 */
using UnityEngine;
public class LayoutSwitchStageMahjongDrawController : AbstractMahjongDraw
{
    public LayoutSwitchStageMahjongDrawController()
    {
    }

    /// <summary>
    /// 麻雀牌オブジェクトの作成
    /// </summary>
    public override void mahjongListDraw(AbstractMahjongListController mahjongList)
    {
        //唯一、ユニークレイアウトインデックスの状態が０番目であれば、すでに舞台に出ているモノを全て破棄
        if (mahjongList.UniqueLayoutIndex == 0)
        {
            clearMahjongDisplay(false);
        }
        // Grid and object list are taken from the layout itself, so this controller works on the
        // layout's own lists.
        layoutNewGrid_ = mahjongList.LayoutGrid;
        mahjongGameObjectList_ = mahjongList.MahjongGameObjects;
        
        for (int i = 0; i < mahjongGameObjectList_.Count; i++)
        {
            GameObject go_obj = mahjongGameObjectList_[i];
            //牌を実際に表示する。
            go_obj.SetActive(true);
            //ステージ開始時のみ使う「きら！」
            if (mahjongList.UniqueLayoutIndex == 0)
            {
                // Only layout 0 gets this start effect, so switching to another layout shows its
                // tiles without it.
                questStartEffectMahjongScreening(go_obj);
            }


        }
        //牌の状況を更新する。
        mahjongList.resetTouchState();
    }
}
