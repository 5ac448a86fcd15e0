/*
 * Turns stage data stored as JSON resources into lists of AdvanceMahjongClass tiles and per-layer
 * grids, then regroups and relabels those tiles. jsonMahjongDataLoad and jsonGridDataLoad read a
 * stage's tile records and its 24 by 10 layer grids. makeGoblinePairList and makeRushMahjongList
 * split a tile list into groups of two or four; the second gives two neighbouring groups the
 * identity of a random group's first tile. makeShuffleMahjongData builds a new grid and shuffle
 * list, and makeMahjongCarrierWorks gives each group of four a shuffled identity and stamps it
 * into that grid.
 */
using UnityEngine;
using System.Collections.Generic;
using SimpleJSON;


public class JSONMahjongObjectLoadClass
{
    /// <summary>
    /// Set by makeShuffleMahjongData to the rebuilt tiles; null until that method has run.
    /// </summary>
    public List<AdvanceMahjongClass> NewCarrierDataList;
    /// <summary>
    /// Per-layer grids from makeLayoutNewGrid, filled in place with tile indices by
    /// makeMahjongCarrierWorks.
    /// </summary>
    public List<int[,]> NewGrid;

    /// <summary>
    /// Identity of the randomly chosen rush tile, written by makeRushMahjongList and copied onto
    /// the eight tiles of two other groups.
    /// </summary>
    public int RushMahjongIndex;
    public string RushMahjongName;

    public JSONMahjongObjectLoadClass()
    {
    }

    /// <summary>
    /// Groups consecutive tiles into pairs, e.g. six tiles give [0,1], [2,3], [4,5]; with an odd
    /// count the last data[i + 1] read goes past the end and throws.
    /// </summary>
    public List<List<AdvanceMahjongClass>> makeGoblinePairList(List<AdvanceMahjongClass> data)
    {
        List<List<AdvanceMahjongClass>> result = new List<List<AdvanceMahjongClass>>();

        for (int i = 0; i < data.Count; i += 2)
        {
            List<AdvanceMahjongClass> GoblinMahjongPair = new List<AdvanceMahjongClass>();
            AdvanceMahjongClass mahjong1 = data[i];
            AdvanceMahjongClass mahjong2 = data[i + 1];
            GoblinMahjongPair.Add(mahjong1);
            GoblinMahjongPair.Add(mahjong2);
            result.Add(GoblinMahjongPair);
        }

        return result;
    }


    /// <summary>
    /// Needs a count that is a multiple of four and at least twelve (three groups). The result
    /// holds the same tile objects in the same order, and the two neighbour groups are changed in
    /// place, so the caller's list sees the changes too.
    /// </summary>
    public List<AdvanceMahjongClass> makeRushMahjongList(List<AdvanceMahjongClass> data)
    {
        List<AdvanceMahjongClass> result = new List<AdvanceMahjongClass>();

        List<List<AdvanceMahjongClass>> repackage = new List<List<AdvanceMahjongClass>>();

        BS.log("Before Data Count " + data.Count);
        BS.log("Before result Count " + result.Count);
        for (int i = 0; i < data.Count; i += 4)
        {
            List<AdvanceMahjongClass> RushMahjongWork = new List<AdvanceMahjongClass>();

            AdvanceMahjongClass mahjong1 = data[i];
            AdvanceMahjongClass mahjong2 = data[i + 1];
            AdvanceMahjongClass mahjong3 = data[i + 2];
            AdvanceMahjongClass mahjong4 = data[i + 3];

            RushMahjongWork.Add(mahjong1);
            RushMahjongWork.Add(mahjong2);
            RushMahjongWork.Add(mahjong3);
            RushMahjongWork.Add(mahjong4);

            repackage.Add(RushMahjongWork);
        }

        // Random.Range with int arguments excludes the maximum, so candidate runs from 0 to
        // repackage.Count - 1.
        int candidate = UnityEngine.Random.Range(0, repackage.Count);
        int otherMM1 = -1, otherMM2 = -1;
        // Picks two groups next to the candidate: with five groups, candidate 2 gives 1 and 3,
        // candidate 4 (the last) gives 3 and 2, and candidate 0 gives 1 and 2. With only two
        // groups one of these indices falls outside the list.
        if (candidate > 0)
        {
            otherMM1 = candidate - 1;
            if (candidate <= repackage.Count - 2)
            {
                otherMM2 = candidate + 1;
            }
            else
            {
                otherMM2 = candidate - 2;
            }
        }
        else if (candidate <= 0)
        {
            otherMM1 = candidate + 1;
            otherMM2 = candidate + 2;
        }

        List<AdvanceMahjongClass> targetLayout = repackage[candidate];
        List<AdvanceMahjongClass> otherLayout1 = repackage[otherMM1];
        List<AdvanceMahjongClass> otherLayout2 = repackage[otherMM2];

        // Only the first tile of the chosen group supplies the identity; the chosen group itself
        // is left unchanged.
        AdvanceMahjongClass RushMahjong = targetLayout[0];
        RushMahjongIndex = RushMahjong.MahjongData.Index;
        RushMahjongName = RushMahjong.MahjongData.Name;

        for (int i = 0; i < otherLayout1.Count; i++)
        {
            AdvanceMahjongClass rushMahjong = otherLayout1[i];
            rushMahjong.MahjongData.Index = RushMahjongIndex;
            rushMahjong.Index = RushMahjongIndex;

            rushMahjong.MahjongData.Name = RushMahjongName;
            rushMahjong.Name = RushMahjongName;
        }

        for (int i = 0; i < otherLayout2.Count; i++)
        {
            AdvanceMahjongClass rushMahjong = otherLayout2[i];
            rushMahjong.MahjongData.Index = RushMahjongIndex;
            rushMahjong.Index = RushMahjongIndex;

            rushMahjong.MahjongData.Name = RushMahjongName;
            rushMahjong.Name = RushMahjongName;
        }

        // Flattens the groups back in order; a tail of fewer than four tiles never gets here,
        // because the grouping loop already throws on it.
        for (int i = 0; i < repackage.Count; i++)
        {
            List<AdvanceMahjongClass> mahjongClasslist = repackage[i];
            for (int j = 0; j < mahjongClasslist.Count; j++)
            {
                AdvanceMahjongClass MM = mahjongClasslist[j];
                result.Add(MM);
            }
        }

        BS.log("After Data Count " + data.Count);
        BS.log("After result Count " + result.Count);

        return result;
    }

    /// <summary>
    /// Reads the resource "Data/StageMahjongData/MahjongDataStage_" plus the stage number (stage 3
    /// reads MahjongDataStage_3) and builds one tile per array element.
    /// </summary>
    public List<AdvanceMahjongClass> jsonMahjongDataLoad(int stageIdx)
    {
        JSONParser jsonParser = new JSONParser();
        JSONNode node = jsonParser.LoadFile("Data/StageMahjongData/MahjongDataStage_" + stageIdx.ToString());

        List<JSONMahjongObjectClass> DataCarrier = new List<JSONMahjongObjectClass>();
        for (int i = 0; i < node.Count; i++)
        {
            JSONMahjongObjectClass mahjongData = new JSONMahjongObjectClass();

            int Index = System.Convert.ToInt32(node[i]["MahjongIndex"].Value);
            string Name = node[i]["MahjongName"].Value;
            int SkillPoint = System.Convert.ToInt32(node[i]["SkillPoint"].Value);
            bool IsCovered;
            string returnIsCovered = node[i]["IsCovered"].Value;
            // Only the exact text "False" gives false; anything else, including "false" or an
            // empty value, counts as true.
            if (string.Compare(returnIsCovered, "False") == 0)
            {
                IsCovered = false;
            }
            else
            {
                IsCovered = true;
            }

            bool IsHalfCovered;
            string returnIsHalfCovered = node[i]["IsHalfCovered"].Value;
            if (string.Compare(returnIsHalfCovered, "False") == 0)
            {
                IsHalfCovered = false;
            }
            else
            {
                IsHalfCovered = true;
            }

            bool State;
            string returnState = node[i]["State"].Value;
            if(string.Compare(returnState, "False") == 0)
            {
                State = false;
            }
            else
            {
                State = true;
            }

            int Point = System.Convert.ToInt32(node[i]["Point"].Value);
            int PosX = System.Convert.ToInt32(node[i]["PosX"].Value);
            int PosY = System.Convert.ToInt32(node[i]["PosY"].Value);
            int LayerIndex = System.Convert.ToInt32(node[i]["LayerIndex"].Value);

            mahjongData.setupData(Index, Name, SkillPoint, IsCovered, IsHalfCovered, State, Point, PosX, PosY, LayerIndex);

            DataCarrier.Add(mahjongData);
        }

        List<AdvanceMahjongClass> advanceMahjongClassData = new List<AdvanceMahjongClass>();
        for (int i = 0; i < DataCarrier.Count; i++)
        {
            JSONMahjongObjectClass carrier = DataCarrier[i];
            // Every record is written into the same scene component on go_ObjContainer, used as a
            // template. Clone must be taken before the next iteration overwrites these fields, and
            // after the loop the scene object holds the last record's values.
            AdvanceMahjongClass data = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();
            data.MahjongData.Index = carrier.MahjongIndex;
            data.MahjongData.Name = carrier.MahjongName;
            data.MahjongData.MahjongSkillPoint = carrier.SkillPoint;
            data.MahjongData.MahjongPoint = carrier.Point;
            data.MahjongData.Pos = new BSPoint(carrier.PosX, carrier.PosY);
            data.MahjongData.Layeridx = carrier.LayerIndex;

            AdvanceMahjongClass clone = (AdvanceMahjongClass)data.Clone();
            advanceMahjongClassData.Add(clone);
        }

        return advanceMahjongClassData;
    }

    /// <summary>
    /// Reads "MahjongGridDataStage_" plus the stage number and returns one 24 by 10 grid per array
    /// element, in file order.
    /// </summary>
    public List<int[,]> jsonGridDataLoad(int stageIdx)
    {
        List<int[,]> gridCarrier = new List<int[,]>();

        JSONParser jsonParser = new JSONParser();
        JSONNode node = jsonParser.LoadFile("Data/StageMahjongData/MahjongGridDataStage_" + stageIdx.ToString());

        List<JSONMahjongObjectClass> DataCarrier = new List<JSONMahjongObjectClass>();

        for (int i = 0; i < node.Count; i++)
        {
            // A Layer value that differs from the element's position is only logged; the grid is
            // still added at position i.
            if (System.Convert.ToInt32(node[i]["Layer"].Value) != i)
            {
                BS.log("ERROR LayerIdx MissMatch!!!!!");
            }

            // Indexed [x, y] with x from 0 to 23 and y from 0 to 9; the key for x = 5, y = 3 is
            // "5X3".
            int[,] grid = new int[24, 10];
            for (int j = 0; j < 10; j++)
            {
                for (int k = 0; k < 24; k++)
                {
                    string key = k.ToString() + "X" + j.ToString();

                    string temp = node[i][key].Value;
                    char[] separator={':'};
                    string[] cellFields=temp.Split(separator);
                    // The cell text is split on ':' and its third field is parsed, so "a:b:7"
                    // gives 7; a value with fewer than three fields throws
                    // IndexOutOfRangeException.
                    grid[k, j] = System.Convert.ToInt32(cellFields[2]);
                }
            }
            gridCarrier.Add(grid);
        }
        return gridCarrier;
    }

    /// <summary>
    /// Groups carrier into fours, so its count must be a multiple of four, and rebuilds the tiles
    /// through makeMahjongCarrierWorks.
    /// </summary>
    public List<AdvanceMahjongClass> makeShuffleMahjongData(int layoutIdx, List<AdvanceMahjongClass> carrier)
    {
        MahjongManagerMakeLayoutGridClass layoutUtility = new MahjongManagerMakeLayoutGridClass();
        NewGrid = layoutUtility.makeLayoutNewGrid(layoutIdx);
        // SpaceNumber is read only after makeLayoutNewGrid has run, and it is passed on as the
        // count for makeNewStageShuffle.
        int shuffleMahjongNumber = layoutUtility.SpaceNumber;

        MahjongNewStageShuffleClass shuffleUtility = new MahjongNewStageShuffleClass();
        List<ShuffleDataClass> shuffleList = shuffleUtility.makeNewStageShuffle(layoutIdx, shuffleMahjongNumber);

        List<List<AdvanceMahjongClass>> mahjongPair = new List<List<AdvanceMahjongClass>>();

        for (int i = 0; i < carrier.Count; i += 4)
        {
            List<AdvanceMahjongClass> mahjongWork = new List<AdvanceMahjongClass>();
            AdvanceMahjongClass a = carrier[i];
            AdvanceMahjongClass b = carrier[i + 1];
            AdvanceMahjongClass c = carrier[i + 2];
            AdvanceMahjongClass d = carrier[i + 3];
            mahjongWork.Add(a);
            mahjongWork.Add(b);
            mahjongWork.Add(c);
            mahjongWork.Add(d);

            mahjongPair.Add(mahjongWork);

        }

        // NewGrid is passed by reference, so the indices makeMahjongCarrierWorks writes end up in
        // the field's grids.
        NewCarrierDataList = makeMahjongCarrierWorks(shuffleList, mahjongPair, NewGrid);

        BS.log("Carrier Count : " + carrier.Count);
        BS.log("NewCarrierDataList Count : " + NewCarrierDataList.Count);
        return NewCarrierDataList;
    }

    /// <summary>
    /// Gives tiles new identities from shuffleList while keeping each tile's position and layer.
    /// count advances once per group, not per tile, so all four tiles of group 2 take
    /// shuffleList[2]. shuffleList therefore needs at least carrier.Count entries.
    /// </summary>
    public List<AdvanceMahjongClass> makeMahjongCarrierWorks(List<ShuffleDataClass> shuffleList, List<List<AdvanceMahjongClass>> carrier, List<int[,]> grid)
    {
        List<AdvanceMahjongClass> returnData = new List<AdvanceMahjongClass>();

        int count = 0;

        for (int i = 0; i < carrier.Count; i++)
        {
            List<AdvanceMahjongClass> local_mahjongData = carrier[i];

            for (int j = 0; j < local_mahjongData.Count; j++)
            {
                AdvanceMahjongClass comebackData = local_mahjongData[j];

                AdvanceMahjongClass objInGameMahjong = GameObject.Find("go_ObjContainer").GetComponent<AdvanceMahjongClass>();

                ShuffleDataClass Shuffle = shuffleList[count];

                objInGameMahjong.MahjongData.Index = Shuffle.MahjongIndex;
                objInGameMahjong.MahjongData.Name = Shuffle.MahjongName;

                objInGameMahjong.MahjongData.MahjongSkillPoint = Shuffle.MahjongSkillPoint;
                objInGameMahjong.MahjongData.MahjongGold = Shuffle.MahjongGold;
                objInGameMahjong.MahjongData.MahjongTime = Shuffle.MahjongTime;
                objInGameMahjong.MahjongData.MahjongPoint = Shuffle.MahjongPoint;

                objInGameMahjong.MahjongData.Pos = new BSPoint(comebackData.MahjongData.Pos.x, comebackData.MahjongData.Pos.y);
                objInGameMahjong.MahjongData.Layeridx = comebackData.MahjongData.Layeridx;

                // A tile covers a 2 by 2 block of its layer: a tile at (4, 6) writes to (4, 6),
                // (5, 6), (4, 7) and (5, 7). Pos must leave room for x + 1 and y + 1 inside the
                // grid, and a later tile overwrites shared cells.
                int[,] layerInfo = grid[objInGameMahjong.MahjongData.Layeridx];
                layerInfo[objInGameMahjong.MahjongData.Pos.x, objInGameMahjong.MahjongData.Pos.y] = objInGameMahjong.MahjongData.Index;
                layerInfo[objInGameMahjong.MahjongData.Pos.x + 1, objInGameMahjong.MahjongData.Pos.y] = objInGameMahjong.MahjongData.Index;
                layerInfo[objInGameMahjong.MahjongData.Pos.x, objInGameMahjong.MahjongData.Pos.y + 1] = objInGameMahjong.MahjongData.Index;
                layerInfo[objInGameMahjong.MahjongData.Pos.x + 1, objInGameMahjong.MahjongData.Pos.y + 1] = objInGameMahjong.MahjongData.Index;

                AdvanceMahjongClass comeBackClone = (AdvanceMahjongClass)objInGameMahjong.Clone();
                returnData.Add(comeBackClone);
            }
            count++;
        }
        return returnData;
    }
}
