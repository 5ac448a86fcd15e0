/*
 * Polls for a left mouse click during a scenario and passes it to the shared game manager to
 * continue or skip. Each Init call starts a per-frame polling coroutine, and a click or
 * OffScenarioButton stops every coroutine on this component.
 */
using UnityEngine;
using System.Collections;

public class Scenario_Mono : MonoBehaviour {
	
	public void InitScenarioButton(){
		StartCoroutine (CheckScenarioButton ());
	}
	public void InitScenarioSkipButton(){
		StartCoroutine (CheckScenarioSkipButton ());
	}
	public void OffScenarioButton(){
		StopAllCoroutines ();
	}

	IEnumerator CheckScenarioButton(){
		while (true) {
			// Yielding first means the click is checked from the next frame onward.
			yield return null;
			if (Input.GetMouseButtonDown(0)){		
				StopAllCoroutines ();
					GameManager.SharedGameManager.OnClickScenarioContinue();
				}
		}
	}
	IEnumerator CheckScenarioSkipButton(){
		while (true) {
			yield return null;
			if (Input.GetMouseButtonDown(0)){		
				StopAllCoroutines ();
				GameManager.SharedGameManager.SkipScenario();
				//self children itween destroy
				foreach (Transform t_Clone in gameObject.transform) {
					iTween it_Clone = t_Clone.gameObject.GetComponent<iTween>();
					if(it_Clone != null){
						Destroy(it_Clone);
					}
				}
			}
		}
	}
}
