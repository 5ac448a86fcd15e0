/*
 * Drives the zone four boss stage. It wires the stage effects, data controller, drawer and flow
 * together, routes tile clicks into pair matching, and performs the one switch from layout 0 to
 * layout 1. That switch replaces the running flow component with a fresh ZoneFourBossStageFlow,
 * redraws, and places two lich box tiles (index 148) into the new layout's grid and object list.
 * Matching two lich box tiles removes all boss skills and runs shrineDestroy. initStageController
 * has to run first, since the other methods use the references it stores.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class ZoneFourBossStageController : AbstractStageController {

    // 盤面の大きさ(x)-半分
    protected const int CON_LAYOUT_GRID_WIDTH = 24;
    // 盤面の大きさ(Y)-表示
    protected const int CON_LAYOUT_GRID_HEIGHT = 10;
    // 盤面の開始位置を示す定数値(x)
    protected const int CON_LAYOUT_START_X = 36;
    // 盤面の開始位置を示す定数値(y)
    protected const int CON_LAYOUT_START_Y = 500;
    // 麻雀牌の大きさ(x)
    protected const int CON_MAHJONG_WIDTH = 102;
    // 麻雀牌の大きさ(y) 
    protected const int CON_MAHJONG_HEIGHT = 120;
    // 麻雀牌の大きさ(x)-表示
    protected const int CON_MAHJONG_G_WIDTH = 40;
    // 麻雀牌の大きさ(y)-表示
    protected const int CON_MAHJONG_G_HEIGHT = 48;
    // 層が変わると麻雀牌を↑へずらす
    protected const int CON_LAYER_ADD_HEIGHT = 14;
    // 層が変わると麻雀牌を左へずらす！
    protected const int CON_LAYER_MiNUS_WIDTH = 6;
    // リッチボックス!!
    protected const int LICHBOX_MAHJONG_INDEX = 148;

    private int cIndex = 0;
    /// <summary>
    /// Order matters here. The flow receives this controller and the effects before setSkillList
    /// creates its skills, and each skill is registered with this controller and the effects only
    /// once the list exists. The layout-change handler is attached before makeRandomMahjongStage
    /// builds the layouts, then the current layout is drawn and the layout count is cached in
    /// currentLCount_.
    /// </summary>
    public override void initStageController(AbstractStageEffects effect, AbstractStageDataController sdc, 
                                                  AbstractMahjongDraw sdrawc, AbstractStageFlow flow,int layoutChangeStyle) {
        stageEffect_ = effect;
        stageEffect_.StageController = this;
        stageDataController_ = sdc;
        stageDrawController_ = sdrawc;
        stageFlow_ = flow;
        stageFlow_.stageController_ = this;
        stageFlow_.stageEffect_ = stageEffect_;
        stageFlow_.setSkillList();
        currentStageFlowObjName_ = stageFlow_.GetType().ToString();
        foreach (AbstractBossSkill stageFlowSkillCallRegister in stageFlow_.SkillList) {
            this.registerObserver(stageFlowSkillCallRegister);
            stageEffect_.effectSubjectRegisterObserver(stageFlowSkillCallRegister); //効果音、エフェクトを登録
        }

        stageDataController_.ChangeLayoutEvent += changeLayoutEventHandler;
        stageDataController_.makeRandomMahjongStage();
        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
        currentLCount_ = stageDataController_.getMahjongDataListCount();
        stageInterruptBossSkill_.initBSInterruptBossSkill(this, stageBossState_, stageFlow_);
    }

    public override void onClickPlayerUseItem(int index) {
        BS.log("onClickPlayerUseItem "); 
        cIndex = 1;
        notifyStopSkill();
    }

    /// <summary>
    /// Sends stageStopSkill to go_GameObject with this object as argument, then has the data
    /// controller clear the current layout. selectMahjongWork calls it at most once, guarded by
    /// isLichBox_.
    /// </summary>
    public void shrineDestroy() {
        GameObject g = GameObject.Find("go_GameObject");
        g.SendMessage("stageStopSkill", gameObject);
        stageDataController_. clearLayoutHandler ();
    }

    #region 祠
    //攻撃！
    public void OnClickBatSprite(GameObject bat) {
        BS.log("touch Bat!!!");
        BatAttackSpriteClass batClass = bat.GetComponent<BatAttackSpriteClass>();
        batClass.flyingBat();
    }

    //盤面クリック時に盤面を変更する
    public void OnClickSwitchLayout(GameObject go) {
        // Any click on the switch goes to changeRandom, which acts only while layout 0 is current.
        changeRandom();
    }

    public override void changeRandom() {
        GameObject go = GameObject.Find("go_GameObject");

        int nextIndex = currentLIndex_;

        // Only a single swap, from layout 0 to layout 1, is allowed; any other index logs and
        // returns, and the running flow stays.
        if(nextIndex == 0)
        {
            nextIndex++;
        }
        else
        {
            BS.log("<color=red> can't Change LayoutChange!!! </color>");
            return;
        }

        // The old flow's skills are removed while its component still exists, and then the
        // component is destroyed, before a new skill set is registered.
        stageFlow_.removeAllSkill();
        Destroy(stageFlow_);
        stageFlow_ = null;

        // The controller's index and the data controller's index are both moved to layout 1 before
        // the redraw, so the drawer gets layout 1's data.
        currentLIndex_ = nextIndex;
        stageDataController_.changeCurrentLayoutIndex(nextIndex);
        stageDrawController_.mahjongListDraw(stageDataController_.CurrentMahjongData);
        stageDrawController_.forceViewMahjongImage();

        //ポーズ
        GameManager.SharedGameManager.GlobalInGameBool = true;
        // The replacement flow is added by type name onto go_GameObject. It is then set up the
        // same way initStageController sets up the first flow.
        AbstractStageFlow setFlow = (AbstractStageFlow)go.AddComponent("ZoneFourBossStageFlow");
        stageFlow_ = setFlow;
        stageFlow_.stageController_ = this;
        stageFlow_.stageEffect_ = stageEffect_;
        stageFlow_.setSkillList();
        currentStageFlowObjName_ = null;
        currentStageFlowObjName_ = stageFlow_.GetType().ToString();
        foreach (AbstractBossSkill stageFlowSkillCallRegister in stageFlow_.SkillList) {
            this.registerObserver(stageFlowSkillCallRegister);
            stageEffect_.effectSubjectRegisterObserver(stageFlowSkillCallRegister); //効果音、エフェクトを登録
        }
        // Sets isBossSkillReady_, without which the flow's Update fires nothing, and delays the
        // first check by 3 s. For example, a switch at 30 s gives a check at 40 s from
        // setSkillList, and this call moves it to 43 s.
        stageFlow_.lostTimeAdd(3f);
        // Placed after the switch, so the lich boxes go into layout 1's grid and object list.
        setupLichBox();
    }

    /// <summary>
    /// Adds two lich box tiles on layer 0, at grid cells (9,0) and (15,0).
    /// </summary>
    public void setupLichBox()
    {
        AbstractMahjongListController currentData = stageDataController_.CurrentMahjongData;
        List<GameObject> currentLayoutObjList_ = currentData.MahjongGameObjects;

        // 左から二つ (yが同じなので片方だけで)
        for(int i = 0; i < 2; i++)
        {
            BSPoint newPoint;
            int layerindex = 0;

            if(i == 0)
            {
                // 一番左
                newPoint = new BSPoint(9 , 0);
            }
            else
            {
                // 一番右
                newPoint = new BSPoint(15 , 0);
            }

            makeNewMahjongObj( newPoint , layerindex);
        }

    }

    /// <summary>
    /// Builds one lich box tile at a grid point and layer. It instantiates the tile prefab from an
    /// asset bundle and gives its data index 148. It sets the tile's sort order and position, sends
    /// its clicks to OnClickMahjong on go_GameObject, marks the grid cells it covers, and appends
    /// it to the current layout's object list.
    /// </summary>
    public void makeNewMahjongObj(BSPoint newPoint , int layerindex )
    {
        AbstractMahjongListController currentData = stageDataController_.CurrentMahjongData;
        List<GameObject> currentLayoutObjList_ = currentData.MahjongGameObjects;
        List<int[,]> layoutGrid = currentData.LayoutGrid;

        int layer = layerindex;
        BSPoint point = newPoint;

        // Each layer up shifts a tile 6 px left and 14 px up.
        int ajustWidth = CON_LAYER_MiNUS_WIDTH * layer;
        int ajustheight = CON_LAYER_ADD_HEIGHT * layer;
        
        //牌の座標
        float posX;
        float posY;
        // Sort order grows with x, y and layer, and is then offset by -20000. For (9,0) on layer
        // 0: 9 + 0 + (0 + 9) = 18, and 18 - 20000 = -19982.
        int layerW = point.x + point.y + (layer * CON_MAHJONG_HEIGHT + 9);
        int layerH = point.x + point.y + (layer * CON_MAHJONG_HEIGHT + CON_LAYOUT_GRID_HEIGHT);
        // For (9,0) on layer 0, posX = 36 + 40*9 - 0 = 396 and posY = 500 - 0 + 0 - 120 = 380. For
        // (15,0), posX is 636.
        posX = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - ajustWidth;
        posY = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + ajustheight;
        posY -= CON_MAHJONG_HEIGHT;
        layerW -= 20000;
        layerH -= 20000;
        
        // Each layer has its own parent panel, found by name. Layer 0 gives "A0-MahjongLayer_0",
        // and that panel has to exist in the scene.
        string mahjongLayer = "A" + layer + "-MahjongLayer_" + layer;
        UIPanel mjPanel = GameObject.Find(mahjongLayer).GetComponent<UIPanel>();
        
        GameObject goGameObject_ = GameObject.Find("go_GameObject");
        AssetBundle ab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
        //ここから麻雀牌を生成して、データを格納する
        GameObject mahjongPrefabsClone = (GameObject)Instantiate(ab.mainAsset);
        mahjongPrefabsClone.name = "LichBox";
        
        AdvanceMahjongClass adClass = mahjongPrefabsClone.GetComponent<AdvanceMahjongClass>();
        // The prefab may come without a data object, so one is created before the fields below are
        // set.
        if (adClass.MahjongData == null) {
            adClass.MahjongData = new AdvanceMahjongDataClass();
        }

        adClass.MahjongData.Index       = LICHBOX_MAHJONG_INDEX;
        adClass.MahjongData.Name        = "BS_ZALVANO_Lich_Box";
        adClass.MahjongData.Pos         = point;
        // Index has to be set first, because makeMahjongUniqueIndex also sets IsMonsterMahjong
        // from it. With 148 it becomes true.
        adClass.MahjongData.UniqueIndex = makeMahjongUniqueIndex(adClass);
        adClass.MahjongData.Layeridx    = layer;
        
        tk2dBaseSprite sprite = mahjongPrefabsClone.GetComponent<tk2dBaseSprite>();
        sprite.SortingOrder = layerW;
        sprite.SetSprite("BS_ZALVANO_Lich_Box");
        
        //クリック時の処理
        tk2dButton mjButton = mahjongPrefabsClone.GetComponent<tk2dButton>();
        mjButton.targetObject = goGameObject_;
        // Lich box clicks go through the same OnClickMahjong path as ordinary tiles.
        mjButton.messageName = "OnClickMahjong";
        
        //親を格納して
        mahjongPrefabsClone.transform.parent = mjPanel.transform;
        //ポジションを格納
        mahjongPrefabsClone.transform.localPosition = new Vector3(posX,posY, 0 - layer);
        //Scaleを格納
        mahjongPrefabsClone.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        
        // The tile takes a 2x2 block of cells starting at its point, all set to 148. For (9,0)
        // these are (9,0), (10,0), (9,1) and (10,1), so x+1 and y+1 have to stay inside the grid.
        int[,] getLayoutArray = layoutGrid [layer];  // 指定の階層にアクセスする.
        getLayoutArray [point.x, point.y] = LICHBOX_MAHJONG_INDEX;
        getLayoutArray [point.x + 1, point.y] = LICHBOX_MAHJONG_INDEX;
        getLayoutArray [point.x, point.y + 1] = LICHBOX_MAHJONG_INDEX;
        getLayoutArray [point.x + 1, point.y + 1] = LICHBOX_MAHJONG_INDEX;

        //素材をまとめる
        adClass.ParentObject = mahjongPrefabsClone;

        // Appended last, after the grid cells are set, so the new tile is part of the layout's
        // object list.
        currentLayoutObjList_.Add(mahjongPrefabsClone);
    }

    /// <summary>
    /// Builds an identifier string from the current month, day and second, a scaled second, two
    /// random capital letters and a random number. It also sets IsMonsterMahjong to true for
    /// indexes of 100 and above, and to false below 100.
    /// </summary>
    public string makeMahjongUniqueIndex(AdvanceMahjongClass ma) {
        if (ma.MahjongData.Index < 100) {
            ma.MahjongData.IsMonsterMahjong = false;
        } else {
            ma.MahjongData.IsMonsterMahjong = true;
        }
        
        string uniqueDate = System.DateTime.Now.ToString("yyyy,MM,dd,HH,mm,ss");       
        string[] dateComponent = uniqueDate.Split(',');
        
        float second = System.Convert.ToSingle(dateComponent[dateComponent.Length - 1]); //s
        int month = System.Convert.ToInt32(dateComponent[1]);
        
        // For example, second 17 gives 17*2/425*13, about 1.04, and the decimal point is replaced
        // by 'd' below.
        float scaledSecond = (((second * 2f) / 425f) * 13f);
        
        string scaledSecondText = scaledSecond.ToString();
        scaledSecondText = scaledSecondText.Replace(".","d");
        
        string secondText = string.Empty;
        // Pads the second to two digits, so secondText[0] and secondText[1] below always exist.
        // For example, 7 becomes "07".
        if (second < 10f) {
            secondText = second.ToString();
            secondText = secondText.Insert(0, "0");
        } else {
            secondText = second.ToString();
        }
        
        string monthText = string.Empty;
        // Months under 10 get a leading zero (CON_LAYOUT_GRID_HEIGHT is 10).
        if (month < ZoneFourBossStageController.CON_LAYOUT_GRID_HEIGHT) {
            monthText = month.ToString();
            monthText = monthText.Insert(0, "0");
        } else {
            monthText = month.ToString();
        }
        
        string randomString = "bS";
        
        // The int overload of Random.Range excludes its maximum, so each letter is one of 'A' to
        // 'Y'.
        int firstAlphaNumber = UnityEngine.Random.Range(65, 90);
        int secondAlphaNumber = UnityEngine.Random.Range(65, 90);
        char firstAlpha = (char)firstAlphaNumber;
        char secondAlpha = (char)secondAlphaNumber;
        randomString = randomString + firstAlpha + secondAlpha;
        
        // Integer division of 1..999 by 1..99, so the result lies between 0 and 999. For example,
        // 500 / 7 gives 71.
        int randomNumber = UnityEngine.Random.Range(1, 1000);
        randomNumber /= UnityEngine.Random.Range(1, 100);
        string randomText = randomNumber.ToString();
        
        // Order of parts: month, first second digit, scaled second, "bS" plus the two letters,
        // second second digit, day, "!", random number. For example, March 9 at second 17 gives
        // "031" + "1d04…" + "bS" + letters + "7" + "09!" + number.
        string returnString = monthText + secondText[0].ToString() + scaledSecondText + randomString + secondText[1].ToString() + dateComponent[2].ToString() + "!" + randomText;
        return returnString;
    }

    #endregion

    #region マウスの操作系
    /// <summary>
    /// 押下された牌の状態を取得し、牌が押下可能かを判定する。
    /// 二つ目は同じindex番号の牌ならば、マテリアルを作成し表示する。
    /// 別のindexならば、currentGameObjectを今の牌に変更し
    /// [First]の牌情報とされる。
    /// </summary>
    /// <param name="mahjong">Mahjong.</param>
    public override void OnClickMahjong(GameObject mahjong) {
        
        //ゲーム内でのみタッチを感知する。
        if (!GameManager.SharedGameManager.GlobalInGameBool) {
            return;
        }
        
        Vector3 mouse = Input.mousePosition;
        //二重アクセスの抑止
        if (mouse.x == beforeTouchPoint_.x && mouse.y == beforeTouchPoint_.y) {
			beforeTouchPoint_ = mouse;
			return;
		}
		beforeTouchPoint_ = mouse;
        
        AdvanceMahjongClass advanceMahjong = mahjong.GetComponent<AdvanceMahjongClass>();
        
        // Closed tiles only shake. Open tiles go to mahjongPressedToSave.
        if (!advanceMahjong.MahjongData.State) {
            //状態がNOOPENならば振動を起こして警告する
            stageEffect_.shakeMahjongSprite(mahjong);
        } else {
            //状態がOPEN
            mahjongPressedToSave(mahjong);
            
        }
    }
    #endregion
    
    #region コルーチン処理
    /// <summary>
    /// 麻雀牌セレクト後の処理.
    /// select後のコルーチンを通して制御する。
    /// タッチデータワーク（牌の有効無効判定・状態更新）と
    /// 格子データワーク(牌の削除処理)を呼び出す
    /// </summary>
    public override IEnumerator selectMahjongWork() {
        // Both "First" and "Second" entries must already be in touchMahjongObjectDic_; a missing
        // key throws.
        GameObject firstGameObject = touchMahjongObjectDic_ ["First"];
        GameObject secondGameObject = touchMahjongObjectDic_ ["Second"];
        
        AdvanceMahjongClass firstMahjongObj = firstGameObject.GetComponent<AdvanceMahjongClass>();
        AdvanceMahjongClass secondMahjongObj = secondGameObject.GetComponent<AdvanceMahjongClass>();
        
        int firstIndex = firstMahjongObj.MahjongData.Index;
        int secondIndex = secondMahjongObj.MahjongData.Index;

        BSPoint firstPos = firstMahjongObj.MahjongData.Pos;
        BSPoint secondPos = secondMahjongObj.MahjongData.Pos;
        
        int firstLayer = firstMahjongObj.MahjongData.Layeridx;
        int secondLayer = secondMahjongObj.MahjongData.Layeridx;
        
        //データ上の処理

        //2つの牌情報が等しいならば
        if (firstIndex == secondIndex) {

            // そのうえで、同じ座標の masuだと disableされるので再matchを回避する.
            if((firstPos.x != secondPos.x || firstPos.y != secondPos.y)) 
            {            
                StartCoroutine(stageEffect_.mahjongDestroyEffect(firstGameObject, secondGameObject));
                stageEffect_.removeAllSeleteSprite();

                //もし、リッチボックス牌ならスキルを止めて祠を破壊する。
                if(firstMahjongObj.MahjongData.Index == LICHBOX_MAHJONG_INDEX && 
                   secondMahjongObj.MahjongData.Index == LICHBOX_MAHJONG_INDEX)
                {
                    if(!isLichBox_)
                    {
                        BS.log("LichBox Complete!!!!");
                        isLichBox_ = true;
                        stageFlow_.removeAllSkill();
                        shrineDestroy();
                    }                    
                }
            }

        } 
        else {
            //2つの牌データ情報が違うならば
            //今の牌データ情報を上書きして
            initializesInformationStorageTouch();
            touchMahjongObjectDic_["First"] = secondGameObject;
            stageEffect_.removeAllSeleteSprite();
            stageEffect_.settingSeleteSpriteToMahjong(touchMahjongObjectDic_["First"]);
            //選択状態をかえておくs
        }
        // Yields one frame after the work is done, so callers can run this as a coroutine.
        yield return null;
    }
    #endregion

    //盤面が変化した時の処理
    public override void changeLayoutEventHandler() {
        BS.log("Change Next Layout!!");
        changeRandom();
    }
    
    /// <summary>
    /// Order matters: tiles leave the grid first, then touchDataWorks recomputes touchability and
    /// pairs on the updated grid, and only then is the touch selection reset.
    /// </summary>
    public override void layoutWork(AdvanceMahjongClass first, AdvanceMahjongClass second) {
        stageDataController_.layoutGridWorks(first, second); //グリッドの上の処理,指定の牌を削除する
        stageDataController_.touchDataWorks();
        initializesInformationStorageTouch();
    }


}
