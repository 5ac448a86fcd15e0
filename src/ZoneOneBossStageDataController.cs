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

        foreach(int dk in this.currentLayoutIndexList_)
        {
            JSONMahjongObjectLoadClass mm                   = new JSONMahjongObjectLoadClass();

            List<int[,]> fms_int_int_int_array              = mm.jsonGridDataLoad(dk);
            List<AdvanceMahjongClass> mmp                   = mm.jsonMahjongDataLoad(dk);
            List<AdvanceMahjongClass> mmp2                  = mm.makeShuffleMahjongData(dk, mmp);
            List<int[,]> mmp3                               = mm.NewGrid;

            AbstractMahjongDraw mgjg                            = (AbstractMahjongDraw)createDrawObj.AddComponent("CreateMahjongDrawData");

            mgjg.initDrawController(mmp3, mmp2);
            mgjg.mahjongDraw();
            
            List<GameObject> mmp4                               = mgjg.MahjongGameObjectList;
            
            AbstractMahjongListController mMahjongDataClass = new StageMahjongList();

            mMahjongDataClass.initData(carrySize , mmp3, mmp4, mmp2);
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
            }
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


}
