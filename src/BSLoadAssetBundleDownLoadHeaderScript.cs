/*
 * Fetches the two things needed before bundle downloads start: a directory URL from a server
 * script and a comma-separated list of bundle file names, both chosen by platform and by the game
 * manager's test-server flag. init runs a coroutine that builds the list URL, then Update drives a
 * small state machine each frame: first the directory URL, then the list, then
 * EventHeaderCompelete with the names. isRedFlag stops a second fetch from starting while one is
 * running. A failed step clears isGreenFlag and raises EventHeaderIssue; Update stays idle until
 * the delegate returned by init calls greenFlagRelease, and then the failed step runs again.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;


public class BSLoadAssetBundleDownLoadHeaderScript : MonoBehaviour {

	/// <summary>
	/// Sent as WorkPahase in every issue dictionary, so listeners can tell this stage (1) from the
	/// main download stage (2).
	/// </summary>
	private int workpahase_ = 1;

	private string serverUrl = "http://assets.example/";

	private string IOSFileListName = "IOSAssetBundle.bss";
	private string IOSTestFileListName = "IOSAssetBundleTest.bss";

	private string AndroidFileListName = "AndroidAssetBundle.bss";
	private string AndroidTestFileListName = "AndroidAssetBundleTest.bss";

	private string assetBundleDirURL_;
	private string assetBundleFileListUrl_;
	private string[] assetFileNameList_;

	/// <summary>
	/// Set when each fetch succeeds; together they pick the next step in Update.
	/// </summary>
	private bool isGetAssetBundleFileListWork;
	private bool isGetAssetBundleDirURL;

	private bool isIPhone;
	private bool isInit;

	private bool isAssetbundleDownLoadFileListController;
	private bool isHeaderWorkEnd;
	/// <summary>
	/// Starts true so work begins at once; cleared on any failure and set again only by
	/// greenFlagRelease.
	/// </summary>
	private bool isGreenFlag = true;
	/// <summary>
	/// True while a fetch coroutine runs, so Update starts no duplicate fetch on later frames.
	/// </summary>
	private bool isRedFlag;

	private int networkStatus_;



	public event DelegateDownLoadHeaderCompelete EventHeaderCompelete;
	public event DelegateAssetBundleIssue EventHeaderIssue;

	public string AssetBundleDirURL {
		get{return this.assetBundleDirURL_;}
	}

	public int NetworkStatus {
		set{this.networkStatus_ = value;}
	}


	private void Update() {
		// Needs both init and the controller coroutine, and stops for good once isHeaderWorkEnd is
		// set.
		if(isInit && isAssetbundleDownLoadFileListController && !isHeaderWorkEnd && isGreenFlag) {
			if(!isGetAssetBundleDirURL && !isGetAssetBundleFileListWork ) {
				if(!isRedFlag) StartCoroutine (getAssetBundleDirURL(isIPhone));
			}else if (isGetAssetBundleDirURL && !isGetAssetBundleFileListWork) {
				if(!isRedFlag) StartCoroutine(getAssetBundleFileListWork(assetBundleFileListUrl_));
			} else if(isGetAssetBundleDirURL && isGetAssetBundleFileListWork) {
				// The gate flags are cleared before the event is raised, so completion fires only
				// once.
				isInit = false;
				isAssetbundleDownLoadFileListController = false;
				isHeaderWorkEnd = true;
				EventHeaderCompelete(assetFileNameList_);
			}
		}
	}


	public void greenFlagRelease() {
		this.isGreenFlag = true;
	}

	/// <summary>
	/// The returned delegate lets the caller resume after handling an issue. StartCoroutine runs
	/// the controller up to its first yield at once, so the list URL is ready before isInit is set.
	/// </summary>
	public DelegateHeaderGreenFlagRelease init(int nstatus,DelegateDownLoadHeaderCompelete evtC,DelegateAssetBundleIssue evtI) {
		this.EventHeaderCompelete += evtC;
		this.EventHeaderIssue += evtI;
		this.networkStatus_ = nstatus;
		StartCoroutine (this.assetbundleDownLoadFileListController ());
		isInit = true;
		return new DelegateHeaderGreenFlagRelease (this.greenFlagRelease);
	}




	public IEnumerator assetbundleDownLoadFileListController() {	
		bool isTest = GameManager.SharedGameManager.IsUseTestServer;

		// Every platform other than iPhone, the editor included, gets the Android list names.
		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			isIPhone = true;
			
			StringBuilder sb = new StringBuilder();
			sb.Append(serverUrl);
			if(isTest) {
				sb.Append(IOSTestFileListName);
			}else {
				sb.Append(IOSFileListName);
			}
			
			assetBundleFileListUrl_ = sb.ToString();
			
			Debug.Log ("URL : " + assetBundleFileListUrl_);
		}else {
			isIPhone = false;
			
			StringBuilder sb = new StringBuilder();
			sb.Append(serverUrl);
			if(isTest) {
				sb.Append(AndroidTestFileListName);
			}else {
				sb.Append(AndroidFileListName);
			}
			
			assetBundleFileListUrl_ = sb.ToString();
			
			Debug.Log ("URL : " + assetBundleFileListUrl_);
		}
		
		
		isAssetbundleDownLoadFileListController = true;
		Debug.Log ("AssetbundleDownLoadFileListController 작업이 완료되었습니다.");
		
		yield return null;
	}
	
	
	
	/// <summary>
	/// flag picks the iOS or Android query. The response body is used as AssetBundleDirURL exactly
	/// as returned.
	/// </summary>
	public IEnumerator getAssetBundleDirURL(bool flag) {
		isRedFlag = true;
		bool isTest = GameManager.SharedGameManager.IsUseTestServer;
		
		// Status 0 is reported as NetWorkStatus 0 with no request made. Any other status sends the
		// request, and an HTTP error is reported as NetWorkStatus 3.
		if(networkStatus_ != 0) {
			BS.log("isTest = GameManager.SharedGameManager.IsUseTestServer " + isTest);
			string url = null;
			
			if(flag) {
				StringBuilder sb = new StringBuilder();
				sb.Append(serverUrl);
				if(isTest) {
					sb.Append ("bundleLoadURL.php?platform=IOS&test=1");
				}else {
					sb.Append ("bundleLoadURL.php?platform=IOS&test=0");
				}
				
				url = sb.ToString();
			}else {
				StringBuilder sb = new StringBuilder();
				sb.Append(serverUrl);
				if(isTest) {
					sb.Append ("bundleLoadURL.php?platform=Android&test=1");
				}else {
					sb.Append ("bundleLoadURL.php?platform=Android&test=0");
				}
				url = sb.ToString();
			}
			
			Debug.Log("<color=aqua>  해더 단의 작업을 진행합니다. </color>");
			Debug.Log("메세지(1)을 출력하고 입력(-1)를 출력합니다.");
			Debug.Log("url : " + url);
			GameManager.SharedGameManager.InitNetworkMessage(1,-1);
			
			WWW www = new WWW(url);
			yield return www;
			
			if(www.error == null) {
				if(www.isDone) {
					Debug.Log("AseetBundle Dir URL : " + www.text);
					assetBundleDirURL_ = www.text;
					isGetAssetBundleDirURL = true;
				}
			}else {
				Debug.Log("[Error] " + www.error);
				Debug.Log("어셋번들이 저장된 디렉토리 주소를 획득하지 못했습니다.");
				Debug.Log("원인은 인터넷이 끊어졌기 때문입니다.");
				
				// Leaving the step unmarked makes Update repeat this step after greenFlagRelease.
				isGetAssetBundleDirURL = false;
				
				isGreenFlag = false;
				
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("WorkPahase",this.workpahase_);
				dic.Add("NetWorkStatus",3);
				
				
				this.EventHeaderIssue(dic);
			}
		}else if(networkStatus_ == 0) {
			Debug.Log("이슈 발생 인터넷에 연결되지 않았습니다. ");
			isGetAssetBundleDirURL = false;
			
			isGreenFlag = false;
			
			Dictionary<string,int> dic = new Dictionary<string, int>();
			dic.Add("WorkPahase",this.workpahase_);
			dic.Add("NetWorkStatus",0);
			
			
			this.EventHeaderIssue(dic);
		}
		
		if(isGetAssetBundleDirURL) {
			Debug.Log ("getAssetBundleDirURL 작업이 완료되었습니다.");	
		}else {
			Debug.Log ("getAssetBundleDirURL 작업이 완료되지 않았습니다.");	
		}

		// Cleared on every path, success or failure, so Update can start the next step or a retry.
		isRedFlag = false;
		yield return null;
	}
	
	
	public IEnumerator getAssetBundleFileListWork(string url) {
		isRedFlag = true;
		// Same status handling and issue codes as getAssetBundleDirURL.
		if(networkStatus_ != 0) {
			Debug.Log("<color=aqua>  해더 단의 작업을 진행합니다. </color>");
			Debug.Log("메세지(1)을 출력하고 입력(-1)를 출력합니다.");
			GameManager.SharedGameManager.InitNetworkMessage(1,-1);
			
			WWW www = new WWW(url);
			yield return www;
			
			if(www.error == null) {
				if(www.isDone) {
					// Split keeps empty entries: a trailing comma gives an empty last name, and an
					// empty body gives one empty name.
					assetFileNameList_ = www.text.Split(',');
					
					isGetAssetBundleFileListWork = true;
				}
			}else {
				Debug.Log(this + "getAssetBundleFileListWork [Error] " + www.error);
				Debug.Log("어셋번들이 파일리스트가 저장된 파일을 다운로드하는데 실패했습니다.");
				Debug.Log("원인은 인터넷이 끊어졌기 때문입니다.");
				isGetAssetBundleFileListWork = false;
				
				isGreenFlag = false;
				
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("WorkPahase",this.workpahase_);
				dic.Add("NetWorkStatus",3);
				
				
				this.EventHeaderIssue(dic);
			}	
		}else if(networkStatus_ == 0) {
			isGetAssetBundleFileListWork = false;
			
			isGreenFlag = false;
			
			Dictionary<string,int> dic = new Dictionary<string, int>();
			dic.Add("WorkPahase",this.workpahase_);
			dic.Add("NetWorkStatus",0);
			
			
			this.EventHeaderIssue(dic);
		}
		
		
		if(isGetAssetBundleFileListWork) {
			Debug.Log ("getAssetBundleFileListWork 작업이 완료되었습니다.");	
		}else {
			Debug.Log ("getAssetBundleFileListWork 작업 완료되지 않았습니다.");	
		}

		isRedFlag = false;
		yield return null;
		
	}
	
}
