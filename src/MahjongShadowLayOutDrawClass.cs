/*
 * Places shuffled mahjong tiles into per-layer occupancy grids and builds the scene objects that
 * show them. Each layer grid is an int[,] indexed [x, y], where a cell of -1 is an open spot and a
 * placed tile writes its Index into a 2x2 block starting at its Pos. One path, init, draws label
 * tiles straight away; initPreviews only records data objects. initAdvancePreview places tiles
 * under a stacking check, parks refused tiles in a retry queue, and leaves clones for
 * AdvancedDrawMahjong to draw. initDrawController followed by the
 * setPairATime/startHurricaneShot/resotreStageMahjong builders recreates tk2d tile objects from
 * data that is already positioned. All paths share layoutNewGrid_, the sCount cursor into the
 * shuffle list and inGameMahjongList_.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class MahjongShadowLayOutDrawClass : MonoBehaviour 
{
    private const int CON_LAYOUT_GRID_WIDTH = 24;
    /// <summary>
    /// Used only in resotreStageMahjong, where it makes a tile's base-layer sort order 10 above x +
    /// y while the face order is 9 above, so the base draws one step higher.
    /// </summary>
    private const int CON_LAYOUT_GRID_HEIGHT = 10;

    //if UI Camera Adj, should be change those variable
    private const int CON_LAYOUT_START_X = 36;
    /// <summary>
    /// Grid row 0 is placed at this Y, and each higher y index moves the tile down by
    /// CON_MAHJONG_G_HEIGHT.
    /// </summary>
    private const int CON_LAYOUT_START_Y = 500;


    private const int CON_MAHJONG_WIDTH = 102;
    /// <summary>
    /// prefabsOrderSetting subtracts this from Y and also multiplies the layer by it when computing
    /// sort order, so each layer adds 120 to the order.
    /// </summary>
    private const int CON_MAHJONG_HEIGHT = 120;

    /// <summary>
    /// Distance per grid cell. A tile covers two cells, so side-by-side tiles start 80 units apart
    /// horizontally and 96 vertically; the "Y - 96" steps elsewhere equal two cell heights.
    /// </summary>
    private const int CON_MAHJONG_G_WIDTH = 40;
    private const int CON_MAHJONG_G_HEIGHT = 48;

    /// <summary>
    /// Per-layer offsets: a tile on layer 2 is drawn 12 units left and 28 units up from the same
    /// cell on layer 0.
    /// </summary>
    private const int CON_LAYER_ADD_HEIGHT = 14;
    private const int CON_LAYER_MiNUS_WIDTH = 6;

    /// <summary>
    /// One grid per layer, list index = layer. The list and arrays are the caller's own objects, so
    /// every placement written here is also seen by whoever passed them in.
    /// </summary>
    private List<int[,]> layoutNewGrid_;
    /// <summary>
    /// Built as a cell-by-cell copy in initAdvancePreview, then given the same placement writes as
    /// layoutNewGrid_ on the advance path only; the setPairATime, startHurricaneShot and draw
    /// builders do not update it.
    /// </summary>
    private List<int[,]> testlayoutNewGrid_;
    /// <summary>
    /// Tiles produced by the builders and by init/initPreviews; returned by getMahjongList. Some
    /// methods replace this list and others append to it.
    /// </summary>
    private List<AdvanceMahjongClass> inGameMahjongList_;
    /// <summary>
    /// Tiles that failed the stacking check in advancePreviewMahjong, retried by the loop in
    /// initAdvancePreview.
    /// </summary>
    private List<AdvanceMahjongClass> inGameQueueMahjongList_ = new List<AdvanceMahjongClass>();

    /// <summary>
    /// Clones of each tile accepted on the advance path; AdvancedDrawMahjong turns these into scene
    /// objects.
    /// </summary>
    private List<AdvanceMahjongClass> backUpMahjongList_;
    /// <summary>
    /// Tiles accepted on the advance path, in placement order, exposed through MahjongList.
    /// </summary>
    private List<AdvanceMahjongClass> mahjongList_;

    public List<AdvanceMahjongClass> MahjongList
    {
        get { return mahjongList_; }
    }

    private List<ShuffleDataClass> shuffleList_;
    /// <summary>
    /// Read position in shuffleList_. Only incremented in this class, so its value carries across
    /// later calls to init, initPreviews and initAdvancePreview.
    /// </summary>
    private int sCount = 0;

    private int gridCount_ = 0;

    public List<int[,]> TestLayoutNewGrid
    {
        get { return testlayoutNewGrid_; }
    }

    /// <summary>
    /// Prepares for the builder methods below: they write into layoutNewGrid_ and append to
    /// inGameMahjongList_, so this must run first or those fields may be null.
    /// </summary>
    public void initDrawController(List<int[,]> data)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        layoutNewGrid_ = null;
        layoutNewGrid_ = data;
    }

    Dictionary<int, int> mahjongRangeCount_ = new Dictionary<int, int>();

    public Dictionary<int, int> MahjongIndexConvertDic = new Dictionary<int, int>();

    private int gundamCount_ = 1;
    public int GundamCount
    {
        get { return gundamCount_; }
        set { gundamCount_ = value; }
    }


    /// <summary>
    /// Instantiates the shared tile prefab and sets its sort order and click target. With
    /// isTransform it also parents the object under its layer panel and positions it. For layer 1
    /// at (3,2): X = 36 + 40*3 - 6 = 150, Y = 500 - 48*2 + 14 - 120 = 298, z = -1.
    /// </summary>
    public GameObject prefabsOrderSetting( AdvanceMahjongClass mahjong,bool isTransform  )
    {
        int layer = mahjong.MahjongData.Layeridx;
        BSPoint point = mahjong.MahjongData.Pos;

        int MinusWidth = CON_LAYER_MiNUS_WIDTH * layer;
        int AddHeight = CON_LAYER_ADD_HEIGHT * layer;

        float X = CON_LAYOUT_START_X + CON_MAHJONG_G_WIDTH * point.x - MinusWidth;
        float Y = CON_LAYOUT_START_Y - CON_MAHJONG_G_HEIGHT * point.y + AddHeight;

        Y = Y - CON_MAHJONG_HEIGHT;

        // Order grows by 120 per layer and by 1 per step in x or y, so a higher layer sorts above
        // a lower one while x + y differences stay below 120. Layer 1 at (3,2): 3 + 2 + 120 + 9 =
        // 134, then 134 - 20000 = -19866.
        int layoutItemOrder = point.x + point.y + layer * CON_MAHJONG_HEIGHT + 9;

        layoutItemOrder = layoutItemOrder - 20000;

        // Layer 1 gives "A1-MahjongLayer_1". GameObject.Find returns null when no such object is
        // active, and the GetComponent call would then throw.
        string parentName = "A" + layer + "-MahjongLayer_" + layer;
        UIPanel parentPanelLabel = GameObject.Find( parentName ).GetComponent<UIPanel>();
        GameObject go_GameObject = GameObject.Find("go_GameObject");

        // The bundle must already be loaded in the shared manager; its mainAsset is cloned once
        // for each tile.
        AssetBundle canvasPrefabBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");


        GameObject inGameUIMahjongObject = (GameObject)UnityEngine.Object.Instantiate(canvasPrefabBundle.mainAsset);

        tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
        mahjogSprite.SortingOrder = layoutItemOrder;

        tk2dButton buttonMessage = inGameUIMahjongObject.GetComponent<tk2dButton>();
        // tk2dButton sends the message named OnClickMahjong to the go_GameObject scene object when
        // the tile is clicked.
        buttonMessage.targetObject = go_GameObject;
        buttonMessage.messageName = "OnClickMahjong";

        // When false, the object stays where Instantiate put it with no parent, and the caller has
        // to place it.
        if (isTransform)
        {
            inGameUIMahjongObject.transform.parent = parentPanelLabel.transform;
            inGameUIMahjongObject.transform.localPosition = new Vector3(X, Y, (float)-layer);
            inGameUIMahjongObject.transform.localScale = new Vector3(1f, 1f, 1f);
        }

        return inGameUIMahjongObject;
    }


    public List<GameObject> InGameMahjongGameObjectList;

    /// <summary>
    /// Builds tile objects for an already placed list. The sprite name gets the "BS_ZALVANO_" prefix;
    /// Type2 and Type4 use the stored name as is. Each call replaces InGameMahjongGameObjectList
    /// but appends to inGameMahjongList_.
    /// </summary>
    public void setPairATimeAndOutputsMahjong(List<AdvanceMahjongClass> mahjongCarrier)
    {
        InGameMahjongGameObjectList = new List<GameObject>();
        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting(tm_mahjong, true);
            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            // The prefab's component may not have a data object yet, so one is created before the
            // carrier's fields are copied in.
            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }

            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            string name = "BS_ZALVANO_" + tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Name = name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;

            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
            mahjogSprite.SetSprite(mahjong.MahjongData.Name);

            BSPoint point = tm_mahjong.MahjongData.Pos;

            // Marks the 2x2 block at Pos on the tile's layer. Pos.x + 1 and Pos.y + 1 must be
            // inside the grid, or the array write throws.
            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Performs the same steps as setPairATimeAndOutputsMahjong, but the sprite is looked up by the
    /// carrier's name without a prefix.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType2(List<AdvanceMahjongClass> mahjongCarrier)
    {
        InGameMahjongGameObjectList = new List<GameObject>();
        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting(tm_mahjong, true);

            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();


            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }


            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            mahjong.MahjongData.Name = tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;


            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
            mahjogSprite.SetSprite(mahjong.MahjongData.Name);

            BSPoint point = tm_mahjong.MahjongData.Pos;

            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Same as setPairATimeAndOutputsMahjong, including the "BS_ZALVANO_" prefix, except that
    /// prefabsOrderSetting gets false, so the objects are not parented or positioned.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType3(List<AdvanceMahjongClass> mahjongCarrier)
    {
        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting(tm_mahjong, false);


            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();


            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }


            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            string name = "BS_ZALVANO_" + tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Name = name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;


            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
            mahjogSprite.SetSprite(mahjong.MahjongData.Name);

            BSPoint point = tm_mahjong.MahjongData.Pos;

            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Steps match setPairATimeAndOutputsMahjongType2: unprefixed name, parented and positioned.
    /// </summary>
    public void setPairATimeAndOutputsMahjongType4(List<AdvanceMahjongClass> mahjongCarrier)
    {
        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting(tm_mahjong, true);

            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }


            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            mahjong.MahjongData.Name = tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;


            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
            mahjogSprite.SetSprite(mahjong.MahjongData.Name);

            BSPoint point = tm_mahjong.MahjongData.Pos;

            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Builds display-only tiles: each is tagged, click handling is turned off, and the sprite name
    /// is passed through BSObject.remakeMahjongFileName. The grid and inGameMahjongList_ are still
    /// updated as in the other builders.
    /// </summary>
    public void startHurricaneShotOutputs( List<AdvanceMahjongClass> mahjongCarrier )
    {
        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting( tm_mahjong, true);

            // The tag must exist in the project's tag list, since Unity throws when an undefined
            // tag is assigned.
            inGameUIMahjongObject.tag = "HurricaneShotOutputsPrefabs";
            
            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }


            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            mahjong.MahjongData.Name = tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;

            tk2dButton buttonMessage = inGameUIMahjongObject.GetComponent<tk2dButton>();
            // Disabling the tk2dButton component stops this tile from sending OnClickMahjong, even
            // though prefabsOrderSetting set a target.
            buttonMessage.enabled = false;

            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();

            // Only the sprite uses the converted name; MahjongData.Name keeps the carrier's name.
            string name = BSObject.remakeMahjongFileName(mahjong.MahjongData.Name);

            mahjogSprite.SetSprite(name);

            BSPoint point = tm_mahjong.MahjongData.Pos;

            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
 
    }

    /// <summary>
    /// Same as startHurricaneShotOutputs except that "_G" is appended to the converted sprite name,
    /// so the sheet must hold a matching "&lt;name&gt;_G" sprite.
    /// </summary>
    public void startHurricaneShotOutputsForGreyMahjong(List<AdvanceMahjongClass> mahjongCarrier)
    {
        InGameMahjongGameObjectList = new List<GameObject>();

        foreach (AdvanceMahjongClass tm_mahjong in mahjongCarrier)
        {
            GameObject inGameUIMahjongObject = prefabsOrderSetting(tm_mahjong, true);

            inGameUIMahjongObject.tag = "HurricaneShotOutputsPrefabs";

            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }


            mahjong.MahjongData.Index = tm_mahjong.MahjongData.Index;
            mahjong.MahjongData.Name = tm_mahjong.MahjongData.Name;
            mahjong.MahjongData.Pos = tm_mahjong.MahjongData.Pos;
            mahjong.MahjongData.UniqueIndex = tm_mahjong.MahjongData.UniqueIndex;
            mahjong.MahjongData.Layeridx = tm_mahjong.MahjongData.Layeridx;


            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();

            string name = BSObject.remakeMahjongFileName(mahjong.MahjongData.Name);

            mahjogSprite.SetSprite(name + "_G");

            BSPoint point = tm_mahjong.MahjongData.Pos;

            int[,] grid = layoutNewGrid_[mahjong.MahjongData.Layeridx];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Rebuilds a saved stage from plain data records. Unlike the other builders it first replaces
    /// inGameMahjongList_, uses prefab "_A" and sets sort orders on five named child sprites. Every
    /// tile goes under the single panel B-MahjongLayer_0 at z 0, whatever its layer.
    /// </summary>
    public void resotreStageMahjong(List<AdvanceMahjongDataClass> data)
    {
        InGameMahjongGameObjectList = new List<GameObject>();

        inGameMahjongList_ = new List<AdvanceMahjongClass>();

        foreach (AdvanceMahjongDataClass current in data)
        {
            int layer = current.Layeridx;
            BSPoint point = current.Pos;

            int MinusWidth = CON_LAYER_MiNUS_WIDTH * layer;
            int AddHeight = CON_LAYER_ADD_HEIGHT * layer;

            float X = CON_LAYOUT_START_X + CON_MAHJONG_G_WIDTH * point.x - MinusWidth;
            float Y = CON_LAYOUT_START_Y - CON_MAHJONG_G_HEIGHT * point.y + AddHeight;


            // Subtracts 96 rather than the 120 used in prefabsOrderSetting, so restored tiles sit
            // 24 units higher than tiles built through that method for the same cell.
            Y = Y - 96;

            int layoutItemOrder = point.x + point.y + layer * CON_MAHJONG_HEIGHT + 9;
            // Base order is one above the face order. At layer 0, (2,3): face = 2 + 3 + 9 - 20000
            // = -19986 and base = 2 + 3 + 10 - 20000 = -19985.
            int layoutLayerOrder = point.x + point.y + (layer * CON_MAHJONG_HEIGHT) + CON_LAYOUT_GRID_HEIGHT;

            layoutItemOrder = layoutItemOrder - 20000;
            layoutLayerOrder = layoutLayerOrder - 20000;

            // All layers share this panel, so layering comes only from the sort orders and the
            // per-layer X/Y shift.
            string parentName = "B-MahjongLayer_0";
            UIPanel parentPanelLabel = GameObject.Find(parentName).GetComponent<UIPanel>();
            GameObject go_GameObject = GameObject.Find("go_GameObject");

            AssetBundle canvasPrefabBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_A");


            GameObject inGameUIMahjongObject = (GameObject)UnityEngine.Object.Instantiate(canvasPrefabBundle.mainAsset);

            AdvanceMahjongClass mahjong = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            if (mahjong.MahjongData == null)
            {
                mahjong.MahjongData = new AdvanceMahjongDataClass();
            }

            mahjong.MahjongData.Index = current.Index;
            mahjong.MahjongData.Name = current.Name;
            mahjong.MahjongData.Pos = current.Pos;
            mahjong.MahjongData.UniqueIndex = current.UniqueIndex;
            mahjong.MahjongData.Layeridx = layer;

            // The prefab needs children with exactly these names, or FindChild returns null and
            // GetComponent throws. Continuing the (2,3) example: round -19985, both effects
            // -19984, side -19987, shadow -19988, with the face at -19986 between them.
            tk2dBaseSprite basemahjogSprite = inGameUIMahjongObject.transform.FindChild("0_SC_MahjongRound").GetComponent<tk2dBaseSprite>();
            basemahjogSprite.SortingOrder = layoutLayerOrder;

            tk2dBaseSprite eff01mahjogSprite = inGameUIMahjongObject.transform.FindChild("1_SC_MahjongEff-1").GetComponent<tk2dBaseSprite>();
            eff01mahjogSprite.SortingOrder = layoutLayerOrder+1;

            tk2dBaseSprite eff02mahjogSprite = inGameUIMahjongObject.transform.FindChild("2_SC_MahjongEff-2").GetComponent<tk2dBaseSprite>();
            eff02mahjogSprite.SortingOrder = layoutLayerOrder+1;

            tk2dBaseSprite sidemahjogSprite = inGameUIMahjongObject.transform.FindChild("3_SC_MahjongSideImg").GetComponent<tk2dBaseSprite>();
            sidemahjogSprite.SortingOrder = layoutItemOrder-1;

            tk2dBaseSprite shadowmahjogSprite = inGameUIMahjongObject.transform.FindChild("5_SC_MahjongShadow").GetComponent<tk2dBaseSprite>();
            shadowmahjogSprite.SortingOrder = layoutItemOrder-2;

            tk2dBaseSprite mahjogSprite = inGameUIMahjongObject.GetComponent<tk2dBaseSprite>();
            mahjogSprite.SetSprite(mahjong.MahjongData.Name);
            mahjogSprite.SortingOrder = layoutItemOrder;

            tk2dButton buttonMessage = inGameUIMahjongObject.GetComponent<tk2dButton>();
            buttonMessage.targetObject = go_GameObject;
            buttonMessage.messageName = "OnClickMahjong";


            inGameUIMahjongObject.transform.parent = parentPanelLabel.transform;
            inGameUIMahjongObject.transform.localPosition = new Vector3(X, Y, 0.0f);
            inGameUIMahjongObject.transform.localScale = new Vector3(1f, 1f, 1f);

            // The record's Pos must leave room for x + 1 and y + 1 within this layer's grid.
            int[,] grid = layoutNewGrid_[layer];
            grid[point.x, point.y] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y] = mahjong.MahjongData.Index;
            grid[point.x, point.y + 1] = mahjong.MahjongData.Index;
            grid[point.x + 1, point.y + 1] = mahjong.MahjongData.Index;

            mahjong.ParentObject = inGameUIMahjongObject;

            inGameMahjongList_.Add(mahjong);
            InGameMahjongGameObjectList.Add(inGameUIMahjongObject);
        }
    }

    /// <summary>
    /// Places every tile from shuffleList_ into the open slots of data. It resets the result lists,
    /// copies each grid into testlayoutNewGrid_, runs a first pass that offers one shuffle entry
    /// per open 2x2 slot, then drains the queue of refused entries.
    /// </summary>
    public void initAdvancePreview( List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        mahjongList_ = new List<AdvanceMahjongClass>();
        backUpMahjongList_ = new List<AdvanceMahjongClass>();

        // Stores the caller's list, so the placements made below also end up in the caller's
        // arrays.
        layoutNewGrid_ = data;

        testlayoutNewGrid_ = new List<int[,]>();
        foreach (int[,] gridd in layoutNewGrid_)
        {
            int rowlength = gridd.GetLength(0);
            int collength = gridd.GetLength(1);
            int[,] t = new int[rowlength, collength];
            // Copies values rather than the array reference, so the test grid starts equal to the
            // layout grid but is a separate array.
            for (int h = 0; h < collength; h++) // y
            {
                for (int r = 0; r < rowlength; r++) // x
                {
                    t[r, h] = gridd[r, h];
                }
            }
            testlayoutNewGrid_.Add(t);
        }


        shuffleList_ = shuffleList;

        // Each open slot in layer order uses up one shuffle entry. Layer 0 always accepts; on
        // higher layers a refused entry goes to inGameQueueMahjongList_ and its slot stays -1 for
        // the queue passes.
        mahjongAdvancePreviewController();

        // Every pass with two or more queued tiles rescans all open cells and offers them to the
        // queue head. Once a single tile is left, it is placed without the stacking check.
        while (inGameQueueMahjongList_.Count != 0)
        {
            if (inGameQueueMahjongList_.Count > 1)
            {
                mahjongAdvancePreviewQueueController();
            }
            else
            {
                if(inGameQueueMahjongList_.Count == 1)
                {
                    var abMahjongObj = inGameQueueMahjongList_[0];

                    // The last tile takes the first -1 cell found, scanning layer by layer and
                    // then row by row.
                    for (int layeridx = 0; layeridx < layoutNewGrid_.Count; layeridx++)
                    {
                        int[,] grid = layoutNewGrid_[layeridx];
                        for (int y = 0; y < grid.GetLength(1); y++) // y
                        {
                            for (int x = 0; x < grid.GetLength(0); x++) // x
                            {
                                // After the RemoveAt below, the method returns, so the tile is
                                // placed once, in the first free slot found.
                                if (grid[x, y] == -1)
                                {
                                    BSPoint point = new BSPoint(x, y);
                                    abMahjongObj.MahjongData.Pos = point;
                                    abMahjongObj.MahjongData.Layeridx = layeridx;

                                    int[,] layoutGrid = layoutNewGrid_[layeridx];
                                    layoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
                                    layoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
                                    layoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
                                    layoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

                                    int[,] testLayoutGrid = testlayoutNewGrid_[layeridx];
                                    testLayoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
                                    testLayoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
                                    testLayoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
                                    testLayoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;



                                    mahjongList_.Add(abMahjongObj);
                                    AdvanceMahjongClass backUpMahjong = (AdvanceMahjongClass)abMahjongObj.Clone();
                                    backUpMahjongList_.Add(backUpMahjong);
                                    inGameQueueMahjongList_.RemoveAt(0);
                                    return;
                                }
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans each layer row by row and hands every unvisited open cell to advancePreviewMahjong as
    /// the top-left corner of a 2x2 slot.
    /// </summary>
    public void mahjongAdvancePreviewController()
    {
        for (int layeridx = 0; layeridx < layoutNewGrid_.Count; layeridx++)
        {
            int[,] grid = layoutNewGrid_[layeridx];
            // Needed because a refused slot keeps its -1 cells. Without it, after (0,0) is
            // refused, cell (1,0) would be offered as a new slot overlapping the first.
            bool[,] visited = new bool[grid.GetLength(0), grid.GetLength(1)];
            for (int y = 0; y < grid.GetLength(1); y++) // y
            {
                for (int x = 0; x < grid.GetLength(0); x++) // x
                {
                    if(grid[x,y] == -1 && !visited[x,y])
                    {
                        BSPoint point = new BSPoint(x, y);
                        advancePreviewMahjong(point, layeridx);
                        markSlotVisited(visited, point);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Marks the same 2x2 block a tile at point would occupy; point.x + 1 and point.y + 1 must be
    /// in range.
    /// </summary>
    private void markSlotVisited(bool[,] visited, BSPoint point)
    {
        visited[point.x, point.y] = true;
        visited[point.x + 1, point.y] = true;
        visited[point.x, point.y + 1] = true;
        visited[point.x + 1, point.y + 1] = true;
    }

    /// <summary>
    /// Offers every open cell to the queue head without a visited map. After an acceptance the
    /// other three cells hold the tile's index and are skipped, but after a refusal the next cell
    /// is offered as its own slot origin.
    /// </summary>
    public void mahjongAdvancePreviewQueueController()
    {
        for (int layeridx = 0; layeridx < layoutNewGrid_.Count; layeridx++)
        {
            int[,] grid = layoutNewGrid_[layeridx];
            for (int y = 0; y < grid.GetLength(1); y++) // y
            {
                for (int x = 0; x < grid.GetLength(0); x++) // x
                {
                    if (grid[x, y] == -1)
                    {
                        BSPoint point = new BSPoint(x, y);
                        advancePreviewQueueMahjong(point, layeridx);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Tries to place the head of the queue at the given slot, using the same rules as
    /// advancePreviewMahjong. A rejected head moves to the back of the queue. A head that fails the
    /// total check moves to the back as well.
    /// </summary>
    public void advancePreviewQueueMahjong(BSPoint point, int layeridx)
    {
        // Later cells in a scan can reach this after the queue has emptied, and return here
        // without effect.
        if(inGameQueueMahjongList_.Count == 0)
        {
            return;
        }

        AdvanceMahjongClass abMahjongObj = inGameQueueMahjongList_[0];

        // Layer 0 has nothing below it to check, so the head is placed at once and removed from
        // the queue.
        if (  layeridx == 0)
        {
            abMahjongObj.MahjongData.Pos = point;
            abMahjongObj.MahjongData.Layeridx = layeridx;

            int[,] layoutGrid = layoutNewGrid_[layeridx];
            layoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
            layoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
            layoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
            layoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

            int[,] testLayoutGrid = testlayoutNewGrid_[layeridx];
            testLayoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

            mahjongList_.Add(abMahjongObj);
            AdvanceMahjongClass backUpMahjong = (AdvanceMahjongClass)abMahjongObj.Clone();
            backUpMahjongList_.Add(backUpMahjong);
            inGameQueueMahjongList_.RemoveAt(0);

            return;
        }

        // Counts, on this layer and each one below, how many of the slot's four cells already hold
        // the same index.
        Dictionary<string, int> rangeDic = checkGridRange(point, abMahjongObj.MahjongData.Index, layeridx);
        bool directionFlag = false;

        if (rangeDic["Head"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["HeadRight"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["Foot"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["FootRight"] > 2)
        {
            directionFlag = true;
        }

        // The slot is refused if any corner count is above 2 or the four counts add up to more
        // than 3. For example, Head 2 with the others 0 gives total 2 and is accepted; 1, 1, 1, 1
        // gives total 4 and is refused.
        if (!directionFlag)
        {
            int total = rangeDic["Head"] + rangeDic["HeadRight"] + rangeDic["Foot"] + rangeDic["FootRight"];

            if (total <= 3)
            {
                abMahjongObj.MahjongData.Pos = point;
                abMahjongObj.MahjongData.Layeridx = layeridx;

                int[,] layoutGrid = layoutNewGrid_[layeridx];
                layoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
                layoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
                layoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
                layoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

                int[,] testLayoutGrid = testlayoutNewGrid_[layeridx];
                testLayoutGrid[point.x, point.y] = abMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

                mahjongList_.Add(abMahjongObj);


                AdvanceMahjongClass backUpMahjong = (AdvanceMahjongClass)abMahjongObj.Clone();
                backUpMahjongList_.Add(backUpMahjong);
                inGameQueueMahjongList_.RemoveAt(0);
            }
            else
            {
                inGameQueueMahjongList_.RemoveAt(0);
                inGameQueueMahjongList_.Add(abMahjongObj);
            }
        }
        else
        {
            inGameQueueMahjongList_.RemoveAt(0);
            inGameQueueMahjongList_.Add(abMahjongObj);
        }
    }

    /// <summary>
    /// Builds a tile from the next shuffle entry and tries it at point. Accepted tiles are written
    /// into both grids and recorded in mahjongList_ and as clones in backUpMahjongList_; refused
    /// tiles go to inGameQueueMahjongList_ for a later retry.
    /// </summary>
    public void advancePreviewMahjong(BSPoint point, int layeridx)
    {
        // Every tile starts as a clone of the component on go_ObjContainer, which must exist in
        // the scene.
        AdvanceMahjongClass drawObjRoot = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
        AdvanceMahjongClass unityMahjongObj = (AdvanceMahjongClass)drawObjRoot.Clone();

        // One entry is used for every offered slot, accepted or not; shuffleList_ must hold at
        // least as many entries as slots offered across all calls sharing sCount.
        ShuffleDataClass current = shuffleList_[sCount++];

        unityMahjongObj.MahjongData.Index = current.MahjongIndex;
        unityMahjongObj.MahjongData.Name = current.MahjongName;

        // The bottom layer skips the stacking check and always accepts.
        if(layeridx == 0)
        {
            unityMahjongObj.MahjongData.Pos = point;
            unityMahjongObj.MahjongData.Layeridx = layeridx;

            int[,] layoutGrid = layoutNewGrid_[layeridx];
            layoutGrid[point.x, point.y] = unityMahjongObj.MahjongData.Index;
            layoutGrid[point.x + 1, point.y] = unityMahjongObj.MahjongData.Index;
            layoutGrid[point.x, point.y + 1] = unityMahjongObj.MahjongData.Index;
            layoutGrid[point.x + 1, point.y + 1] = unityMahjongObj.MahjongData.Index;

            int[,] testLayoutGrid = testlayoutNewGrid_[layeridx];
            testLayoutGrid[point.x, point.y] = unityMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x + 1, point.y] = unityMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x, point.y + 1] = unityMahjongObj.MahjongData.Index;
            testLayoutGrid[point.x + 1, point.y + 1] = unityMahjongObj.MahjongData.Index;

            mahjongList_.Add(unityMahjongObj);
            AdvanceMahjongClass backUpMahjong = (AdvanceMahjongClass)unityMahjongObj.Clone();
            backUpMahjongList_.Add(backUpMahjong);
            return;
        }


        // Uses the same limits as advancePreviewQueueMahjong: any corner above 2, or a total above
        // 3, means refusal.
        Dictionary<string, int> rangeDic = checkGridRange(point, unityMahjongObj.MahjongData.Index, layeridx);

        bool directionFlag = false;

        if (rangeDic["Head"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["HeadRight"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["Foot"] > 2)
        {
            directionFlag = true;
        }

        if (rangeDic["FootRight"] > 2)
        {
            directionFlag = true;
        }

        if (!directionFlag)
        {
            int total = rangeDic["Head"] + rangeDic["HeadRight"] + rangeDic["Foot"] + rangeDic["FootRight"];

            if(total <= 3)
            {
                unityMahjongObj.MahjongData.Pos = point;
                unityMahjongObj.MahjongData.Layeridx = layeridx;

                int[,] layoutGrid = layoutNewGrid_[layeridx];
                layoutGrid[point.x, point.y] = unityMahjongObj.MahjongData.Index;
                layoutGrid[point.x + 1, point.y] = unityMahjongObj.MahjongData.Index;
                layoutGrid[point.x, point.y + 1] = unityMahjongObj.MahjongData.Index;
                layoutGrid[point.x + 1, point.y + 1] = unityMahjongObj.MahjongData.Index;

                int[,] testLayoutGrid = testlayoutNewGrid_[layeridx];
                testLayoutGrid[point.x, point.y] = unityMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x + 1, point.y] = unityMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x, point.y + 1] = unityMahjongObj.MahjongData.Index;
                testLayoutGrid[point.x + 1, point.y + 1] = unityMahjongObj.MahjongData.Index;


                mahjongList_.Add(unityMahjongObj);
                AdvanceMahjongClass backUpMahjong = (AdvanceMahjongClass)unityMahjongObj.Clone();
                backUpMahjongList_.Add(backUpMahjong);
            }
            else
            {
                // A refused tile is queued with its index and name, but its Pos and Layeridx are
                // not set here; the queue passes set them on acceptance.
                inGameQueueMahjongList_.Add(unityMahjongObj);
            }
        }
        else
        {
            inGameQueueMahjongList_.Add(unityMahjongObj);
        }
    }

    /// <summary>
    /// Returns, for each of the four cells of the 2x2 slot at pos, how many grids from layerIdx
    /// down to 0 hold mahjongIdx in that cell. For a slot on layer 2 where layers 1 and 0 both hold
    /// the index at the head cell, Head is 2 and the other counts depend on their cells.
    /// </summary>
    public Dictionary<string, int> checkGridRange(BSPoint pos, int mahjongIdx, int layerIdx)
    {
        Dictionary<string, int> rangeDic = new Dictionary<string, int>();
        rangeDic.Add("Head", 0);
        rangeDic.Add("HeadRight", 0);
        rangeDic.Add("Foot", 0);
        rangeDic.Add("FootRight", 0);

        // The current layer is included, so a matching value already in one of its cells also
        // counts.
        for (int layeridx = layerIdx; layeridx >= 0; layeridx--)
        {
            int[,] grid = layoutNewGrid_[layeridx];
            int headIndex = grid[pos.x, pos.y];
            int headRightIndex = grid[pos.x + 1, pos.y];
            int footIndex = grid[pos.x, pos.y + 1];
            int footRightIndex = grid[pos.x + 1, pos.y + 1];

            if (  headIndex == mahjongIdx)
            {
                rangeDic["Head"]++;
            }

            if (  headRightIndex == mahjongIdx)
            {
                rangeDic["HeadRight"]++;
            }

            if (  footIndex == mahjongIdx)
            {
                rangeDic["Foot"]++;
            }

            if (  footRightIndex == mahjongIdx)
            {
                rangeDic["FootRight"]++;
            }
        }

        return rangeDic;
    }

    /// <summary>
    /// Records one data-only tile per open slot, with no scene objects, no grid writes and no
    /// stacking check.
    /// </summary>
    public void initPreviews( List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        layoutNewGrid_ = data;
        shuffleList_ = shuffleList;
        mahjongPreviewController();
    }

    /// <summary>
    /// previewMahjong does not write into the grid, so the visited map alone keeps the scan to one
    /// tile per 2x2 block: for a block at (4,2), cells (5,2), (4,3) and (5,3) are skipped.
    /// </summary>
    public void mahjongPreviewController()
    {
        for (int layeridx = 0; layeridx < layoutNewGrid_.Count; layeridx++)
        {
            int[,] grid = layoutNewGrid_[layeridx];
            bool[,] visited = new bool[grid.GetLength(0), grid.GetLength(1)];
            for (int y = 0; y < grid.GetLength(1); y++) // y
            {
                for (int x = 0; x < grid.GetLength(0); x++) // x
                {
                    if(grid[x,y] == -1 && !visited[x,y])
                    {
                        BSPoint point = new BSPoint(x, y);
                        previewMahjong(point, layeridx);
                        markSlotVisited(visited, point);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Creates a tile with the next shuffle entry's index and name at point and adds it to
    /// inGameMahjongList_.
    /// </summary>
    public void previewMahjong(BSPoint point, int layeridx)
    {
        AdvanceMahjongClass unityMahjongObj = new AdvanceMahjongClass();

        ShuffleDataClass current = shuffleList_[sCount++];


        unityMahjongObj.MahjongData.Index = current.MahjongIndex;
        unityMahjongObj.MahjongData.Name = current.MahjongName;
        unityMahjongObj.MahjongData.Pos = point;
        unityMahjongObj.MahjongData.Layeridx = layeridx;

        inGameMahjongList_.Add(unityMahjongObj);
    }

    //Draw
    public void init(List<int[,]> data, List<ShuffleDataClass> shuffleList)
    {
        // Replaces the tile list and draws a label tile for every open slot straight from the
        // shuffle order, with no stacking check.
        inGameMahjongList_ = new List<AdvanceMahjongClass>();
        layoutNewGrid_ = data;
        shuffleList_ = shuffleList;
        mahjongDrawController();
    }



    /// <summary>
    /// No visited map is needed here, because drawMahjong writes the tile's index into all four
    /// cells, so the rest of the block is no longer -1.
    /// </summary>
    public void mahjongDrawController()
    {
        for (int layeridx = 0; layeridx < layoutNewGrid_.Count; layeridx++)
        {
            int[,] grid = layoutNewGrid_[layeridx];
            for (int y = 0; y < grid.GetLength(1); y++) // y
            {
                for (int x = 0; x < grid.GetLength(0); x++) // x
                {
                    if(grid[x,y] == -1)
                    {
                        BSPoint point = new BSPoint(x, y);
                        drawMahjong(point, layeridx);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Instantiates a label-style tile under its layer's "B-MahjongLayer_N" panel, labels it with
    /// the tile name, points its UIButtonMessage at go_GameObject, and marks its 2x2 block in the
    /// grid. Layer 1 at (3,2): X = 36 + 120 - 6 = 150, Y = 500 - 96 + 14 - 96 = 322.
    /// </summary>
    public void drawMahjong(BSPoint point, int layeridx)
    {
        int MinusWidth = CON_LAYER_MiNUS_WIDTH * layeridx;
        int AddHeight = CON_LAYER_ADD_HEIGHT * layeridx;

        float X = CON_LAYOUT_START_X + CON_MAHJONG_G_WIDTH * point.x - MinusWidth;
        float Y = CON_LAYOUT_START_Y - CON_MAHJONG_G_HEIGHT * point.y + AddHeight;


        Y = Y - 96;

        string s = "B-MahjongLayer_" + layeridx.ToString();
        UIPanel parentPanelLabel = GameObject.Find(s).GetComponent<UIPanel>();
        GameObject go_GameObject = GameObject.Find("go_GameObject");

        AssetBundle canvasPrefabBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_inGameMahjongLabelPrefabType_1");


        GameObject inGameUIMahjongObject = (GameObject)UnityEngine.Object.Instantiate(canvasPrefabBundle.mainAsset);

        AdvanceMahjongClass abMahjongObj = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

        // Each drawn slot uses one entry, so shuffleList_ needs at least one entry per open 2x2
        // block across all layers.
        ShuffleDataClass current = shuffleList_[sCount++];

        abMahjongObj.MahjongData.Index = current.MahjongIndex;
        abMahjongObj.MahjongData.Name = current.MahjongName;
        abMahjongObj.MahjongData.Pos = point;
        abMahjongObj.MahjongData.Layeridx = layeridx;

        UILabel mahjogLabel = inGameUIMahjongObject.GetComponentInChildren<UILabel>();
        mahjogLabel.text = abMahjongObj.MahjongData.Name;

        UIButtonMessage buttonMessage = inGameUIMahjongObject.GetComponent<UIButtonMessage>();
        buttonMessage.target = go_GameObject;

        inGameUIMahjongObject.transform.parent = parentPanelLabel.transform;
        inGameUIMahjongObject.transform.localPosition = new Vector3(X, Y, 0.0f);
        inGameUIMahjongObject.transform.localScale = new Vector3(1f, 1f, 1f);

        int[,] grid = layoutNewGrid_[layeridx];
        grid[point.x, point.y] = abMahjongObj.MahjongData.Index;
        grid[point.x + 1, point.y] = abMahjongObj.MahjongData.Index;
        grid[point.x, point.y + 1] = abMahjongObj.MahjongData.Index;
        grid[point.x + 1, point.y + 1] = abMahjongObj.MahjongData.Index;

        inGameMahjongList_.Add(abMahjongObj);
    }


    /// <summary>
    /// Returns the live list, not a copy, so later builder calls can change what a caller holds.
    /// </summary>
    public List<AdvanceMahjongClass> getMahjongList()
    {
        return inGameMahjongList_;
    }

    /// <summary>
    /// Draws the tiles placed by initAdvancePreview, which must run first because it creates
    /// backUpMahjongList_. Each clone becomes a label tile under its layer panel and is appended to
    /// inGameMahjongList_.
    /// </summary>
    public void AdvancedDrawMahjong()
    {
        foreach (AdvanceMahjongClass current in backUpMahjongList_)
        {
            int MinusWidth = CON_LAYER_MiNUS_WIDTH * current.MahjongData.Layeridx;
            int AddHeight = CON_LAYER_ADD_HEIGHT * current.MahjongData.Layeridx;

            float X = CON_LAYOUT_START_X + CON_MAHJONG_G_WIDTH * current.MahjongData.Pos.x - MinusWidth;
            float Y = CON_LAYOUT_START_Y - CON_MAHJONG_G_HEIGHT * current.MahjongData.Pos.y + AddHeight;


            Y = Y - 96;

            string s = "B-MahjongLayer_" + current.MahjongData.Layeridx.ToString();
            UIPanel parentPanelLabel = GameObject.Find(s).GetComponent<UIPanel>();
            GameObject go_GameObject = GameObject.Find("go_GameObject");

            AssetBundle canvasPrefabBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_inGameMahjongLabelPrefabType_1");


            GameObject inGameUIMahjongObject = (GameObject)UnityEngine.Object.Instantiate(canvasPrefabBundle.mainAsset);

            AdvanceMahjongClass abMahjongObj = inGameUIMahjongObject.GetComponent<AdvanceMahjongClass>();

            abMahjongObj.MahjongData.Index = current.MahjongData.Index;
            abMahjongObj.MahjongData.Name = current.MahjongData.Name;
            abMahjongObj.MahjongData.Pos = current.MahjongData.Pos;
            abMahjongObj.MahjongData.Layeridx = current.MahjongData.Layeridx;


            UILabel mahjogLabel = inGameUIMahjongObject.GetComponentInChildren<UILabel>();
            mahjogLabel.text = abMahjongObj.MahjongData.Name;

            UIButtonMessage buttonMessage = inGameUIMahjongObject.GetComponent<UIButtonMessage>();
            buttonMessage.target = go_GameObject;

            inGameUIMahjongObject.transform.parent = parentPanelLabel.transform;
            inGameUIMahjongObject.transform.localPosition = new Vector3(X, Y, 0.0f);
            inGameUIMahjongObject.transform.localScale = new Vector3(1f, 1f, 1f);


            // These cells already hold this index from the placement pass, so the write leaves the
            // grid values unchanged.
            int[,] grid = layoutNewGrid_[abMahjongObj.MahjongData.Layeridx];
            grid[abMahjongObj.MahjongData.Pos.x, abMahjongObj.MahjongData.Pos.y] = abMahjongObj.MahjongData.Index;
            grid[abMahjongObj.MahjongData.Pos.x + 1, abMahjongObj.MahjongData.Pos.y] = abMahjongObj.MahjongData.Index;
            grid[abMahjongObj.MahjongData.Pos.x, abMahjongObj.MahjongData.Pos.y + 1] = abMahjongObj.MahjongData.Index;
            grid[abMahjongObj.MahjongData.Pos.x + 1, abMahjongObj.MahjongData.Pos.y + 1] = abMahjongObj.MahjongData.Index;

            inGameMahjongList_.Add(abMahjongObj);
        }
    }
}
