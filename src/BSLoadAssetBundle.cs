/*
 * Downloads a platform's list of asset bundle files and a base download address from a server. It
 * saves each new bundle to a local folder with its first and last four bytes removed, then loads
 * the saved files through Unity's versioned bundle cache and registers them with
 * AssetBundleManager. LoadAssetBundle starts the chain. The coroutines fill shared fields and set
 * boolean flags, and Update polls those flags each frame to start the download pass once, then the
 * cache pass once that pass has saved at least one file. Version numbers come from a "Ver" part in
 * each saved file's path.
 */
using UnityEngine;
using System.Collections;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class BSLoadAssetBundle : MonoBehaviour {



		private bool isIPhone;

		//write server url
		private string serverUrl = "http://api.example/";
	
		//write example IOS file name
 		private string IOSFileListName = "IOSAssetBundle.bss";

		//write example Android file name
		private string AndroidFileListName = "AndroidAssetBundle.bss";


		//write current platform file list url
 		private string fileListUrl_;
		

		/// <summary>
		/// Comma-separated names from the server's file list; each name is both appended to
		/// downloadURL and used as the local file name.
		/// </summary>
		private string[] assetFileNameList_;
	
		//this is real url for file download
		private string downloadURL;

 		private Dictionary<string,string> currentDownloadVersionDic_;

		//condition for step 1
		private bool isLoadAssetBundle;

		//condition for step 2
		private bool isFileList;

		//condition for step 3
		private bool isDownLoadURL;

		//conditon for step 4
		private bool isFileDownLoadCall;

		//conditon for step 5
		private bool isDownLoadFileSave;



		
		private List<string> currentDownloadFileList_;

		public void Update()
		{
			// Downloads begin only when the address request and the list request have both
			// succeeded; if either fails, its flag stays false and nothing further happens.
			if(this.isLoadAssetBundle&&this.isFileList&&this.isDownLoadURL){

				// isFileDownLoadCall is never cleared in this class, so the download pass runs at
				// most once per component instance.
				if(!this.isFileDownLoadCall){
				//if all complete and file url call once, we will actually call asset bundle
 				AssetBundleFileDownLoadAndSave();
			    this.isFileDownLoadCall = true;
				}

				// Clearing the flag right after starting the cache pass keeps later frames from
				// starting it again.
				if(this.isDownLoadFileSave)
				{
					FileFromToCache();
					this.isDownLoadFileSave = false;
				}


			}

		}
		//step 1
	 	public void LoadAssetBundle() 
		{
		 
				// The flag is set as soon as the coroutine starts, not when it finishes; Update
				// still waits for the other two flags.
				StartCoroutine( makeFileListURL());
				this.isLoadAssetBundle = true;
		}



		//step2
		public IEnumerator makeFileListURL()
		{


				// The download address is fetched before the file list, and both requests finish
				// before this coroutine ends.
				Debug.Log("Platform : " + Application.platform);

				// On iPhone the iOS list name is used; every other platform, including the editor,
				// gets the Android list.
				if(Application.platform==RuntimePlatform.IPhonePlayer)
				{
				this.isIPhone = true;

			    StringBuilder sb = new StringBuilder();
				sb.Append(this.serverUrl);
				sb.Append(this.IOSFileListName);

				this.fileListUrl_ = sb.ToString();

				Debug.Log("URL : " + fileListUrl_);
					//get file download url
				yield return StartCoroutine(getDownLoadURL(isIPhone));
				}
				else
				{
				this.isIPhone = false;

			    StringBuilder sb = new StringBuilder();
				sb.Append(this.serverUrl);
				sb.Append(this.AndroidFileListName);

				this.fileListUrl_ = sb.ToString();
			 	Debug.Log("URL : " + fileListUrl_);
				//get file downlaod url
				yield return StartCoroutine(getDownLoadURL(isIPhone));
				}
			//get file name list
			yield return  StartCoroutine(getFileList(this.fileListUrl_) );
		
 
				yield return null;



		}

		/// <summary>
		/// Asks the server's bundleLoadURL.php for the base download address of the given platform
		/// (true means iOS) and stores the response body unchanged in downloadURL.
		/// </summary>
		public IEnumerator getDownLoadURL(bool flag)
		{
				string url = null;

				if (flag) 
				{
	 
				StringBuilder sb = new StringBuilder();
				sb.Append(this.serverUrl);
				sb.Append("bundleLoadURL.php?platform=IOS");
				url = sb.ToString();

				} else
				{
				StringBuilder sb = new StringBuilder();
				sb.Append(this.serverUrl);
				sb.Append("bundleLoadURL.php?platform=Android");
				url = sb.ToString();

				}
		 
				WWW www = new WWW(url);
				yield return www;
				if(string.IsNullOrEmpty(www.error))
				{
					Debug.Log("DownLoad URL : " + www.text);
 					// The body is used as a raw prefix: getFileDownLoadAndSave appends each file
 					// name directly, so any separator must already be part of it.
 					this.downloadURL= www.text;
 					this.isDownLoadURL = true;
				}
				else
				{
					Debug.Log("[Error] "+www.error);
					this.isDownLoadURL = false;
				}



		 		yield return null;
		}

		//file download url is done, now we can get file list
		public IEnumerator getFileList(string url)
		{

	 		WWW www = new WWW(url);

	 		yield return www;

	 		if(string.IsNullOrEmpty(www.error))
	 		{
  			// string.Split always returns at least one element, so the loop sets isFileList
  			// whenever the request succeeds; an empty body yields one empty name.
  			this.assetFileNameList_ = www.text.Split(',');
		 		for(int i = 0 ; i< assetFileNameList_.Length; i++) 
		 		{
         		string str = assetFileNameList_[i];
	   			this.isFileList = true;
		 		}
	 		}
	 		else
	 		{
				Debug.Log("[Error] "+www.error);
				this.isFileList = false;
	 		}
	 		yield return null;
		}




		//file list company, we can send a request for file download
		public void AssetBundleFileDownLoadAndSave()
		{
		StartCoroutine(getFileDownLoadAndSave());
		}

		//file save 
		public IEnumerator getFileDownLoadAndSave()
		{
		this.currentDownloadFileList_ = new List<string>();

		//file download and save  

		for(int i =0; i<assetFileNameList_.Length;i++)
				{
					// Names that resolve outside the local folder, for example through "..", are
					// skipped without being downloaded.
					string savePath = pathForDocumentsFile(this.assetFileNameList_[i]);
					if(!IsInDocumentsFolder(savePath))
					{
						Debug.Log("FileName [Error] : " + this.assetFileNameList_[i]);
						continue;
					}
					StringBuilder sb = new StringBuilder();
					sb.Append(this.downloadURL);
					sb.Append(this.assetFileNameList_[i]);
					string url = sb.ToString();

					// An existing local file is neither downloaded again nor registered, so it is
					// not loaded into the cache in this pass.
					if(!File.Exists(savePath)){
						Debug.Log("URL:  "+url);
				
					WWW www = new WWW(url);
					yield return www;
					// Bodies shorter than eight bytes are handled like request errors and only
					// logged.
					if(string.IsNullOrEmpty(www.error) && www.bytes.Length >= 8)
					{
								
								byte[] downloadByte = www.bytes;		 
								FileStream saveFS = new FileStream(savePath,FileMode.Create,FileAccess.Write);
								BinaryWriter saveWrite = new BinaryWriter(saveFS);


								///code for deccodeText
								int byteValue = downloadByte.Length-8;
								byte[] originByte = new byte[byteValue];

							 	// Keeps Length-8 bytes starting at index 4, dropping four bytes at
							 	// each end; a 100-byte download saves bytes 4 to 95, which is 92
							 	// bytes.
							 	Array.Copy(downloadByte,4,originByte,0,byteValue);
								saveWrite.Write(originByte);


								saveFS.Close();
								saveWrite.Close();

								StringBuilder filePathb = new StringBuilder();
								filePathb.Append("file://");
								filePathb.Append( pathForDocumentsFile(assetFileNameList_[i]));
								string filePath = filePathb.ToString();;
						
					   			//regist file path
					     		currentDownloadFileList_.Add(filePath);

					}
					else
					{
						Debug.Log("FileDownLoad [Error] "+www.error +" FileName : "+url);
					}
					} else
						{
						Debug.Log("SameFile : " + savePath);
					    }


				}

		//this is the counting of out new asset file 
		Debug.Log("Download File Count : " + this.currentDownloadFileList_.Count);
		// Only a pass that saved at least one new file lets Update start the cache pass.
		if (this.currentDownloadFileList_.Count != 0)
				{
					this.isDownLoadFileSave = true;
				} else
						{
					this.isDownLoadFileSave = false;
				}

		this.currentDownloadVersionDic_ = new Dictionary<string, string>();


		for (int i = 0; i <  currentDownloadFileList_.Count;i++) {
			// The version is read from the full path. After splitting on '_', a part containing
			// "Ver" is split on '.', and the text before its first dot, minus the first three
			// characters, is taken. For ".../Map_Ver12.unity3d" the part "Ver12.unity3d" gives
			// "Ver12", hence "12".
			string[] splitData = currentDownloadFileList_ [i].Split ('_');
			bool isComplte =false;

			for(int j =0 ; j<splitData.Length; j++)
				{

					if (splitData[j].IndexOf ("Ver") != -1) {
						string[] completeStr = splitData [j].Split ('.');
						
						if(completeStr.Length>1)	{
							this.currentDownloadVersionDic_.Add (currentDownloadFileList_ [i], completeStr [0].Substring (3));
							isComplte = true;
						}
					}
				}
			// A path with no usable "Ver" part stays out of the dictionary, so it is never loaded
			// into the cache and the count check below logs the difference.
			if(!isComplte){
					Debug.Log (" Error Can't Find Ver Value : " + currentDownloadFileList_[i]);
				}
			}
		//DownLoad File Name Count Match 
		if(this.currentDownloadVersionDic_.Keys.Count!= this.currentDownloadFileList_.Count) 
			{
			Debug.Log ("Error Count is Not Match  this.currentDownloadFileList_: " + this.currentDownloadFileList_.Count +" this.currentDownloadVersionDic_.Keys : " + this.currentDownloadVersionDic_.Keys.Count) ;
				}
		yield return null;
		}


		public void FileFromToCache()
		{
		StartCoroutine(LoadFromToCache());
		}

		//asset bundle save to cache
		public IEnumerator LoadFromToCache()
		{



		// The keys are copied into a list so they can be walked by index.
		List<string> filekeys = new List<string>(this.currentDownloadVersionDic_.Keys);	

 
		for(int i=0; i<filekeys.Count;i++)
		{
				
		string filePath = filekeys[i];
				// The version text must parse as an integer; otherwise Convert.ToInt32 throws and
				// the remaining files are not loaded.
				int version = Convert.ToInt32(this.currentDownloadVersionDic_[filePath]);
		    // Unity returns the bundle from its cache when this URL was cached with this version,
		    // and reads the local file otherwise.
		    WWW asset = WWW.LoadFromCacheOrDownload(filePath,version);

// 		 the WWW class can be used in combination with LoadFromCacheOrDownload (in the WWW class) to 
//    access an AssetBundle which is stored into the cache 
		yield return asset;
    
		if(asset.error!=null)
		{
			Debug.Log("Collection  Bundle Error!! : "+ asset.error.ToString());
		}
		else 
		{

		 while(true)
		{
		  	if(asset.isDone)
			{
				AssetBundleManager.SharedAssetBundleManager.AddAssetBundle(filePath, asset.assetBundle);
			    break;
			}
		 }
		}
		}

		}

		/// <summary>
		/// Both paths are resolved to full form, and the candidate must start with the folder plus
		/// a separator, so a sibling such as "Caches2" does not count as inside "Caches".
		/// </summary>
		private bool IsInDocumentsFolder(string path)
		{
		string baseDir = Path.GetFullPath(pathForDocumentsFile(string.Empty)).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
		string fullPath = Path.GetFullPath(path);
		return fullPath.StartsWith(baseDir + Path.DirectorySeparatorChar, StringComparison.Ordinal);
		}

		//path for enviroment alert
		public string pathForDocumentsFile(string filename)
		{
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
		string path = Application.persistentDataPath;
		path = path.Substring(0, path.LastIndexOf('/'));
		return Path.Combine(Path.Combine(path, "Library/Caches"), filename);
		}
		else if (Application.platform == RuntimePlatform.Android)
		{
		string path = Application.persistentDataPath;
		path = path.Substring(0, path.LastIndexOf('/'));

		return Path.Combine(Path.Combine(path, "files"), filename);
		}
		else
		{
		string path = "/Users/devuser/Desktop/test/";
		path = path.Substring(0, path.LastIndexOf('/'));
		return Path.Combine(path, filename);
		}
		} 

		}
