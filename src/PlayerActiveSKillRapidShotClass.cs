/*
 * Removes a random pair of open tiles with the same Index three times in a row. playPlayerSkill
 * sets IsWeaponSkillPlaying and playSkill waits for three passes of skillDoubleShotProc. It then
 * ends the skill through responesPlayerSkill, which clears the flag, notifies the boss skill
 * interrupt and destroys thisGO_. Each pass groups visible tiles by Index, picks one group with at
 * least two members, and maps them back to tile objects by layer, Index and position. It then
 * starts the destroy effect on the first two.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PlayerActiveSKillRapidShotClass : AbstractPlayerActiveSkillClass
{
	AbstractStageDataController dataController;
	
	#region Essential Methods
	
	public override void responesPlayerSkill ()
	{
		// Unlike the pinpoint shot, the playing flag is cleared before the boss skill interrupt is
		// notified.
		stageController_.IsWeaponSkillPlaying = false;

		stageController_.StageInterruptBossSkill.requestPlayerSkillEnd ();

		GameObject.Destroy( thisGO_ );
	}
	
	public override bool verifySkill()
	{
		return true;
	}
	
	public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
	{
		thisGO_ = GameObject.Find( "go_PlayerActiveSKillRapidShotClass");
		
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
		for ( int i = 0 ; i < 3 ; ++i )
		{
			yield return StartCoroutine ( skillDoubleShotProc () );
		}

		thisGO_.SendMessage( "responesPlayerSkill" );
		yield return null;
	}
	
	#endregion
	#region User Defined Methods
	
	
	/// <summary>
	/// Starts the single tile particle effect and finishes after one second.
	/// </summary>
	public IEnumerator hideMahjongGameObject ( GameObject go )
	{
		StartCoroutine ( stageController_.StageEffect.singleParticleBlasting ( go ) );
		
		yield return new WaitForSeconds ( 1.0f );
		
		yield return null;
	}
	
	public IEnumerator skillDoubleShotProc ()
	{
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		// Example: visible tiles with Index 4, 4 and 7 give openCounter {4:2, 7:1} and
		// openPairMahjong {4:[a,b], 7:[c]}. Only the Index 4 group qualifies below.
		Dictionary <int, int> openCounter = new Dictionary <int, int>();
		Dictionary <int, List <AdvanceMahjongClass>> openPairMahjong = new Dictionary<int, List<AdvanceMahjongClass>>();
		
		List <AdvanceMahjongClass> openMahjongList = new List<AdvanceMahjongClass>();
		
		foreach ( GameObject go in currentMahjongData.MahjongGameObjects )
		{
			AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
			
			// 보여 지는 마작이면 true가 리턴.
			if ( ma.checkMahjongState( currentMahjongData.LayoutGrid ) )
			{
				openMahjongList.Add ( ma );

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
			// A group of three or four open tiles also qualifies as a whole.
			if ( list.Count >= 2 )
			{
				compltePairs.Add ( list );
			}
		}
		
		// With no group of two or more, the pass removes nothing and simply ends.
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
					
					
					// A tile is matched back to its object by layer, Index and exact x and y
					// position. Each group member came from this tile list, so it always matches
					// at least its own object.
					if ( ma.MahjongData.Layeridx == maObj.MahjongData.Layeridx && ma.MahjongData.Index == maObj.MahjongData.Index )
					{
						if ( ma.MahjongData.Pos.x == maObj.MahjongData.Pos.x )
						{
							if ( ma.MahjongData.Pos.y == maObj.MahjongData.Pos.y )
							{
								pairGameList.Add ( go );
							}
						}
					}
				}
			}
			
			
			// Only the first two matches are destroyed; in a group of three, the third tile stays
			// on the board.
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
