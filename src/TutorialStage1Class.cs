/*
 * Shows the first tutorial's tile picture: two werewolf tiles with disabled buttons at the top of
 * two columns, with empty blocks stacked below them in each column. All of these are collected in
 * mahjongPrefsList_ so hideTutorial can remove them. Tile creation is overridden so the full
 * sprite name is passed in.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialStage1Class : TutorialStageClass
{
    public TutorialStage1Class()
    { }
    
    #region Override method
    public override void showTutorial()
    {
        // hideTutorial sets the list to null, so a show after a hide starts a new list.
        if (mahjongPrefsList_ == null)
        {
            mahjongPrefsList_ = new System.Collections.Generic.List<GameObject>();
        }

        // 元牌の影
        var mahjongObj1 = makeMahjongSinglePrefs(new BSPoint(476, 332), -1000, "BS_ZALVANO_Werewolf_B");
        mahjongPrefsList_.Add(mahjongObj1);

        // Both target tiles share sorting -1000; x 476 and x 596 are the two columns.
        var mahjongObj2 = makeMahjongSinglePrefs(new BSPoint(596, 236), -1000, "BS_ZALVANO_Werewolf_B");
        mahjongPrefsList_.Add(mahjongObj2);


        // 基の牌の影のボタンをOFFにする。
        tk2dButton t1 = mahjongObj1.GetComponent<tk2dButton>();
        t1.enabled = false;


        tk2dButton t2 = mahjongObj2.GetComponent<tk2dButton>();
        t2.enabled = false;



        // 周りの牌の影
        var mahjongObj3 = makeMahjongSinglePrefs(new BSPoint(476, 236), -999, "Block-empty");
        // Column 476 gets blocks at y 236, 140 and 44, each one row step of 96 below the tile at
        // 332, with sorting rising -999, -998, -997 as y falls.
        mahjongPrefsList_.Add(mahjongObj3);

        var mahjongObj4 = makeMahjongSinglePrefs(new BSPoint(476, 140), -998, "Block-empty");
        mahjongPrefsList_.Add(mahjongObj4);

        var mahjongObj5 = makeMahjongSinglePrefs(new BSPoint(476, 44), -997, "Block-empty");
        mahjongPrefsList_.Add(mahjongObj5);



        // Column 596 starts at y 140 because its tile sits at 236; sorting -998 and -997 match the
        // left column's blocks at the same heights.
        var mahjongObj6 = makeMahjongSinglePrefs(new BSPoint(596, 140), -998, "Block-empty");
        mahjongPrefsList_.Add(mahjongObj6);

        var mahjongObj7 = makeMahjongSinglePrefs(new BSPoint(596, 44), -997, "Block-empty");
        mahjongPrefsList_.Add(mahjongObj7);
    }

    /// <summary>
    /// Unlike the base class, the sprite name is used as given, without the BS_ZALVANO_ prefix.
    /// </summary>
    public override GameObject makeMahjongSinglePrefs(BSPoint pos, int sorting, string mahjongName)
    {
        // Requires a scene object named B-MahjongLayer_0 carrying a UIPanel; the new tile is
        // parented to it.
        string layerName = "B-MahjongLayer_0";
        UIPanel layer = GameObject.Find(layerName).GetComponent<UIPanel>();
        AssetBundle keyAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
        GameObject mahjongObj = (GameObject)GameObject.Instantiate(keyAssetBundle.mainAsset);

        tk2dBaseSprite baseS = mahjongObj.GetComponent<tk2dBaseSprite>();

        // sorting order.
        baseS.SortingOrder = sorting;

        // sprite work.
        baseS.SetSprite(mahjongName);

        // Local position and scale are set after reparenting because assigning the parent keeps
        // the world transform.
        mahjongObj.transform.parent = layer.transform;

        mahjongObj.transform.localPosition = new Vector3((float)pos.x, (float)pos.y, 0);
        mahjongObj.transform.localScale = new Vector3(1, 1, 1);

        return mahjongObj;
    }

    public override void hideTutorial()
    {
        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            // Deactivating everything first hides every tile at once, since Destroy only takes
            // effect at the end of the frame.
            mahjongObj.SetActive(false);
        }

        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            Destroy(mahjongObj);
        }
        // Nulling the list lets showTutorial rebuild it on the next show.
        mahjongPrefsList_ = null;
    }

    #endregion
}
