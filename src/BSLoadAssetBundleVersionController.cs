/*
 * On start, fetches the server's asset bundle version and uses it to set the game manager's
 * isAssetBundleLoadWork and isAssetBundleVersion flags. LoadAssetBundle reads
 * isAssetBundleLoadWork to choose between reloading local bundles and downloading. Reachability is
 * mapped to 0, 1 or 2 as in the network status helper, and 0 makes the fetch report -1 without
 * sending a request.
 */
using UnityEngine;
using System.Text;

public class BSLoadAssetBundleVersionController : MonoBehaviour {
    private const string VersionSaveInformationKey = "ZALVANO-CurrentVersionValue";
    private const string ServerUrl = "http://assets.example/";
    private const string VersionFileName = "ZALVANO-AssetBundleCount.bss";


    BSLoadAssetBundleVersionValueDownLoadScript versionValueObj_;
    // Use this for initialization
    void Start() {
        versionValueObj_ = gameObject.AddComponent<BSLoadAssetBundleVersionValueDownLoadScript>();

        StringBuilder temp = new StringBuilder();
        temp.Append(ServerUrl);
        temp.Append(VersionFileName);
        string url = temp.ToString();


        int networkStatus = 0;
        switch (Application.internetReachability) {
            case NetworkReachability.NotReachable:
                networkStatus = 0;
                break;

            case NetworkReachability.ReachableViaCarrierDataNetwork:
                networkStatus = 1;
                break;

            case NetworkReachability.ReachableViaLocalAreaNetwork:
                networkStatus = 2;
                break;
        }
        versionValueObj_.init(versionValue, url, networkStatus);
    }

    public void versionValue(int value) {


        // A positive server version is compared with the saved one: equal values (e.g. 7 and 7)
        // mark the local bundles usable, while anything else, including no saved version (-1),
        // requires a download.
        if (value > 0) {
            int localVersion = getVersionValue(VersionSaveInformationKey);
            Debug.Log("localVersion " + localVersion);
            if (localVersion == value) {

                GameManager.SharedGameManager.isAssetBundleLoadWork = true;
                GameManager.SharedGameManager.isAssetBundleVersion = true;
            } else {
                GameManager.SharedGameManager.isAssetBundleLoadWork = false;
                GameManager.SharedGameManager.isAssetBundleVersion = false;
            }
        } else { // 만약 서버에 접근이 가능 하지 않은경우 처리
            int localVersion = getVersionValue(VersionSaveInformationKey);
            Debug.Log("localVersion " + localVersion);
            // With no usable server version, any saved version of 0 or more is trusted; only a
            // missing one (-1) forces a download.
            if (localVersion < 0) { // 만약 서버에 접근이 가능 하지 않는데, 로컬에 버젼이 없는경우 다운로드 작업을 진행

                GameManager.SharedGameManager.isAssetBundleLoadWork = false;
                GameManager.SharedGameManager.isAssetBundleVersion = false;
            } else {
                GameManager.SharedGameManager.isAssetBundleLoadWork = true;
                GameManager.SharedGameManager.isAssetBundleVersion = true;
            }
        }

    }

    // Update is called once per frame
    void Update() {

    }




    public static int getVersionValue(string key) {
        int result = PlayerPrefs.GetInt(key, -1);

        return result;
    }

    public static void saveVersionValue(string key, int value) {
        PlayerPrefs.SetInt(key, value);
    }
}
