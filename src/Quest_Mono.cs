/*
 * Waits for the next left click after init, reports it to the game manager as quest confirmation,
 * then stops polling.
 */
using UnityEngine;
using System.Collections;

public class Quest_Mono : MonoBehaviour {

	public void InitQuestMono(){
		StartCoroutine(CheckQuest());
	}

	IEnumerator CheckQuest(){
		while(true){
			yield return null;
			if(Input.GetMouseButtonDown(0)){
				GameManager.SharedGameManager.OnClickQuestConfirm();
				StopAllCoroutines();
			}
		}
	}
}
