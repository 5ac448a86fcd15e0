/*
 * Marks closed mahjong tiles that are either uncovered or half covered with a looping "Dark"
 * effect. playPlayerSkill runs nightvisionStart, which scans the current tiles into
 * nightVisionMahjongList_ and starts markNightVisionWork. markNightVisionWork runs setImage for
 * each listed tile that is not yet flagged IsNightVisionBlock. setImage names each effect after
 * the tile's UniqueIndex, so removeImage can find it later among objects tagged
 * "PlayerSkillPrefs". remakeNightVisionImage removes the effects of tiles that have since opened
 * and then rebuilds the list the same way.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PayerActiveSkillNightVisionClass : AbstractPlayerActiveSkillClass
{
	AbstractStageDataController dataController;
	List<GameObject> touchMahjongList_;
	List<GameObject> openMahjongList_;
	// 야간투시 가능한 마작 리스트.
	List<GameObject> nightVisionMahjongList_ = new List<GameObject>();
	List<GameObject> nightvisionImageList_;
	
	UIPanel 	layer_;

	/// <summary>
	/// Set in initPlayerSkill to the object named "go_GameObject" and exposed through TargetGO.
	/// </summary>
	protected GameObject targetGO_;
	public 		 GameObject TargetGO
	{
		get		{ return targetGO_; }
		set		{ targetGO_ = value; }
	}

	/// <summary>
	/// Overrides the base with an empty body, so a response neither logs nor destroys thisGO_.
	/// </summary>
	public override void responesPlayerSkill () {}

	public override bool verifySkill()
	{
		return true;
	}

	#region Essential Methods

	public override void initPlayerSkill(AbstractStageDataController data, AbstractStageController stage)
	{
		// GameObject.Find returns null when the named object is missing; the GetComponent call on
		// the layer lookup would then throw.
		thisGO_ = GameObject.Find( "go_PayerActiveSkillNightVisionClass");
		
		dataController = data;
		stageController_ = stage;
		
		string layerIndex = "B-MahjongLayer_0";
		layer_ = GameObject.Find ( layerIndex ).GetComponent <UIPanel>();
		
		targetGO_ = GameObject.Find( "go_GameObject" );
	}
	
	public override void playPlayerSkill ()
	{
		StartCoroutine ( playSkill () );
	}
	
	public IEnumerator playSkill ()
	{
		// Waits only for nightvisionStart itself. The setImage coroutines it starts through
		// markNightVisionWork are not awaited.
		yield return StartCoroutine ( nightvisionStart() );
		yield return null;
	}

	#endregion

	#region User Defined Methods


	/// <summary>
	/// Destroys every found object tagged "PlayerSkillPrefs", which covers effects from every skill
	/// and not only night vision.
	/// </summary>
	public void allClearImage ()
	{
		GameObject[] goArray = GameObject.FindGameObjectsWithTag ( "PlayerSkillPrefs" );

		foreach ( GameObject go in goArray )
		{
			if ( go.activeSelf && go != null )
			{
				GameObject.Destroy ( go );
			}
		}
	}

	public IEnumerator replaySkill ()
	{
		yield return null;
	}
	/// <summary>
	/// This body has no yield, so it runs completely when called and returns null rather than an
	/// iterator. It attaches the same effect as setImage but neither names it nor sets
	/// IsNightVisionBlock, so removeImage cannot find it by name.
	/// </summary>
	public IEnumerator addNightVisionImage ( GameObject go )
	{
		tk2dBaseSprite 	goSpr 		= go.GetComponent <tk2dBaseSprite>();
		AssetBundle 	assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ( "BS_Spine_WeaponSkillEffect_1" );
		
		GameObject prefab = (GameObject)GameObject.Instantiate ( assetbundle.mainAsset );
		SkeletonAnimation skelEffect = prefab.GetComponent <SkeletonAnimation> ();
		SkeletonUtilitySubmeshRenderer renderer = skelEffect.GetComponentInChildren<SkeletonUtilitySubmeshRenderer> ();
		
		prefab.transform.parent = goSpr.transform;
		prefab.transform.localPosition = new Vector3 ( 41,71,0);
		prefab.transform.localScale = new Vector3 ( 1,1,1);
		
		// Draws the effect one sorting step above the tile sprite.
		renderer.sortingOrder = goSpr.SortingOrder + 1;
		
		skelEffect.state.SetAnimation ( 0, "Dark", true );
		
		return null;
	}
	public IEnumerator remakeNightVisionImage ()
	{
		// Calls removeImage for each listed tile that is still alive and active. removeImage
		// destroys the effect only if that tile is now open.
		for ( int i = 0 ; i < nightVisionMahjongList_.Count ; ++i )
		{
			GameObject go = nightVisionMahjongList_ [i];
			if ( go != null )
			{
				if ( go.activeSelf )
				{
					StartCoroutine ( removeImage ( go ) );
				}
			}
		}

		// 찾은 것을 비운다.
		nightVisionMahjongList_ = null;
		nightVisionMahjongList_ = new List <GameObject>();
		
		// Tiles that keep their effect also keep IsNightVisionBlock true. markNightVisionWork
		// therefore skips them after this rescan and does not attach a second effect.
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		
		// 전체 마작을 돌면서 열려있지 않은 마작을 찾는다.
		for ( int i = 0; i < currentMahjongData.MahjongGameObjects.Count; ++i )
		{
			GameObject go = currentMahjongData.MahjongGameObjects[i];
			AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
			
			// checkMahjongState returns true for an open (visible) tile. A tile is kept only if it
			// is not open and it is either not covered or half covered.
			if ( !ma.checkMahjongState ( currentMahjongData.LayoutGrid ) )
			{
				if ( !ma.IsCovered || ma.IsHalfCovered )
				{
					// 열려있지도 않고, 절반이상 덮여 있거나 덮혀 있지도 않는다면 넣어준다.
					nightVisionMahjongList_.Add ( go );
				}
			}
		}
		
		StartCoroutine ( markNightVisionWork () );

		yield return null;
	}
	
	public IEnumerator nightvisionStart ()
	{
		// The list is not cleared here, so a second call can add a tile twice. The
		// IsNightVisionBlock check in markNightVisionWork still gives it only one effect.
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		
		// 전체 마작을 돌면서 열려있지 않은 마작을 찾는다.
		for ( int i = 0; i < currentMahjongData.MahjongGameObjects.Count; ++i )
		{
			GameObject go = currentMahjongData.MahjongGameObjects[i];
			AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
			
			if ( !ma.checkMahjongState ( currentMahjongData.LayoutGrid ) )
			{
				if ( !ma.IsCovered || ma.IsHalfCovered )
				{
					// 열려있지도 않고, 절반이상 덮여 있거나 덮혀 있지도 않는다면 넣어준다.
					nightVisionMahjongList_.Add ( go );
				}
			}
		}

		StartCoroutine ( markNightVisionWork () );

		yield return null;
	}
	
	public IEnumerator markNightVisionWork ()
	{
		for ( int i = 0 ; i < nightVisionMahjongList_.Count ; ++i )
		{
			GameObject 		go = nightVisionMahjongList_ [i];
			AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
			
			// StartCoroutine runs setImage up to its first yield, so the flag is already set
			// before the loop reaches a duplicate entry of the same tile.
			if ( !ma.IsNightVisionBlock )
			{
				StartCoroutine ( setImage ( go ) );
			}
		}
		
		yield return null;
	}
	
	public IEnumerator removeImage ( GameObject go )
	{
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;
		AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass >();
		
		string 				maUIndex = ma.MahjongData.UniqueIndex;

		// Only a tile that has become open loses its effect; an effect on a closed tile stays in
		// place.
		if ( ma.checkMahjongState( currentMahjongData.LayoutGrid ) )
		{
			GameObject[] goArray = GameObject.FindGameObjectsWithTag ( "PlayerSkillPrefs" );
			
			foreach ( GameObject goObj in goArray )
			{
				// Matches the effect that setImage named after this tile's UniqueIndex. The break
				// limits each call to one destroyed object.
				if ( string.Compare ( goObj.name, maUIndex ) == 0 )
				{
					Destroy ( goObj );
					break;
				}
			}
		}

		yield return null;
	}

	public IEnumerator setImage ( GameObject go )
	{
		AdvanceMahjongClass ma = go.GetComponent <AdvanceMahjongClass>();
		tk2dBaseSprite goSpr = go.GetComponent <tk2dBaseSprite>();
		
		AssetBundle 	assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle ( "BS_Spine_WeaponSkillEffect_1" );

		GameObject prefab = (GameObject)GameObject.Instantiate ( assetbundle.mainAsset );
		SkeletonAnimation skelEffect = prefab.GetComponent <SkeletonAnimation> ();
		SkeletonUtilitySubmeshRenderer renderer = skelEffect.GetComponentInChildren<SkeletonUtilitySubmeshRenderer> ();
		
		prefab.transform.parent = goSpr.transform;
		prefab.transform.localPosition = new Vector3 ( 41,71,0);
		prefab.transform.localScale = new Vector3 ( 1,1,1);
		
		renderer.sortingOrder = goSpr.SortingOrder + 1;

		skelEffect.state.SetAnimation ( 0, "Dark", true );
		// Setting the flag and naming the effect are what let markNightVisionWork skip this tile
		// and removeImage find its effect.
		ma.IsNightVisionBlock = true;
		prefab.name = ma.MahjongData.UniqueIndex;

		yield return null;
	}

	#endregion
}
