/*
 * Waits for the next left mouse press after start, reports it once as an item confirmation, then
 * stops polling.
 */
using UnityEngine;
using System.Collections;

public class ItemStore_Mono : MonoBehaviour {
	public void InitItemStoreMono() {
		StartCoroutine (CheckItemStore ());
	}
	
	private IEnumerator CheckItemStore () {
		while (true) {
			yield return null;
			if (Input.GetMouseButtonDown (0)) {
				GameManager.SharedGameManager.OnClickItemConfirm ();
				StopAllCoroutines ();
			}
		}
	}
}
