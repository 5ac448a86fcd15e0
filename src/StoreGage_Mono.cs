/*
 * Toggles polling for a left mouse press; the first press stops polling and ends the store gauge
 * effect.
 */
using UnityEngine;
using System.Collections;

public class StoreGage_Mono : MonoBehaviour {
	public void SetStoreGageButton (bool value) {
		if (value) {
			StartCoroutine (CheckStoreGage());
		} else {
			StopAllCoroutines ();
		}
	}
	
	private IEnumerator CheckStoreGage () {
		while (true) {
			yield return null;
			if (Input.GetMouseButtonDown (0)) {
				StopAllCoroutines ();
				GameManager.SharedGameManager.EndStoreGageEffect ();
			}
		}
	}
}
