/*
 * Loads each bundle listed in the dictionary given to init through Unity's versioned cache and
 * registers it with AssetBundleManager, one at a time in a coroutine. Before each load it deletes
 * the local file for the previous version number. After the loop it saves the list of paths to a
 * text file and their count in PlayerPrefs, and only then raises EventComplete.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class BSLoadAssetBundleDownLoadFromToCacheScript : MonoBehaviour {

	/// <summary>
	/// File name that pathForDocumentsFile resolves and createFileListDoc overwrites with the
	/// comma-separated bundle paths.
	/// </summary>
	private const string DownLoadFileList = "CurrentDownLoadFileList.txt";
	private const string FileSaveInformationKey = "ZALVANO-CurrentDownLoadFileCountValue";
	
	/// <summary>
	/// Bundle path mapped to its version as a string; Convert.ToInt32 throws if a value is not
	/// numeric.
	/// </summary>
	private Dictionary<string,string> currentDownloadVersionDic_;


	public event DelegateLocalFromToCacheComplete EventComplete;

	/// <summary>
	/// The dictionary is stored before the coroutine starts because its first step reads it.
	/// </summary>
	public void init(Dictionary<string,string> dic,DelegateLocalFromToCacheComplete evt) {
		this.currentDownloadVersionDic_ = dic;
		this.EventComplete += evt;
		StartCoroutine (this.loadFromToCache ());
	}


	public IEnumerator loadFromToCache() {
		List<string> filekeys = new List<string>(this.currentDownloadVersionDic_.Keys);
		
		
		for(int i = 0;i < filekeys.Count;i++) {
			string filePath = filekeys[i];
			int version = Convert.ToInt32(this.currentDownloadVersionDic_[filePath]);


			//--------------------------------> 이전 어셋파일을 지워준다. 
			string[] pathSplit = filePath.Split(new char[1] {'.'});
			string lowVersionPath = pathSplit[0].Substring(7,pathSplit[0].Length - 8) + (version - 1).ToString() + "." + pathSplit[1];
			if(File.Exists(lowVersionPath)) {
				File.Delete(lowVersionPath);
			}
			//-------------------------------->

			WWW asset = WWW.LoadFromCacheOrDownload(filePath,version);

			// Suspends the coroutine until the cache lookup or download ends.
			yield return asset;
			// An error is only logged, so the key still counts in the total saved after the loop.
			if (asset.error != null) {
				Debug.Log ("Collection  Bundle Error!! : " + asset.error.ToString ());
			} else {
				while (true) {
					if(asset.isDone) {
						AssetBundleManager.SharedAssetBundleManager.AddAssetBundle(filePath,asset.assetBundle);
						break;
					}
				}
			}


		}


		this.createFileListDoc ();
		fileCountSetValue(FileSaveInformationKey,filekeys.Count);
		EventComplete();
	}



	public string pathForDocumentsFile(string filename) {
		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			string path = Application.persistentDataPath;
			path = path.Substring(0,path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path, "Library/Caches"), filename);
		}else if(Application.platform == RuntimePlatform.Android) {
			string path = Application.persistentDataPath;
			path = path.Substring(0,path.LastIndexOf('/'));
			return Path.Combine(Path.Combine(path,"files"),filename);
		}else {
			string[] data = Application.dataPath.Split('/');
			
			StringBuilder sb = new StringBuilder();
			sb.Append("/");
			sb.Append(data[1]);
			sb.Append("/");
			sb.Append(data[2]);                                             
			sb.Append("/Desktop/test/");
			
			string direc = sb.ToString();
			
			direc = direc.Substring(0,direc.LastIndexOf('/'));
			
			return Path.Combine(direc, filename);
		}
		
	}

	
	public static int fileCountGetValue(string key) {
		// Returns 0 when the key was never set.
		int finalValue = PlayerPrefs.GetInt(key,0);
		return finalValue;
	}
	
	public static void fileCountSetValue(string key,int value) {
		PlayerPrefs.SetInt(key,value);
	}


	public void createFileListDoc() {
		List<string> filekeyList = new List<string> (this.currentDownloadVersionDic_.Keys);

		StringBuilder allStr = new StringBuilder ();

		// Joins with commas and no trailing comma: keys a, b and c give "a,b,c".
		for(int i = 0; i < filekeyList.Count;i++) {
			if(i == filekeyList.Count - 1) {
				allStr.Append (filekeyList [i]);
			}else {
				allStr.Append (filekeyList [i]);
				allStr.Append (",");
			}
		}

		string mustSaveStr = allStr.ToString ();
		
		string filePath = pathForDocumentsFile(BSLoadAssetBundleDownLoadFromToCacheScript.DownLoadFileList);
		
		// FileMode.Create truncates the old list, so the file holds only the latest keys.
		FileStream saveFS  = new FileStream(filePath,FileMode.Create,FileAccess.Write);
		StreamWriter saveWrite = new StreamWriter(saveFS);
		saveWrite.WriteLine(mustSaveStr);
		saveWrite.Close();
		saveFS.Close();
	}
}
