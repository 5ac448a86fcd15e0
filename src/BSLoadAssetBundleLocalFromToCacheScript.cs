/*
 * Loads bundles that an earlier run downloaded back into the shared asset bundle manager without
 * contacting the server. localFromToCache reads the saved file list from the platform documents
 * folder. When the list is found, it starts a coroutine that takes each file's version, deletes
 * the file for the previous version, loads the file through Unity's cache and registers the
 * bundle. When the list is missing, the saved version and file count are reset to -1 and the
 * application quits. On success the file count is saved and EventComplete is raised.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;

public class BSLoadAssetBundleLocalFromToCacheScript : MonoBehaviour {
    public event DelegateLocalFromToCacheComplete EventComplete;
    private const string DownLoadFileList = "CurrentDownLoadFileList.txt";
    private const string FileSaveInformationKey = "ZALVANO-CurrentDownLoadFileCountValue";


    /// <summary>
    /// The callback is added with +=, so calling this twice on one component raises both callbacks
    /// on completion.
    /// </summary>
    public void localFromToCache(DelegateLocalFromToCacheComplete evt) {
        EventComplete += evt;
        List<string> localFileList = loadCurrentDownLoadFileList();

        if (localFileList != null) {
            StartCoroutine(localLoadFromToCache(localFileList));
        } else {


            Debug.Log("Game Exit");
            Application.Quit();
        }


    }

    public IEnumerator localLoadFromToCache(List<string> fileList) {
        Dictionary<string, string> localFileDic = new Dictionary<string, string>();
        for (int i = 0; i < fileList.Count; i++) {
            // A name yields a version when one underscore-separated part contains Ver and a dot;
            // the text between Ver and the first dot becomes the version, e.g. "a_Ver12.bundle"
            // gives "12".
            string[] splitData = fileList[i].Split('_');

            bool isComplte = false;
            for (int j = 0; j < splitData.Length; j++) {
                if (splitData[j].IndexOf("Ver") != -1) {
                    string[] completeStr = splitData[j].Split('.');
                    if (completeStr.Length > 1) {
                        // Dictionary.Add throws on a repeated key, so the list must not name the
                        // same file twice.
                        localFileDic.Add(fileList[i], completeStr[0].Substring(3));
                        isComplte = true;
                    }
                }
            }
            if (!isComplte) {
                Debug.Log(" Error Can't Find Ver Value : " + fileList[i]);
            }
        }

        List<string> filekeys = new List<string>(localFileDic.Keys);
        for (int i = 0; i < filekeys.Count; i++) {

            string filePath = filekeys[i];
            // Convert.ToInt32 throws FormatException if the text after Ver is not a number.
            int version = Convert.ToInt32(localFileDic[filePath]);

            // 예전버젼 파일 제거 하기
            string[] pathSplit = filePath.Split('.');

            string lowVersionPath = pathSplit[0].Substring(7, pathSplit[0].Length - 8) + (version - 1).ToString() + "." + pathSplit[1];

            if (File.Exists(lowVersionPath)) {
                File.Delete(lowVersionPath);
            }


            // Unity keys its cache by URL and version, so a version number that differs from the
            // stored one makes it fetch the file again.
            WWW asset = WWW.LoadFromCacheOrDownload(filePath, version);
            yield return asset;
            // A file that fails is logged and skipped; the remaining files still load and
            // completion is still raised.
            if (asset.error != null) {
                Debug.Log("Collection  Bundle Error!! : " + asset.error.ToString());
            } else {
                while (true) {
                    if (asset.isDone) {

                        AssetBundleManager.SharedAssetBundleManager.AddAssetBundle(filePath, asset.assetBundle);
                        break;
                    }
                }
            }
        }

        // Saves the number of files that yielded a version, counting any that failed to load.
        fileCountSetValue(FileSaveInformationKey, filekeys.Count);

        EventComplete();

    }

    public List<string> loadCurrentDownLoadFileList() {
        List<string> fileList = new List<string>();
        string fullPath = pathForDocumentsFile(DownLoadFileList);
        string allTexts = null;



        if (File.Exists(fullPath)) {
            FileStream fileGet = new FileStream(fullPath, FileMode.Open, FileAccess.Read);
            StreamReader reader = new StreamReader(fileGet);

            // Only the first line is read; the whole list is expected there as comma-separated
            // names.
            allTexts = reader.ReadLine();

            reader.Close();
            fileGet.Close();

        } else {
            // Resetting both keys sends the next AssetBundleNetwork run, online or offline, to a
            // fresh header download.
            PlayerPrefs.SetInt("ZALVANO-CurrentVersionValue", -1);
            PlayerPrefs.SetInt(FileSaveInformationKey, -1);
            Debug.Log("Error Can't Read CurrentDownLoadFileList.txt " + fullPath);

            return null;

        }




        string[] datas = allTexts.Split(',');
        for (int i = 0; i < datas.Length; i++) {
            fileList.Add(datas[i]);
        }

        return fileList;
    }

    /// <summary>
    /// iOS uses the Library/Caches folder beside the persistent data folder and Android uses the
    /// files folder beside it. Elsewhere it uses a Desktop/test folder under the first two segments
    /// of the data path, e.g. dataPath "/Users/me/Proj/Assets" gives "/Users/me/Desktop/test".
    /// </summary>
    public string pathForDocumentsFile(string filename) {
        if (Application.platform == RuntimePlatform.IPhonePlayer) {
            string path = Application.persistentDataPath;

            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(Path.Combine(path, "Library/Caches"), filename);
        } else if (Application.platform == RuntimePlatform.Android) {
            string path = Application.persistentDataPath;

            path = path.Substring(0, path.LastIndexOf('/'));
            return Path.Combine(Path.Combine(path, "files"), filename);
        } else {
            string[] temp = Application.dataPath.Split('/');
            StringBuilder path = new StringBuilder();
            path.Append("/");
            path.Append(temp[1]);
            path.Append("/");
            path.Append(temp[2]);
            path.Append("/Desktop/test/");
            string dir = path.ToString();


            // Strips the trailing slash so Path.Combine adds exactly one separator.
            dir = dir.Substring(0, dir.LastIndexOf('/'));


            return Path.Combine(dir, filename);
        }
    }

    /// <summary>
    /// A missing key reads as 0.
    /// </summary>
    public static int fileCountGetValue(string key) {
        int result = PlayerPrefs.GetInt(key, 0);

        return result;
    }

    public static void fileCountSetValue(string key, int value) {
        PlayerPrefs.SetInt(key, value);
    }

    public void createFileListDoc() {
        // Path.Combine with an empty name returns the folder itself, so the slash is added back
        // before listing.
        string currentPath = pathForDocumentsFile(string.Empty);
        currentPath += "/";

        DirectoryInfo directoryInfo = new DirectoryInfo(currentPath);
        List<string> tempList = new List<string>();

        foreach (FileInfo fileInfo in directoryInfo.GetFiles()) {
            tempList.Add(fileInfo.Name);

            Debug.Log("Read Path " + currentPath + " Name " + fileInfo.Name);
        }
    }
}
