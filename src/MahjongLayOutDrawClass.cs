/*
 * Lays out mahjong tiles on a stack of layer grids and creates their Unity scene objects. Each
 * layer is an int[,] indexed [column, row] in which -1 marks a free cell. Placing a tile writes
 * its type index into the 2x2 block anchored at that cell. One path fills free cells in layer,
 * row, column order from a shuffle list read through the shared cursor sCount, either directly or
 * with a stacking test that queues and retries tiles. Another path takes tiles that already carry
 * a layer and position and builds sprite objects from them. Every path needs a grid list assigned
 * first, and it writes into that list in place.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class MahjongLayOutDrawClass : MonoBehaviour
{
    private const int CON_LAYOUT_GRID_WIDTH	    = 24;
    /// <summary>
    /// The 10 here also enters the sorting order of each tile's round frame in the sprite methods.
    /// There it puts the frame one step above the face, whose formula adds 9 instead.
    /// </summary>
    private const int CON_LAYOUT_GRID_HEIGHT	= 10;

    /// <summary>
    /// Origin of the layout in the parent panel's local space: column 0 starts at x = 36 and row 0
    /// hangs from y = 500, and rows go downward as y falls.
    /// </summary>
    private const int CON_LAYOUT_START_X        = 36;
    private const int CON_LAYOUT_START_Y	    = 500;

    private const int CON_MAHJONG_WIDTH         = 80;
    /// <summary>
    /// Only the height of the full tile size is read: every computed y is lowered by 96 after the
    /// grid and layer offsets are applied.
    /// </summary>
    private const int CON_MAHJONG_HEIGHT        = 96;
    /// <summary>
    /// A tile covers two grid cells in each direction, so one cell is half a tile, 40 by 48.
    /// Anchors two columns apart land 80 units apart, the full tile width, while anchors one column
    /// apart overlap by half a tile.
    /// </summary>
    private const int CON_MAHJONG_G_WIDTH       = 40;
    private const int CON_MAHJONG_G_HEIGHT      = 48;

    /// <summary>
    /// Per layer, tiles shift 14 units up and 6 units left; on layer 3 that is 42 up and 18 left.
    /// </summary>
    private const int CON_LAYER_ADD_HEIGHT      = 14;
    private const int CON_LAYER_MiNUS_WIDTH     = 6;

    /// <summary>
    /// Layer grids, one int[,] per layer, indexed [column, row]. The list and its arrays are the
    /// caller's own objects and are not copied, so every placement here also changes the caller's
    /// data.
    /// </summary>
    private List<int[,]> layoutNewGrid_;
    /// <summary>
    /// Separate array copies of the grids, made by initAdvancePreview before any placement. The
    /// advance preview paths then write the same tile indices into both sets.
    /// </summary>
    private List<int[,]> testlayoutNewGrid_;

    /// <summary>
    /// Tiles recorded by the drawing, preview and restore methods, in creation order.
    /// getMahjongList hands out this list object itself.
    /// </summary>
    private List<AdvanceMahjongClass> inGameMahjongList_;
    /// <summary>
    /// Clones of each tile placed during the advance preview, taken at the moment of placement.
    /// AdvancedDrawMahjong builds scene objects from this list, so it can only run after
    /// initAdvancePreview has filled it.
    /// </summary>
    private List<AdvanceMahjongClass> backUpMahjongList_;

    /// <summary>
    /// The advance preview tiles themselves, in placement order, exposed through MahjongList.
    /// </summary>
    private List<AdvanceMahjongClass> mahjongList_;

    /// <summary>
    /// Tiles from the advance preview that failed the stacking test and are waiting for a free
    /// cell. It is created once with the instance and only shrinks through placements, so tiles
    /// left over when initAdvancePreview stops are still queued on its next call.
    /// </summary>
    private List<AdvanceMahjongClass> inGameQueueMahjongList_ = new List<AdvanceMahjongClass>();

    /// <summary>
    /// Shuffled tile types. Each free cell filled by a scan takes the entry at sCount.
    /// </summary>
    private List<ShuffleDataClass> shuffleList_;

    private Dictionary<int, int> mahjongRangeCount_ = new Dictionary<int, int>();
    public Dictionary<int, int> MahjongIndexConvertDic = new Dictionary<int, int>();

    /// <summary>
    /// Read position in shuffleList_, shared by advancePreviewMahjong, previewMahjong and
    /// drawMahjong, and never reset by any method here. A layout with more free anchor cells than
    /// shuffle entries left makes the list indexer throw.
    /// </summary>
    private int sCount;

    private int gridCount_ = 0;
    /// <summary>
    /// Starts at 1 and rises by one for each object made by the setPair methods and
    /// resotreStageMahjong, so after four tiles on a fresh instance it reads 5.
    /// startHurricaneShotOutputs leaves it unchanged.
    /// </summary>
    private int gundamCount_ = 1;

    /// <summary>
    /// Holds the scene objects from the most recent sprite-building call only, because each such
    /// call starts a new list instead of adding to the old one.
    /// </summary>
    public List<GameObject> InGameMahjongGameObjectList;

    /// <summary>
    /// Returns the copied grids built by initAdvancePreview; null until that method has run.
    /// </summary>
    public List<int[,]> TestLayoutNewGrid
    {
        get
        {
            return testlayoutNewGrid_;
        }
    }

    /// <summary>
    /// Null until initAdvancePreview has run. It holds the same tile objects whose clones sit in
    /// backUpMahjongList_.
    /// </summary>
    public List<AdvanceMahjongClass> MahjongList
    {
        get
        {
            return mahjongList_;
        }
    }

    /// <summary>
    /// Prepares for the sprite-building methods: a fresh in-game tile list, plus the grid list they
    /// write tile indices into. The grids are kept by reference.
    /// </summary>
    public void initDrawController(List<int[,]> data)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        layoutNewGrid_ = null;
        layoutNewGrid_ = data;
    }

    /// <summary>
    /// The setter lets outside code replace the running count that the drawing methods increment.
    /// </summary>
    public int GundamCount
    {
        get
        {
            return gundamCount_;
        }
        set
        {
            gundamCount_ = value;
        }
    }

    /// <summary>
    /// Creates one scene tile per carrier entry, using the carrier's own layer and position. The
    /// sprite name is built by adding the BS_ZALVANO_ prefix to the carrier name.
    /// InGameMahjongGameObjectList is replaced on every call, while inGameMahjongList_ keeps
    /// growing, so initDrawController must have run first.
    /// </summary>
    public void setPairATimeAndOutputsMahjong(List<AdvanceMahjongClass> mahjongCarrier)
    {
        int zindex = 0;

        // The list is replaced, not cleared, so a caller holding the earlier list keeps its
        // objects.
        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tmp in mahjongCarrier)
        {
            // The carrier supplies the layer and cell. The layer index picks the grid, the colors
            // and the offsets below, and must be smaller than the number of grids.
            int idx = tmp.MahjongData.Layeridx;
            BSPoint point = tmp.MahjongData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            // Example for layer 1, cell (2, 3): x = 36 + 40*2 - 6 = 110, and y = 500 - 48*3 + 14 -
            // 96 = 274.
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;

            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            // Sorting order rises with x + y inside a layer, so tiles further right or lower draw
            // over their upper-left neighbours. Each layer adds 120, so it draws over the layer
            // below as long as x + y stays under 117. For layer 1, cell (2, 3) the face gets 134,
            // the round frame 135, the background 133 and the side 132.
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            // Layers share three color sets in a cycle of three: 0 and 3 gold, 1 and 4 silver, 2
            // and 5 blue. Any other index, including 6 and above, falls back to gold.
            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }

            // Every tile goes under the layer 0 panel whatever its layer. Stacking comes from the
            // sorting orders above, not from separate panels as in drawMahjong.
            string parentName = "B-MahjongLayer_0";
            // GameObject.Find returns null when no active object has this name, and the
            // GetComponent call here then throws.
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            // The object that receives tile clicks, looked up again for every tile.
            GameObject refGameObj = GameObject.Find("go_GameObject");

            // Every tile comes from the main asset of the same bundle. The cast gives null if that
            // asset is not a GameObject, and the component lookups below then fail.
            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            GameObject newObj = Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            // The prefab's existing data object is reused when present, so its fields are
            // overwritten here rather than starting from a fresh instance.
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();
            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            // The prefixed name is also what the new tile keeps as its Name, so code that later
            // reads MahjongData.Name sees the prefix.
            string tmpstr = "BS_ZALVANO_" + tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Name = tmpstr;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmp.MahjongData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            // The prefab must have children with these exact names, each with a tk2dBaseSprite.
            // The digit in each name follows the drawing order from the top down, and the face on
            // the root sits between the frame and the background.
            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            // Only the sorting order is set here; the background keeps whatever sprite the prefab
            // has.
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            // The face sprite sits on the root object and is chosen by the name stored just above.
            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            // Clicks go out as the message OnClickMahjong to go_GameObject, so that object is
            // expected to have a handler with this name.
            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            // The parent is set first, then local position and scale. Assigning transform.parent
            // keeps the world position and scale, so both are set again afterwards in the panel's
            // local space.
            newObj.transform.parent = layerPanel.transform;
            newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);

            // The tile's 2x2 block in its layer's grid is marked with its type index. point.x + 1
            // and point.y + 1 must still lie inside the array, so an anchor in the last column or
            // row throws.
            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            // The component on the new object is recorded, not the carrier, so later lookups reach
            // the scene tile.
            inGameMahjongList_.Add(advanceMahjongClass);

            InGameMahjongGameObjectList.Add(newObj);

            gundamCount_++;
        }

    }

    /// <summary>
    /// Same as setPairATimeAndOutputsMahjong, except the carrier name is used as the sprite name
    /// without the BS_ZALVANO_ prefix.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType2(List<AdvanceMahjongClass> mahjongCarrier)
    {
        int zindex = 0;

        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tmp in mahjongCarrier)
        {
            int idx = tmp.MahjongData.Layeridx;
            BSPoint point = tmp.MahjongData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;
            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            // Same sorting scheme as setPairATimeAndOutputsMahjong: x + y plus 120 per layer, then
            // +10 for the round frame, +9 for the face, +8 for the background and +7 for the side.
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }

            string parentName = "B-MahjongLayer_0";
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            GameObject newObj = Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();
            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            advanceMahjongClass.MahjongData.Name = tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmp.MahjongData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            newObj.transform.parent = layerPanel.transform;
            newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);

            // Only layoutNewGrid_ is written, never the test copy, so TestLayoutNewGrid does not
            // show tiles made by the sprite methods.
            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            inGameMahjongList_.Add(advanceMahjongClass);

            InGameMahjongGameObjectList.Add(newObj);

            gundamCount_++;
        }

    }

    /// <summary>
    /// Builds tiles like setPairATimeAndOutputsMahjong, with the BS_ZALVANO_ prefix on stored
    /// names, but never parents, moves or rescales the new objects. Each one therefore stays where
    /// Instantiate put it, at the scene root. The grid, the in-game list and the count are still
    /// updated.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType3(List<AdvanceMahjongClass> mahjongCarrier)
    {
        int zindex = 0;

        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tmp in mahjongCarrier)
        {
            int idx = tmp.MahjongData.Layeridx;
            BSPoint point = tmp.MahjongData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;


            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }

            string parentName = "B-MahjongLayer_0";
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            GameObject newObj = Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();
            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            // Same prefix as the first variant; setPairATimeAndOutputsMahjongType4 is the
            // unprefixed counterpart of this method.
            string tmpstr = "BS_ZALVANO_" + tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Name = tmpstr;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmp.MahjongData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            inGameMahjongList_.Add(advanceMahjongClass);
            InGameMahjongGameObjectList.Add(newObj);

            gundamCount_++;
        }

    }

    /// <summary>
    /// Unprefixed counterpart of setPairATimeAndOutputsMahjongType3. Names go in unchanged and the
    /// objects are neither parented nor positioned, while the grid, the lists and the count are
    /// updated as in the other variants.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType4(List<AdvanceMahjongClass> mahjongCarrier)
    {
        int zindex = 0;

        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tmp in mahjongCarrier)
        {
            int idx = tmp.MahjongData.Layeridx;
            BSPoint point = tmp.MahjongData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;
            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }

            string parentName = "B-MahjongLayer_0";
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            GameObject newObj = Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();

            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            advanceMahjongClass.MahjongData.Name = tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmp.MahjongData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            // Same preconditions as the other variants: the layer index is below the grid count,
            // and the anchor is at least one cell in from the right and bottom edges.
            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            inGameMahjongList_.Add(advanceMahjongClass);

            InGameMahjongGameObjectList.Add(newObj);

            gundamCount_++;
        }

    }


    /// <summary>
    /// Builds and places tiles the same way as setPairATimeAndOutputsMahjongType2, with names
    /// unchanged, but does not increase gundamCount_. Tiles made here leave GundamCount as it was.
    /// </summary>
    public void startHurricaneShotOutputs(List<AdvanceMahjongClass> mahjongCarrier)
    {
        int zindex = 0;

        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tmp in mahjongCarrier)
        {
            int idx = tmp.MahjongData.Layeridx;
            BSPoint point = tmp.MahjongData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;
            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }

            string parentName = "B-MahjongLayer_0";
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            // GameObject.Instantiate is the same static method as the bare Instantiate used in the
            // other variants, reached through the class name.
            GameObject newObj = GameObject.Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();

            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            advanceMahjongClass.MahjongData.Name = tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmp.MahjongData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            newObj.transform.parent = layerPanel.transform;
            newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);

            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            inGameMahjongList_.Add(advanceMahjongClass);

            InGameMahjongGameObjectList.Add(newObj);
        }

    }


    /// <summary>
    /// Rebuilds scene tiles from saved data records rather than from tile components. Unlike the
    /// other sprite methods, it starts a new inGameMahjongList_, so afterwards that list holds
    /// exactly the restored tiles. The grid list is not reset, and the saved positions are written
    /// onto whatever it already holds.
    /// </summary>
    public void resotreStageMahjong(List<AdvanceMahjongDataClass> data)
    {
        int zindex = 0;

        InGameMahjongGameObjectList = new List<GameObject>();
        inGameMahjongList_ = new List<AdvanceMahjongClass>();

        foreach (AdvanceMahjongDataClass tmpData in data)
        {
            int idx = tmpData.Layeridx;
            BSPoint point = tmpData.Pos;

            int layeridx = CON_LAYER_MiNUS_WIDTH * idx;//6
            int layeridx_h = CON_LAYER_ADD_HEIGHT * idx;//14

            //matrix padding
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_h;
            fixY -= CON_MAHJONG_HEIGHT;
            //bg sortingOrder fix
            int fixBGZIndex = (point.x + point.y) + (idx * 120 + 9);
            int fixBGZIndex_roundBG = (point.x + point.y) + (idx * 120 + CON_LAYOUT_GRID_HEIGHT);

            string tmpBgroundImg = null;
            string tmpFrontFaceImg = null;
            string tmptmpBlockSideImg = null;

            switch (idx)
            {
                case 0:
                case 3:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
                case 1:
                case 4:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Silver_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_2";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_2";
                    break;
                case 2:
                case 5:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Blue_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_3";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_3";
                    break;

                default:
                    tmpBgroundImg = "BS_ZALVANO_Frameeff_Gold_1";
                    tmpFrontFaceImg = "BS_ZALVANO_Block_1";
                    tmptmpBlockSideImg = "BS_ZALVANO_Blockside_1";
                    break;
            }



            string parentName = "B-MahjongLayer_0";
            UIPanel layerPanel = GameObject.Find(parentName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_MahjongPrefab_Advance_A");
            GameObject newObj = GameObject.Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
            if (advanceMahjongClass.MahjongData == null) advanceMahjongClass.MahjongData = new AdvanceMahjongDataClass();

            // Index, name and unique index are copied out of the record into the new tile's own
            // data object.
            advanceMahjongClass.MahjongData.Index = tmpData.Index;
            advanceMahjongClass.MahjongData.Name = tmpData.Name;
            advanceMahjongClass.MahjongData.Pos = tmpData.Pos;
            advanceMahjongClass.MahjongData.UniqueIndex = tmpData.UniqueIndex;
            advanceMahjongClass.MahjongData.Layeridx = idx;

            tk2dBaseSprite bgRondSp = newObj.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            bgRondSp.SortingOrder = fixBGZIndex_roundBG;
            bgRondSp.SetSprite(tmpBgroundImg);

            tk2dBaseSprite mjBgSp = newObj.transform.FindChild("1_SC_MahjongBG").GetComponent<tk2dBaseSprite>();
            mjBgSp.SortingOrder = fixBGZIndex - 1;

            tk2dBaseSprite mjBlockSp = newObj.transform.FindChild("2_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            mjBlockSp.SortingOrder = fixBGZIndex - 2;
            mjBlockSp.SetSprite(tmptmpBlockSideImg);

            tk2dBaseSprite mjSp = newObj.GetComponent<tk2dBaseSprite>();
            mjSp.SetSprite(advanceMahjongClass.MahjongData.Name);
            mjSp.SortingOrder = fixBGZIndex;

            tk2dButton orgBtn = newObj.GetComponent<tk2dButton>();
            orgBtn.targetObject = refGameObj;
            orgBtn.messageName = "OnClickMahjong";

            newObj.transform.parent = layerPanel.transform;
            newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);

            int[,] orgLayout = layoutNewGrid_[idx];
            orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

            inGameMahjongList_.Add(advanceMahjongClass);

            InGameMahjongGameObjectList.Add(newObj);

            // Restored tiles count toward GundamCount like newly drawn ones.
            gundamCount_++;
        }

    }

    /// <summary>
    /// Plans a whole layout without creating scene objects. It fills free cells from the shuffle
    /// list subject to the stacking test, keeps clones of the placed tiles for AdvancedDrawMahjong,
    /// and retries queued tiles.
    /// </summary>
    public void initAdvancePreview(List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        mahjongList_ = new List<AdvanceMahjongClass>();
        backUpMahjongList_ = new List<AdvanceMahjongClass>();

        // Kept by reference, so the caller's grids end up holding the planned tile indices.
        layoutNewGrid_ = data;

        testlayoutNewGrid_ = new List<int[,]>();

        foreach (int[,] tmp in layoutNewGrid_)
        {
            // Element-by-element copy, so later writes to the copy never reach the caller's
            // arrays. Rows run over dimension 1 and columns over dimension 0, matching the
            // [column, row] indexing.
            int[,] tmpGrid = new int[tmp.GetLength(0), tmp.GetLength(1)];

            for (int row = 0; row < tmp.GetLength(1); row++)
            {
                for (int col = 0; col < tmp.GetLength(0); col++)
                {
                    tmpGrid[col, row] = tmp[col, row];
                }
            }

            testlayoutNewGrid_.Add(tmpGrid);
        }

        // The list is kept by reference. Entries are read from the current sCount onward, which is
        // not rewound here.
        shuffleList_ = shuffleList;

        // The first pass places what it can and queues the rest. The loop below keeps running
        // until every queued tile has been placed or a pass places none.
        mahjongAdvancePreviewController();

        // While more than one tile is waiting, each full pass over the free cells goes through the
        // stacking test again. This loop ends once the queue is empty or a pass places nothing.
        while (inGameQueueMahjongList_.Count != 0)
        {
            // Count before this pass, compared at the end. Rotating a tile to the back of the
            // queue leaves the count unchanged, so only an actual placement lets the loop
            // continue.
            int queueCountBefore = inGameQueueMahjongList_.Count;

            if (inGameQueueMahjongList_.Count > 1)
            {
                mahjongAdvancePreviewQueueController();
            }
            else if (inGameQueueMahjongList_.Count == 1)
            {
                // With one tile left, the stacking test is skipped and the tile goes into the
                // first free cell found, scanning layers from 0, then rows, then columns.
                AdvanceMahjongClass mahjong = inGameQueueMahjongList_[0];

                for (int wallIdx = 0; wallIdx < layoutNewGrid_.Count; wallIdx++)
                {
                    int[,] currentLayout = layoutNewGrid_[wallIdx];

                    for (int row = 0; row < currentLayout.GetLength(1); row++)
                    {
                        for (int col = 0; col < currentLayout.GetLength(0); col++)
                        {
                            int type = currentLayout[col, row];

                            // The count check stops further placements once the single tile is
                            // placed and removed; without it, mahjong would be written into every
                            // later free cell of the scan.
                            if (type == -1 && inGameQueueMahjongList_.Count != 0)
                            {
                                BSPoint point = new BSPoint(col, row);

                                mahjong.MahjongData.Pos = point;
                                mahjong.MahjongData.Layeridx = wallIdx;

                                int[,] orgLayout = layoutNewGrid_[wallIdx];
                                orgLayout[point.x, point.y] = mahjong.MahjongData.Index;
                                orgLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                                orgLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                                orgLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                                int[,] tmpLayout = testlayoutNewGrid_[wallIdx];
                                tmpLayout[point.x, point.y] = mahjong.MahjongData.Index;
                                tmpLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                                tmpLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                                tmpLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                                // Same bookkeeping as a normal placement: the original goes into
                                // mahjongList_ and a clone into backUpMahjongList_.
                                mahjongList_.Add(mahjong);

                                AdvanceMahjongClass tmpMahjong = (AdvanceMahjongClass)mahjong.Clone();
                                backUpMahjongList_.Add(tmpMahjong);

                                inGameQueueMahjongList_.RemoveAt(0);
                            }

                        }
                    }
                }
            }

            // Example: a queue of 3 that a pass only rotates stays at 3, and the loop ends with
            // those tiles unplaced. With 1 tile and no -1 cell anywhere, the count also stays at 1
            // and the loop ends.
            if (inGameQueueMahjongList_.Count == queueCountBefore)
            {
                break;
            }
        }
    }

    /// <summary>
    /// First planning pass: every cell still -1 when reached gets a new tile from the shuffle list.
    /// A placement overwrites the three cells to the right of and below the anchor, so the scan
    /// skips them. A queued tile leaves its cell at -1, so the very next column is tried with the
    /// next shuffle entry.
    /// </summary>
    public void mahjongAdvancePreviewController()
    {
        for (int wallIdx = 0; wallIdx < layoutNewGrid_.Count; wallIdx++)
        {
            int[,] currentLayout = layoutNewGrid_[wallIdx];

            for (int row = 0; row < currentLayout.GetLength(1); row++)
            {
                for (int col = 0; col < currentLayout.GetLength(0); col++)
                {
                    int type = currentLayout[col, row];

                    if (type == -1)
                    {
                        BSPoint point = new BSPoint(col, row);

                        advancePreviewMahjong(point, wallIdx);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Retry pass for queued tiles, scanning in the same order. Each free cell is offered to
    /// whichever tile is at the front of the queue at that moment.
    /// </summary>
    public void mahjongAdvancePreviewQueueController()
    {
        for (int wallIdx = 0; wallIdx < layoutNewGrid_.Count; wallIdx++)
        {
            int[,] currentLayout = layoutNewGrid_[wallIdx];

            for (int row = 0; row < currentLayout.GetLength(1); row++)
            {
                for (int col = 0; col < currentLayout.GetLength(0); col++)
                {
                    int type = currentLayout[col, row];

                    if (type == -1)
                    {
                        BSPoint point = new BSPoint(col, row);

                        advancePreviewQueueMahjong(point, wallIdx);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Tries to put the front queued tile into one free cell. On layer 0 the tile is always placed.
    /// On higher layers, a corner count above 2 sends the tile to the back of the queue; otherwise
    /// it is placed when the four counts add up to 3 or less, and stays at the front when they add
    /// up to more.
    /// </summary>
    public void advancePreviewQueueMahjong(BSPoint point, int layeridx)
    {
        // The scan keeps calling after the queue empties, and this guard turns those calls into
        // no-ops.
        if (inGameQueueMahjongList_.Count == 0)
        {
            return;
        }

        AdvanceMahjongClass mahjong = inGameQueueMahjongList_[0];

        if (layeridx == 0)
        {
            mahjong.MahjongData.Pos = point;
            mahjong.MahjongData.Layeridx = layeridx;

            int[,] orgLayout = layoutNewGrid_[layeridx];
            orgLayout[point.x, point.y] = mahjong.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            int[,] tmpLayout = testlayoutNewGrid_[layeridx];
            tmpLayout[point.x, point.y] = mahjong.MahjongData.Index;
            tmpLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
            tmpLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
            tmpLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjongList_.Add(mahjong);

            AdvanceMahjongClass tmpMahjong = (AdvanceMahjongClass)mahjong.Clone();
            backUpMahjongList_.Add(tmpMahjong);

            inGameQueueMahjongList_.RemoveAt(0);
        }
        else
        {
            Dictionary<string, int> rangeData = checkGridRange(point, mahjong.MahjongData.Index, layeridx);

            //check four grid logic
            bool eliminate = false;

            if (rangeData["Head"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["HeadRight"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["Foot"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["FootRight"] > 2)
            {
                eliminate = true;
            }
            //end check

            if (!eliminate)
            {
                // Example: counts of 1, 1, 1 and 0 sum to 3, so the tile is placed. Counts of 2,
                // 2, 0 and 0 pass the corner test but sum to 4, so the tile stays at the front and
                // the next free cell is tried with it.
                int totalValueCount = rangeData["Head"]
                    + rangeData["HeadRight"]
                    + rangeData["Foot"]
                    + rangeData["FootRight"];

                if (totalValueCount <= 3)
                {
                    //Draw Mahjong
                    mahjong.MahjongData.Pos = point;
                    mahjong.MahjongData.Layeridx = layeridx;

                    int[,] orgLayout = layoutNewGrid_[layeridx];
                    orgLayout[point.x, point.y] = mahjong.MahjongData.Index;
                    orgLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                    orgLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                    orgLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                    int[,] tmpLayout = testlayoutNewGrid_[layeridx];
                    tmpLayout[point.x, point.y] = mahjong.MahjongData.Index;
                    tmpLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                    tmpLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                    tmpLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                    mahjongList_.Add(mahjong);

                    AdvanceMahjongClass tmpMahjong = (AdvanceMahjongClass)mahjong.Clone();
                    backUpMahjongList_.Add(tmpMahjong);

                    // Removing index 0 drops this same tile, since it was read from the front and
                    // nothing touched the queue in between.
                    inGameQueueMahjongList_.RemoveAt(0);
                }
            }
            else
            {
                // Rejected tiles rotate to the back, so the next free cell in this pass is offered
                // to the following tile.
                inGameQueueMahjongList_.RemoveAt(0);
                inGameQueueMahjongList_.Add(mahjong);
            }

        }

    }

    /// <summary>
    /// Makes one tile for a free cell and either places or queues it. The template is cloned from
    /// the AdvanceMahjongClass on go_ObjContainer, and the tile's type comes from the next shuffle
    /// entry, which is used up whether or not the tile is placed.
    /// </summary>
    public void advancePreviewMahjong(BSPoint point, int layeridx)
    {
        // GameObject.Find returns null if go_ObjContainer is absent or inactive, and GetComponent
        // then throws.
        AdvanceMahjongClass tmpMahjong = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
        AdvanceMahjongClass mahjong = (AdvanceMahjongClass)tmpMahjong.Clone();

        ShuffleDataClass tmpShuffleData = shuffleList_[sCount++];
        mahjong.MahjongData.Index = tmpShuffleData.MahjongIndex;
        mahjong.MahjongData.Name = tmpShuffleData.MahjongName;

        //layout
        if (layeridx == 0)
        {
            mahjong.MahjongData.Pos = point;
            mahjong.MahjongData.Layeridx = layeridx;

            int[,] orgLayout = layoutNewGrid_[layeridx];
            orgLayout[point.x, point.y] = mahjong.MahjongData.Index;
            orgLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
            orgLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
            orgLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            int[,] tmpLayout = testlayoutNewGrid_[layeridx];
            tmpLayout[point.x, point.y] = mahjong.MahjongData.Index;
            tmpLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
            tmpLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
            tmpLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjongList_.Add(mahjong);

            AdvanceMahjongClass tmpMahjong2 = (AdvanceMahjongClass)mahjong.Clone();
            backUpMahjongList_.Add(tmpMahjong2);
        }
        else
        {
            // The counts cover this layer and every layer below it at the tile's four cells; see
            // checkGridRange.
            Dictionary<string, int> rangeData = checkGridRange(point, mahjong.MahjongData.Index, layeridx);

            //check four grid logic
            bool eliminate = false;

            // On layer 1 only layers 1 and 0 are counted, so no corner can pass 2 and only the sum
            // limit below can hold a tile back. The corner limit can only start to reject tiles
            // from layer 2 up.
            if (rangeData["Head"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["HeadRight"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["Foot"] > 2)
            {
                eliminate = true;
            }

            if (rangeData["FootRight"] > 2)
            {
                eliminate = true;
            }
            //end check

            if (!eliminate)
            {
                int totalValueCount = rangeData["Head"]
                    + rangeData["HeadRight"]
                    + rangeData["Foot"]
                    + rangeData["FootRight"];

                if (totalValueCount <= 3)
                {
                    //Draw Mahjong
                    mahjong.MahjongData.Pos = point;
                    mahjong.MahjongData.Layeridx = layeridx;

                    int[,] orgLayout = layoutNewGrid_[layeridx];
                    orgLayout[point.x, point.y] = mahjong.MahjongData.Index;
                    orgLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                    orgLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                    orgLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                    int[,] tmpLayout = testlayoutNewGrid_[layeridx];
                    tmpLayout[point.x, point.y] = mahjong.MahjongData.Index;
                    tmpLayout[point.x + 1, point.y] = mahjong.MahjongData.Index;
                    tmpLayout[point.x, point.y + 1] = mahjong.MahjongData.Index;
                    tmpLayout[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

                    mahjongList_.Add(mahjong);

                    AdvanceMahjongClass tmpMahjong2 = (AdvanceMahjongClass)mahjong.Clone();
                    backUpMahjongList_.Add(tmpMahjong2);
                }
                else
                {
                    // Queued tiles are appended in scan order. The queue pass retries them later,
                    // at cells that are still free then.
                    inGameQueueMahjongList_.Add(mahjong);
                }
            }
            else
            {
                inGameQueueMahjongList_.Add(mahjong);
            }
        }

    }

    /// <summary>
    /// Counts, for each of the four cells a tile would cover at pos, how many layers from layerIdx
    /// down to 0 hold mahjongIdx there. The counts come back under Head (x, y), HeadRight (x + 1,
    /// y), Foot (x, y + 1) and FootRight (x + 1, y + 1).
    /// </summary>
    public Dictionary<string, int> checkGridRange(BSPoint pos, int mahjongIdx, int layerIdx)
    {
        Dictionary<string, int> rangeIndex = new Dictionary<string, int>();

        rangeIndex.Add("Head", 0);
        rangeIndex.Add("HeadRight", 0);
        rangeIndex.Add("Foot", 0);
        rangeIndex.Add("FootRight", 0);

        // Includes layerIdx itself. Callers pass a cell that is still -1 on that layer, so the
        // target layer adds to Head only if mahjongIdx is -1.
        for (int idx = layerIdx; idx >= 0; idx--)
        {
            int[,] currentLayout = layoutNewGrid_[idx];

            // Every layer down to 0 must be at least pos.x + 2 columns wide and pos.y + 2 rows
            // high, or these reads throw.
            int posHead = currentLayout[pos.x, pos.y];
            int posHeadRight = currentLayout[pos.x + 1, pos.y];
            int posFoot = currentLayout[pos.x, pos.y + 1];
            int posFootRight = currentLayout[pos.x + 1, pos.y + 1];

            if (posHead == mahjongIdx)
            {
                rangeIndex["Head"] += 1;
            }

            if (posHeadRight == mahjongIdx)
            {
                rangeIndex["HeadRight"] += 1;
            }

            if (posFoot == mahjongIdx)
            {
                rangeIndex["Foot"] += 1;
            }

            if (posFootRight == mahjongIdx)
            {
                rangeIndex["FootRight"] += 1;
            }
        }

        // Example: index 7 at layer 2, cell (4, 2). Layer 1 holds 7 at (4, 2) and (5, 2), and
        // layer 0 holds 7 at (4, 2). The result is Head 2, HeadRight 1, Foot 0, FootRight 0.
        return rangeIndex;
    }

    //------------ Preview ---------------------------------------

    public void initPreviews(List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        // Previews only build data: a fresh tile list, the grids and the shuffle list taken by
        // reference, then one scan.
        inGameMahjongList_ = new List<AdvanceMahjongClass>();

        layoutNewGrid_ = data;
        shuffleList_ = shuffleList;

        mahjongPreviewController();
    }

    /// <summary>
    /// Unlike the other scans, this one calls previewMahjong, which writes nothing to the grid.
    /// Every -1 cell, not just the top-left cell of each 2x2 block, therefore gets its own entry
    /// and uses up a shuffle entry.
    /// </summary>
    public void mahjongPreviewController()
    {
        for (int wallIdx = 0; wallIdx < layoutNewGrid_.Count; wallIdx++)
        {
            int[,] currentLayout = layoutNewGrid_[wallIdx];

            for (int row = 0; row < currentLayout.GetLength(1); row++)
            {
                for (int col = 0; col < currentLayout.GetLength(0); col++)
                {
                    int type = currentLayout[col, row];

                    if (type == -1)
                    {
                        BSPoint point = new BSPoint(col, row);

                        previewMahjong(point, wallIdx);
                    }

                }
            }
        }
    }

    /// <summary>
    /// Records a tile for one cell without creating a scene object or touching the grids.
    /// </summary>
    public void previewMahjong(BSPoint point, int layeridx)
    {
        // Nothing here creates MahjongData, so a newly constructed tile must already have one or
        // the assignments below throw.
        AdvanceMahjongClass mahjong = new AdvanceMahjongClass();

        ShuffleDataClass tmpShuffleData = shuffleList_[sCount++];
        mahjong.MahjongData.Index = tmpShuffleData.MahjongIndex;
        mahjong.MahjongData.Name = tmpShuffleData.MahjongName;
        mahjong.MahjongData.Pos = point;
        mahjong.MahjongData.Layeridx = layeridx;

        inGameMahjongList_.Add(mahjong);
    }

    /// <summary>
    /// Draws label tiles straight from the shuffle list: a fresh tile list, the grids and the
    /// shuffle list taken by reference, then one scan that creates an object for each free anchor
    /// cell.
    /// </summary>
    public void init(List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();

        layoutNewGrid_ = data;
        shuffleList_ = shuffleList;

        mahjongDrawController();
    }

    /// <summary>
    /// Scans layer, then row, then column. Because drawMahjong fills the anchor's whole 2x2 block,
    /// a layout in which each tile slot is four -1 cells gets one tile per slot.
    /// </summary>
    public void mahjongDrawController()
    {
        for (int wallIdx = 0; wallIdx < layoutNewGrid_.Count; wallIdx++)
        {
            int[,] currentLayout = layoutNewGrid_[wallIdx];

            for (int row = 0; row < currentLayout.GetLength(1); row++)
            {
                for (int col = 0; col < currentLayout.GetLength(0); col++)
                {
                    int type = currentLayout[col, row];

                    if (type == -1)
                    {
                        BSPoint point = new BSPoint(col, row);

                        drawMahjong(point, wallIdx);
                    }

                }
            }
        }


    }

    /// <summary>
    /// Creates one label tile at a free cell using the next shuffle entry, and claims the tile's
    /// 2x2 block in the grid.
    /// </summary>
    public void drawMahjong(BSPoint point, int layeridx)
    {
        // Each higher layer is moved 6 units left and 14 units up, as in the sprite path.
        int layeridx_x = CON_LAYER_MiNUS_WIDTH * layeridx;
        int layeridx_y = CON_LAYER_ADD_HEIGHT * layeridx;
        float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - layeridx_x;
        float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + layeridx_y;
        fixY -= CON_MAHJONG_HEIGHT;

        // Each layer has its own panel, named B-MahjongLayer_ plus the layer index, so the scene
        // needs one for every layer in the grids. No sorting order is computed on this path.
        string tmpName = "B-MahjongLayer_" + layeridx.ToString();
        UIPanel layerPanel = GameObject.Find(tmpName).GetComponent<UIPanel>();

        GameObject refGameObj = GameObject.Find("go_GameObject");

        // A label prefab is used here instead of the sprite prefab. Its AdvanceMahjongClass must
        // already carry a MahjongData, since nothing here creates one.
        AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_inGameMahjongLabelPrefabType_1");
        GameObject newObj = GameObject.Instantiate(prefab.mainAsset) as GameObject;

        AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();
        // The entry is used up only after the panel and prefab lookups succeed, so a failed lookup
        // throws before sCount moves.
        ShuffleDataClass tmpShuffleData = shuffleList_[sCount++];

        advanceMahjongClass.MahjongData.Index = tmpShuffleData.MahjongIndex;
        advanceMahjongClass.MahjongData.Name = tmpShuffleData.MahjongName;
        advanceMahjongClass.MahjongData.Pos = point;
        advanceMahjongClass.MahjongData.Layeridx = layeridx;

        // Shows the tile's name as text. The label is the first UILabel found on the object itself
        // or on its children.
        UILabel mjLabel = newObj.GetComponentInChildren<UILabel>();
        mjLabel.text = advanceMahjongClass.MahjongData.Name;

        // UIButtonMessage sends its message to go_GameObject; the message name is whatever the
        // prefab sets.
        UIButtonMessage orgButton = newObj.GetComponent<UIButtonMessage>();
        orgButton.target = refGameObj;

        // Attach Parent
        newObj.transform.parent = layerPanel.transform;

        // Set Position
        newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
        newObj.transform.localScale = new Vector3(1, 1, 1);

        // This write is what stops the scan in mahjongDrawController from treating the other three
        // cells of the block as new anchors.
        int[,] orgLayout = layoutNewGrid_[layeridx];
        orgLayout[point.x, point.y] = advanceMahjongClass.MahjongData.Index;
        orgLayout[point.x + 1, point.y] = advanceMahjongClass.MahjongData.Index;
        orgLayout[point.x, point.y + 1] = advanceMahjongClass.MahjongData.Index;
        orgLayout[point.x + 1, point.y + 1] = advanceMahjongClass.MahjongData.Index;

        inGameMahjongList_.Add(advanceMahjongClass);

    }

    /// <summary>
    /// Returns the live list, not a copy. Methods that start a new list replace the field, so a
    /// list obtained earlier stops receiving tiles.
    /// </summary>
    public List<AdvanceMahjongClass> getMahjongList()
    {
        return inGameMahjongList_;
    }

    /// <summary>
    /// Turns the advance preview plan into label objects, one for each clone in backUpMahjongList_,
    /// each on its own layer's panel, and appends them to inGameMahjongList_. It reads nothing from
    /// the shuffle list and does not move sCount.
    /// </summary>
    public void AdvancedDrawMahjong()
    {
        foreach (AdvanceMahjongClass tmp in backUpMahjongList_)
        {
            int layeridx_x = CON_LAYER_MiNUS_WIDTH * tmp.MahjongData.Layeridx;
            int layeridx_y = CON_LAYER_ADD_HEIGHT * tmp.MahjongData.Layeridx;
            float fixX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * tmp.MahjongData.Pos.x) - layeridx_x;
            float fixY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * tmp.MahjongData.Pos.y) + layeridx_y;
            fixY -= CON_MAHJONG_HEIGHT;

            // The panel is looked up per tile by layer index, so every layer used in the plan
            // needs a matching B-MahjongLayer_ panel.
            string tmpName = "B-MahjongLayer_" + tmp.MahjongData.Layeridx.ToString();
            UIPanel layerPanel = GameObject.Find(tmpName).GetComponent<UIPanel>();

            GameObject refGameObj = GameObject.Find("go_GameObject");

            AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_inGameMahjongLabelPrefabType_1");
            GameObject newObj = GameObject.Instantiate(prefab.mainAsset) as GameObject;

            AdvanceMahjongClass advanceMahjongClass = newObj.GetComponent<AdvanceMahjongClass>();

            // Index, name, position and layer are copied from the clone; the unique index is not.
            advanceMahjongClass.MahjongData.Index = tmp.MahjongData.Index;
            advanceMahjongClass.MahjongData.Name = tmp.MahjongData.Name;
            advanceMahjongClass.MahjongData.Pos = tmp.MahjongData.Pos;
            advanceMahjongClass.MahjongData.Layeridx = tmp.MahjongData.Layeridx;

            UILabel mjLabel = newObj.GetComponentInChildren<UILabel>();
            mjLabel.text = advanceMahjongClass.MahjongData.Name;

            UIButtonMessage orgButton = newObj.GetComponent<UIButtonMessage>();
            orgButton.target = refGameObj;

            // Attach Parent
            newObj.transform.parent = layerPanel.transform;

            // Set Position
            newObj.transform.localPosition = new Vector3(fixX, fixY, 0);
            newObj.transform.localScale = new Vector3(1, 1, 1);

            // If this is the same grid list the plan was made on, these indices are already there
            // and the write repeats them. With a different grid list, it marks the blocks in that
            // list.
            int[,] orgLayout = layoutNewGrid_[advanceMahjongClass.MahjongData.Layeridx];
            orgLayout[advanceMahjongClass.MahjongData.Pos.x, advanceMahjongClass.MahjongData.Pos.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[advanceMahjongClass.MahjongData.Pos.x + 1, advanceMahjongClass.MahjongData.Pos.y] = advanceMahjongClass.MahjongData.Index;
            orgLayout[advanceMahjongClass.MahjongData.Pos.x, advanceMahjongClass.MahjongData.Pos.y + 1] = advanceMahjongClass.MahjongData.Index;
            orgLayout[advanceMahjongClass.MahjongData.Pos.x + 1, advanceMahjongClass.MahjongData.Pos.y + 1] = advanceMahjongClass.MahjongData.Index;

            // inGameMahjongList_ must already exist, created by initAdvancePreview or another init
            // method, before this call.
            inGameMahjongList_.Add(advanceMahjongClass);

        }
    }

}
