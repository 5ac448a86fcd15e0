/*
 * Debug helper whose Update turns single key presses into GameManager and TokenManager calls that
 * rewrite saved progress, currency and settings. It also offers a LoadFile that reads and parses a
 * JSON resource the same way JSONParser does. Each key is checked on its own, so several keys
 * pressed on one frame all run, in the order they are checked.
 */
using UnityEngine;
using SimpleJSON;

public class JSONTest : MonoBehaviour
{
    string URL;

    protected System.IO.StringReader _reader;

    protected string[] _Header;

    protected TextAsset _sourceFile;


    void Awake()
    {
    }

    // Use this for initialization
    void Start()
    {
    }

    public void TestSpineButton()
    {
    }

    /// <summary>
    /// Loads Resources/filePath as a TextAsset and parses its text with SimpleJSON. When the parse
    /// yields null it logs and returns null; the reader and asset remain in the fields.
    /// </summary>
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

	// Update is called once per frame
	void Update ()
	{
	    // GetKeyDown is true only on the frame a key goes down, so each action runs once per
	    // press, not every frame the key is held.
	    if (Input.GetKeyDown(KeyCode.Q))
	    {
	    }
	    if (Input.GetKeyDown(KeyCode.W))
	    {
	    }
        if (Input.GetKeyDown(KeyCode.E))
        {
        }

        if (Input.GetKeyDown(KeyCode.R))
        {
            // DeleteAll removes every PlayerPrefs key of the app, not just the ones this script
            // touches.
            PlayerPrefs.DeleteAll();
        }

        if (Input.GetKeyDown(KeyCode.Z))
        {
            GameManager.SharedGameManager.SetPlayerGold(100000);

            // 모든 장비 잠금해제
            GameManager.SharedGameManager.SetUnlockEquipment(0);
            GameManager.SharedGameManager.SetPurchaseEquipment(0);
        }

        if (Input.GetKeyDown(KeyCode.X))
        {
            // 전 스킬 해금
            GameManager.SharedGameManager.SetItem("4001", 1);
            // Item ids 4001 to 4020 are set to 1, except 4006 and 4009 to 4012, which are not
            // listed.
            GameManager.SharedGameManager.SetItem("4002", 1);
            GameManager.SharedGameManager.SetItem("4003", 1);
            GameManager.SharedGameManager.SetItem("4004", 1);
            GameManager.SharedGameManager.SetItem("4005", 1);
            GameManager.SharedGameManager.SetItem("4007", 1);
            GameManager.SharedGameManager.SetItem("4008", 1);
            GameManager.SharedGameManager.SetItem("4013", 1);
            GameManager.SharedGameManager.SetItem("4014", 1);
            GameManager.SharedGameManager.SetItem("4015", 1);
            GameManager.SharedGameManager.SetItem("4016", 1);
            GameManager.SharedGameManager.SetItem("4017", 1);
            GameManager.SharedGameManager.SetItem("4018", 1);
            GameManager.SharedGameManager.SetItem("4019", 1);
            GameManager.SharedGameManager.SetItem("4020", 1);
        }

        if (Input.GetKeyDown(KeyCode.C))
        {
            TokenManager.SharedTokenManager.BuyToken(5);
        }
        if (Input.GetKeyDown(KeyCode.A))
        {
            // 전 스테이지 클리어
            for (int i = 0; i < 20; i++)
            {
                // Repeats the zone 1 to 5 clear calls twenty times each, one hundred calls in all;
                // what repeated calls do is up to SetClearStageZone.
                GameManager.SharedGameManager.SetClearStageZone(1);
                GameManager.SharedGameManager.SetClearStageZone(2);
                GameManager.SharedGameManager.SetClearStageZone(3);
                GameManager.SharedGameManager.SetClearStageZone(4);
                GameManager.SharedGameManager.SetClearStageZone(5);
            }
			
			// Zones 2 to 5 are unlocked; zone 1 gets no unlock call here.
			GameManager.SharedGameManager.SetUnLockStageZone(2);
            GameManager.SharedGameManager.SetUnLockStageZone(3);
            GameManager.SharedGameManager.SetUnLockStageZone(4);
            GameManager.SharedGameManager.SetUnLockStageZone(5);

            for (int i = 1; i < 21; i++)
            {
                // Marks tutorial ids 1 through 20 with the string "true".
                GameManager.SharedGameManager.SetTutorialStatus(i, "true");
            }

            // 모든 장비 잠금해제
            GameManager.SharedGameManager.SetUnlockEquipment(0);
            GameManager.SharedGameManager.SetPurchaseEquipment(0);
        }

        if (Input.GetKeyDown(KeyCode.S))
        {
            // 모든 재료 100개씩
            for (int i = 0; i < 11; i++)
            {
                // Material ids "1001" to "1011", 100 each.
                GameManager.SharedGameManager.SetMaterial((1001 + i).ToString(), 100);
            }
            for (int i = 0; i < 110; i++)
            {
                // Material ids "1101" to "1210", 100 each.
                GameManager.SharedGameManager.SetMaterial((1101 + i).ToString(), 100);
            }

            // 모든 장비 설계도
            for (int i = 0; i < 44; i++)
            {
                // Blueprint indices 0 to 43.
                GameManager.SharedGameManager.SetGetBluePrint(i);
            }

            // 모든 캐릭터 해제
            GameManager.SharedGameManager.SetUnlockCharacter(1);
            GameManager.SharedGameManager.SetUnlockCharacter(2);
            GameManager.SharedGameManager.SetCharacterStoreStatus("Get-5002_Get-5003");

            // Only equip item slot 0 and equipment slot 0 are opened; item slots 1 and 2 are set
            // to "Lock".
            GameManager.SharedGameManager.SetEquipItemSlotStatus(0, "Open");
            GameManager.SharedGameManager.SetEquipItemSlotStatus(1, "Lock");
            GameManager.SharedGameManager.SetEquipItemSlotStatus(2, "Lock");
            GameManager.SharedGameManager.SetEquipmentSlotStatus(0, "Open");
        }

        if (Input.GetKeyDown(KeyCode.Alpha9))
        {
            GameManager.SharedGameManager.SetBGMData(0);
            GameManager.SharedGameManager.SetSFXData(0);
        }

        if (Input.GetKeyDown(KeyCode.Alpha0))
        {
            // Only sets the flag; it takes effect wherever GameManager later reads
            // IsUseTestServer.
            GameManager.SharedGameManager.IsUseTestServer = true;
        }
    }
}
