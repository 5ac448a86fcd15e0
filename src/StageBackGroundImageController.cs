/*
 * Picks a background sprite for the current zone and stage and spawns it under a given parent.
 * init stores the zone, stage and parent and fills the twelve sprite names. It then immediately
 * calls backgroundSetup, which chooses a name by zone and stage range and passes it to
 * loadBackGroundImage to load and instantiate.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public class StageBackGroundImageController : MonoBehaviour {

	private int zoneIndex_ = 0;
	private int stageType_ = 0;
	private int stageIndex_ = 0;

	private List<string> backgroundFileName_ = null;
	private List<List<int>> zoneBackGroundIndexList_ = null;

	private GameObject targetTransform_ = null;

	public void init(int zoneIndex, int stageIndex, int stageType, GameObject transform) {
		zoneIndex_ = zoneIndex;
		stageType_ = stageType;
		stageIndex_ = stageIndex;
		targetTransform_ = transform;

		backgroundFileName_ = new List<string>()
		{
			"ZALVANO_INGAME_BG_01_Sprite", "ZALVANO_INGAME_BG_02_Sprite","ZALVANO_INGAME_BG_03_Sprite","ZALVANO_INGAME_BG_04_Sprite",
			"ZALVANO_INGAME_BG_05_Sprite", "ZALVANO_INGAME_BG_06_Sprite","ZALVANO_INGAME_BG_07_Sprite","ZALVANO_INGAME_BG_08_Sprite",
			"ZALVANO_INGAME_BG_09_Sprite", "ZALVANO_INGAME_BG_10_Sprite","ZALVANO_INGAME_BG_11_Sprite","ZALVANO_INGAME_BG_12_Sprite"
		};

		backgroundSetup();
	}

	/// <summary>
	/// BGをセッティングするメソッド
	/// </summary>
	public void backgroundSetup () {
		StringBuilder sb = new StringBuilder();
		// Zones 1 to 4 each use one name for stages from 1 up to a limit, another for one listed
		// stage, and a third for the rest. For example, zone 2 stage 31 picks index 7,
		// ZALVANO_INGAME_BG_08_Sprite, while zone 2 stage 16 falls to index 8.
		if(zoneIndex_ == 1) {
			if(stageIndex_ > 0 && stageIndex_ < 11) {
				sb.Append(backgroundFileName_[3]);
			}
			else if(stageIndex_ == 21) {
				sb.Append(backgroundFileName_[8]);
			}
			else{
				sb.Append(backgroundFileName_[4]);
			}
		}
		else if(zoneIndex_ == 2) {
			if(stageIndex_ > 0 && stageIndex_ < 16) {
				sb.Append(backgroundFileName_[5]);
			}
			else if(stageIndex_ == 31) {
				sb.Append(backgroundFileName_[7]);
			}
			else{
				sb.Append(backgroundFileName_[8]);
			}
		}
		else if(zoneIndex_ == 3) {
			if(stageIndex_ > 0 && stageIndex_ < 21) {
				sb.Append(backgroundFileName_[0]);
			}
			else if(stageIndex_ == 41) {
				sb.Append(backgroundFileName_[8]);
			}
			else{
				sb.Append(backgroundFileName_[6]);
			}
		}
		else if(zoneIndex_ == 4) {
			if(stageIndex_ > 0 && stageIndex_ < 21) {
				sb.Append(backgroundFileName_[1]);
			}
			else if(stageIndex_ == 41) {
				sb.Append(backgroundFileName_[8]);
			}
			else{
				sb.Append(backgroundFileName_[10]);
			}
		}
		else if(zoneIndex_ == 5) {
			if(stageIndex_ > 0 && stageIndex_ < 21) {
				sb.Append(backgroundFileName_[2]);
			}
			else {
				sb.Append(backgroundFileName_[11]);
			}
		}

		loadBackGroundImage(sb.ToString());
	}

	public void loadBackGroundImage(string name) {
		StringBuilder sb = new StringBuilder();
		// The asset bundle name is the sprite name with a BS_ prefix.
		sb.Append("BS_");
		sb.Append(name);
		
		string targetName = sb.ToString();

		AssetBundle assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle(targetName);
		GameObject backgroundGo = (GameObject)Instantiate(assetBundle.mainAsset) ;
		tk2dBaseSprite backGroundSprite = backgroundGo.GetComponent<tk2dBaseSprite>();
		// A very low sorting order places the background beneath tk2d sprites with higher orders.
		backGroundSprite.SortingOrder = -30000;
		backgroundGo.transform.parent = targetTransform_.transform;
		backgroundGo.transform.localPosition = new Vector3(0.0f, 0.0f, 1000);
		backgroundGo.transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
