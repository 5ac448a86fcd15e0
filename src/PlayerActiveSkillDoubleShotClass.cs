/*
 * Removes one random pair of open tiles with the same Index, then ends the skill. playPlayerSkill
 * sets IsWeaponSkillPlaying and waits for skillDoubleShotProc. That method resets tile and touch
 * state, groups visible tiles by Index and picks one group with at least two members. It maps the
 * members back to tile objects by layer, Index and UniqueIndex, then starts the destroy effect on
 * the first two. responesPlayerSkill asks for the timer to resume, clears the flag, notifies the
 * boss skill interrupt and destroys thisGO_.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerActiveSkillDoubleShotClass : AbstractPlayerActiveSkillClass
{
	AbstractStageDataController dataController;
	
	#region Essential Methods
	
	public override void responesPlayerSkill ()
	{
		// The message goes to this component's own GameObject, not to thisGO_. DontRequireReceiver
		// keeps it from raising an error when no component handles UIRequestResumeTimer.
		gameObject.SendMessage ( "UIRequestResumeTimer", SendMessageOptions.DontRequireReceiver );
		stageController_.IsWeaponSkillPlaying = false;

		stageController_.StageInterruptBossSkill.requestPlayerSkillEnd();
		
		GameObject.Destroy( thisGO_ );
	}
	
	public override bool verifySkill()
	{
		return true;
	}
	
	public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
	{
		thisGO_ = GameObject.Find( "go_PlayerActiveSkillDoubleShotClass");
		
		dataController = data;
		stageController_ = stage;
	}
	
	public override void playPlayerSkill ()
	{
		stageController_.IsWeaponSkillPlaying = true;
		StartCoroutine ( playSkill() );
	}
	
	public IEnumerator playSkill ()
	{
		// 스킬 사용.
		yield return StartCoroutine ( skillDoubleShotProc () );

		// Ends after a single pass, without waiting for the destroy effect started inside it.
		thisGO_.SendMessage ( "responesPlayerSkill" );
		yield return null;
	}
	
	#endregion
	#region User Defined Methods
	
	
	public IEnumerator hideMahjongGameObject ( GameObject go )
	{
		StartCoroutine ( stageController_.StageEffect.singleParticleBlasting ( go ) );
		
		yield return new WaitForSeconds ( 1.0f );
		
		yield return null;
	}
	
	public IEnumerator skillDoubleShotProc ()
	{
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		Dictionary <int, int> openCounter = new Dictionary <int, int>();
		Dictionary <int, List <AdvanceMahjongClass>> openPairMahjong = new Dictionary<int, List<AdvanceMahjongClass>>();
		
		// Both resets run before the visibility scan, so checkMahjongState sees the tiles after
		// the reset.
		currentMahjongData.mahjongStateReset ();
		currentMahjongData.resetTouchState ();
		
		List <AdvanceMahjongClass> openMahjongList = new List<AdvanceMahjongClass>();
		
		foreach ( GameObject go in currentMahjongData.MahjongGameObjects )
		{
			AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
			
			// 보여 지는 마작이면 true가 리턴.
			if ( ma.checkMahjongState( currentMahjongData.LayoutGrid ) )
			{
				openMahjongList.Add ( ma );

				// Builds per-Index counts and groups. For example, three visible tiles of Index 9
				// give openCounter[9] = 3 and a group of three tiles.
				if ( openCounter.ContainsKey ( ma.MahjongData.Index ) )
				{
					openCounter[ma.MahjongData.Index]++;
					openPairMahjong[ma.MahjongData.Index].Add ( ma );
				}
				else
				{
					openCounter.Add ( ma.MahjongData.Index, 1);
					
					List<AdvanceMahjongClass> tempList = new List<AdvanceMahjongClass>();
					tempList.Add ( ma );
					openPairMahjong.Add ( ma.MahjongData.Index, tempList );
				}
			}
		}
		
		List <List <AdvanceMahjongClass>> compltePairs = new List <List <AdvanceMahjongClass>>();
		
		List <int> keys = new List<int>( openPairMahjong.Keys );
		
		foreach ( int key in keys )
		{
			List <AdvanceMahjongClass> list = openPairMahjong[key];
			if ( list.Count >= 2 )
			{
				compltePairs.Add ( list );
			}
		}
		
		// When no Index has two open tiles, nothing is removed and the skill still ends normally.
		if ( compltePairs.Count != 0 )
		{
			// 쌍을 구한 마작에서 랜덤한 마작을 제거한다.
			int number = Random.Range ( 0, compltePairs.Count );
			
			List <AdvanceMahjongClass> deleteMahjongList = compltePairs[number];
			List <GameObject> pairGameList = new List<GameObject>();
			
			foreach ( AdvanceMahjongClass ma in deleteMahjongList )
			{
				foreach ( GameObject go in currentMahjongData.MahjongGameObjects )
				{
					AdvanceMahjongClass maObj = go.GetComponent <AdvanceMahjongClass>();
					
					
					if ( ma.MahjongData.Layeridx == maObj.MahjongData.Layeridx )
					{
						if ( ma.MahjongData.Index == maObj.MahjongData.Index )
						{
							// Matching by UniqueIndex instead of position ties each group member
							// to its own tile object.
							if ( ma.MahjongData.UniqueIndex == maObj.MahjongData.UniqueIndex )
							{
								pairGameList.Add ( go );
							}
						}
					}
				}
			}
			
			
			// Only the first two matched objects are passed to the destroy effect; any further
			// members of the group stay on the board.
			GameObject firstGameObject = pairGameList[0];
			GameObject secondGameObject = pairGameList[1];
			
			if ( firstGameObject != null && secondGameObject != null )
			{
				AdvanceMahjongClass firstMahjong = firstGameObject.GetComponent <AdvanceMahjongClass>();
				AdvanceMahjongClass secondMahjong = secondGameObject.GetComponent <AdvanceMahjongClass>();
				
				StartCoroutine( stageController_.StageEffect.mahjongDestroyEffect ( firstGameObject, secondGameObject ) );
			}
		}
		
		
		yield return null;
	}
	#endregion
}
