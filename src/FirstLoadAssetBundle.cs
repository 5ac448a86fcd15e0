/*
 * Shows a loading text and attaches a BSLoadAssetBundleScript to this object to start the bundle
 * load. When that script raises its completion delegate, this class sets up either the scenario or
 * the world map, chosen by the value given to FirstLoadAsset. The value is stored before the
 * coroutine starts, so the completion handler reads the choice made for this load.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FirstLoadAssetBundle : MonoBehaviour
{
    /// <summary>
    /// Stays "N" unless FirstLoadAsset is called, and "N" falls into the default branch.
    /// </summary>
    string loadValue = "N";
    public void FirstLoadAsset(string value)
    { 
        loadValue = value;
        StartCoroutine(LoadAssetBundle());
    }
   
    private IEnumerator LoadAssetBundle()
    {
        if (GameManager.SharedGameManager.isAssetBundleLoadWork)
        {
            GameManager.SharedGameManager.PlayLoadingText("Loading");
        }
        else
		{
            GameManager.SharedGameManager.PlayLoadingText("DataDownLoading");
        }

        BSLoadAssetBundleScript loadBundle = gameObject.AddComponent<BSLoadAssetBundleScript>();
        loadBundle.DelegateAssetBundleLoadWorkEvent += new DelegateAssetBundleLoadWork(delegateAssetBundleLoadWorkComplete);
        loadBundle.LoadAssetBundle();
        yield return null;
    }

    public void delegateAssetBundleLoadWorkComplete()
    {
        switch(loadValue)
        {
            case "Scenario":
                GameManager.SharedGameManager.InitScenario();
                GameManager.SharedGameManager.EndLoadingText();
                break;
            // Only the scenario paths call EndLoadingText, so the loading text is not ended here.
            case "WorldMap":
                GameManager.SharedGameManager.InitWorldMap();
                break;
            // Any value not matched above, such as the initial "N", is handled like "Scenario".
            default:
                GameManager.SharedGameManager.InitScenario();
                GameManager.SharedGameManager.EndLoadingText();
            break;
        }
       
       
        
    }
	
}
