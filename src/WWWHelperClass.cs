using UnityEngine;
using System.Collections;

/// <summary>
/// GET helper: get(id, url) starts the request and raises OnHttpRequest(id, www) when it is done;
/// handlers check www.error before reading www.text.
/// </summary>
public class WWWHelperClass : MonoBehaviour {

	public delegate void HttpRequestDelegate(int id, WWW www);
	public event HttpRequestDelegate OnHttpRequest;

	private static WWWHelperClass instance_;

	/// <summary>
	/// Made on first use on its own object, which a scene load removes; the next use makes a new one.
	/// </summary>
	public static WWWHelperClass Instance {
		get {
			if (instance_ == null) {
				instance_ = new GameObject("WWWHelperClass").AddComponent<WWWHelperClass>();
			}
			return instance_;
		}
	}

	public void get(int id, string url) {
		StartCoroutine(request(id, new WWW(url)));
	}

	private IEnumerator request(int id, WWW www) {
		yield return www;
		if (OnHttpRequest != null) {
			OnHttpRequest(id, www);
		}
	}
}
