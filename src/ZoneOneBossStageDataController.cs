using UnityEngine;

using System.Collections.Generic;

public class ZoneOneBossStageDataController : AbstractStageDataController
{
    public ZoneOneBossStageDataController(int shuffle, List<int> layList)
    {
        this.currentShuffleIndex_                       = shuffle;
        this.currentLayoutIndexList_                    = new List<int>();
        this.currentLayoutIndexList_                    = layList;
    }

    public override void makeRandomMahjongStage()
    {
        this.randomMahjongWork();
    }
    public override void randomMahjongWork()
    {
        int carrySize                                       = 0;

        // foreach에서 
        // 해당 경로의 파일을 읽어서 
        // AdvanceMahjongClass로 Return  받고
        // 그림을 그려서 render해

        GameObject createDrawObj                            = new GameObject("go_CreateDrawObj");

        foreach(int layoutIndex in this.currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass jsonLoadClass                   = new JSONMahjongObjectLoadClass();

            List<int[,]> layoutGridList              = jsonLoadClass.jsonGridDataLoad(layoutIndex);
            List<AdvanceMahjongClass> layoutMahjongList                   = jsonLoadClass.jsonMahjongDataLoad(layoutIndex);
            List<AdvanceMahjongClass> mahjongCarrier                  = jsonLoadClass.makeShuffleMahjongData(layoutIndex, layoutMahjongList);
            List<int[,]> grids                               = jsonLoadClass.NewGrid;

            AbstractMahjongDraw mahjongDrawCtrl                            = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");

            mahjongDrawCtrl.initDrawController(grids, mahjongCarrier);
            mahjongDrawCtrl.mahjongDraw();
            
            List<GameObject> gameObjList                               = mahjongDrawCtrl.MahjongGameObjectList;
            
            AbstractMahjongListController mMahjongDataClass = new StageMahjongList();

            mMahjongDataClass.initData(carrySize , grids, gameObjList, mahjongCarrier);
            mMahjongDataClass.ClearEvent                        += clearLayoutMahjongEventHandler;
            mMahjongDataClass.NoMoreEvent                       += noMoreMoveEventHandler;
            mMahjongDataClass.DestroyMahjongEvent               += destroyMahjongEventHandler;
            mMahjongDataClass.ResourcesSaveEvent                += resourcesSaveEventHandler;
            mMahjongDataClass.GetResourcesEvent                 += getResourcesEventHandler;
            
            this.mahjongDataList_.Add(carrySize, mMahjongDataClass);
            this.mahjongLayoutComplete_.Add(carrySize, false);
            
            carrySize ++;
        }

        this.currentLayoutIndex_                            = 0;
        this.currentMahjongData_                            = mahjongDataList_[currentLayoutIndex_];

        GameObject[] gos                                = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach(GameObject _go in gos)
        {
            #if UNITY_EDITOR
                DestroyImmediate(_go);
            #else
                UnityEngine.Object.Destroy(_go);
            #endif
        }

        #if UNITY_EDITOR
            DestroyImmediate(createDrawObj);
        #else
            UnityEngine.Object.Destroy(createDrawObj);
        #endif

        this.notifyObservers();         
    }

    public void RD_randomMahjongWork()
    {
        int carrySize                                       = 0;

        GameObject createDrawObj                            = new GameObject("go_CreateDrawObj");
        
        foreach(int dk in this.currentLayoutIndexList_)
        {
            StageRandomCreateMahjong witch                  = new StageRandomCreateMahjong(dk, this.currentShuffleIndex_);

            if(witch.createMahjongStageLoop()) {
                List<int[,]> fms_int_int                    = witch.LayoutGrid;
                List<AdvanceMahjongClass> fms_AMC           = witch.MahjongCarrier;

                AbstractMahjongDraw mgjg                        = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");

                mgjg.initDrawController(fms_int_int, fms_AMC);
                mgjg.mahjongDraw();
                
                List<GameObject> fi                         = mgjg.MahjongGameObjectList;
                
                AbstractMahjongListController mMahjongDataClass = new StageMahjongList();
                mMahjongDataClass.initData(carrySize , fms_int_int, fi, fms_AMC);
                mMahjongDataClass.ClearEvent                        += clearLayoutMahjongEventHandler;
                mMahjongDataClass.NoMoreEvent                       += noMoreMoveEventHandler;
                mMahjongDataClass.DestroyMahjongEvent               += destroyMahjongEventHandler;
                mMahjongDataClass.ResourcesSaveEvent                += resourcesSaveEventHandler;
                mMahjongDataClass.GetResourcesEvent                 += getResourcesEventHandler;
                
                this.mahjongDataList_.Add(carrySize, mMahjongDataClass);
                this.mahjongLayoutComplete_.Add(carrySize, false);
                carrySize ++;
            }
        }

        this.currentLayoutIndex_                            = 0;
        this.currentMahjongData_                            = mahjongDataList_[currentLayoutIndex_];
        GameObject[] gos                                = GameObject.FindGameObjectsWithTag("CreateCloneMahjongPrefabsTag");
        foreach(GameObject _go in gos)
        {
            #if UNITY_EDITOR
                DestroyImmediate(_go);
            #else
                UnityEngine.Object.Destroy(_go);
            #endif
        }

        #if UNITY_EDITOR
            DestroyImmediate(createDrawObj);
        #else
            UnityEngine.Object.Destroy(createDrawObj);
        #endif

        this.notifyObservers();         
    }


}
