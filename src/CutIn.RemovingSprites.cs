/*
 * Strips the rendering parts from the sprite objects used by the cut-in scenes, walking fixed
 * child names under the go_CutIn, go_Monster, go_Player and go_Boss roots. For each child it
 * finds, it hands that child's tk2dSprite, MeshRenderer and MeshFilter, in that order, to the
 * DeleteComponent component taken from GameManager.SharedGameManager.GetMono(), and that component
 * does the removal. The GameObjects and their transforms stay in the hierarchy; only those three
 * components are passed on. Children are looked up by name with Transform.FindChild, so the names
 * and loop counts written here fix which objects are touched.
 */
using UnityEngine;

public partial class CutIn {


	/// <summary>
	/// Runs straight through with no checks on state, so the four root fields must already point at
	/// built hierarchies. If a named child is absent, FindChild returns null and reading
	/// .gameObject throws a NullReferenceException, so every object after that point keeps its
	/// components. The single go and i locals are reused for every lookup and loop.
	/// </summary>
	private void removingCutInSprite () {
		GameObject go = null;
		int i = 0;
		
		// The Ready and Go objects sit directly under go_CutIn; every other part below hangs off
		// one of the three character roots. The sprite is passed before its MeshRenderer and
		// MeshFilter, and every object here uses that same order.
		go = go_CutIn.transform.FindChild( "CutIn_Ready" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		go = go_CutIn.transform.FindChild( "CutIn_Go" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		// Monster, Player and Boss each have their own child named CutIn_BackGround, so the same
		// name is looked up under three roots.
		go = go_Monster.transform.FindChild( "CutIn_BackGround" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		go = go_Player.transform.FindChild( "CutIn_BackGround" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		go = go_Boss.transform.FindChild( "CutIn_BackGround" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		// Thirteen passes cover CutIn_Light_0 through CutIn_Light_12, and each name exists once
		// under go_Player and once under go_Boss, 26 objects in all.
		for ( i = 0 ; i < 13 ; i++ ) {
			
			go = go_Player.transform.FindChild( "CutIn_Light_" + i ).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );

			go = go_Boss.transform.FindChild( "CutIn_Light_" + i ).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		}
		
		go = go_Player.transform.FindChild( "CutIn_Character" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );

		go = go_Player.transform.FindChild( "CutIn_Label" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		go = go_Boss.transform.FindChild( "CutIn_Character" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		// The smoke objects are grandchildren, and FindChild searches only direct children, so
		// they are reached through the Boss's CutIn_Character transform first.
		go = go_Boss.transform.FindChild( "CutIn_Character" ).FindChild( "CutIn_Smoke_0" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		go = go_Boss.transform.FindChild( "CutIn_Character" ).FindChild( "CutIn_Smoke_1" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		
		// Fifteen passes, i from 0 to 14, drive the names CutIn_AfterEffect_0 to
		// CutIn_AfterEffect_14 under go_Boss, and the smaller Back range shares the same counter.
		for ( i = 0 ; i < 15 ; i++ ) {
			int j = i;
			if( j < 5 ) {
				// Only the first five passes (j from 0 to 4) take this branch, which reaches
				// CutIn_Back_0 to CutIn_Back_4, again through the Boss's CutIn_Character.
				go = go_Boss.transform.FindChild( "CutIn_Character" ).FindChild( "CutIn_Back_" + j ).gameObject;
				GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
				GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
				GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
			}
			
			// Unlike the Back parts, the after-effects are direct children of go_Boss, so no
			// CutIn_Character step is needed.
			go = go_Boss.transform.FindChild( "CutIn_AfterEffect_" + i ).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
			
			go = go_Boss.transform.FindChild( "CutIn_Label" ).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
		}
		
		// The Monster side uses numbered characters, CutIn_Character_0 to CutIn_Character_2, in
		// place of the single CutIn_Character found under Player and Boss.
		for ( i = 0 ; i < 3 ; i++ ) {
			go = go_Monster.transform.FindChild( "CutIn_Character_" + i ).gameObject;
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
			GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );			
		}
		
		// The Monster label is the last object handled, so an exception earlier in the method
		// means it is never reached.
		go = go_Monster.transform.FindChild( "CutIn_Label" ).gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go.GetComponent<MeshFilter>() );
	}
	
}
