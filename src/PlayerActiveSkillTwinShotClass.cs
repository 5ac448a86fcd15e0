/*
 * A player active skill that pairs uncovered tiles with the same Index lying near each other on
 * one layer. It marks the pairs with a looping effect and reroutes their taps so that tapping one
 * destroys it and its partner. initPlayerSkill locates the host GameObject and stores the
 * controllers. verifySkill runs the pair search only to see whether any pair exists.
 * playPlayerSkill raises IsWeaponSkillPlaying and runs skillTwinShot, which repeats the search and
 * decorates the pairs. A tap then reaches twinShotRespones, which finds the partner through the
 * shared PairIndex numbers, plays the effects, restores normal tap routing and clears every
 * PairIndex. Finally responesPlayerSkill lowers the flag, notifies the boss-skill interrupt and
 * destroys the host.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class PlayerActiveSkillTwinShotClass : AbstractPlayerActiveSkillClass
{

    /// <summary>
    /// Source of CurrentMahjongData, read by the pair search and by the tap handler.
    /// </summary>
    private AbstractStageDataController dataController;

    public PlayerActiveSkillTwinShotClass() : base()
    {

    }

    /// <summary> 인터페이스 구현 </summary>
    public override void responesPlayerSkill()
    {
        // Undoes the flag set in playPlayerSkill, then signals the interrupt controller, then
        // destroys the host object found in initPlayerSkill.
        stageController_.IsWeaponSkillPlaying = false;
        stageController_.StageInterruptBossSkill.requestPlayerSkillEnd();
        Destroy(thisGO_);
    }
    /// <summary> 인터페이스 구현 </summary>
    /// <param name="data">Data.</param>
    public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
    {
        // GameObject.Find returns null when no active object has this name; later SendMessage
        // calls on thisGO_ would then fail.
        thisGO_ = GameObject.Find("go_PlayerActiveSkillTwinShotClass");
        this.dataController = data;
        this.stageController_ = stage;
    }

    /// <summary> 인터페이스 구현 </summary>
    public override void playPlayerSkill(){
        // The flag is raised before the coroutine starts and is lowered only in
        // responesPlayerSkill.
        stageController_.IsWeaponSkillPlaying = true;
        StartCoroutine(playSkill());
    }

    public IEnumerator playSkill(){
        // Waits for the whole skillTwinShot coroutine, then one more frame.
        yield return StartCoroutine(skillTwinShot());

        yield return null;
    }

    /// <summary> 인터페이스 구현 </summary>
    public override bool verifySkill()
    {
        // Runs the full search, so it also resets and reassigns PairIndex on the tiles as a side
        // effect.
        List<List<GameObject>> twinShotList = runSkillTwinShot();
        if (twinShotList.Count==0)
        {
            return false;
        }
        else
        {
            return true;
        }
    }


    /// <summary>
    /// 인터페이스 구현 스킬 종료.
    /// </summary>
    public override void endSkill()
    {
        // SendMessage reaches every component on thisGO_ that has a responesPlayerSkill method.
        thisGO_.SendMessage("responesPlayerSkill");
    }


    public IEnumerator skillTwinShot(){

        AbstractMahjongListController mahjongData = dataController.CurrentMahjongData;
        // The search is repeated here rather than reused from verifySkill, so the PairIndex values
        // come from this run.
        List<List<GameObject>> gameObjectLists = runSkillTwinShot();

        // yield return null only waits one frame, and execution then continues. With an empty list
        // the loops below do nothing, and mahjongEnableToTouch still runs.
        if(gameObjectLists.Count == 0)
        {
            BS.log("<color=red> TwinShot Can't Play! </color>");
            yield return null;
        }

        foreach(List<GameObject> gList in gameObjectLists){
            foreach (GameObject go_ in gList){

                AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
                goMah.MahjongData.State = true;
                tk2dBaseSprite spr = go_.GetComponent<tk2dBaseSprite>();

                /// 이펙트.
                GameObject newGO = GameObject.Find("go_GameObject");
                string indexStr = "B-MahjongLayer_2";
                UIPanel inLayer = GameObject.Find(indexStr).GetComponent<UIPanel>();
                // Each paired tile gets its own instance of the bundle's main asset.
                AssetBundle assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_WeaponSkillEffect_1");

                var prefab = (GameObject)Instantiate(assetbundle.mainAsset);
                SkeletonAnimation skelEffect = prefab.GetComponent<SkeletonAnimation>();
                SkeletonUtilitySubmeshRenderer renderer = skelEffect.GetComponentInChildren<SkeletonUtilitySubmeshRenderer>();

                // Parenting to the tile's sprite makes the effect follow the tile. The local
                // offset of (42, 70) places it relative to the sprite's origin.
                prefab.transform.parent = spr.transform;
                prefab.transform.localPosition = new Vector3(42f, 70f, 0f);
                prefab.transform.localScale = new Vector3(1f, 1f, 1f);
                // Two above the tile's sorting order, so the effect draws over the tile.
                renderer.sortingOrder = spr.SortingOrder + 2;
                // Loops the "Twin" animation on track 0 until the object is destroyed.
                skelEffect.state.SetAnimation(0, "Twin", true);

                // Redirects this tile's tk2dButton so that a tap sends twinShotRespones to thisGO_
                // instead of its normal handler; twinShotRespones restores the handler later.
                tk2dButton messageClass = go_.GetComponent<tk2dButton>();
                messageClass.targetObject = thisGO_;
                messageClass.messageName = "twinShotRespones";
            }
        }


        mahjongData.mahjongEnableToTouch();


        yield return null;
    }

    public List<List<GameObject>> runSkillTwinShot(){
        // Builds the pairs in three stages: find uncovered tiles, group them by MahjongData.Index,
        // then pair group members that lie close together on the same layer.
        AbstractMahjongListController mahjongData = dataController.CurrentMahjongData;
        List<int[,]> layoutGrid = mahjongData.LayoutGrid;

        // The first pass clears every PairIndex and finds the highest layer index. For example,
        // tiles on layers 0, 1 and 3 give layeridx 3.
        int layeridx = 0;
        foreach (GameObject obj in mahjongData.MahjongGameObjects)
        {
            AdvanceMahjongClass mahjong = obj.GetComponent<AdvanceMahjongClass>();
            mahjong.MahjongData.PairIndex = 0;
            if (mahjong.MahjongData.Layeridx > layeridx)
            {
                layeridx = mahjong.MahjongData.Layeridx;
            }
        }

        List<AdvanceMahjongClass> uncoveredTiles = new List<AdvanceMahjongClass>();

        foreach (GameObject go_ in mahjongData.MahjongGameObjects)
        {

            AdvanceMahjongClass m1 = go_.GetComponent<AdvanceMahjongClass>();
            // Tiles on the highest layer have nothing above them and are uncovered outright; tiles
            // on lower layers are checked against the layer above.
            if ( layeridx > m1.MahjongData.Layeridx )
            {

                // A tile covers the four cells (x,y), (x+1,y), (x,y+1) and (x+1,y+1). The clamps
                // keep indexes within 0..23 and 0..9, so at x = 23 the right-hand cell falls back
                // onto column 23 itself.
                int nextX = m1.MahjongData.Pos.x + 1;
                int nextY = m1.MahjongData.Pos.y + 1;

                int rightX = Mathf.Clamp(nextX, 0, 23);
                int belowY = Mathf.Clamp(nextY, 0, 9);

                int aboveHead = 0;
                int aboveHeadRight = 0;
                int aboveFoot = 0;
                int aboveFootRight = 0;


                // This is the grid of the layer directly above, indexed as [x, y].
                int[,] nextLayerGrid = layoutGrid[m1.MahjongData.Layeridx + 1];

                /// Over the tile's top-left cell.
                aboveHead = nextLayerGrid[m1.MahjongData.Pos.x, m1.MahjongData.Pos.y];

                // Over its top-right cell.
                aboveHeadRight = (nextLayerGrid[rightX, m1.MahjongData.Pos.y]);

                // Over its bottom-left cell.
                aboveFoot = (nextLayerGrid[m1.MahjongData.Pos.x, belowY]);

                // Over its bottom-right cell.
                aboveFootRight = (nextLayerGrid[rightX, belowY]);



                // The tile counts as uncovered only when the four cells above it sum to 0. Cells
                // of 0,0,0,0 pass; any single 1 fails.
                int toatalValue = aboveHead + aboveHeadRight + aboveFoot + aboveFootRight;
                if (toatalValue==0)
                {
                    uncoveredTiles.Add(m1);
                }
            }
            else
            {
                uncoveredTiles.Add(m1);
            }
        }

        // Only tiles with the same Index can form a pair, so candidates are grouped by that value.
        Dictionary<int, List<AdvanceMahjongClass>> _mahGroups = new Dictionary<int, List<AdvanceMahjongClass>>();

        foreach (AdvanceMahjongClass mah in uncoveredTiles)
        {
            if ( _mahGroups.ContainsKey(mah.MahjongData.Index))
            {
                _mahGroups[mah.MahjongData.Index].Add(mah);
            }
            else
            {
                List<AdvanceMahjongClass> newList = new List<AdvanceMahjongClass>();
                newList.Add(mah);
                _mahGroups.Add(mah.MahjongData.Index , newList);
            }
        }


        List<int> keyList = new List<int>(_mahGroups.Keys);

        List<List<AdvanceMahjongClass>> resultValue = new List<List<AdvanceMahjongClass>>();

        // Holds every tile already paired, so each tile joins at most one pair.
        List<AdvanceMahjongClass> checkList = new List<AdvanceMahjongClass>();


        // Each pair gets pairNum and pairNum + 1, and pairNum then steps by 10, giving 2014/2015,
        // then 2024/2025 and so on. Because of the gap of 10, twinShotRespones can find a partner
        // by looking one above or below, and no two pairs' numbers ever differ by 1.
        int pairNum = 2014;
        foreach (int key in keyList)
        {

            List<AdvanceMahjongClass> find = _mahGroups[key];
            foreach (AdvanceMahjongClass mah in find)
            {

                // This builds a window of ±2 around the tile, clamped to the grid. For example, x
                // = 1 gives left = 0 and right = 3.
                int left = mah.MahjongData.Pos.x - 2;
                left = Mathf.Clamp(left, 0, 23);
                int top = mah.MahjongData.Pos.y - 2;
                top = Mathf.Clamp(top, 0, 9);               //              조건 범위 + - 2
                int right = mah.MahjongData.Pos.x + 2;
                right = Mathf.Clamp(right, 0, 23);
                int bottom = mah.MahjongData.Pos.y + 2;
                bottom = Mathf.Clamp(bottom, 0, 9);


                // Stays true while no horizontal partner has been found; if it is still true, the
                // vertical search below runs.
                bool totalFalse = true;
                foreach (AdvanceMahjongClass parter in find)
                {
                    // Skips the tile compared with itself, as judged by
                    // AdvanceMahjongClass.Equals.
                    if ( !mah.Equals(parter) )
                    {


                        // 비교 원본의 x 좌표의 + -  , y 좌표는 같아야한다
                        if (left <= parter.MahjongData.Pos.x)
                        {
                            if (right >= parter.MahjongData.Pos.x)
                            {

                                if (mah.MahjongData.Pos.y == parter.MahjongData.Pos.y)
                                {
                                    // The pair is rejected if either tile is already in checkList.
                                    bool s = true;
                                    foreach (AdvanceMahjongClass m in checkList)
                                    {
                                        if (mah.Equals(m))
                                        {
                                            s = false;
                                        }
                                    }

                                    foreach (AdvanceMahjongClass m in checkList)
                                    {
                                        if (parter.Equals(m))
                                        {
                                            s = false;
                                        }
                                    }

                                    if (s)
                                    {
                                        // Both tiles must also be on the same layer.
                                        if (mah.MahjongData.Layeridx==parter.MahjongData.Layeridx)
                                        {
                                            List<AdvanceMahjongClass> twolist = new List<AdvanceMahjongClass>();
                                            mah.MahjongData.PairIndex = pairNum;
                                            parter.MahjongData.PairIndex = pairNum + 1;
                                            twolist.Add(mah);
                                            twolist.Add(parter);
                                            resultValue.Add(twolist);
                                            totalFalse = false;
                                            checkList.Add(mah);
                                            checkList.Add(parter);
                                            // The loop keeps going, but mah is now in checkList,
                                            // so no later candidate can pair with it.
                                            pairNum += 10;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // The vertical fallback needs the same column and a row within two, for example
                // (4,3) with (4,5).
                if ( totalFalse )
                {
                    foreach( AdvanceMahjongClass parter in find )
                    {
                        if ( !mah.Equals(parter) )
                        {
                                // 같은 열에 존재한상황.
                                if ( top <= parter.MahjongData.Pos.y )
                                {
                                    if ( bottom >= parter.MahjongData.Pos.y )
                                    {
                                        if (mah.MahjongData.Pos.x == parter.MahjongData.Pos.x )
                                        {
                                            bool s = true;
                                            foreach (AdvanceMahjongClass m in checkList)
                                            {
                                                if (mah.Equals(m))
                                                {
                                                    s = false;
                                                }
                                            }

                                            foreach (AdvanceMahjongClass m in checkList)
                                            {
                                                if (parter.Equals(m))
                                                {
                                                    s = false;
                                                }
                                            }

                                            if ( s )
                                            {
                                                if (mah.MahjongData.Layeridx==parter.MahjongData.Layeridx)
                                                {
                                                    List<AdvanceMahjongClass> twolist = new List<AdvanceMahjongClass>();
                                                    mah.MahjongData.PairIndex = pairNum;
                                                    parter.MahjongData.PairIndex = pairNum + 1;
                                                    twolist.Add(mah);
                                                    twolist.Add(parter);
                                                    resultValue.Add(twolist);
                                                    totalFalse = false;
                                                    checkList.Add(mah);
                                                    checkList.Add(parter);
                                                    pairNum += 10;
                                                }
                                            }
                                        }
                                    }
                                }


                        }
                    }
                }
            }
        }

        List<List<GameObject>> gameObjectLists = new List<List<GameObject>>();

        // Each result pair is mapped back to its GameObjects by scanning MahjongGameObjects with
        // the same Equals test. The order within a pair stays mah first, then its partner.
        foreach (List<AdvanceMahjongClass> list in resultValue)
        {

            List<GameObject> temp = new List<GameObject>();

            for ( int i = 0; i < list.Count; i++ )
            {
                AdvanceMahjongClass findClass = list[i];
                foreach (GameObject go_ in mahjongData.MahjongGameObjects)
                {
                    AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
                    if ( findClass.Equals(goMah) )
                    {
                        temp.Add(go_);
                    }
                }
            }

            gameObjectLists.Add(temp);
        }


        return gameObjectLists;
    }

    public void twinShotRespones(GameObject gameobj){

        // The tap is ignored while GlobalInGameBool is false, and the skill stays active.
        if (!GameManager.SharedGameManager.GlobalInGameBool)
        {
            return;
        }


        AbstractMahjongListController mahjongData = dataController.CurrentMahjongData;

        GameObject m1Obj = gameobj;
        GameObject m2Obj = null;
        AdvanceMahjongClass m1ObjClass = m1Obj.GetComponent<AdvanceMahjongClass>();
        AdvanceMahjongClass m2ObjClass = null;

        // The partner is the tile whose PairIndex is one above or one below. For example, a tap on
        // 2025 finds 2024, and a tap on 2014 finds 2015.
        foreach ( GameObject go_ in mahjongData.MahjongGameObjects )
        {
            AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
            if ( m1ObjClass.MahjongData.PairIndex+1 == goMah.MahjongData.PairIndex || m1ObjClass.MahjongData.PairIndex-1 == goMah.MahjongData.PairIndex )
            {
                m2Obj = go_;
                break;
            }
        }

        m2ObjClass = m2Obj.GetComponent<AdvanceMahjongClass>();

        List<AdvanceMahjongClass> searchList = new List<AdvanceMahjongClass>();
        searchList.Add(m1ObjClass);
        searchList.Add(m2ObjClass);

        // For each of the two tiles, the blast effect runs on every object that matches its layer,
        // Index and position, including the tile itself.
        foreach ( AdvanceMahjongClass m in searchList )
        {
            foreach ( GameObject search in mahjongData.MahjongGameObjects )
            {
                AdvanceMahjongClass m1Class = search.GetComponent<AdvanceMahjongClass>();
                if (m1Class.MahjongData.Layeridx == m.MahjongData.Layeridx && m1Class.MahjongData.Index == m.MahjongData.Index)
                {
                    if (m1Class.MahjongData.Pos.x == m.MahjongData.Pos.x)
                    {
                        if (m1Class.MahjongData.Pos.y == m.MahjongData.Pos.y)
                        {
                            StartCoroutine(stageController_.StageEffect.singleParticleBlasting(search));
                        }
                    }
                }
            }
        }

        // Removes every object tagged PlayerSkillPrefs before tap routing is restored.
        GameObject[] prefsObjList = GameObject.FindGameObjectsWithTag("PlayerSkillPrefs");

        foreach (GameObject go_ in prefsObjList){
            Destroy(go_);
        }


        // Every tile, not just the paired ones, goes back to sending OnClickMahjong to
        // go_GameObject.
        foreach ( GameObject go_ in mahjongData.MahjongGameObjects )
        {
            AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
            GameObject newGO = GameObject.Find("go_GameObject");
            tk2dBaseSprite spr = go_.GetComponent<tk2dBaseSprite>();
            tk2dButton goMessage = go_.GetComponent<tk2dButton>();
            goMessage.targetObject = newGO;
            goMessage.messageName = "OnClickMahjong";
        }


        // Clearing PairIndex keeps stale numbers from matching in a later search or tap.
        foreach ( GameObject go_ in mahjongData.MahjongGameObjects )
        {
            AdvanceMahjongClass goMah = go_.GetComponent<AdvanceMahjongClass>();
            goMah.MahjongData.PairIndex = 0;
        }

        // The destroy effect gets the tapped tile and its partner. After that the skill finishes
        // through responesPlayerSkill.
        StartCoroutine(stageController_.StageEffect.mahjongDestroyEffect(m1Obj, m2Obj));

        thisGO_.SendMessage("responesPlayerSkill");
    }

}
