/*
 * Shows the second tutorial: 24 positions laid out as four rows of two three-tile groups, each
 * position paired by index with a name. Tiles are created from the last position to the first with
 * rising sorting. The overridden makeMahjongSinglePrefs turns the middle column of each group into
 * an empty block, while the outer columns show named tiles with disabled buttons. Created objects
 * go into mahjongPrefsList_ for hideTutorial.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialStage2Class : TutorialStageClass
{
    public TutorialStage2Class()
    { }

    #region Override method
    public override void showTutorial()
    {
        if (mahjongPrefsList_ == null)
        {
            mahjongPrefsList_ = new System.Collections.Generic.List<GameObject>();
        }

        // Four rows at y 44, 140, 236 and 332, each holding a left group at x 276, 196, 116 and a
        // right group at x 836, 756, 676.
        List<BSPoint> pointList = new List<BSPoint>();

        pointList.Add(new BSPoint(276, 44));
        pointList.Add(new BSPoint(196, 44));
        pointList.Add(new BSPoint(116, 44));

        pointList.Add(new BSPoint(836, 44));
        pointList.Add(new BSPoint(756, 44));
        pointList.Add(new BSPoint(676, 44));

        pointList.Add(new BSPoint(276, 140));
        pointList.Add(new BSPoint(196, 140));
        pointList.Add(new BSPoint(116, 140));

        pointList.Add(new BSPoint(836, 140));
        pointList.Add(new BSPoint(756, 140));
        pointList.Add(new BSPoint(676, 140));

        pointList.Add(new BSPoint(276, 236));
        pointList.Add(new BSPoint(196, 236));
        pointList.Add(new BSPoint(116, 236));

        pointList.Add(new BSPoint(836, 236));
        pointList.Add(new BSPoint(756, 236));
        pointList.Add(new BSPoint(676, 236));

        pointList.Add(new BSPoint(276, 332));
        pointList.Add(new BSPoint(196, 332));
        pointList.Add(new BSPoint(116, 332));

        pointList.Add(new BSPoint(836, 332));
        pointList.Add(new BSPoint(756, 332));
        pointList.Add(new BSPoint(676, 332));



        // nameList needs one entry per point, matched by index; names at x 196 or 756 are never
        // shown because those positions become empty blocks.
        List<string> nameList = new List<string>();

        nameList.Add("Dullahan_A");
        nameList.Add("Skeleton_A1");
        nameList.Add("Skeleton_A2");

        nameList.Add("Skeleton_A2");
        nameList.Add("Skeleton_B1");
        nameList.Add("Dullahan_B");

        nameList.Add("Skeleton_A1");
        nameList.Add("Skeleton_B2");
        nameList.Add("Dullahan_A");

        nameList.Add("Dullahan_B");
        nameList.Add("Skeleton_B1");
        nameList.Add("Dullahan_B");

        nameList.Add("Skeleton_A1");
        nameList.Add("Skeleton_A2");
        nameList.Add("Skeleton_A2");

        nameList.Add("Skeleton_B2");
        nameList.Add("Skeleton_B2");
        nameList.Add("Dullahan_A");

        nameList.Add("Skeleton_A1");
        nameList.Add("Skeleton_B1");
        nameList.Add("Skeleton_B1");

        nameList.Add("Skeleton_B2");
        nameList.Add("Dullahan_A");
        nameList.Add("Dullahan_B");

        // Example: i starts at 23 with sorting -1000, and the post-increment reaches -977 for
        // point 0 at (276, 44).
        int firstSorting = -1000;
        for (int i = pointList.Count - 1; i > -1; --i)
        {
            var point = pointList[i];

            // Main prefab.
            var mahjongObj1 = makeMahjongSinglePrefs(point, firstSorting++, nameList[i]);
            mahjongPrefsList_.Add(mahjongObj1);
        }
    }

    public override GameObject makeMahjongSinglePrefs(BSPoint pos, int sorting, string mahjongName)
    {
        string layerName = "B-MahjongLayer_0";
        UIPanel layer = GameObject.Find(layerName).GetComponent<UIPanel>();
        AssetBundle keyAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
        GameObject mahjongObj = (GameObject)GameObject.Instantiate(keyAssetBundle.mainAsset);

        tk2dBaseSprite baseS = mahjongObj.GetComponent<tk2dBaseSprite>();

        // sorting order.
        baseS.SortingOrder = sorting;

        // sprite work.
        if (pos.x == 196 || pos.x == 756)
        {
            // The middle column of each group, x 196 on the left and x 756 on the right, gets an
            // empty block, and its button is left as the prefab has it.
            baseS.SetSprite("Block-empty");
        }
        else
        {
            // Outer columns show the named tile with the prefix added, so Dullahan_A becomes
            // BS_ZALVANO_Dullahan_A, and their buttons are switched off.
            baseS.SetSprite("BS_ZALVANO_" + mahjongName);
            tk2dButton t1 = mahjongObj.GetComponent<tk2dButton>();
            t1.enabled = false;
        }

        mahjongObj.transform.parent = layer.transform;

        // Set after reparenting, since assigning the parent keeps the world transform.
        mahjongObj.transform.localPosition = new Vector3((float)pos.x, (float)pos.y, 0);
        mahjongObj.transform.localScale = new Vector3(1, 1, 1);

        return mahjongObj;
    }

    public override void hideTutorial()
    {
        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            // All tiles are hidden before any Destroy call, which Unity defers to the end of the
            // frame.
            mahjongObj.SetActive(false);
        }

        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            Destroy(mahjongObj);
        }
        // A null list makes the next showTutorial start fresh.
        mahjongPrefsList_ = null;
    }

    #endregion
}
