using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Hurricane shot: blows the remaining tiles into a new deal that can be cleared, which rescues a
/// board with no more moves. A trial sweep on a copy of the grid takes random open tiles two at a
/// time until none are left; the faces are then dealt back pair by pair in that order, so every
/// step of the sweep becomes a matching pair. The weapon controller stops the timer before the
/// skill; it resumes once the cut-in has ended.
/// </summary>
public class PlayerActiveSkillHurricaneShotClass : AbstractPlayerActiveSkillClass
{
	AbstractStageDataController dataController;

	#region Essential Methods

	public override void responesPlayerSkill ()
	{
		stageController_.WeaponesSkillController.UsingHurricaneShot = false;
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
		thisGO_ = GameObject.Find( "go_PlayerActiveSkillHurricaneShotClass");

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
		hurricaneShotProc ();

		// The cut-in is requested just after the skill starts. While UsingHurricaneShot is set the
		// cut-in's end does not resume the timer, so it is resumed here.
		yield return null;
		while ( stageController_.IsCutIn )
		{
			yield return null;
		}
		stageController_.UIRequestResumeTimer ();
		dataController.CurrentMahjongData.hurricaneTouchDataWorks ();

		thisGO_.SendMessage ( "responesPlayerSkill" );
	}

	#endregion
	#region User Defined Methods

	/// <summary>
	/// Up to 1000 sweeps are tried. When none clears the board (or the faces do not pair up), the
	/// tiles stay as they are.
	/// </summary>
	public void hurricaneShotProc ()
	{
		AbstractMahjongListController currentMahjongData = dataController.CurrentMahjongData;

		List <AdvanceMahjongClass> tiles = new List<AdvanceMahjongClass>();
		foreach ( GameObject go in currentMahjongData.MahjongGameObjects )
		{
			tiles.Add ( go.GetComponent <AdvanceMahjongClass>() );
		}

		List <AdvanceMahjongClass> faces = makeFacePairs ( tiles );
		List <AdvanceMahjongClass> sweep = null;
		for ( int i = 0 ; i < 1000 && faces != null && sweep == null ; ++i )
		{
			sweep = hurricaneSweep ( tiles, currentMahjongData.LayoutGrid );
		}
		if ( sweep == null || tiles.Count < 2 )
		{
			BS.log ( "<color=red> HurricaneShot Can't Play! </color>" );
			return;
		}

		// Each swept pair of places gets a random pair of equal faces; the sweep's copies become the
		// new tiles.
		int pick = 0;
		for ( int i = 0 ; i < sweep.Count ; ++i )
		{
			// After the first face of a pair is taken, its partner moves up to the same place.
			if ( i % 2 == 0 ) pick = Random.Range ( 0, faces.Count / 2 ) * 2;
			AdvanceMahjongClass face = faces[pick];
			faces.RemoveAt ( pick );

			AdvanceMahjongClass ma = sweep[i];
			ma.MahjongData.Index = face.MahjongData.Index;
			ma.MahjongData.Name = face.MahjongData.Name;
			ma.MahjongData.MahjongSkillPoint = face.MahjongData.MahjongSkillPoint;
			ma.MahjongData.MahjongGold = face.MahjongData.MahjongGold;
			ma.MahjongData.MahjongTime = face.MahjongData.MahjongTime;
			ma.MahjongData.MahjongPoint = face.MahjongData.MahjongPoint;
		}

		// The outputs are drawn into a fresh copy of the grid, which becomes the live layout.
		List <int[,]> layoutGrid = new CreateMahjongLayoutMakeCloneClass ( currentMahjongData.LayoutGrid ).LayoutClone;
		MahjongShadowLayOutDrawClass drawController = new MahjongShadowLayOutDrawClass();
		drawController.initDrawController ( layoutGrid );
		drawController.startHurricaneShotOutputs ( sweep );

		List <GameObject> outputs = drawController.InGameMahjongGameObjectList;
		for ( int i = 0 ; i < outputs.Count ; ++i )
		{
			GameObject go = outputs[i];
			go.tag = "MahjongPrefabsTag";
			AdvanceMahjongDataClass data = go.GetComponent <AdvanceMahjongClass>().MahjongData;
			data.MahjongSkillPoint = sweep[i].MahjongData.MahjongSkillPoint;
			data.MahjongGold = sweep[i].MahjongData.MahjongGold;
			data.MahjongTime = sweep[i].MahjongData.MahjongTime;
			data.MahjongPoint = sweep[i].MahjongData.MahjongPoint;

			Hashtable hash = new Hashtable();
			hash.Add ( "scale", new Vector3 ( 0f, 0f, 1f ) );
			hash.Add ( "time", 0.5f );
			hash.Add ( "delay", 0.01f * i );
			iTween.ScaleFrom ( go, hash );
		}

		currentMahjongData.setMahjongGameObjects ( outputs, layoutGrid );
		currentMahjongData.makeMahjongUniqueIndex ();
	}

	/// <summary>
	/// Orders the faces so equal Index values sit side by side (A,B,A,B gives A,A,B,B). Null when
	/// a face has no partner.
	/// </summary>
	public List <AdvanceMahjongClass> makeFacePairs ( List <AdvanceMahjongClass> tiles )
	{
		List <AdvanceMahjongClass> rest = new List<AdvanceMahjongClass>( tiles );
		List <AdvanceMahjongClass> pairs = new List<AdvanceMahjongClass>();

		while ( rest.Count > 0 )
		{
			AdvanceMahjongClass first = rest[0];
			rest.RemoveAt ( 0 );
			int idx = rest.FindIndex ( m => m.MahjongData.Index == first.MahjongData.Index );
			if ( idx == -1 ) return null;

			pairs.Add ( first );
			pairs.Add ( rest[idx] );
			rest.RemoveAt ( idx );
		}
		return pairs;
	}

	/// <summary>
	/// One trial sweep on a copy of the grid: two random open tiles go at a time. Returns the
	/// removed places in order (copies), or null when open tiles run out first.
	/// </summary>
	public List <AdvanceMahjongClass> hurricaneSweep ( List <AdvanceMahjongClass> tiles, List <int[,]> liveGrid )
	{
		List <int[,]> grid = new CreateMahjongLayoutMakeCloneClass ( liveGrid ).LayoutClone;
		List <AdvanceMahjongClass> rest = new List<AdvanceMahjongClass>();
		List <AdvanceMahjongClass> order = new List<AdvanceMahjongClass>();

		foreach ( AdvanceMahjongClass ma in tiles )
		{
			rest.Add ( (AdvanceMahjongClass)ma.Clone () );
		}

		while ( rest.Count > 0 )
		{
			List <AdvanceMahjongClass> open = rest.FindAll ( m => m.checkMahjongState ( grid ) );
			if ( open.Count < 2 ) return null;

			for ( int k = 0 ; k < 2 ; ++k )
			{
				int r = Random.Range ( 0, open.Count );
				AdvanceMahjongClass ma = open[r];
				open.RemoveAt ( r );
				rest.RemoveAll ( m => object.ReferenceEquals ( m, ma ) );
				order.Add ( ma );

				int[,] layer = grid[ma.MahjongData.Layeridx];
				layer[ma.MahjongData.Pos.x, ma.MahjongData.Pos.y] = 0;
				layer[ma.MahjongData.Pos.x + 1, ma.MahjongData.Pos.y] = 0;
				layer[ma.MahjongData.Pos.x, ma.MahjongData.Pos.y + 1] = 0;
				layer[ma.MahjongData.Pos.x + 1, ma.MahjongData.Pos.y + 1] = 0;
			}
		}
		return order;
	}

	#endregion
}
