using System;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;


public class BSLoadAssetBundleDownLoadMainScript : MonoBehaviour {
	private int workpahase_ = 2;


	private bool isInit;
	private bool isGreenFlag = true;
	private bool isRedFlag;
	/// <summary>
	/// Set when the counts match; from then on the download branch of Update can't run.
	/// </summary>
	private bool isGetAssetBunleDownLoad;

	private int networkStatus_;

	private string[] assetFileNameList_;
	/// <summary>
	/// Index of the next name in assetFileNameList_, and also the number of files finished.
	/// </summary>
	private int currentAssetBundleDownLoadCount_;
	private int targetAssetBundleDownLoadCount_;
	private List<string> currentDownloadFileList_;

	private string downloadURLHeader_;
	
	private Dictionary<string,string> currentDownloadVersionDic_;

	public event DelegateDownLoadMainCompelete EventMainCompelete;	
	public event DelegateAssetBundleIssue EventMainIssue;


	public int NetworkStatus {
		set{this.networkStatus_ = value;}
	}
	

	

	void Update() {
		// Each coroutine sets isRedFlag at its start, so only one step runs at a time.
		if(isInit && this.isGreenFlag && !isRedFlag) {
			if(currentAssetBundleDownLoadCount_ < targetAssetBundleDownLoadCount_ && !this.isGetAssetBunleDownLoad) {
				StartCoroutine(getAssetBunleDownLoad());
			}else if (currentAssetBundleDownLoadCount_ == targetAssetBundleDownLoadCount_) {
				this.isGetAssetBunleDownLoad = true;
				StartCoroutine(makeAssetBundleFileLocalURL());
			}
		}
	}


	public void greenFlagRelease() {
		this.isGreenFlag = true;
	}
	


	
	/// <summary>
	/// url is a prefix that each file name is appended to directly, so it must end with its own
	/// separator.
	/// </summary>
	public DelegateMainGreenFlagRelease init(int nstatus,string[] assetfilelist,
	                                          string url,DelegateDownLoadMainCompelete evtC,DelegateAssetBundleIssue evtI) {
		this.networkStatus_ = nstatus;
		this.assetFileNameList_ = assetfilelist;
		this.downloadURLHeader_ = url;
		
		this.currentAssetBundleDownLoadCount_ = 0;
		this.targetAssetBundleDownLoadCount_  = this.assetFileNameList_.Length;
			
		this.EventMainIssue += evtI;
		this.EventMainCompelete += evtC;


		this.currentDownloadFileList_ = new List<string>();
		this.isInit = true;
		return new DelegateMainGreenFlagRelease (this.greenFlagRelease);
	}








		
	//---------------------------------------------------------------------------------------------
	public IEnumerator getAssetBunleDownLoad() {
		isRedFlag = true;
		// Status 0 fails at once with code 0. Status 1 downloads only when isPaidDataOk is true
		// and fails with code 1 otherwise. Status 2 downloads with no such check. Any other value
		// does nothing, and Update calls again on a later frame.
		if(this.networkStatus_ == 0) {
			
			isGreenFlag = false;
			// Each failure clears isRedFlag itself because the yield break paths skip the reset at
			// the end.
			isRedFlag = false;
			Dictionary<string,int> dic = new Dictionary<string, int>();
			dic.Add("WorkPahase",this.workpahase_);
			dic.Add("NetWorkStatus",0);
			
			
			this.EventMainIssue(dic);
			
		}else if(this.networkStatus_ == 1) {
			if(GameManager.SharedGameManager.isPaidDataOk == false) {
				isGreenFlag = false;
				isRedFlag = false;
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("WorkPahase",this.workpahase_);
				dic.Add("NetWorkStatus",1);
				
				
				this.EventMainIssue(dic);
			}else {
				// Names that resolve outside the cache folder, such as "../x" or an empty entry,
				// are refused with code 3.
				if(!isInsideDocumentsFolder(assetFileNameList_[currentAssetBundleDownLoadCount_])) {
					Debug.Log("Invalid asset bundle file name : " + assetFileNameList_[currentAssetBundleDownLoadCount_]);
					isGreenFlag = false;
					isRedFlag = false;
					Dictionary<string,int> dic = new Dictionary<string, int>();
					dic.Add("WorkPahase",workpahase_);
					dic.Add("NetWorkStatus",3);
					
					this.EventMainIssue(dic);
					yield break;
				}
				string savePath = this.pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]);
				

				StringBuilder sb = new StringBuilder();
				sb.Append(this.downloadURLHeader_);
				sb.Append(assetFileNameList_[currentAssetBundleDownLoadCount_]);
				string url = sb.ToString();
				
				// An existing file at the save path is reused without a download, so a file left
				// by an earlier run counts as done.
				if(!File.Exists(savePath)) {

					WWW www = new WWW(url);
					

					yield return www;
					
					if(www.error != null) {
						Debug.Log("www.error 다운로드를 받는 중에 연결이 끊어졌습니다.");
						isGreenFlag = false;
						isRedFlag = false;
						Dictionary<string,int> dic = new Dictionary<string, int>();
						dic.Add("WorkPahase",workpahase_);
						dic.Add("NetWorkStatus",3);
						
						
						this.EventMainIssue(dic);
					}else if(www.isDone) {
						byte[] downloadByte = www.bytes;
						FileStream saveFS = new FileStream(savePath,FileMode.Create,FileAccess.Write);
						BinaryWriter saveWrite = new BinaryWriter(saveFS);

						

						//*--------------> 여기에서 어셋번들이 가지고 있는 4바이트씩 차이나는것을 삭제한다.
						

						int byteValue = downloadByte.Length - 8;
						byte[] originByte = new byte[byteValue];
						Array.Copy(downloadByte,4,originByte,0,byteValue);

						saveWrite.Write(originByte);

						saveFS.Close();
						saveWrite.Close();
						
						
						StringBuilder filePathb = new StringBuilder();
						filePathb.Append("file://");
						filePathb.Append(pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]));
						string filePath = filePathb.ToString();
						
						currentDownloadFileList_.Add(filePath);
						// The counter moves on only here and in the existing-file branch, right
						// after the path is recorded, so list and counter stay aligned.
						currentAssetBundleDownLoadCount_++;
						
						GameManager.SharedGameManager.InitNetworkFileMessage(currentAssetBundleDownLoadCount_,targetAssetBundleDownLoadCount_);
					}
					
				} else {
					StringBuilder filePathb = new StringBuilder();
					filePathb.Append("file://");
					filePathb.Append(pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]));
					string filePath = filePathb.ToString();
					
					currentDownloadFileList_.Add(filePath);
					currentAssetBundleDownLoadCount_++;
					
					GameManager.SharedGameManager.InitNetworkFileMessage(currentAssetBundleDownLoadCount_,targetAssetBundleDownLoadCount_);
				}
			}

		}else if(this.networkStatus_ == 2) {
			// Same sequence as status 1 but without the isPaidDataOk check.
			if(!isInsideDocumentsFolder(assetFileNameList_[currentAssetBundleDownLoadCount_])) {
				Debug.Log("Invalid asset bundle file name : " + assetFileNameList_[currentAssetBundleDownLoadCount_]);
				isGreenFlag = false;
				isRedFlag = false;
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("WorkPahase",workpahase_);
				dic.Add("NetWorkStatus",3);
				
				this.EventMainIssue(dic);
				yield break;
			}
			string savePath = this.pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]);
			

			
			
			StringBuilder sb = new StringBuilder();
			sb.Append(this.downloadURLHeader_);
			sb.Append(assetFileNameList_[currentAssetBundleDownLoadCount_]);
			string url = sb.ToString();

			
			if(!File.Exists(savePath)) {
				WWW www = new WWW(url);
				
				yield return www;
				
				if(www.error != null) {
					Debug.Log("www.error 다운로드를 받는 중에 연결이 끊어졌습니다.");
					isGreenFlag = false;
					isRedFlag = false;
					Dictionary<string,int> dic = new Dictionary<string, int>();
					dic.Add("WorkPahase",workpahase_);
					dic.Add("NetWorkStatus",3);
					

					this.EventMainIssue(dic);

					BS.log(www.error);
				}else if(www.isDone) {
					byte[] downloadByte = www.bytes;
					FileStream saveFS = new FileStream(savePath,FileMode.Create,FileAccess.Write);
					BinaryWriter saveWrite = new BinaryWriter(saveFS);
					
					
					//*--------------> 여기에서 어셋번들이 가지고 있는 4바이트씩 차이나는것을 삭제한다.
					
					
					int byteValue = downloadByte.Length - 8;
					byte[] originByte = new byte[byteValue];
					Array.Copy(downloadByte,4,originByte,0,byteValue);
					
					saveWrite.Write(originByte);
					
					saveFS.Close();
					saveWrite.Close();
					

					StringBuilder filePathb = new StringBuilder();
					filePathb.Append("file://");
					filePathb.Append(pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]));
					string filePath = filePathb.ToString();
					
					currentDownloadFileList_.Add(filePath);
					currentAssetBundleDownLoadCount_++;
					
					GameManager.SharedGameManager.InitNetworkFileMessage(currentAssetBundleDownLoadCount_,targetAssetBundleDownLoadCount_);
				}

			} else {
				StringBuilder filePathb = new StringBuilder();
				filePathb.Append("file://");
				filePathb.Append(pathForDocumentsFile(assetFileNameList_[currentAssetBundleDownLoadCount_]));
				string filePath = filePathb.ToString();
				
				currentDownloadFileList_.Add(filePath);
				currentAssetBundleDownLoadCount_++;
				
				GameManager.SharedGameManager.InitNetworkFileMessage(currentAssetBundleDownLoadCount_,targetAssetBundleDownLoadCount_);
			}
		}
		// Reset after every outcome, so Update can start the next file on a later frame.
		isRedFlag = false;
		yield return null;
	}
	
	
	
	
	/// <summary>
	/// Runs when Update sees the counts match. It sets isRedFlag first so Update starts no second
	/// copy.
	/// </summary>
	public IEnumerator makeAssetBundleFileLocalURL() {

 		isRedFlag = true;
 		Debug.Log ("메인의 getAssetBunleDownLoad() 작업이 완료되었고 makeAssetBundleFileLocalURL() 이 시작되었습니다.");

 		int cCount = currentDownloadFileList_.Count;
 		int aCount = assetFileNameList_.Length;
 		// A mismatch raises issue code 4 instead of the completion event.
 		if(aCount == cCount) {

			currentDownloadVersionDic_ = new Dictionary<string, string>();

			for(int i = 0;i < currentDownloadFileList_.Count;i++) {
				string[] splitData = currentDownloadFileList_[i].Split('_');
				bool isComplte = false;
				// Each path is split on underscores. A segment that contains Ver and a dot gives
				// its part before the first dot, minus three characters.
				for(int j = 0;j < splitData.Length;j++) {
					if(splitData[j].IndexOf("Ver") != -1) {

						string[] completeStr = splitData[j].Split('.');
						if(completeStr.Length > 1) { 
							currentDownloadVersionDic_.Add(currentDownloadFileList_[i],completeStr[0].Substring(3));
							isComplte = true;
						}

					}
				}

				// A path with no usable segment is only logged. The key count then falls short and
				// the completion event is skipped.
				if(!isComplte) {
					Debug.Log(" Error Can't Find Ver Value : " + currentDownloadFileList_[i]);
				}

			}

			if(currentDownloadVersionDic_.Keys.Count != currentDownloadFileList_.Count) {
				Debug.Log("Error Count is Not Match  this.currentDownloadFileList_: " + currentDownloadFileList_.Count
			        +	" this.currentDownloadVersionDic_.Keys : " + currentDownloadVersionDic_.Keys.Count);
			}else {
				Debug.Log ("메인의 makeAssetBundleFileLocalURL() 작업이 완료되었습니다.");
				// isInit and isGreenFlag are cleared and isRedFlag stays set, so Update stops for
				// good before listeners get the map.
				isInit = false;
				isGreenFlag = false;
				isRedFlag = true;
				EventMainCompelete(this.currentDownloadVersionDic_);
			}


 		}else {
 			Debug.Log("ERROR 작업이 정상적으로 종료지 않았습니다. 파일 개수에 문제가 있습니다.");
 			Debug.Log("다운로드를 재시작합니다. ");
			
			isRedFlag = false;

			Dictionary<string,int> dic = new Dictionary<string, int>();
			dic.Add("WorkPahase",this.workpahase_);
			dic.Add("NetWorkStatus",4);
			this.EventMainIssue(dic);

		}


		yield return null;
	}
	


	
	/// <summary>
	/// Resolves both the base folder and the candidate to absolute paths and compares prefixes. The
	/// base gets exactly one trailing separator so a sibling such as files2 does not match files.
	/// Null, empty or malformed names, including ones that make GetFullPath throw, return false.
	/// </summary>
	private bool isInsideDocumentsFolder(string filename) {
		if(string.IsNullOrEmpty(filename)) {
			return false;
		}
		try {
			string baseDir = Path.GetFullPath(pathForDocumentsFile(""));
			baseDir = baseDir.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullPath = Path.GetFullPath(pathForDocumentsFile(filename));
			return fullPath.StartsWith(baseDir, StringComparison.Ordinal);
		} catch (Exception) {
			return false;
		}
	}

	/// <summary>
	/// On iOS and Android it replaces the last segment of persistentDataPath with Library/Caches or
	/// files: /var/app/Documents gives /var/app/Library/Caches/name on iOS.
	/// </summary>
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
			// Elsewhere it keeps the first two segments of dataPath; data[0] is empty because the
			// path starts with '/'. /Users/u/Proj/Assets gives /Users/u/Desktop/test/name once the
			// trailing slash is trimmed.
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
}
