/*
 * Persists and restores an in-progress mahjong stage through Unity PlayerPrefs, with one fixed
 * "PMG-" key per value. Each save method has a load method that reads the same key. Lists and the
 * dictionary are written with BinaryFormatter into a MemoryStream and stored as a Base64 string.
 * Their loaders reverse this and return null, with a log line, when the key is missing or empty.
 * Integer and float values use PlayerPrefs numbers directly, so a missing key loads as 0. None of
 * the methods call PlayerPrefs.Save, so when the values reach disk is left to Unity.
 */
using System.Runtime;
using System.IO;
using System.Text;
using System.Runtime.Serialization.Formatters.Binary;
using System;
using System.Collections.Generic;
using UnityEngine;


public class MahjongInGameStageSaveLoadClass {

    public MahjongInGameStageSaveLoadClass()
    {

    }

    /// <summary>
    /// 마작 데이터 세이브.
    /// </summary>
    /// <param name="data">Data.</param>
    public void mahjongDataSave(List<AdvanceMahjongDataClass> data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        // The object graph is serialized in one piece; the element types must be serializable or
        // Serialize throws.
        bf.Serialize(ms, data);
        // GetBuffer returns the stream's whole backing array, which can be longer than the bytes
        // written. The loader deserializes only the first object, so it does not read the unused
        // tail.
        PlayerPrefs.SetString("PMG-MahjongDataClass", System.Convert.ToBase64String(ms.GetBuffer()));
    }

    /// <summary>
    /// 마작배열 데이터 저장.
    /// </summary>
    /// <param name="data">Data.</param>
    public void layoutGridSave(List<int[,]> data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        bf.Serialize(ms, data);
        PlayerPrefs.SetString("PMG-LayoutGridData", System.Convert.ToBase64String(ms.GetBuffer()));
    }

    /// <summary>
    /// 스테이지 인덱스 저장.
    /// </summary>
    /// <param name="stageIdx">Stage Index.</param>
    public void stageIndexSave(int stageIdx)
    {
        // Read back by stageIndexLoad under the same key.
        PlayerPrefs.SetInt("PMG-StageIndex", stageIdx);
    }

    /// <summary>
    /// 파괴된 마작 인덱스 저장.
    /// </summary>
    /// <param name="data">Data.</param>
    public void destroyMahjongSave(List<int> data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        bf.Serialize(ms, data);
        PlayerPrefs.SetString("PMG-DestroyMahjongData", System.Convert.ToBase64String(ms.GetBuffer()));
    }

    /// <summary>
    /// 추가적인 재화 획득량 저장.
    /// </summary>
    /// <param name="data">Data.</param>
    public void extortionResourcesSave(List<int> data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        bf.Serialize(ms, data);
        PlayerPrefs.SetString("PMG-ExtortionResourcesData", System.Convert.ToBase64String(ms.GetBuffer()));
    }

    /// <summary>
    /// 재화의 등급 저장.
    /// </summary>
    /// <param name="data">Data.</param>
    public void resourcesGradeSave(Dictionary<string, int> data)
    {
        BinaryFormatter bf = new BinaryFormatter();
        MemoryStream ms = new MemoryStream();
        bf.Serialize(ms, data);
        // Round-trips through resourcesGradeLoad, which restores the same keys and values.
        PlayerPrefs.SetString("PMG-ResourcesGradeData", System.Convert.ToBase64String(ms.GetBuffer()));
    }

    public void stageGoldSave(int data)
    {
        PlayerPrefs.SetInt("PMG-StageGold", data);
    }

    public void stageScorePointSave(int data)
    {
        PlayerPrefs.SetInt("PMG-StageScorePoint", data);
    }

    public void stageUITimeBarSave(float data)
    {
        // Stored as a PlayerPrefs float, not serialized, and read back by stageUITimeBarLoad.
        PlayerPrefs.SetFloat("PMG-StageUITimeBar", data);
    }

    public void stageUISkillPointSave(int data)
    {
        PlayerPrefs.SetInt("PMG-StageUISkillPoint", data);
    }


    /// <summary>
    /// 마작 배열 데이터를 로드 합니다.
    /// </summary>
    /// <returns>marayer data, 데이터가 없으면 null.</returns>
	public List<int[,]> layoutGridLoad()
    {
        List<int[,]> array = null;

        // GetString returns an empty string when the key was never saved, which routes to the null
        // branch below.
        string data = PlayerPrefs.GetString("PMG-LayoutGridData");

        if (!string.IsNullOrEmpty(data))
        {
            BinaryFormatter bf = new BinaryFormatter();
            // Invalid Base64 makes FromBase64String throw FormatException. If the stored object is
            // of another type, the cast below throws InvalidCastException.
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            array = (List<int[,]>)bf.Deserialize(ms);

        }
        else {
            BS.log("NULL!!");
        }

        return array;
    }

    /// <summary>
    /// 플레이어프랩스에 마작 데이터 클래스를 로드합니다.
    /// </summary>
    /// <returns>The LI st.</returns>
    public List<AdvanceMahjongDataClass> mahjongDataLoad()
    {
        // Stays null unless the key holds data, so callers must handle a null list.
        List<AdvanceMahjongDataClass> array = null;

        string data = PlayerPrefs.GetString("PMG-MahjongDataClass");

        if (!string.IsNullOrEmpty(data))
        {

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            array = (List<AdvanceMahjongDataClass>)bf.Deserialize(ms);

        }
        else {
            BS.log("NULL!!");
        }

        return array;
    }

    /// <summary>
    /// 스테이지 인덱스 로드.
    /// </summary>
    /// <returns>The index load.</returns>
    public int stageIndexLoad()
    {
        // PlayerPrefs.GetInt yields 0 when the key is absent, so a never-saved stage index reads
        // as 0.
        int index = PlayerPrefs.GetInt("PMG-StageIndex");

        return index;
    }

    /// <summary>
    /// 파괴된 마작들 인덱스 로드.
    /// </summary>
    /// <returns>The mahjong load.</returns>
    public List<int> destroyMahjongLoad()
    {
        // Null, not an empty list, when nothing has been saved.
        List<int> array = null;

        string data = PlayerPrefs.GetString("PMG-DestroyMahjongData");

        if (!string.IsNullOrEmpty(data))
        {

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            array = (List<int>)bf.Deserialize(ms);

        }
        else {
            BS.log("destroyMahjongLoad Faill!!");
        }

        return array;
    }

    /// <summary>
    /// 추가적인 재화획득량 불러오기.
    /// </summary>
    /// <returns>The resources load.</returns>
    public List<int> extortionResourcesLoad()
    {
        List<int> array = null;

        string data = PlayerPrefs.GetString("PMG-ExtortionResourcesData");

        if (!string.IsNullOrEmpty(data))
        {

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            array = (List<int>)bf.Deserialize(ms);

        }
        else {
            BS.log("PMG-ExtortionResourcesData Faill!!");
        }

        return array;
    }

    /// <summary>
    /// 재화의 등급 불러오기.
    /// </summary>
    /// <returns>The grade load.</returns>
    public Dictionary<string, int> resourcesGradeLoad()
    {
        Dictionary<string, int> map = null;

        string data = PlayerPrefs.GetString("PMG-ResourcesGradeData");

        if (!string.IsNullOrEmpty(data))
        {

            BinaryFormatter bf = new BinaryFormatter();
            MemoryStream ms = new MemoryStream(System.Convert.FromBase64String(data));
            // Stays null if nothing was saved. Otherwise it holds the dictionary written by
            // resourcesGradeSave.
            map = (Dictionary<string, int>)bf.Deserialize(ms);

        }
        else {
            BS.log("PMG-ResourcesGradeData Faill!!");
        }

        return map;
    }

    public int stageGoldLoad()
    {
        // 0 if stageGoldSave has never run.
        int value = PlayerPrefs.GetInt("PMG-StageGold");

        return value;
    }

    public int stageScorePointLoad()
    {
        int value = PlayerPrefs.GetInt("PMG-StageScorePoint");

        return value;
    }

    public float stageUITimeBarLoad()
    {
        // PlayerPrefs.GetFloat gives 0f for an absent key.
        float value = PlayerPrefs.GetFloat("PMG-StageUITimeBar");

        return value;
    }

    /// <summary>
    /// Despite its name, this reads the value that stageUISkillPointSave(int) stored, and returns 0
    /// if none was stored.
    /// </summary>
    public int stageUISkillPointSave()
    {
        int value = PlayerPrefs.GetInt("PMG-StageUISkillPoint");

        return value;
    }
}
