/*
 * Turns a reported loading problem into a user prompt, then resumes the download stage that
 * stalled. issueListener records the work phase and the status code. networkIssueControll shows a
 * message and button pair through the game manager and remembers that pair in networkMessageInfo_.
 * responesNetWorkButtonResult matches the user's answer against the stored pair to quit, recheck
 * the network or accept carrier data. A recheck waits three seconds and reads networkStatus_,
 * which the owner keeps current through NetworkStatus; resuming raises the header or main release
 * event chosen by the stored phase.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class BSLoadAssetBundleIssueManagerScript : MonoBehaviour {
    public event DelegateHeaderGreenFlagRelease EventHeaderGreenFlagRelease;
    public event DelegateMainGreenFlagRelease  EventMainGreenFlagRelease;
    
	private bool isIssue;
	private int currentIssueIndex_;
	/// <summary>
	/// Work phase taken from the issue: 1 resumes the header stage, 2 resumes the main stage, and
	/// any other value ends in unknownStatus.
	/// </summary>
	private int issueInstanceIndex_;
	/// <summary>
	/// Message and button codes of the prompt last shown; both are -1 while no prompt is waiting
	/// for an answer.
	/// </summary>
	private Dictionary<string, int> networkMessageInfo_;
	/// <summary>
	/// Latest reachability code pushed in by the owner: 0 none, 1 carrier data, 2 local network.
	/// </summary>
	private int networkStatus_;
	
	public int NetworkStatus {
		set {
			networkStatus_ = value;
		}
	}
	
	public void issueListener(Dictionary<string, int> issue) {
		isIssue = true;
		
		issueInstanceIndex_ = issue["WorkPahase"];
		currentIssueIndex_ = issue["NetWorkStatus"];
		
		Debug.Log("이슈 매니져에서 이슈를 받았습니다.");
		Debug.Log("이슈 인스턴스 : " + issueInstanceIndex_);
		Debug.Log("이슈 인덱스 : " + currentIssueIndex_);
		
		// A fresh dictionary for each issue drops any earlier prompt, so an answer can only match
		// the prompt this issue shows.
		networkMessageInfo_ = new Dictionary<string, int>();
		networkMessageInfo_.Add("Message",-1);
		networkMessageInfo_.Add("Button",-1);
		
		// Codes 0 to 3 are network issues; every other code goes to etcIssueControll.
		if (currentIssueIndex_ >= 0 && currentIssueIndex_ <= 3) {
			networkIssueControll(currentIssueIndex_);
		} else {
			etcIssueControll(currentIssueIndex_);
		}
	}
	
	public void networkIssueControll(int issueIndex) {	// 넷웍의 이슈 처리함수
		Debug.Log("이슈 매니져에서 네트웍 이슈 처리로 문제를 넘겼습니다.");
		
		if (issueIndex == 0) {
			Debug.Log("인터넷에 연결되어 있지 않으므로 사용자의 응답을 대기합니다.");
			
			Debug.Log("메세지(3)을 출력하고 입력(2)를 출력합니다.");
			GameManager.SharedGameManager.InitNetworkMessage(3,2);
			networkMessageInfo_["Message"] = 3;
			networkMessageInfo_["Button"] = 2;
		} else if (issueIndex == 1) {
			// When carrier data was already allowed, no prompt is shown and both stored codes stay
			// -1.
			if (GameManager.SharedGameManager.isPaidDataOk == false) {
				Debug.Log("유료 인터넷입니다. 사용자의 응답을 대기합니다.");
				Debug.Log("메세지(2)을 출력하고 입력(1)를 출력합니다.");
				
				GameManager.SharedGameManager.InitNetworkMessage(2,1);
				networkMessageInfo_["Message"] = 2;
				networkMessageInfo_["Button"] = 1;
			} else {
				return;
			}
			
		} else if (issueIndex == 2) {
		} else if (issueIndex == 3) {
			Debug.Log("인터넷 연결이 끊어졌습니다.");
			Debug.Log("메세지(4)을 출력하고 입력(2)를 출력합니다.");
			
			GameManager.SharedGameManager.InitNetworkMessage(4,2);
			networkMessageInfo_["Message"] = 4;
			networkMessageInfo_["Button"] = 2;
		}
	}
	
	public void etcIssueControll(int issueIndex) { // 넷웍을 제외한 이슈처리 함수
		if (currentIssueIndex_ == 4) {
			
		}
	} 
	
	
	// 4종류 상황에 대한 대답
	public void responesNetWorkButtonResult(bool buttonResult) { // 각 상황에 따른 buttonresult에 응답처리
		// Requires issueListener to have run first, since it creates networkMessageInfo_; the
		// stored pair tells which prompt this answer belongs to.
		int messageVal = networkMessageInfo_["Message"];
		int buttonVal = networkMessageInfo_["Button"];
		
		// Pair 3/2 (no connection): yes rechecks after a delay, no quits. Pair 2/1 (carrier data):
		// yes allows paid data and resumes, no rechecks. Pair 4/2 (lost connection) behaves like
		// 3/2. Any other pair, including the 1/-1 shown after resuming, only logs an unknown
		// state.
		if (messageVal == 3 && buttonVal == 2 && buttonResult) {
			
			StartCoroutine(networkVerification());
			
		} else if (messageVal == 3 && buttonVal == 2 && buttonResult == false) { //게임 종료
			gameExit();
		} else if (messageVal == 2 && buttonVal == 1 && buttonResult) {
			if (GameManager.SharedGameManager.isPaidDataOk == false) {
				Debug.Log("<color=orange> responesNetWorkButtonResult: " + buttonResult + " 유료 인터넷인 상황에도 다운로드를 허용합니다. </color>");
				GameManager.SharedGameManager.isPaidDataOk = true;
				Debug.Log("<color=orange> issumannager.isPaidDataOk: " + GameManager.SharedGameManager.isPaidDataOk+ " </color>");
				
				usePaidDataWork();
			} else {
				Debug.Log("<color=orange> responesNetWorkButtonResult: " + buttonResult + " 유료 인터넷인 상황에도 다운로드를 허용합니다. </color>");
				usePaidDataWork();
			}
		} else if (messageVal == 2 && buttonVal == 1 && buttonResult == false) {
			StartCoroutine(networkVerification());
		} else if (messageVal == 4 && buttonVal == 2 && buttonResult) {
			StartCoroutine(networkVerification());
		} else if (messageVal == 4 && buttonVal == 2 && buttonResult == false) {
			gameExit();
		} else {
			unknownStatus();
		}
	}
	
	/// <summary>
	/// Allows carrier data, shows message 1 with button -1 and raises the release event for the
	/// stored phase; it expects the owner to have subscribed that stage's delegate, as raising an
	/// event with no subscriber throws NullReferenceException.
	/// </summary>
	public void usePaidDataWork()
	{
	    GameManager.SharedGameManager.isPaidDataOk = true;
	    
			if (issueInstanceIndex_ == 1)
			{
				Debug.Log("<color=aqua>  해더 단의 작업을 진행합니다. </color>");
				Debug.Log("메세지(1)을 출력하고 입력(-11)를 출력합니다.");
				
				Debug.Log("<color=orange> usePaidDataWork: 해더 단의 작업을 진행합니다. </color>");
				
				GameManager.SharedGameManager.InitNetworkMessage(1,-1);
				networkMessageInfo_["Message"] = 1;
				networkMessageInfo_["Button"] = -1;
				
			  EventHeaderGreenFlagRelease();
			} else if (issueInstanceIndex_ == 2) {
				Debug.Log("<color=orange> usePaidDataWork: 메인 단의 작업을 진행합니다. </color>");
				Debug.Log("<color=aqua>  메인 단의 작업을 진행합니다. </color>");
				Debug.Log("메세지(1)을 출력하고 입력(-11)를 출력합니다.");
				GameManager.SharedGameManager.InitNetworkMessage(1,-1);
				networkMessageInfo_["Message"] = 1;
				networkMessageInfo_["Button"] = -1;
				
				EventMainGreenFlagRelease();
			} else {
				unknownStatus();
			}
	}
	/// <summary>
	/// Waits three seconds, during which the owner may update networkStatus_, then acts on its
	/// latest value: 0 shows the no-connection prompt again, 1 asks about carrier data unless it is
	/// already allowed, and 2 resumes the stored phase directly.
	/// </summary>
	public IEnumerator networkVerification() { // issue에서 해결될 수 없는 문제로 판단되어 넷웍을 다시 체크하는 함수
		yield return new WaitForSeconds(3f);
		
		Debug.Log("networkVerification 넷트웍 상태 : " + networkStatus_);
		if (networkStatus_ == 0) {
			Debug.Log("인터넷에 연결되어 있지 않으므로 사용자의 응답을 대기합니다.");
			Debug.Log("메세지(3)을 출력하고 입력(2)를 출력합니다.");
			GameManager.SharedGameManager.InitNetworkMessage(3,2);
			networkMessageInfo_["Message"] = 3;
			networkMessageInfo_["Button"] = 2;
		} else if (networkStatus_ == 1) {
			if (GameManager.SharedGameManager.isPaidDataOk == false) {
				Debug.Log("유료 인터넷입니다. 사용자의 응답을 대기합니다.");
				Debug.Log("메세지(2)을 출력하고 입력(1)를 출력합니다.");
				GameManager.SharedGameManager.InitNetworkMessage(2,1);
				networkMessageInfo_["Message"] = 2;
				networkMessageInfo_["Button"] = 1;

			} else {
				usePaidDataWork();
			}
		} else if (networkStatus_ == 2) {
			// Unlike usePaidDataWork, this local-network path leaves isPaidDataOk unchanged.
			if (issueInstanceIndex_ == 1) {
				Debug.Log("<color=aqua>  해더 단의 작업을 진행합니다. </color>");
				Debug.Log("메세지(1)을 출력하고 입력(-11)를 출력합니다.");
				GameManager.SharedGameManager.InitNetworkMessage(1,-1);
				networkMessageInfo_["Message"] = 1;
				networkMessageInfo_["Button"] = -1;
				
				EventHeaderGreenFlagRelease();
			} else if (issueInstanceIndex_ == 2) {
				Debug.Log("<color=aqua> 메인 단의 작업을 진행합니다. </color>");
				Debug.Log("메세지(1)을 출력하고 입력(-11)를 출력합니다.");
				GameManager.SharedGameManager.InitNetworkMessage(1,-1);
				networkMessageInfo_["Message"] = 1;
				networkMessageInfo_["Button"] = -1;
				
				EventMainGreenFlagRelease();
			} else {
				unknownStatus();
			}
		} else {
			unknownStatus();
		}
		yield return null;
	}
	
	/// <summary>
	/// Application.Quit has no effect inside the Unity editor, so there only the log line appears.
	/// </summary>
	public void gameExit() {
		Debug.Log("Game Quit Call!!");
		Application.Quit();
	}
	
	public void unknownStatus() {
		Debug.Log("알 수 없는 상태입니다.");
	}
}
