/*
 * Shows the third tutorial: two Spine skeleton animations loaded from asset bundles, both looping
 * RedLight at the same spot on the tile layer. Their objects are added to mahjongPrefsList_ so
 * hideTutorial can hide and destroy them.
 */
using UnityEngine;
using System.Collections.Generic;

public class TutorialStage3Class : TutorialStageClass
{
    /// <summary>
    /// Animation handles of the two prefabs, set in showTutorial.
    /// </summary>
    SkeletonAnimation firstAni;
    SkeletonAnimation secondAni;

	public TutorialStage3Class()
    {}

    #region Override method
    public override void showTutorial()
    {
        string layerName = "B-MahjongLayer_0";
        UIPanel layer = GameObject.Find(layerName).GetComponent<UIPanel>();

        // First prefab.
        AssetBundle firstAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Undo_Red_Light_1");
        GameObject firstObj = (GameObject)GameObject.Instantiate(firstAssetBundle.mainAsset);
        firstAni = firstObj.GetComponent<SkeletonAnimation>();
        // Track 0 with looping on, so the light keeps playing until the object is hidden.
        firstAni.state.SetAnimation(0, "RedLight", true);
        firstObj.transform.parent = layer.transform;
        firstObj.transform.localPosition = new Vector3(192, 264, 0);
        firstObj.transform.localScale = new Vector3(1, 1, 1);


        // Second prefab.
        AssetBundle secondAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Undo_Red_Light_2");
        GameObject secondObj = (GameObject)GameObject.Instantiate(secondAssetBundle.mainAsset);
        secondAni = secondObj.GetComponent<SkeletonAnimation>();
        secondAni.state.SetAnimation(0, "RedLight", true);
        secondObj.transform.parent = layer.transform;
        // Same local position as the first prefab, so the two animations overlap.
        secondObj.transform.localPosition = new Vector3(192, 264, 0);
        secondObj.transform.localScale = new Vector3(1, 1, 1);


        // The list is null after hideTutorial, so it is recreated here before both objects are
        // added.
        if (mahjongPrefsList_ == null)
        {
            mahjongPrefsList_ = new System.Collections.Generic.List<GameObject>();
        }
        
        mahjongPrefsList_.Add(firstObj);
        mahjongPrefsList_.Add(secondObj);
    }
    #endregion

    #region Specific method
    public override void hideTutorial()
    {
        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            // Everything is deactivated before any Destroy, because Destroy only completes at the
            // end of the frame.
            mahjongObj.SetActive(false);
        }

        for (int i = 0; i < mahjongPrefsList_.Count; i++)
        {
            GameObject mahjongObj = mahjongPrefsList_[i];
            Destroy(mahjongObj);
        }
        mahjongPrefsList_ = null;
    }
    #endregion
}
