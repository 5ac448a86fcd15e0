/*
 * Keeps one boss-stage layout's tile objects and grid, and removes tiles either singly
 * (layoutSingleGridWorks) or as a matched pair (layoutGridWorks). touchDataWorks, which
 * ZoneFourBossStageController.layoutWork calls right after layoutGridWorks, then recomputes
 * touchability and the pair count on the updated grid. When the count reaches zero, the timer is
 * stopped and the clear or no-more-moves event is raised, depending on whether tiles remain. A
 * 148/148 pair suppresses the resource save and fetch events for that one touchDataWorks call.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZoneFourBossStageMahjongList : AbstractMahjongListController
{

    /// <summary>
    /// Raised by a 148/148 pair in layoutGridWorks and cleared by the next touchDataWorks call.
    /// </summary>
    private bool isLichBox;

    // イベントを定義.
    public override event ClearLayoutMahjongEventHandler ClearEvent;
    public override event NoMoreMoveEventHandler NoMoreEvent;
    public override event DestroyMahjongEventHandler DestroyMahjongEvent;
    public override event ResourcesSaveEventHandler ResourcesSaveEvent;
    public override event GetResourcesEventHandler GetResourcesEvent;

    // MahjongGameObject ドロップ後のGameObject を入力する.
    public override void setMahjongGameObjects(List<GameObject> list, List<int[,]> grid)
    {
        BS.log("<color=red> setMahjongGameObjects call!!!! </color>");
        // Replaced tiles are destroyed before the new list is stored. Renaming them marks them in
        // the scene until Unity removes them at the end of the frame.
        for (int i = 0; i < mahjongGameObjects_.Count; i++) {
            GameObject ob = mahjongGameObjects_ [i] ;
            if (ob != null) {
                ob.name = "destroy " + i;
                UnityEngine.Object.Destroy(ob);
            }
        }
        mahjongGameObjects_ = null;
        layoutGrid_ = null;
        mahjongGameObjects_ = list;      
        layoutGrid_ = grid;
    }

    /// <summary>
    /// Removes one tile instead of a pair, using the same steps layoutGridWorks applies to each
    /// tile: event, grid, then data. It never sets isLichBox and does not recompute touchability.
    /// </summary>
    public override void layoutSingleGridWorks(AdvanceMahjongClass mahjong) {
        BS.log("<color=yellow>  mahjong.MahjongData.Index " + mahjong.MahjongData.Index + "</color>");
        DestroyMahjongEvent(mahjong.MahjongData.Index);
        //不透明色のものだけを削除する.
        mahjongRemovedGridWork( mahjong );
        removeCurrentMahjonDataWorks(mahjong);
    }

    public override void layoutGridWorks(AdvanceMahjongClass firstMahjong , AdvanceMahjongClass secondMahjong) {
        if(firstMahjong.MahjongData.Index == 148 && 
           secondMahjong.MahjongData.Index == 148)
        {
            isLichBox = true;
        }

        // Counts pair removals for the debug log before the removal steps run.
        debug_log_TurnCount_ ++;
        debug_log_messageInputer("layoutGridWorks() Call");
        DestroyMahjongEvent(firstMahjong.MahjongData.Index);
        //不透明色のものだけを削除する.
        mahjongRemovedGridWork( firstMahjong );
        mahjongRemovedGridWork( secondMahjong );
        removeCurrentMahjonDataWorks(firstMahjong);
        removeCurrentMahjonDataWorks(secondMahjong);
    }

    // タッチ後データの処理を行う.
    public override void touchDataWorks()
    {
        // タッチできるか判断する.MahjongState
        //判定したら状態を変更する.
        mahjongEnableToTouch();

        // Every pair except the lich box pair saves and fetches resources, and the flag is reset
        // here so the skip lasts one call.
        if(!isLichBox)
        {
            ResourcesSaveEvent();
            GetResourcesEvent();
        }
        else
        {
            isLichBox = false;
        }

        //-------------------------
        // タッチ後麻雀牌ペアを調べ
        // 可変長配列に値を保存する.
        currentMahjongPairsDic_ = null;
        currentMahjongPairsDic_ = getNumberOfPairs();
        //-------------------------
        // クリアならクリアイベントを投げる.
        if ( currentMahjongPairsCount_ == 0 ) {           
            //ペア数がclearだったら、更にまだ牌が残っていればNoイベントを投げる.
            if ( mahjongGameObjects_.Count == 0) {
                isThisLayoutComplete_ = true;
                go_GameObject_.SendMessage("UIRequestStopTimer" ,SendMessageOptions.DontRequireReceiver);
                ClearEvent( uniqueLayoutIndex_);
            } else {
                go_GameObject_.SendMessage("UIRequestStopTimer" , SendMessageOptions.DontRequireReceiver);
                NoMoreEvent( uniqueLayoutIndex_ );
            }
        }
    }

}
