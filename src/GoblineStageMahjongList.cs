/*
 * Per-layout tile list for the goblin stage. When a pair is removed, layoutGridWorks flags it as a
 * goblin pair if both tiles carry index 146, the index GoblineSummonsSkill gives its goblin tiles.
 * It then raises the destroy event and updates grid and current data. touchDataWorks then
 * re-enables touch and raises the resource events only for a non-goblin pair. It recounts pairs,
 * and with none left stops the timer and raises either the clear or the no-more-moves event.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GoblineStageMahjongList : AbstractMahjongListController
{
    /// <summary>
    /// ゴブリンかどうか？
    /// </summary>
    private bool isGobline;
    public GoblineStageMahjongList()
    {
       

    }

    public override event ClearLayoutMahjongEventHandler ClearEvent;

    public override event NoMoreMoveEventHandler NoMoreEvent;

    public override event DestroyMahjongEventHandler DestroyMahjongEvent;

    public override event ResourcesSaveEventHandler ResourcesSaveEvent;

    public override event GetResourcesEventHandler GetResourcesEvent;

    /// <summary>
    /// マージャンオブジェクトのリストの取得
    /// </summary>
    public override void setMahjongGameObjects(List<GameObject> list, List<int[,]> grid)
    {
        BS.log("<color=red> setMahjongGameObjects call!!!! </color>");
        //マージャンオブジェクトに何かある場合の削除 
        for (int i = 0; i < mahjongGameObjects_.Count; i++)
        {
            GameObject go_Destroy = mahjongGameObjects_[i];
            if (go_Destroy != null)
            {
                go_Destroy.name = "destroy " + i;
                UnityEngine.Object.Destroy(go_Destroy);

            }
        }
        mahjongGameObjects_ = null;
        layoutGrid_ = null;
        mahjongGameObjects_ = list;
        layoutGrid_ = grid;
       
    }

    public override void layoutGridWorks(AdvanceMahjongClass firstMahjong, AdvanceMahjongClass secondMahjong)
    {

        // Both tiles must carry 146; a pair with only one such tile counts as an ordinary pair.
        if(firstMahjong.MahjongData.Index == 146 && secondMahjong.MahjongData.Index == 146)
        {
            isGobline = true;
        }
        // Events are invoked directly, so a subscriber must be attached first; the data
        // controllers attach them right after initData.
        DestroyMahjongEvent(firstMahjong.MahjongData.Index);
        mahjongRemovedGridWork(firstMahjong);
        mahjongRemovedGridWork(secondMahjong);
        removeCurrentMahjonDataWorks(firstMahjong);
        removeCurrentMahjonDataWorks(secondMahjong);

    }
    /// <summary>
    /// 牌の開放
    /// </summary>
    public override void touchDataWorks()
    {
        mahjongEnableToTouch();

        //ゴブリンではなければ、報酬が手に入る。
        if (!isGobline)
        {
            ResourcesSaveEvent();
            GetResourcesEvent();
        }
        else
        {
            // The flag is cleared after one use, so the next pair is judged afresh.
            isGobline = false;
        }

        currentMahjongPairsDic_ = null;
        currentMahjongPairsDic_ = getNumberOfPairs();

        // The check reads the count field after the recount above.
        if (currentMahjongPairsCount_ == 0)
        {
            // No pairs and no tiles left means the layout is cleared; no pairs with tiles still
            // left means no move is possible.
            if (mahjongGameObjects_.Count == 0)
            {
                //このレイアウトのクリア成功
                isThisLayoutComplete_ = true;
                go_GameObject_.SendMessage("UIRequestStopTimer", SendMessageOptions.DontRequireReceiver);
                ClearEvent(uniqueLayoutIndex_);

            }
            else// 任意で牌を開放しても私が牌がある場合
            {
                go_GameObject_.SendMessage("UIRequestStopTimer", SendMessageOptions.DontRequireReceiver);
               
                NoMoreEvent(uniqueLayoutIndex_);

            }
        }

    }

}
