/*
 * Sends a GET request through the shared WWWHelperClass instance and logs either the error or the
 * response text. A coroutine here waits 0.1 seconds, touches the sound manager singleton, sets a
 * 60 fps target and loads the out-game scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class DummyScene : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
      
        
    }
    /// <summary>
    /// Wwwリクエスト
    /// </summary>
    public void RequestServerTime()
    {
        string opt = "http://api.example/game/ServerTimeRespones2.php";
        WWWHelperClass http = WWWHelperClass.Instance;
        // Each call adds one more handler to the singleton's event, so calling this method twice
        // leaves OnHttpRequest subscribed twice.
        http.OnHttpRequest += new WWWHelperClass.HttpRequestDelegate(OnHttpRequest);
        http.get(100,opt);
    }

    public void OnHttpRequest(int id, WWW www)
    {
        // Check for errors
		if (www.error != null) {
			Debug.Log ("[Error] " + www.error);
			return;
		}
        // No errors are occurred.
        Debug.Log(www.text);
    }

	private IEnumerator StartOutGame()
	{
		int int_Clone = 0;
		yield return new WaitForSeconds(0.1f);
		SoundManager.SharedSoundManager.ToString();
		Application.targetFrameRate = 60;
            Application.LoadLevel("OutGameScene");
	}
}
