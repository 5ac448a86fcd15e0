/*
 * Counts a tk2dTextMesh down from the player's gold to a target with comma thousands separators,
 * then writes the exact target.
 */
using UnityEngine;
using System.Collections;

public class StoreMoney_Mono : MonoBehaviour {
	private int nowMoney = 0;
	public void InitStoreMoney(GameObject obj, int value) {
		nowMoney = GameManager.SharedGameManager.GetPlayerGold ();
		StartCoroutine (CheckStoreMoney (obj, value));
	}
	private IEnumerator CheckStoreMoney(GameObject obj, int value) {
		tk2dTextMesh text_Clone = null;
		int int_Clone = 0;
		int gap = 0;
		text_Clone = obj.GetComponent<tk2dTextMesh>();
		// The step is a tenth of the drop, at least 2; e.g. 1000 to 500 gives 50.
		gap = Mathf.Max (2, (nowMoney - value) / 10);
		while (true) {
			yield return null;
			
			if (text_Clone == null) {
				continue;
			}
			
			if (nowMoney <= value) {
				break;
			}
			// Integer Random.Range excludes gap, so each frame drops by 0 to gap-1 and can go
			// below value.
			nowMoney -= Random.Range (0, gap);
			text_Clone.text = string.Empty;
			int_Clone = 0;
			for (int i = 0; i < nowMoney.ToString().Length; i++) {			
				text_Clone.text += nowMoney.ToString()[i];
				// Adds a comma where the digits left are a multiple of three; e.g. 12345 gets one
				// after index 1, giving "12,345".
				if (i == nowMoney.ToString().Length - 1 - 3 * ((nowMoney.ToString().Length - 1) / 3 - int_Clone)) {
					if (int_Clone == (nowMoney.ToString().Length - 1) / 3) {
						continue;
					}				
					int_Clone ++;	
					text_Clone.text += ",";				
				} 
			}
		}
		
		// Formats the exact target so the random steps never leave a wrong final figure.
		int_Clone = 0;
		text_Clone.text = string.Empty;
		for (int i = 0; i < value.ToString().Length; i++) {			
			text_Clone.text += value.ToString()[i];
			
			if (i == value.ToString().Length - 1 - 3 * ((value.ToString().Length - 1) / 3 - int_Clone)) {
				if (int_Clone == (value.ToString().Length - 1) / 3) {
					continue;
				}				
				int_Clone ++;	
				text_Clone.text += ",";				
			}
		}
		
		nowMoney = 0;
		
		yield return null;
	}
}
