/*
 * Chooses the first out-of-game screen. Awake runs out-game setup in the "OutGameScene" scene and
 * starts background music. Start then reads GameManager's status and ZoneIndex to open either a
 * zone map or the logo.
 */
using UnityEngine;

public class OutGameUI_Starter : MonoBehaviour {
	void Awake () {
		if (Application.loadedLevelName == "OutGameScene") {
			GameManager.SharedGameManager.OutGameSetting();
		}

		// The ToString results are discarded; these lines only access the shared SoundManager and
		// TokenManager instances.
		SoundManager.SharedSoundManager.ToString();
		TokenManager.SharedTokenManager.ToString();

		SoundManager.SharedSoundManager.PlayBGM(0, 1);
	}

	// Use this for initialization
	void Start () {
		// Only the first space-separated word is compared, so "Clear-Normal 2" takes this branch.
		// All recognized statuses run the same ZoneIndex check.
		if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[0]=="Clear-Normal") {
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]=="N") {
				GameManager.SharedGameManager.InitLogo();
				GameManager.SharedGameManager.SetGameStatus("None");
			} else {
				// ZoneIndex is text shifted down by one, so "3" opens InitZoneMap(2). Any value
				// other than "N" must parse as an integer or int.Parse throws.
				GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])-1);
			}
		} else if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[0]=="Clear-Boss") {
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]=="N") {
				GameManager.SharedGameManager.InitLogo();
				GameManager.SharedGameManager.SetGameStatus("None");
			} else {
				GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])-1);
			}
		} else if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[0]=="Play") {
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]=="N") {
				GameManager.SharedGameManager.InitLogo();
				GameManager.SharedGameManager.SetGameStatus("None");
			} else {
				GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])-1);
			}
		} else if(GameManager.SharedGameManager.GetGameStatus().Split(' ')[0]=="ToInAppStore") {
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]=="N") {
				GameManager.SharedGameManager.InitLogo();
				GameManager.SharedGameManager.SetGameStatus("None");
			} else {
				GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])-1);
			}
		} else if(GameManager.SharedGameManager.GetGameStatus().Split(' ').Length==2) {
			if(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"]=="N") {
				GameManager.SharedGameManager.InitLogo();
				GameManager.SharedGameManager.SetGameStatus("None");
			} else {
				GameManager.SharedGameManager.InitZoneMap(int.Parse(GameManager.SharedGameManager.InGamePropertyList["ZoneIndex"])-1);
			}
		} else {
			// Unrecognized statuses skip ZoneIndex, show the logo and reset the status to "None".
			GameManager.SharedGameManager.InitLogo();
			GameManager.SharedGameManager.SetGameStatus("None");
		}
	}
}
