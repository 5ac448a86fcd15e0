using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PMono = PMonoBehaviour;
using System.Security.Cryptography;
using System;

#if UNITY_EDITOR
using UnityEditor;
#endif

public class ReloadAssetBundle : MonoBehaviour
{

		public ReloadAssetBundle (){}
	
		public void ReloadingAssetBundle(List<string> loadKeys){

			StartCoroutine(LoadAssetBundle(loadKeys));
		
		}

		private IEnumerator LoadAssetBundle(List<string> loadKeys){

			//ロード開始
			GameManager.SharedGameManager.PlayLoadingText ("Loading");

			for (int i = 0; i < loadKeys.Count; i++) {
		
				while (!Caching.ready)
				yield return null;

				WWW www = WWW.LoadFromCacheOrDownload (loadKeys [i],int.Parse(loadKeys [i].Split ('/') [loadKeys [i].Split ('/').Length - 1].Split ('_') [loadKeys [i].Split ('/') [loadKeys [i].Split ('/').Length - 1].Split ('_').Length - 1].Substring (3, 1)));
				
				yield return www;
			
				if (www.error != null) {
					Debug.Log ("Collection " + loadKeys[i] + " Bundle Error!! : " + www.error.ToString ());

					
				}else{

					//コレクションのダウンロードが完了したら中身を取り出す
					while (true) {
						
						if(www.isDone == true){
							
							AssetBundleManager.SharedAssetBundleManager.AddAssetBundle(loadKeys[i],www.assetBundle);
							break;
						}
						
					}


				}


			}	

			//ロード完了時の処理
			AssetBundleManager.SharedAssetBundleManager.EndAssetBundleLoad();



		}

}
