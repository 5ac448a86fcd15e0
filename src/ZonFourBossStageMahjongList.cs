/*
 * Holds one boss-stage layout's tile objects and grid, and processes each matched pair.
 * layoutGridWorks removes both tiles from the grid and the tile data, then touchDataWorks
 * recomputes which tiles can be touched and counts the remaining pairs. When no pair is left, it
 * stops the timer through go_GameObject_ and raises the clear event if no tiles remain, or the
 * no-more-moves event if some do. A pair of two index-148 tiles sets a flag that makes the
 * following touchDataWorks skip the resource events once.
 */
using UnityEngine;
using System.Collections.Generic;

public class ZonFourBossStageMahjongList : AbstractMahjongListController {

    /// <summary>
    /// Set by layoutGridWorks for a 148/148 pair and cleared by the next touchDataWorks call.
    /// </summary>
    private bool isLichBox;

    public override event ClearLayoutMahjongEventHandler ClearEvent;
    public override event NoMoreMoveEventHandler NoMoreEvent;
    public override event DestroyMahjongEventHandler DestroyMahjongEvent;
    public override event ResourcesSaveEventHandler ResourcesSaveEvent;
    public override event GetResourcesEventHandler GetResourcesEvent;

    // MahjongGameObject ドロップ後のGameObject を入力する.
    public override void setMahjongGameObjects(List<GameObject> list, List<int[,]> grid) {
        BS.log("<color=red> setMahjongGameObjects call!!!! </color>");
        // Old objects are destroyed before the new list is taken, so replaced tiles leave the
        // scene. Each is renamed first, because Unity only removes a destroyed object at the end
        // of the frame.
        for (int i = 0; i < mahjongGameObjects_.Count; i++) {
            GameObject ob = mahjongGameObjects_[i];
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

    public override void layoutGridWorks(AdvanceMahjongClass firstMahjong , AdvanceMahjongClass secondMahjong) {
        if(firstMahjong.MahjongData.Index == 148 && 
           secondMahjong.MahjongData.Index == 148)
        {
            isLichBox = true;
        }

        // Only the first tile's index is reported, once per pair.
        DestroyMahjongEvent(firstMahjong.MahjongData.Index);
        //不透明色のものだけを削除する.
        mahjongRemovedGridWork( firstMahjong );
        mahjongRemovedGridWork( secondMahjong );
        removeCurrentMahjonDataWorks(firstMahjong);
        removeCurrentMahjonDataWorks(secondMahjong);
    }

    // タッチ後データの処理を行う.
    public override void touchDataWorks() {
        // タッチできるか判断する.MahjongState
        //判定したら状態を変更する.
        mahjongEnableToTouch();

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
        if (currentMahjongPairsCount_ == 0) {           
            if ( mahjongGameObjects_.Count == 0) {
                isThisLayoutComplete_ = true;
                go_GameObject_.SendMessage("UIRequestStopTimer", SendMessageOptions.DontRequireReceiver);
                ClearEvent( uniqueLayoutIndex_ );

            } else {
                //ペア数がclearだったら、更にまだ牌が残っていれば、
                //Noイベントを投げる.
				go_GameObject_.SendMessage("UIRequestStopTimer", SendMessageOptions.DontRequireReceiver);
                NoMoreEvent( uniqueLayoutIndex_ );
            }
		}
    }

}
