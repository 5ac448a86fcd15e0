/*
 * Drives the startup load of asset bundles. LoadAssetBundle does one of three things: it reports
 * completion at once, reloads bundles from the local list, or builds the issue manager, download
 * stages and a reachability poller on this GameObject and fetches the server version.
 * serverVersionValue then uses reachability and the versions saved in PlayerPrefs to choose
 * between reloading local bundles and running the header, main and cache download chain; each
 * stage's listener starts the next one. Delegates returned by stage init calls are subscribed to
 * the issue manager so that a resolved problem resumes the stalled stage. The final listener saves
 * the version and raises DelegateAssetBundleLoadWorkEvent.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class BSLoadAssetBundleScript : MonoBehaviour {
    public event DelegateAssetBundleLoadWork DelegateAssetBundleLoadWorkEvent;
    private const string FileSaveInformationKey = "ZALVANO-CurrentDownLoadFileCountValue";
    private const string VersionSaveInformationKey = "ZALVANO-CurrentVersionValue";
    private const string ServerUrl = "http://assets.example/";
    private const string VersionFileName = "ZALVANO-AssetBundleCount.bss";

    protected BSWebServiceEventController webServiceEventObj_;

    /// <summary>
    /// Stays -2 until the server answers; only a positive value is ever saved as the local version.
    /// </summary>
    int currentVersionValue_ = -2;
    string[] assetbundleFileList_;
    string assetBundleDirURL_;



    int downloadVerify_;
    bool isDownLoadHeaderComplete;
    /// <summary>
    /// Latest reachability code from the poller: 0 none, 1 carrier data, 2 local network.
    /// </summary>
    int networkStatus_;

    bool isServerVersionValue;

    BSLoadAssetBundleDownLoadHeaderScript downloadHeaderObj_;
    BSLoadAssetBundleDownLoadMainScript downloadMainObj_;
    BSLoadAssetBundleIssueManagerScript issueManagerObj_;
    BSLoadAssetBundleDownLoadFromToCacheScript downloadCacheObj_;
    BSLoadAssetBundleVersionValueDownLoadScript versionValueObj_;

    // 이벤트 리스트너
    public BSWebServiceEventController WebServiceEventObj {

        get {
            return webServiceEventObj_;
        }

        set {
            webServiceEventObj_ = value;
        }
    }

    /// <summary>
    /// Passes the status to every stage that needs it; those stages must already exist, which is
    /// why LoadAssetBundle creates the poller after them.
    /// </summary>
    public void networkStatueListener(int value) {

        networkStatus_ = value;


        downloadHeaderObj_.NetworkStatus = networkStatus_;
        downloadMainObj_.NetworkStatus = networkStatus_;
        issueManagerObj_.NetworkStatus = networkStatus_;
        versionValueObj_.NetworkStatus = networkStatus_;


    }

    public void localFromToCacheCompleteListener() {
        GameManager.SharedGameManager.isLocalAssetBundleChache = true;
        BS.log("<color=yellow> 캐쉬 작업이 완료 되었고, 네트워크 작업을 완료 합니다. </color>");
        GameManager.SharedGameManager.CompleteNetworkMessage();
        // Saving is skipped when the server version is unknown (-1), unset (-2) or zero, so an
        // offline reload keeps the stored version.
        if (currentVersionValue_ > 0) {
            saveVersionValue(VersionSaveInformationKey, currentVersionValue_);
        }

        GameManager.SharedGameManager.isAssetBundleLoadWork = true;
        // Expects at least one subscriber, because raising an event that has none throws
        // NullReferenceException.
        DelegateAssetBundleLoadWorkEvent();
    }


    public void downLoadHeaderCompeleteListener(string[] fileList) {

        // 에셋번들이 존재 하고 
        assetbundleFileList_ = fileList;
        assetBundleDirURL_ = downloadHeaderObj_.AssetBundleDirURL;
        isDownLoadHeaderComplete = true;

        BS.log("<color=yellow> DownLoadHeader 작업이 완료 되었습니다. </color>");

        // The main stage gets the file list and folder URL from the header; the delegate it
        // returns joins the issue manager's main release event so a resolved issue can resume it.
        DelegateMainGreenFlagRelease mainGreenFlag = downloadMainObj_.init(networkStatus_, assetbundleFileList_, assetBundleDirURL_, downLoadMainCompeleteListener, issueListener);

        issueManagerObj_.EventMainGreenFlagRelease += mainGreenFlag;
    }

    public void downLoadMainCompeleteListener(Dictionary<string, string> dic) {
        BS.log("메인의 작업이 완료되었습니다.");
        downloadCacheObj_.init(dic, localFromToCacheCompleteListener);
    }

    public void issueListener(Dictionary<string, int> dic) {
        int workPahse = dic["WorkPahase"];
        int netWorkStatus = dic["NetWorkStatus"];

        Debug.Log("WorkPahase : " + workPahse + " NetWorkStatus : " + netWorkStatus);


        // The dictionary must hold both WorkPahase and NetWorkStatus, or the lookups above throw
        // KeyNotFoundException.
        issueManagerObj_.issueListener(dic);
    }

    public void serverVersionValue(int value) {
        currentVersionValue_ = value;
        isServerVersionValue = true;

        AssetBundleNetwork();
    }


    public void AssetBundleNetwork() {

        // Offline: a positive saved file count means bundles were loaded before, so they are
        // reloaded from the local list; otherwise the header stage starts with status 0.
        if (networkStatus_ == 0) {

            downloadVerify_ = fileCountGetValue(FileSaveInformationKey);
            BS.log("파일을 다운로드 받은적이 있는지를 확인합니다. :" + downloadVerify_);

            if (downloadVerify_ > 0) {


                BSLoadAssetBundleLocalFromToCacheScript localFromToCache = gameObject.AddComponent<BSLoadAssetBundleLocalFromToCacheScript>();

                localFromToCache.localFromToCache(localFromToCacheCompleteListener);

            } else {
                BS.log("파일을 다운로드 받은적이 없는 상태이며, 인터넷에 연결 되지 않았습니다.");

                DelegateHeaderGreenFlagRelease fromBackground = downloadHeaderObj_.init(networkStatus_, downLoadHeaderCompeleteListener, issueListener);

                issueManagerObj_.EventHeaderGreenFlagRelease += fromBackground;
            }
        } else {//인터넷이 있을때 무조건 파일(버전비교) 체크를 한다. 
            int currentValue = getVersionValue(VersionSaveInformationKey);

            BS.log("버젼값을  확인합니다. :" + currentValue);

            // Online: a stored version equal to the server's reloads the local bundles. A
            // different version, no stored version (-1) or no valid server version (0 or less)
            // starts a full download. E.g. stored 3 and server 4 downloads; stored 4 and server 4
            // reloads.
            if (currentValue != -1 && currentVersionValue_ > 0) { //버젼값이 존재하고  에셋 버젼값이 0보다 크면서
                if (currentValue == currentVersionValue_) {// 로컬 버전값이 서버 버전값이 같으면
                    BSLoadAssetBundleLocalFromToCacheScript localFromToCache = gameObject.AddComponent<BSLoadAssetBundleLocalFromToCacheScript>();

                    localFromToCache.localFromToCache(localFromToCacheCompleteListener);
                } else {// 서버와 로컬 버전 값이 다른 경우
                    DelegateHeaderGreenFlagRelease  fromBackground = downloadHeaderObj_.init(networkStatus_, downLoadHeaderCompeleteListener, issueListener);

                    issueManagerObj_.EventHeaderGreenFlagRelease += fromBackground;
                }
            } else {//버젼값이 존재하가 무언가 문제 발생 즉 버젼값을 강제로 초기화 즉 완전히 새롭게 다운로드 다운로드를 한다
                DelegateHeaderGreenFlagRelease fromBackground = downloadHeaderObj_.init(networkStatus_, downLoadHeaderCompeleteListener, issueListener);

                issueManagerObj_.EventHeaderGreenFlagRelease += fromBackground;
            }
        }



    }

    public void LoadAssetBundle() {
        BS.log("GameManager.SharedGameManager.isLocalAssetBundleChache " + GameManager.SharedGameManager.isLocalAssetBundleChache);

        // A load that finished earlier set this flag, so completion is raised without doing any
        // work.
        if (GameManager.SharedGameManager.isLocalAssetBundleChache)  // 이미 전에 한번은 로컬파일이 캐쉬에 저장되었는지를 확인
        {
            DelegateAssetBundleLoadWorkEvent();
            return;
        }

        BS.log("GameManager.SharedGameManager.isAssetBundleLoadWork " + GameManager.SharedGameManager.isAssetBundleLoadWork);

        // Set by the version check when the saved version matches, or when the server is
        // unreachable but a version is saved, and also after a finished load; bundles are then
        // reloaded from the local list without creating the download stages.
        if (GameManager.SharedGameManager.isAssetBundleLoadWork) // 네트워크에 있는 파일과 로컬파일의 버젼을 비교하여, 같은 버젼인지를 확인
        {
            BSLoadAssetBundleLocalFromToCacheScript localFromToCache = gameObject.AddComponent<BSLoadAssetBundleLocalFromToCacheScript>();

            localFromToCache.localFromToCache(localFromToCacheCompleteListener);

        } else {

            issueManagerObj_ = gameObject.AddComponent<BSLoadAssetBundleIssueManagerScript>();

            GameManager.SharedGameManager.IssueManagerSetup(issueManagerObj_);

            downloadHeaderObj_ = gameObject.AddComponent<BSLoadAssetBundleDownLoadHeaderScript>();
            downloadMainObj_ = gameObject.AddComponent<BSLoadAssetBundleDownLoadMainScript>();
            downloadCacheObj_ = gameObject.AddComponent<BSLoadAssetBundleDownLoadFromToCacheScript>();
            versionValueObj_ = gameObject.AddComponent<BSLoadAssetBundleVersionValueDownLoadScript>();


            BSLoadAssetBundleNetWorkStatusHelperScript checkNetworkStatusObj = gameObject.AddComponent<BSLoadAssetBundleNetWorkStatusHelperScript>();
            // init calls networkStatueListener synchronously, so networkStatus_ holds the current
            // reachability before the version request below uses it.
            checkNetworkStatusObj.init(networkStatueListener);


            StringBuilder temp = new StringBuilder();
            temp.Append(ServerUrl);
            temp.Append(VersionFileName);
			string url = temp.ToString();

            versionValueObj_.init(serverVersionValue, url, networkStatus_);
        }
    }

    /// <summary>
    /// A missing version key reads as -1, which AssetBundleNetwork treats as no stored version.
    /// </summary>
    public static int getVersionValue(string key) {
        int result = PlayerPrefs.GetInt(key, -1);

        return result;
    }

    public static void saveVersionValue(string key, int value) {
        PlayerPrefs.SetInt(key, value);
    }

    /// <summary>
    /// A missing file count reads as 0, which the offline path treats as never downloaded.
    /// </summary>
    public static int fileCountGetValue(string key) {
        int result = PlayerPrefs.GetInt(key, 0);

        return result;
    }

    public static void fileCountSetValue(string key, int value) {
        PlayerPrefs.SetInt(key, value);
    }
}
