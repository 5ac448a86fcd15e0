/*
 * Holds network and file experiments for a MonoBehaviour. Start only issues a GET to a fixed
 * address and logs the reply. The other coroutines load a local bundle through the cache, decode a
 * downloaded text payload, and request server time through WWWHelperClass. writeStringToFile and
 * readStringFromFile store and read one line of text under the path from pathForDocumentsFile.
 * LoadBundle fills origin, which stringAxx logs only after waiting for it.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Text;
using System;
using System.IO;

public class ZALVANO_NetworkTestScript : MonoBehaviour {


		private string origin;


	// Use this for initialization //
		void Start () 
		{		
			
			StartCoroutine(httpheaderMonitor());
			


		}

		  public IEnumerator httpheaderMonitor()
		{
				string url = "http://203.0.113.10";
				WWW www;

				www = new WWW(url);

				yield return www;

				// isDone is already true after the yield, so this check does not filter out failed
				// requests.
				if(www.isDone)
				{
				Debug.Log("Return HTTP: "+www.text);
				}

		}


		private IEnumerator formTest()
		{

		string formPath = "http://api.example/testdownload/testform.php";

		Debug.Log("file://"+Application.dataPath+"/Resources/Android_HP.unity3d");

		WWW asset = WWW.LoadFromCacheOrDownload("file://"+Application.dataPath+"/Resources/Android_HP.unity3d",1);
	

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
			Debug.Log("  "+asset.assetBundle.Contains("Hpbar_Bar_SkeletonData"));
			    break;
			}

		 }
		}
		yield return null;
		}

		private IEnumerator stringAxx()
		{
			yield return StartCoroutine(LoadBundle());
			Debug.Log(origin.ToString());
	 		yield return null;
		}

		private IEnumerator LoadBundle()
		{
			string bundlePath = "http://api.example/testdownload/IOS_InGame_MahjongCollection.unity3d";

			WWW www = new WWW(bundlePath);
			yield return www;
			if(www.isDone)
			{
			byte[] downloadByte = www.bytes;
			string decodedText = System.Text.Encoding.UTF8.GetString(downloadByte);

			// Drops the first 61 characters of the decoded text and Base64-decodes the rest; a
			// body shorter than 61 characters makes Remove throw.
			string result = decodedText.Remove(0,61);
			byte[] arr = System.Convert.FromBase64String(result);
			origin =  System.Text.Encoding.UTF8.GetString(arr);
			
			}
			yield return www;
		}
		
		public void RequestServerTime()
		{
			string base_url = "http://api.example/gameapi/ServerTimeRespones2.php";
			
			WWWHelperClass www = WWWHelperClass.Instance;
			// Each call subscribes OnHttpRequest again with +=, so after n calls every response is
			// handled n times.
			www.OnHttpRequest += new WWWHelperClass.HttpRequestDelegate(OnHttpRequest);
			www.get(100,base_url);
		}
		
		public void OnHttpRequest(int id,WWW www)
		{
			// Requests with an error only log it and return before the body is printed.
			if(www.error!=null)
			{
				Debug.Log("[Error] "+www.error);
				return;
			}
			Debug.Log(www.text);
		}
		
		
		
		
			public void writeStringToFile(string str, string filename)
		       {
		       	string path = pathForDocumentsFile(filename);
		            Debug.Log("<color=aqua> File Path :  "+path +"</color>");
		              // FileMode.Create truncates an existing file, so each call replaces the
		              // content with the string plus a newline.
		              FileStream file = new FileStream (path, FileMode.Create, FileAccess.Write);
		             StreamWriter sw = new StreamWriter(file);
		
		              sw.WriteLine(str);
		            sw.Close();
		              file.Close();
		      }
		
		     public string readStringFromFile(string filename)
		      {
		     	string path = pathForDocumentsFile(filename);
		      Debug.Log("<color=aqua> File Path :  "+path +"</color>");
		          if (File.Exists(path))
		            {
		               FileStream file = new FileStream (path, FileMode.Open, FileAccess.Read);
		                StreamReader sr = new StreamReader (file);
		                string str = null;
		
		                 // Only the first line is returned; a missing file gives null, and an
		                 // empty file also gives null because ReadLine returns null at the end of
		                 // the stream.
		                 str = sr.ReadLine();
		              sr.Close();
		               file.Close();
		                 return str;
		           }
		       return null;
		     }
		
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
		               // Unlike the copy in BSLoadAssetBundle, this path has no trailing slash, so
		               // Substring drops its last folder and files land in its parent.
		               string path = "/Users/devuser/Desktop/test";             
		              path = path.Substring(0, path.LastIndexOf('/'));
		               return Path.Combine(path, filename);
		       }
		     } 
}
