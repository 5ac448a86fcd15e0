/*
 * Shows a network status message, chosen by number from four Korean texts, and optionally a Yes/No
 * prompt, using immediate-mode GUI. requestNetWorkMessageAndButton stores the choice and turns
 * drawing on. OnGUI then draws it every frame until Yes or No is clicked, which turns drawing off
 * and reports true or false to GameManager.ResponesNetWorkButtonResult.
 */
using UnityEngine;
using BigWinClientManager;

public class QualeLiaTestScript : MonoBehaviour
{
    private const string Message1 = "업데이트를 다운로드 받고 있습니다. 잠시만 기다려주세요.";
    private const string Message2 = "와이파이 상태가 아닌 경우 데이터 요금이 발생 할 수 있습니다.";
    private const string Message3 = "인터넷이 연결되지 않았습니다.";
    private const string Message4 = "인터넷 연결이 끊어졌습니다.";

    public bool isGui = false;

    private Rect rectangle_1;
    private Rect rectangle_2;
    private Rect messageRect;

    /// <summary>
    /// -1 means nothing chosen. Message values other than 1 to 4 draw no text, and any button value
    /// other than -1 shows the Yes/No pair.
    /// </summary>
    private int message = -1;
    private int button = -1;

    // Use this for initialization
    void Start()
    {
        this.rectangle_1 = new Rect(0, 200, 100, 50);
        this.rectangle_2 = new Rect(0, 250, 100, 50);
        this.messageRect = new Rect(0, 0, 500, 100);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void OnGUI()
    {
        if (this.isGui == true)
        {
            switch (message)
            {
                case 1:
                    // GUI.Button serves as a text box here; its click result is ignored, so
                    // clicking the message does nothing.
                    GUI.Button(this.messageRect, Message1);
                    break;
                case 2:
                    GUI.Button(this.messageRect, Message2);
                    break;
                case 3:
                    GUI.Button(this.messageRect, Message3);
                    break;
                case 4:
                    GUI.Button(this.messageRect, Message4);
                    break;
            }

            if (this.button != -1)
            {
                // Create rectangle 1
                if (GUI.Button(this.rectangle_1, "Yes"))
                {
                    // message and button keep their values, so setting isGui back to true redraws
                    // the same prompt.
                    isGui = false;
                    GameManager.SharedGameManager.ResponesNetWorkButtonResult(true);
                }
                // Create rectangle 2
                if (GUI.Button(this.rectangle_2, "NO"))
                {
                    isGui = false;
                    GameManager.SharedGameManager.ResponesNetWorkButtonResult(false);
                }
            }
        }
    }

    public void requestNetWorkMessageAndButton(int messageIndex, int buttonIndex)
    {
        this.message = messageIndex;
        this.button = buttonIndex;

        this.isGui = true;
    }
}
