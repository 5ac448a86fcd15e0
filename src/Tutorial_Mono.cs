/*
 * Once setTutorialContinue(true) is called, waits for a left click or tap and then asks
 * GameManager to continue the tutorial; passing false cancels the wait.
 */
using UnityEngine;
using System.Collections;

public class Tutorial_Mono : MonoBehaviour {
	
	public void setTutorialContinue(bool value){
		if(value){
			StartCoroutine(CheckTutorialContinue());
		}else{
			StopAllCoroutines();
		}
	}
	
	IEnumerator CheckTutorialContinue(){
		while(true){
			yield return null;
			if(Input.GetMouseButtonDown(0)){
				StopAllCoroutines();
				GameManager.SharedGameManager.ContinueTutorial();
			}
		}
	}
	
}
