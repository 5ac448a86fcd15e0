/*
 * Start builds five file URLs under the project's Resources folder and starts a coroutine. The
 * coroutine loads the bundles one after another and instantiates the main asset of each bundle
 * that loads without error.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LoadPrefabAssetBundle : MonoBehaviour
{
    private AssetBundle assetbundle;

    private List<string> pathList;

	// Use this for initialization
	void Start ()
	{
        pathList = new List<string>();

        pathList.Add("file://" + Application.dataPath + "/Resources/PrefabFromInGameAssetBundle/Android_BS_tk2dBrokenglass_A_Ver1.unity3d");
        pathList.Add("file://" + Application.dataPath + "/Resources/PrefabFromInGameAssetBundle/Android_BS_ZALVANO_INGAME_BG_01_Sprite_Ver1.unity3d");
        pathList.Add("file://" + Application.dataPath + "/Resources/PrefabFromInGameAssetBundle/Android_BS_E_Rock_1_Ver1.unity3d");
        pathList.Add("file://" + Application.dataPath + "/Resources/PrefabFromInGameAssetBundle/Android_BS_LeftShadowLeg_Ver1.unity3d");
        pathList.Add("file://" + Application.dataPath + "/Resources/PrefabFromInGameAssetBundle/Android_BS_tk2d_SC_NewShadowMahjongPrefab_B_Ver1.unity3d");

        StartCoroutine(loadbundle());
    }
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    public IEnumerator loadbundle()
    {
        for (var i = 0; i < pathList.Count; i++)
        {
            var path = pathList[i];
            // Version 1 is passed for every bundle, so a bundle already cached for that URL and
            // version is reused instead of being read again.
            var www = WWW.LoadFromCacheOrDownload(path, 1);
            yield return www;

            if (www.error != null)
            {
                Debug.Log("Collection Bundle Error!! : " + www.error.ToString());
            }
            else
            {
                // After the yield above the request is already done, so this loop breaks on its
                // first pass.
                while (true)
                {
                    if (www.isDone)
                    {
                        // Overwritten on each load, so the field refers to the most recent bundle.
                        assetbundle = www.assetBundle;

                        Instantiate(assetbundle.mainAsset);
                        break;
                    }
                }
            }
        }
    }
}
