/*
 * Lets the player tap an uncovered tile and then removes it together with a randomly chosen tile
 * of the same Index. playPlayerSkill sets IsWeaponSkillPlaying and runs pinpointShot. pinpointShot
 * puts a "Pin" effect on every uncovered tile and points each tile's tk2dButton at
 * pinpointShotRespones on thisGO_. The tap handler picks the partner, clears the effects, restores
 * normal tile clicks, zeroes every PairIndex, starts the destroy effect and ends the skill. If
 * pinpointShot finds no uncovered tile, or the tap handler finds no partner, the skill ends at
 * once through responesPlayerSkill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PayerActiveSkillPinpointShotClass : AbstractPlayerActiveSkillClass
{
	AbstractStageDataController dataController;

	#region Essential Methods

	public override void responesPlayerSkill ()
	{
		// Notifies the boss skill interrupt before clearing the playing flag, then destroys the
		// skill object.
		stageController_.StageInterruptBossSkill.requestPlayerSkillEnd ();

		stageController_.IsWeaponSkillPlaying = false;

		GameObject.Destroy( thisGO_ );
	}
	
	public override bool verifySkill()
	{
		return true;
	}

	public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
	{
		thisGO_ = GameObject.Find( "go_PayerActiveSkillPinpointShotClass");

		dataController = data;
		stageController_ = stage;
	}

	public override void playPlayerSkill ()
	{
		// The flag is raised before the coroutine starts and is cleared only in
		// responesPlayerSkill.
		stageController_.IsWeaponSkillPlaying = true;

		StartCoroutine ( playSkill() );
	}

	public IEnumerator playSkill ()
	{
		// 스킬 사용.
		yield return StartCoroutine ( pinpointShot () );

		yield return null;
	}

	#endregion
	#region User Defined Methods

	public IEnumerator pinpointShot ()
	{
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		List <GameObject> openGameList = new List<GameObject>();
		
		for ( int j = 0 ; j < currentMahjongData.MahjongGameObjects.Count ; ++j )
		{
			GameObject go_ = currentMahjongData.MahjongGameObjects[j];
			AdvanceMahjongClass ma = go_.GetComponent <AdvanceMahjongClass>();

			// 보여 지는 마작이면 true가 리턴.
			bool res = ma.checkMahjongState( currentMahjongData.LayoutGrid );

			// Candidates are chosen only by IsCovered; the visibility result computed just above
			// does not affect the choice.
			if ( !ma.IsCovered )
			{
				openGameList.Add ( go_ );
			}
		}

		
		bool isContinue = true;
		// SendMessage calls responesPlayerSkill at once on thisGO_, which destroys the skill
		// object and skips the marking below.
		if ( openGameList.Count == 0 )
		{
			thisGO_.SendMessage ( "responesPlayerSkill" );
			isContinue = false;
		}


		if ( isContinue )
		{
			
			for ( int i = 0; i < openGameList.Count; ++i )
			{
				GameObject go_ = openGameList[i];


				AdvanceMahjongClass goMah = go_.GetComponent <AdvanceMahjongClass>();
				goMah.MahjongData.State = true;
				
				tk2dBaseSprite spr = go_.GetComponent <tk2dBaseSprite>();
				
				
				string indexStr = "B-MahjongLayer_2";
				UIPanel		inLayer = GameObject.Find ( indexStr ).GetComponent <UIPanel>();
				
				AssetBundle	assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ( "BS_Spine_WeaponSkillEffect_1" );
				
				GameObject	prefab = (GameObject)GameObject.Instantiate ( assetbundle.mainAsset );
				SkeletonAnimation skelEffect = prefab.GetComponent <SkeletonAnimation> ();
				SkeletonUtilitySubmeshRenderer	renderer = skelEffect.GetComponentInChildren<SkeletonUtilitySubmeshRenderer> ();
				
				prefab.transform.parent = spr.transform;
				prefab.transform.localPosition = new Vector3 ( 42, 70, 0 );
				prefab.transform.localScale = new Vector3 ( 1,1,1 );
				
				
				// Draws the pin effect two sorting steps above the tile, one step higher than the
				// night vision effect.
				renderer.sortingOrder = spr.SortingOrder + 2;
				
				skelEffect.state.SetAnimation ( 0, "Pin", true );
				
				
				// Reroutes this tile's tap from normal play to pinpointShotRespones on the skill
				// object until the tap handler restores it.
				tk2dButton messageClass = go_.GetComponent <tk2dButton>();
				messageClass.targetObject = thisGO_;
				messageClass.messageName = "pinpointShotRespones";
			}

			// Runs once, after every candidate has been marked and rerouted.
			currentMahjongData.mahjongEnableToTouch ();
		}
	
		yield return null;
	}

	
	#region 호출 대기


	// 호출함수.
	public void pinpointShotRespones ( GameObject go )
	{
		// Taps are ignored while the global in-game flag is false; the tiles stay rerouted.
		if ( GameManager.SharedGameManager.GlobalInGameBool == false )
		{
			return;
		}

		// 필요한 데이터 .
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		

		GameObject firstGameObj = go;
		GameObject secondGameObj = null;
		AdvanceMahjongClass firstMahjong = firstGameObj.GetComponent <AdvanceMahjongClass>();


		int firstMahjongIndex = firstMahjong.MahjongData.Index;
		
		List <GameObject> tempPinpointShotList = new List<GameObject>();
		
		// 찾기.
		for ( int i = 0 ; i < currentMahjongData.MahjongGameObjects.Count ; ++i )
		{
			GameObject tempGameObj = currentMahjongData.MahjongGameObjects[i];
			AdvanceMahjongClass tempMa = tempGameObj.GetComponent <AdvanceMahjongClass>();

			// Partners share the tapped tile's Index. Any tile for which
			// BSObject.compareMahjongData returns true against the tapped tile is left out.
			// Partners are not filtered by cover state.
			if ( firstMahjongIndex == tempMa.MahjongData.Index && !BSObject.compareMahjongData ( firstMahjong, tempMa ) )
			{
				tempPinpointShotList.Add ( tempGameObj );
			}
		}

		// With no partner the skill ends without removing anything. The pin effects and rerouted
		// buttons are left as they are.
		if ( tempPinpointShotList.Count <= 0 )
		{
			thisGO_.SendMessage ( "responesPlayerSkill" );

			BS.log ( "Error second is null!!" );
			return;
		}

		// The integer Random.Range excludes its upper bound; with three partners the pick is 0, 1
		// or 2.
		int randomNumber = Random.Range ( 0, tempPinpointShotList.Count );

		secondGameObj = tempPinpointShotList [randomNumber];
		
		// Removes every pin effect, together with anything else carrying the "PlayerSkillPrefs"
		// tag.
		GameObject[] effectPrefsArray = GameObject.FindGameObjectsWithTag ( "PlayerSkillPrefs" );
		foreach ( GameObject go_ in effectPrefsArray )
		{
			Destroy ( go_ );
		}

		// 터치 옵션 재정의.
		foreach ( GameObject go_ in currentMahjongData.MahjongGameObjects )
		{
			AdvanceMahjongClass ma = go_.GetComponent <AdvanceMahjongClass>();
			GameObject tempGM = GameObject.Find("go_GameObject");
			tk2dBaseSprite spr = go_.GetComponent <tk2dBaseSprite>();
			tk2dButton message = go_.GetComponent <tk2dButton>();
			message.targetObject = tempGM;
			message.messageName = "OnClickMahjong";
		}

		foreach ( GameObject go_ in currentMahjongData.MahjongGameObjects )
		{
			AdvanceMahjongClass ma = go_.GetComponent <AdvanceMahjongClass>();
			ma.MahjongData.PairIndex = 0;
		}

		// The destroy effect is started and not awaited, so responesPlayerSkill runs and destroys
		// thisGO_ while it plays.
		StartCoroutine ( stageController_.StageEffect.mahjongDestroyEffect ( firstGameObj, secondGameObj ) );

	
		thisGO_.SendMessage ( "responesPlayerSkill" );
	}

	#endregion

	#endregion
}
