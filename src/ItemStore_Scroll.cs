/*
 * Turns left-mouse drags into scroll calls on the shared game manager, horizontal for "List" and
 * vertical for "MaterialList". A press inside the rectangle sets the drag origin, a held button
 * sends the position each frame, and a release is reported.
 */
using UnityEngine;
using System.Collections;

public class ItemStore_Scroll : MonoBehaviour {
	private Rect scrollSize;
	private string str_Name;
	public void InitItemStoreScroll(Rect size) {
		scrollSize = size;
		// Keeps the text after the first underscore, so "Store_List" gives "List"; a name without
		// an underscore throws.
		str_Name = gameObject.name.Split ('_')[1];
		StartCoroutine (CheckItemStoreScroll ());
	}
	
	/// <summary>
	/// Reuses the rectangle and name stored by the overload above.
	/// </summary>
	public void InitItemStoreScroll() {
		StartCoroutine (CheckItemStoreScroll ());
	}
	
	public void StopItemStoreScroll () {
		StopAllCoroutines ();
	}
	
	private IEnumerator CheckItemStoreScroll () {
		while (true) {
			yield return null;
			if (Input.GetMouseButtonDown (0)) {
				Vector2 mousePos = new Vector2 (Input.mousePosition.x, Input.mousePosition.y);
				if (scrollSize.Contains (mousePos)) {
					if (str_Name == "List") {
						GameManager.SharedGameManager.SetItemStoreOriginPos (Input.mousePosition.x);
					} else if (str_Name == "MaterialList") {
						GameManager.SharedGameManager.SetItemStoreMaterialOriginPos (Input.mousePosition.y);
					}
				}
			}
			if (Input.GetMouseButton (0)) {
				if (str_Name == "List") {
					GameManager.SharedGameManager.SetItemStoreScroll (Input.mousePosition.x);
				} else if (str_Name == "MaterialList") {
					GameManager.SharedGameManager.SetItemStoreMaterialScroll (Input.mousePosition.y);
				}
			}
			if (Input.GetMouseButtonUp (0)) {
				GameManager.SharedGameManager.SetItemStorePosRelease ();
			}
		}
	}
}
