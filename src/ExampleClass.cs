/*
 * Posts a form with one field and a Basic Authorization header to a test endpoint, then logs the
 * headers and the body as text. exampleStart runs controller, which waits for Example to finish
 * before reading the headers and rawData it filled.
 */
using UnityEngine;
using System.Collections;

public class ExampleClass : MonoBehaviour
{

    public WWWForm form;
    public Hashtable headers;
    public byte[] rawData;
    public string url;
    public WWW www;

    public void exampleStart()
    {

        StartCoroutine(controller());
    }

    public IEnumerator controller()
    {
        yield return StartCoroutine(Example());

        foreach (DictionaryEntry entry in headers)
        {
            Debug.Log("entry.Key: " + entry.Key + " entry.Value: " + entry.Value);
        }

        Debug.Log("this.rawData: " + ByteToString(this.rawData));
        yield return null;
    }

    IEnumerator Example()
    {

        form = new WWWForm();
        headers = form.headers;
        rawData = form.data;

        url = "http://api.example/gameapi/" +"phpAuthTest.php";


        form.AddField("name", "value");
        // form.data is read again after AddField so the posted bytes include the new field.
        rawData = form.data;
        headers["Authorization"] = "Basic "
            + System.Convert.ToBase64String(
               System.Text.Encoding.ASCII.GetBytes("username:password"));

        www = new WWW(url, rawData, headers);

        yield return www;
    }

    string ByteToString(byte[] strByte)
    {
        // Decodes with the platform default encoding, while StringToByte encodes with UTF-8.
        string str = System.Text.Encoding.Default.GetString(strByte);
        return str;
    }

    byte[] StringToByte(string str)
    {
        byte[] StrByte = System.Text.Encoding.UTF8.GetBytes(str);
        return StrByte;
    }
}
