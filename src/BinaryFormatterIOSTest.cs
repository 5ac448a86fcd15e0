/*
 * Builds one hundred placeholder strings, serializes the list with BinaryFormatter into memory,
 * then stores the Base64 text of the stream's buffer under the key "data" and logs it.
 */
using UnityEngine;

using System.Collections.Generic;
using System.Runtime.Serialization.Formatters.Binary;

using System.IO;
using BigWinClientManager; 

public class BinaryFormatterIOSTest : MonoBehaviour
{
    /// <summary>
    /// Dictionary.Add throws when "data" is already present, so saveMahjongList succeeds only once
    /// per instance.
    /// </summary>
    Dictionary<string, string> mahjongDic = new Dictionary<string, string>();

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	    
	}

    public void saveMahjongList(List<AdvanceMahjongDataClass> maList)
    {
        List<string> s = new List<string>();

        for (int i = 0; i < 100; i++)
        {
            string ss = "TestText_" + i.ToString()+",";
            s.Add(ss);
        }

        BinaryFormatter f = new BinaryFormatter();
        MemoryStream m = new MemoryStream();

        f.Serialize(m, s);

        mahjongDic.Add("data", System.Convert.ToBase64String(m.GetBuffer()));

        Debug.Log("BinaryFormatter:" + System.Convert.ToBase64String(m.GetBuffer()));

    } 
}
