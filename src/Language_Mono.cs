/*
 * Tracks left-mouse drags and sends vertical positions to the shared game manager as press origin,
 * drag and release. Either init method starts a coroutine that polls input every frame until
 * StopLanguageScroll stops it.
 */
using UnityEngine;
using System.Collections;

/*
	
	맵에 선택 창을 추가하기 위해, 모노 클래스로 생성한다.
	
*/
public class Language_Mono : MonoBehaviour {
	private Rect scrollSize;
	
	public void InitLanguageScroll(Rect size){
		scrollSize = size;
		
		StartCoroutine (CheckLanguageScroll ());
	}
	
	public void InitLanguageScroll(){
		StartCoroutine (CheckLanguageScroll ());
	}
	
	public void StopLanguageScroll(){
		StopAllCoroutines();
	}
	
	private IEnumerator CheckLanguageScroll(){
		while ( true ){
			// Yielding first means a click in the same frame as init is not seen.
			yield return null;
			if (Input.GetMouseButtonDown (0)) {					
				Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				if ( scrollSize.Contains(mousePos) ){
					GameManager.SharedGameManager.SetLanguageOriginPos( Input.mousePosition.y );
				}
			}
			// Drag and release are sent even when the press began outside scrollSize.
			if (Input.GetMouseButton (0)) {
				GameManager.SharedGameManager.SetLanguageScroll( Input.mousePosition.y );
			}
			if (Input.GetMouseButtonUp (0)) {
				GameManager.SharedGameManager.SetLanguagePosRelease();
			}
		}
	}
}
