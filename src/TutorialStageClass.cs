/*
 * Base MonoBehaviour for tutorial overlays: subclasses override showTutorial and hideTutorial and
 * keep the objects they create in mahjongPrefsList_. The default makeMahjongSinglePrefs builds one
 * tile from the shadow tile prefab on the tile layer.
 */
using UnityEngine;
using System.Collections.Generic;



public class TutorialStageClass : MonoBehaviour
{
    /// <summary>
    /// Starts as an empty list; subclasses set it to null in hideTutorial and recreate it when
    /// showing.
    /// </summary>
    protected List<GameObject> mahjongPrefsList_ = new List<GameObject>();

    public TutorialStageClass()
    {}

    #region Property
    public List<GameObject> MahjongPrefsList
    {
        get { return mahjongPrefsList_; }
        // The setter replaces the list reference, so later show and hide calls work on the
        // assigned list.
        set { mahjongPrefsList_ = value; }
    }
    #endregion

    #region MonoBehaviour method

    void Start ()
    {}
	
	void Update ()
    {
	}

    #endregion

    #region Specific method
    /// <summary>
    /// Does nothing here; each tutorial stage supplies its own.
    /// </summary>
    public virtual void showTutorial()
    {
    }

    public virtual void hideTutorial()
    {}

    /// <summary>
    /// Loads the shadow tile prefab, names its sprite BS_ZALVANO_ plus the name, and parents it to the
    /// tile layer at the given point.
    /// </summary>
    public virtual GameObject makeMahjongSinglePrefs(BSPoint pos, int sorting, string mahjongName)
    {
        string layerName = "B-MahjongLayer_0";
        // GameObject.Find needs an active object named B-MahjongLayer_0 carrying a UIPanel.
        UIPanel layer = GameObject.Find(layerName).GetComponent<UIPanel>();
        GameObject mahjongObj = null;

        AssetBundle keyAssetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
        mahjongObj = (GameObject)GameObject.Instantiate(keyAssetBundle.mainAsset);

        tk2dBaseSprite baseS = mahjongObj.GetComponent<tk2dBaseSprite>();

        // sorting order.
        baseS.SortingOrder = sorting;

        // sprite work.
        baseS.SetSprite("BS_ZALVANO_" + mahjongName);


        mahjongObj.transform.parent = layer.transform;

        // Local values are written after reparenting because setting the parent preserves the
        // world transform.
        mahjongObj.transform.localPosition = new Vector3((float)pos.x, (float)pos.y, 0);
        mahjongObj.transform.localScale = new Vector3(1, 1, 1);

        return mahjongObj;
    }

    public virtual List<GameObject> makeMahjongManyPrefabs(List<BSPoint> list, int sorting, List<string> nameList)
    {
        for (int i = 0; i < list.Count; i++)
        {
            var pos = list[i];
            
            

        }
        return null;
    }

    #endregion

}
