/*
 * Fetches the server version over HTTP and reports it once through EventVersionValue; -1 stands
 * for offline, a failed request or text that is not an integer.
 */
using UnityEngine;
using System.Collections;
using System;

public class BSLoadAssetBundleVersionValueDownLoadScript : MonoBehaviour {
    public event DelegateServerVersionValue EventVersionValue;
    private int networkStatus_;

    public int NetworkStatus {
        set {
            networkStatus_ = value;
        }
    }
    public void init(DelegateServerVersionValue evt, string url, int net) {
        networkStatus_ = net;
        EventVersionValue += evt;

        StartCoroutine(downloadVersionValue(url));
    }

    public IEnumerator downloadVersionValue(string url) {
        // The status is read when the coroutine starts, so a later NetworkStatus update does not
        // affect a request already made.
        if (networkStatus_ != 0) {
            WWW www = new WWW(url);

            yield return www;
            if (www.error == null) {
                if (www.isDone) {
                    Debug.Log("ServerVersion " + www.text);
                    int value;
                    if (!int.TryParse(www.text, out value)) value = -1;
                    EventVersionValue(value);
                }
            } else {
                EventVersionValue(-1);
            }
        } else if (networkStatus_ == 0) {
            EventVersionValue(-1);
        }

        yield return null;
    }
}
