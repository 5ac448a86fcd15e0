/*
 * Builds every board layout of the goblin stage. For each layout index it loads grid and tile
 * data, shuffles the tiles and draws them through a temporary draw component on a scratch object.
 * It then wraps the result in a GoblineStageMahjongList whose events go to the base class
 * handlers, and stores it under a running key. After the loop, layout 0 becomes current, all
 * clone-tagged objects and the scratch object are destroyed, and observers are notified.
 * RD_randomMahjongWork does the same through GoblineStageRandomCreateMahjong and skips layouts
 * whose creation fails.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

/// <summary>
/// 麻雀ゴブリン対応したDataController
/// </summary>
public class GoblineStageDataController : AbstractStageDataController
{
    /// <summary>
    /// Each loop pass replaces this list, so with several layouts only the pair groups of the last
    /// layout built are kept.
    /// </summary>
    private List<List<AdvanceMahjongClass>> goblinePairList_;


    public GoblineStageDataController(int shuffle, List<int> layList)
    {
        currentShuffleIndex_ = shuffle;
        currentLayoutIndexList_ = new List<int>();
        // The caller's list itself is stored, not a copy, so later changes made by the caller show
        // up here.
        currentLayoutIndexList_ = layList;
    }

    public override void makeRandomMahjongStage()
    {
        randomMahjongWork();
    }

    public List<List<AdvanceMahjongClass>> GoblinePairList
    {
        get
        {
            return goblinePairList_;
        }
    }

    /// <summary>
    /// ゴブリンその２
    /// </summary>
    public override void randomMahjongWork()
    {
        // Running key for mahjongDataList_ and mahjongLayoutComplete_, also given to initData.
        // With layouts {5, 9} the keys are 0 and 1, in list order.
        int dictionaryCount = 0;
        GameObject go_DrawObj = new GameObject("go_CreateDrawObj");
        foreach (int itemIndex in currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass jsonLoadClass = new JSONMahjongObjectLoadClass();
            List<int[,]> layoutGridList = jsonLoadClass.jsonGridDataLoad(itemIndex);//グリッドの通し番号
            List<AdvanceMahjongClass> layoutMahjongList = jsonLoadClass.jsonMahjongDataLoad(itemIndex);//使用する麻雀牌のリスト
            //シャッフルする
            List<AdvanceMahjongClass> mahjongCarrier = jsonLoadClass.makeShuffleMahjongData(itemIndex, layoutMahjongList);

            // The grid used for drawing is read from NewGrid after the shuffle, not taken from the
            // earlier grid load.
            List<int[,]> grids = jsonLoadClass.NewGrid;
            //ゴブリンの表示用リストを作る
            goblinePairList_ = jsonLoadClass.makeGoblinePairList(mahjongCarrier);

            //牌を召喚する。
            AbstractMahjongDraw dDrawController = (AbstractMahjongDraw)go_DrawObj.AddComponent("CreateMahjongDrawData");
            dDrawController.initDrawController(grids, mahjongCarrier);
            dDrawController.mahjongDraw();
            List<GameObject> MahjongGameObjL = dDrawController.MahjongGameObjectList;
            AbstractMahjongListController dataMahjongList = new GoblineStageMahjongList();
            // The objects drawn for this layout and the shuffled carrier are handed to the list
            // controller, which then owns them as this layout's data.
            dataMahjongList.initData(dictionaryCount, grids, MahjongGameObjL, mahjongCarrier);
            //各レイアウトされたデータをひとつのまとまりとして認識している
            dataMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
            dataMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
            dataMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
            dataMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
            dataMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);
            // Dictionary.Add throws on an existing key, so both dictionaries must not yet hold
            // this key when the method runs.
            mahjongDataList_.Add(dictionaryCount, dataMahjongList);
            mahjongLayoutComplete_.Add(dictionaryCount, false);
            dictionaryCount++;
        }
        currentLayoutIndex_ = 0;
        // With an empty layout list key 0 is never added, and this lookup throws
        // KeyNotFoundException.
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        // Finds every active object in the scene carrying this tag, not only those made in this
        // call, and destroys them.
        GameObject[] cloneMahjongAll = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach (GameObject cloneMahjong in cloneMahjongAll)
        {
            UnityEngine.Object.Destroy(cloneMahjong);
        }
        UnityEngine.Object.Destroy(go_DrawObj);

        // Observers are notified only after currentMahjongData_ points to layout 0.
        notifyObservers();
    }

    /// <summary>
    /// ゴブリンその１
    /// </summary>
    public void RD_randomMahjongWork()
    {
        int dictionaryCount = 0;
        GameObject go_DrawObj = new GameObject("go_CreateDrawObj");
        foreach (int itemIndex in currentLayoutIndexList_)
        {
            // Unlike randomMahjongWork, creation here takes the stored shuffle index together with
            // the layout index.
            GoblineStageRandomCreateMahjong carrierData = new GoblineStageRandomCreateMahjong(itemIndex, currentShuffleIndex_);
            // The pair list is taken before createMahjongStageLoop runs, so it is replaced even
            // for a layout that then fails.
            goblinePairList_ = carrierData.GoblinePairList;
            // A failed layout gets no entry, and the next one takes its key. Keys therefore have no
            // gaps, and one layout must succeed because key 0 is read below.
            if (carrierData.createMahjongStageLoop())
            {
                List<int[,]> grids = carrierData.LayoutGrid;
                List<AdvanceMahjongClass> mahjongCarrier = carrierData.MahjongCarrier;
                //牌を召喚する。
                AbstractMahjongDraw dDrawController = (AbstractMahjongDraw)go_DrawObj.AddComponent("CreateMahjongDrawData");
                dDrawController.initDrawController(grids, mahjongCarrier);
                dDrawController.mahjongDraw();
                List<GameObject> MahjongGameObjL = dDrawController.MahjongGameObjectList;
                //最初の情報登録
                AbstractMahjongListController dataMahjongList = new GoblineStageMahjongList();
                dataMahjongList.initData(dictionaryCount, grids, MahjongGameObjL, mahjongCarrier);
                //各レイアウトされたデータをひとつのまとまりとして認識している
                dataMahjongList.ClearEvent += new ClearLayoutMahjongEventHandler(clearLayoutMahjongEventHandler);
                dataMahjongList.NoMoreEvent += new NoMoreMoveEventHandler(noMoreMoveEventHandler);
                dataMahjongList.DestroyMahjongEvent += new DestroyMahjongEventHandler(destroyMahjongEventHandler);
                dataMahjongList.ResourcesSaveEvent += new ResourcesSaveEventHandler(resourcesSaveEventHandler);
                dataMahjongList.GetResourcesEvent += new GetResourcesEventHandler(getResourcesEventHandler);
                mahjongDataList_.Add(dictionaryCount, dataMahjongList);
                mahjongLayoutComplete_.Add(dictionaryCount, false);
                dictionaryCount++;
            }
        }
        //グリッド情報の初期化
        currentLayoutIndex_ = 0;
        currentMahjongData_ = mahjongDataList_[currentLayoutIndex_];
        //余分な牌削除
        GameObject[] cloneMahjongAll = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach (GameObject cloneMahjong in cloneMahjongAll)
        {
            UnityEngine.Object.Destroy(cloneMahjong);
        }
        UnityEngine.Object.Destroy(go_DrawObj);

        //最初に通知作動
        notifyObservers();
    }
}
