/*
 * Polls each frame for a left click, then confirms the in-app store through GameManager once.
 */
using UnityEngine;
using System.Collections;

public class InAppStore_Mono : MonoBehaviour {
	public void InitInAppStoreMono(){
		StartCoroutine(CheckInAppStore());
	}

	IEnumerator CheckInAppStore(){
		while(true){
			// Yielding before the check ignores a click in the frame that started polling.
			yield return null;
			if(Input.GetMouseButtonDown(0)){
				GameManager.SharedGameManager.OnClickInAppStoreConfirm();
				// Ends this loop and any other coroutine on this component.
				StopAllCoroutines();
			}
		}
	}
}
