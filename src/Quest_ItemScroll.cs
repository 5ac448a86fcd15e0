/*
 * Polls the left mouse button each frame and passes its x position to the game manager for
 * scrolling quest items; a press records the drag origin only when it lands inside the given
 * rectangle.
 */
using UnityEngine;

public class Quest_ItemScroll : MonoBehaviour {

	Rect scrollSize;

	public void InitQuestItemScroll(Rect size){
		scrollSize = size;

		// Stopping by name first leaves a single polling loop running when init is called again.
		StopCoroutine("CheckQuestItemScroll");
		StartCoroutine("CheckQuestItemScroll");
	}

	System.Collections.IEnumerator CheckQuestItemScroll(){
		while(true){
			yield return null;
			if(Input.GetMouseButtonDown(0)){
				Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

				if(scrollSize.Contains(mousePos)){
					GameManager.SharedGameManager.SetQuestItemOriginPos(Input.mousePosition.x);
				}
			}
			if(Input.GetMouseButton(0)){
				GameManager.SharedGameManager.SetQuestItemScroll(Input.mousePosition.x);
			}
			if(Input.GetMouseButtonUp(0)){
				GameManager.SharedGameManager.SetQuestItemPosRelease();
			}
		}
	}
}
