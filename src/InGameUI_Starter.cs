/*
 * Prepares the shared GameManager and GameTimer when the scene loads, records the played zone and
 * stage in InGameScene, then runs the timer's CheckTime coroutine from Start.
 */
using UnityEngine;

public class InGameUI_Starter : MonoBehaviour {

	// Use this for initialization
	void Awake () 
	{
		GameManager.SharedGameManager.ToString();
		GameTimer.SharedGameTimer.ToString();
		GameTimer.SharedGameTimer.FirstSettingGameTimer();
		
		if (Application.loadedLevelName == "InGameScene")
		{
			GameManager.SharedGameManager.InGameSetting();
			
			// The stage key joins both indices with an underscore, e.g. zone "3" and stage "5"
			// give "3_5".
			GameManager.SharedGameManager.SetLastPlayStage(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"] + "_" + GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]);
			GameManager.SharedGameManager.SetLastPlayStageZone(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]), int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneStageIndex"]));
		}
	}
	
	// Use this for initialization
	void Start ()
	{
		// Clears coroutines on this component so only one CheckTime loop runs.
		StopAllCoroutines();
		StartCoroutine(GameTimer.SharedGameTimer.CheckTime());
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
