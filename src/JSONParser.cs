/*
 * Loads a text asset from a Resources path and parses it with SimpleJSON. When the parse yields
 * null it logs an error and returns null; the reader and the last asset stay in fields.
 */
using UnityEngine;
using SimpleJSON;

public class JSONParser
{
    protected System.IO.StringReader _reader;

    protected string[] _Header;

    protected TextAsset _sourceFile;

    public JSONParser()
    {

    }

    ~JSONParser()
    {
        _reader = null;
        _Header = null;
    }

    public JSONNode LoadFile(string filePath)
    {
        //파일 패스는 Resources/파일경로+파일명
        //확장자는 json
        _sourceFile = Resources.Load(filePath) as TextAsset;
        _reader = new System.IO.StringReader(_sourceFile.text);
        string s = _reader.ReadToEnd();

        JSONNode _array = JSON.Parse(s);
        if (_array == null)
        {
            Debug.LogError("LoadFile Fail : " + filePath);
            return null;
        }
        return _array;
    }
}
