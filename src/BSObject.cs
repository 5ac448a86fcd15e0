/*
 * Static helpers for mahjong tile objects: a position key built from a tile's coordinates and
 * layer, a normaliser for a file name prefix, and an equality test on tile data.
 */
using UnityEngine;
using System;
using System.Text;

public class BSObject : UnityEngine.Object {
    /// <summary>
    /// Returns null for a null object; otherwise the x, y and layer digits are joined with no
    /// separators, e.g. x 3, y 10 and layer 2 give "3102".
    /// </summary>
    public static string makeMahjongPosBaseName(GameObject go) {
        if (go == null)
            return null;
        AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();

        int X = mahjong.MahjongData.Pos.x;
        int Y = mahjong.MahjongData.Pos.y;
        int layerIdx = mahjong.MahjongData.Layeridx;


        StringBuilder temp = new StringBuilder();

        temp.Append(X);
        temp.Append(Y);
        temp.Append(layerIdx);

        string resultPos = temp.ToString();

        return resultPos;
    }

    public static void Print(string s) {
        Debug.Log(s);
    }

    public static string remakeMahjongFileName(string name) {
        string resultName = null;

        // The prefix is added only when it appears nowhere in the name, not just when it is
        // missing from the start.
        if (name.IndexOf("BS_ZALVANO_") == -1) {
            resultName = "BS_ZALVANO_" + name;
        } else {
            resultName = name;
        }

        return resultName;


    }

    public static bool compareMahjongData(AdvanceMahjongClass origin, AdvanceMahjongClass target) {
        bool isCompare = false;
        int originLayerIdx = origin.MahjongData.Layeridx;
        int originX = origin.MahjongData.Pos.x;
        int originY = origin.MahjongData.Pos.y;
        int originIndex = origin.MahjongData.Index;

        int targetLayerIdx = target.MahjongData.Layeridx;
        int targetX = target.MahjongData.Pos.x;
        int targetY = target.MahjongData.Pos.y;
        int targetIndex = target.MahjongData.Index;


        // Tiles match only when layer, x, y and Index are all equal; any other data is ignored.
        if (originLayerIdx == targetLayerIdx && originX == targetX && originY == targetY && originIndex == targetIndex) {
            isCompare = true;
        } else {
            isCompare = false;
        }

        return isCompare;
    }
}
