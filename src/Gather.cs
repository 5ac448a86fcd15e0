/*
 * Shows a pop-up for each gathered material: a row under the UI_Gather object holds a grade badge,
 * a localized name label and an icon that flies from the drop point to a fixed spot at (ICON_X,
 * ICON_Y). initSettingGather must run first to find the UI root and the Object_Instantiate
 * component, and settingGatherSprite puts sprites on the hidden Gather_ template that new rows are
 * cloned from. Rows are pooled by index in work_List and distance_List. addResource claims a free
 * row or clones a new one, then chains iTween callbacks, sent by method name to the
 * Object_Instantiate's game object, through the move, scale, ending and end steps until endGather
 * frees the index again.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

public class Gather
{
	//----------------------------------------
	//	 상수 정의
	//----------------------------------------
	// 에니메이션 관련
	private const float ANIMATION_TIME = 0.5f;
	private const float ANIMATION_TIME_0 = 0.2f;
	private const float ANIMATION_TIME_1 = 0.5f;
	private const float ICON_SCALE = 3f;			// 날아가는 아이콘 스케일 간격
	private const float ICON_X = 342f;				// 날아가는 아이콘 위치 ( x )
	private const float ICON_Y = 20f;				// 날아가는 아이콘 위치 ( y )
	// 레이어 관련
	private const int DEFAULT_LAYER = -6000;
	/// <summary>
	/// Sorting order for the template row's parts in settingGatherSprite; cloned rows instead take
	/// DEFAULT_LAYER plus 100 per row.
	/// </summary>
	private const int	STANDARD_LAYER = -4700;

	//----------------------------------------
	//	멤버 필드 정의
	//----------------------------------------
	private GameObject go_Gather;				// Gather UI ( 독립적 )
	private Object_Instantiate obj_Instantiate;		// Object_Instantiate 클래스

	/// <summary>
	/// One entry per row, "true" while the row is animating and "false" once endGather has freed
	/// it; the position in the list is the number in the row's name, as in Gather_0 and Gather_1.
	/// </summary>
	private List<String> work_List;					// 재료 획득 인덱스 관리
	/// <summary>
	/// Straight-line distance from the drop point to (ICON_X, ICON_Y), recorded when the row starts
	/// and read by scaleGatherIcon to find the halfway point; endGather resets it to 0.
	/// </summary>
	private List<float> distance_List;				// 재료 획득 이동거리 관리
	/// <summary>
	/// Stays false until the first moveGatherIcon call, which sets it instead of playing the sound,
	/// so the first gathered item is silent.
	/// </summary>
	private bool isStart;							// 첫 음향 체크

	~Gather()
	{
	}

	//----------------------------------------
	//	멤버 메서드 정의
	//----------------------------------------
	// 초기 셋팅
	public void setGatherSprite()								// Sprite 설정 ( 만들어진 후 )
	{
		settingGatherSprite();
	}
	public void removeGatherSprite()							// Sprite 설정 중지 ( 변경할 언어 설정시 )
	{
		removingGatherSprite();
	}

	/// <summary>
	/// Must run before the other methods: it resets the pools, hides the Gather_ template so only
	/// its clones appear, and finds the Mono object whose Object_Instantiate clones rows and
	/// receives the iTween callbacks.
	/// </summary>
	public void initSettingGather()
	{
		work_List = new List<string>();
		distance_List = new List<float>();
		isStart = false;

		go_Gather = GameObject.Find("UI_Gather");
		go_Gather.transform.FindChild("Gather_").gameObject.SetActive( false );

		obj_Instantiate = GameObject.Find("Mono").GetComponent<Object_Instantiate>();
	}

	// 아이템 획득 ( 드롭 )
	public void addResource(Vector3 pos, string source, string mahjong)
	{
		// pos is the drop point in the UI's local space and becomes the icon's start, source is
		// matched against each material's Name, and mahjong picks the Icon_ sprite.
		GameObject go_GatherList = null;
		GameObject go_Instantiate = null;
		tk2dSprite tk2d_Sprite = null;
		tk2dTextMesh tk2d_Text = null;
		int i = 0;
		bool isEnd = false;
		string s_grade = null;

		Hashtable ht_ColorFrom = new Hashtable();
		Hashtable ht_MoveFrom = new Hashtable();
		List<string> materialIndexList = new List<string>();
		Dictionary<string, string> materialIndexData = new Dictionary<string, string>();

		// Scans the material rows for the first whose Name equals source and turns its Grade 0 to
		// 3 into a badge sprite name; with no match s_grade stays null and materialIndexData holds
		// the last row read.
		materialIndexList = GameManager.SharedGameManager.GetAllMaterialIndex();
		foreach(string index in materialIndexList)
		{
			materialIndexData = GameManager.SharedGameManager.GetMaterialIndexDataTable(int.Parse(index));
			if(materialIndexData["Name"] == source){
				switch(materialIndexData["Grade"])
 				{
					case "0":
						s_grade = "common-mini";
						break;
					case "1":
						s_grade = "uncommon-mini";
						break;
					case "2":
						s_grade = "rare-mini";
						break;
					case "3":
						s_grade = "mythicrare-mini";
						break;
				}
				break;
			}
		}

		// Claims the first row not marked "true"; setting i to the count afterwards ends the loop,
		// so only one row is claimed per call.
		for(i = 0; i < work_List.Count; i++){
			
			if(work_List[i] != "true"){
				
				isEnd = true;
				work_List[i] = "true";
				//--------------------------------------
				distance_List[i] = Vector3.Distance( new Vector3(ICON_X, ICON_Y, 0), pos );		// 이동 거리 설정
				//--------------------------------------
				go_GatherList = go_Gather.transform.FindChild("Gather_"+i).gameObject;
				go_GatherList.SetActive( true );
				// sprite
				tk2d_Sprite = go_GatherList.transform.FindChild("Gather_Window")
							.FindChild("Gather_Material_Grade").gameObject.GetComponent<tk2dSprite>();
				tk2d_Sprite.SetSprite( s_grade );
				// text
				string s_CurLanguages = GameManager.SharedGameManager.GetCurrentLanguage();
				// Turns the language setting into a column suffix: "0" and "1" both map to 0 and
				// "2" maps to 1, so with "2" the label reads the Name1 column.
				int lang = System.Convert.ToInt32(s_CurLanguages);
				if(lang != 0)
					lang -= 1;
				string s_Lang = lang.ToString();

				tk2d_Text = go_GatherList.transform.FindChild("Gather_Window")
							.FindChild("Gather_Material_Label").gameObject.GetComponent<tk2dTextMesh>();
				tk2d_Text.text = materialIndexData["Name"+s_Lang];
				// The window stays hidden until moveGatherIcon shows it and slides it in.
				go_GatherList.transform.FindChild("Gather_Window").gameObject.SetActive( false );
				//--------------------------------------
				go_GatherList.transform.FindChild("Gather_Material_Icon").localPosition = pos;
				tk2d_Sprite = go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject.GetComponent<tk2dSprite>();
				tk2d_Sprite.SetSprite("Icon_"+ mahjong);
				// The icon fades in from alpha 0 while moving from y = pos.y - ICON_Y up to its
				// drop point over ANIMATION_TIME_0; at the end iTween sends MoveGatherIcon with
				// this row to the Object_Instantiate's game object.
				ht_ColorFrom.Add("tk2dalpha", 0f);
				ht_ColorFrom.Add("time", ANIMATION_TIME_0);
				iTween.tk2dColorFrom( go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject, ht_ColorFrom );
				ht_MoveFrom.Add("islocal", true);
				ht_MoveFrom.Add("y", pos.y - ICON_Y);
				ht_MoveFrom.Add("time", ANIMATION_TIME_0);
				ht_MoveFrom.Add("oncomplete", "MoveGatherIcon");
				ht_MoveFrom.Add("oncompletetarget", obj_Instantiate.gameObject);
				ht_MoveFrom.Add("oncompleteparams", go_GatherList);
				iTween.MoveFrom( go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject, ht_MoveFrom );
				//--------------------------------------
				i = work_List.Count;
			}
		}


		// No free row, so the template is cloned. The name takes the count before Add, so the new
		// row's number equals its index in work_List; the fourth row is Gather_3.
		if(!isEnd){

			go_Instantiate = go_Gather.transform.FindChild("Gather_").gameObject;
			go_GatherList = obj_Instantiate.GameObjectInstantiate( go_Instantiate );
			go_GatherList.SetActive( true );
			go_GatherList.name = go_Instantiate.name + work_List.Count;
			go_GatherList.transform.parent = go_Instantiate.transform.parent;
			go_GatherList.transform.localPosition = new Vector3( 0, 0, 0);
			go_GatherList.transform.localScale = new Vector3(1f, 1f, 1f);
			//--------------------------------------
			isEnd = true;
			work_List.Add("true");
			distance_List.Add( Vector3.Distance( new Vector3(ICON_X, ICON_Y, 0), pos ) );	// 이동 거리 설정

			// sprite
			tk2d_Sprite = go_GatherList.transform.FindChild("Gather_Window")
							.FindChild("Gather_Material_Grade").gameObject.GetComponent<tk2dSprite>();
			// Sorting rises by 100 per row so later rows draw over earlier ones; after Add the
			// count is the row number plus one, so Gather_2 gets -5700 for its window and -5690
			// for its badge, label and icon. Reused rows keep the orders set here.
			tk2d_Sprite.SortingOrder = DEFAULT_LAYER + 10 + (100 * work_List.Count);
			tk2d_Sprite.SetSprite( s_grade );
			//----------------------------------------------------------------------
			BS.log("#1 resource : " + source);
			// Derives a display name from the underscore parts of source for the log line below: a
			// name ending in Piece gives its first one or two parts (A_B_Piece gives "A B",
			// A_Piece gives "A"), Drop names ending in Potion or Hardener give that last part,
			// other Drop names give the first two parts, and any other name gives its last part.
			if(source.Split('_')[source.Split('_').Length-1]=="Piece"){
				if(source.Split('_').Length ==3){
					s_grade = source.Split('_')[0]+" "+source.Split('_')[1];
				}else{
					s_grade = source.Split('_')[0];
				}
			}else if(source.Split('_')[0]=="Drop"){
				if(source.Split('_')[source.Split('_').Length-1]=="Potion"){
					s_grade = source.Split('_')[source.Split('_').Length-1];
				}else if(source.Split('_')[source.Split('_').Length-1]=="Hardener"){
					s_grade = source.Split('_')[source.Split('_').Length-1];
				}else{
					s_grade = source.Split('_')[0]+" "+source.Split('_')[1];
				}
			}else{
				s_grade = source.Split('_')[source.Split('_').Length-1];
			}
			BS.log("#2 resource : " + s_grade);
			//----------------------------------------------------------------------
			// text
			string s_CurLanguages = GameManager.SharedGameManager.GetCurrentLanguage();
			int lang = System.Convert.ToInt32(s_CurLanguages);
			if(lang != 0)
				lang -= 1;
			string s_Lang = lang.ToString();

			tk2d_Text = go_GatherList.transform.FindChild("Gather_Window")
							.FindChild("Gather_Material_Label").gameObject.GetComponent<tk2dTextMesh>();
			tk2d_Text.SortingOrder = DEFAULT_LAYER + 10 + (100 * work_List.Count);
			tk2d_Text.text = materialIndexData["Name" + s_Lang];
			
			tk2d_Text.gameObject.GetComponent<MeshRenderer>().material.shader = Shader.Find( "tk2d/BlendVertexColor" );
			//--------------------------------------
			go_GatherList.transform.FindChild("Gather_Window").gameObject.SetActive( false );
			tk2d_Sprite = go_GatherList.transform.FindChild("Gather_Window")
							.gameObject.GetComponent<tk2dSprite>();
			tk2d_Sprite.SortingOrder = DEFAULT_LAYER + (100 * work_List.Count);
			//--------------------------------------
			go_GatherList.transform.FindChild("Gather_Material_Icon").localPosition = pos;			// 이펙트 위치 설정
			tk2d_Sprite = go_GatherList.transform.FindChild("Gather_Material_Icon")
												.gameObject.GetComponent<tk2dSprite>();
			tk2d_Sprite.SortingOrder = DEFAULT_LAYER + 10 + (100 * work_List.Count);								// 멤버의 sortingLayer 설정 ( 재료의 아이콘의 값 )
			tk2d_Sprite.SetSprite("Icon_"+ mahjong);															// Sprite 설정
			ht_ColorFrom.Add("tk2dalpha", 0f);																	// 에니메이션 효과 ( 투명 + )
			ht_ColorFrom.Add("time", ANIMATION_TIME_0);
			iTween.tk2dColorFrom( go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject, ht_ColorFrom );
			ht_MoveFrom.Add("islocal", true);																	// 에니메이션 효과 ( 이동 )
			ht_MoveFrom.Add("y", pos.y - ICON_Y);
			ht_MoveFrom.Add("time", ANIMATION_TIME_0);
			ht_MoveFrom.Add("oncomplete", "MoveGatherIcon");														// oncomplete
			ht_MoveFrom.Add("oncompletetarget", obj_Instantiate.gameObject);
			ht_MoveFrom.Add("oncompleteparams", go_GatherList);
			iTween.MoveFrom( go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject, ht_MoveFrom );
		}
	}

	// 이동
	public void moveGatherIcon(GameObject go_GatherList)
	{
		// Runs when the icon's fade-in move ends, receiving the row passed as oncompleteparams in
		// addResource.
		GameObject effect = null;
		string s_IndexName = null;
		Hashtable ht_MoveTo = new Hashtable();
		Hashtable ht_FadeFrom = new Hashtable();

		// The sound is skipped only on the first call of all, not once per row.
		if(isStart){
			SoundManager.SharedSoundManager.PlaySFX( 1, 25, 0, ANIMATION_TIME_1 );
		}else{
			isStart = true;
		}


		effect = go_GatherList.transform.FindChild("Gather_Window").gameObject;			// effect
		effect.SetActive(true);
		ht_FadeFrom.Add("delay", ANIMATION_TIME_0);
		ht_FadeFrom.Add("islocal", true);
		// After waiting ANIMATION_TIME_0 the window slides up from 50 units below its place over
		// ANIMATION_TIME_1.
		ht_FadeFrom.Add("position", effect.transform.localPosition + new Vector3(0,-50,0));
		ht_FadeFrom.Add("time", ANIMATION_TIME_1);
		iTween.MoveFrom(effect, ht_FadeFrom);
		//--------------------------------------
		effect = go_GatherList.transform.FindChild("Gather_Material_Icon").gameObject;		// icon
		// Reads the row index back from the name: Gather_3 splits into Gather and 3.
		s_IndexName = go_GatherList.name.Split('_')[1];
		ht_MoveTo.Add("delay", ANIMATION_TIME_0);
		ht_MoveTo.Add("islocal", true);															// 로컬 사용
		// The icon flies to (ICON_X, ICON_Y) over ANIMATION_TIME_1, calling ScaleGatherIcon on
		// each update and EndingGather at the end, both with the row index.
		ht_MoveTo.Add("position", new Vector3(ICON_X, ICON_Y, 0));							// 이동 위치
		ht_MoveTo.Add("time", ANIMATION_TIME_1);													// 이동 시간
		ht_MoveTo.Add("onupdate", "ScaleGatherIcon");											// onupdate
		ht_MoveTo.Add("onupdatetarget", obj_Instantiate.gameObject);
		ht_MoveTo.Add("onupdateparams", int.Parse(s_IndexName));
		ht_MoveTo.Add("oncomplete", "EndingGather");											// oncomplete
		ht_MoveTo.Add("oncompletetarget", obj_Instantiate.gameObject);
		ht_MoveTo.Add("oncompleteparams", int.Parse(s_IndexName));							// oncomplete의 params
		iTween.MoveTo(effect, ht_MoveTo);
	}

	// 스케일
	public void scaleGatherIcon(int index)
	{
		GameObject icon = null;
		float base_distance = 0;
		float distance = 0;

		// The scale grows from 1 at the start to 1 + ICON_SCALE halfway and back to 1 at the
		// target. With a start distance of 200 the halfway mark is 100; at a current distance of
		// 150 the term is |(|150 - 100|) - 100| = 50, times 3/100 gives 1.5, so x and y scale are
		// 2.5.
		base_distance = distance_List[index] / 2;																// 이동 중간 거리 산출
		icon = go_Gather.transform.FindChild("Gather_"+index).FindChild("Gather_Material_Icon").gameObject;	// 아이콘 획득
		distance = Vector3.Distance( new Vector3(ICON_X, ICON_Y, 0), icon.transform.localPosition );			// 현재 거리 산출

		icon.transform.localScale = new Vector3(1f, 1f, 1f) +													// 거리에 의해 스케일 생성
								    new Vector3( (ICON_SCALE/base_distance) * Mathf.Abs(Mathf.Abs(distance - base_distance) - base_distance),
												 (ICON_SCALE/base_distance) * Mathf.Abs(Mathf.Abs(distance - base_distance) - base_distance),
												 0 );	
	}

	// 끝
	public void endingGather(int index)
	{		
		GameObject go_List = null;
		Hashtable ht_MoveTo = new Hashtable();

		go_List = go_Gather.transform.FindChild("Gather_"+index).gameObject;
		// After waiting ANIMATION_TIME_1 the whole row drops 50 units over ANIMATION_TIME_0, then
		// iTween sends EndGather with the same index.
		ht_MoveTo.Add("delay",ANIMATION_TIME_1);
		ht_MoveTo.Add("islocal",true);
		ht_MoveTo.Add("y", go_List.transform.localPosition.y -50);
		ht_MoveTo.Add("time", ANIMATION_TIME_0);
		ht_MoveTo.Add("oncomplete", "EndGather");
		ht_MoveTo.Add("oncompletetarget", obj_Instantiate.gameObject);
		ht_MoveTo.Add("oncompleteparams", index);
		iTween.MoveTo(go_List, ht_MoveTo);
	}

	public void endGather(int index)
	{
		GameObject go_List = null;

		// Frees the row for addResource to reuse and returns it, hidden, to the origin, undoing
		// the drop from endingGather.
		work_List[index] = "false";
		distance_List[index] = 0;

		go_List = go_Gather.transform.FindChild("Gather_"+index).gameObject;
		go_List.transform.localPosition = new Vector3( 0, 0, 0 );
		go_List.SetActive(false);
	}

	public void endGatherUI()
	{
	
	}

	public void downGatherUI()
	{
	
	}

	public void upGatherUI()
	{
	
	}

	public void setGatherAlpha(float value)
	{

	}

	//------------------------------------
	// 이펙트 
	//------------------------------------
	// 이펙트 Sprite 설정
	private void settingGatherSprite()
	{
		GameObject go_Object = null;
		tk2dSprite tk2d_Gather = null;
		tk2dTextMesh tk2d_Text = null;
		AssetBundle assetBundle = null;

		//------------------------------------
		// 텍스트
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle( GameManager.SharedGameManager.GetCurrentLanguageValue() + "_MainFont");
		// Only the Gather_ template is changed here; rows already cloned keep what they had. The
		// label font comes from the bundle named by the current language value plus _MainFont.
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Window").FindChild("Gather_Material_Label").gameObject;
		
		tk2d_Text = go_Object.GetComponent<tk2dTextMesh>();
		tk2d_Text.font = ((GameObject)assetBundle.Load("MainFontData")).GetComponent<tk2dFontData>();
		tk2d_Text.maxChars = 30;
		tk2d_Text.SortingOrder = STANDARD_LAYER + 10;
		go_Object.GetComponent<MeshRenderer>().material.shader = Shader.Find( "tk2d/BlendVertexColor" );

		//------------------------------------
		// 스프라이트
		assetBundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("GatherCollection");
		// 아이콘 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Material_Icon").gameObject;
		// removingGatherSprite deletes this sprite with its MeshRenderer and MeshFilter, after
		// which this method can add them again, for example with another language's font.
		go_Object.AddComponent<tk2dSprite>();
		tk2d_Gather = go_Object.GetComponent<tk2dSprite>();
		tk2d_Gather.Collection = ((GameObject)assetBundle.Load("GatherCollection")).GetComponent<tk2dSpriteCollectionData>();
		tk2d_Gather.SetSprite("Icon_Cross");
		tk2d_Gather.SortingOrder = STANDARD_LAYER + 10;
		
		// 바 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Window").gameObject;
		go_Object.AddComponent<tk2dSprite>();
		tk2d_Gather = go_Object.GetComponent<tk2dSprite>();
		tk2d_Gather.Collection = ((GameObject)assetBundle.Load("GatherCollection")).GetComponent<tk2dSpriteCollectionData>();
		tk2d_Gather.SetSprite("Gather_Bar");
		tk2d_Gather.SortingOrder = STANDARD_LAYER;
		
		// 등급 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Window").FindChild("Gather_Material_Grade").gameObject;
		go_Object.AddComponent<tk2dSprite>();
		tk2d_Gather = go_Object.GetComponent<tk2dSprite>();
		tk2d_Gather.Collection = ((GameObject)assetBundle.Load("GatherCollection")).GetComponent<tk2dSpriteCollectionData>();
		tk2d_Gather.SetSprite(		"common-mini" );
		tk2d_Gather.SortingOrder = STANDARD_LAYER + 10;
	}

	// 이펙트 Sprite 설정 중시
	private void removingGatherSprite()
	{
		GameObject go_Object = null;

		// 아이콘 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Material_Icon").gameObject;
		// Removes the sprite and mesh components from the template's icon, window and badge
		// through the DeleteComponent on the GameManager's Mono object; the label's tk2dTextMesh
		// stays.
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshFilter>() );
		

		// 바 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Window").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshFilter>() );
		
		
		// 등급 이미지
		go_Object = go_Gather.transform.FindChild("Gather_").FindChild("Gather_Window").FindChild("Gather_Material_Grade").gameObject;
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<tk2dSprite>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshRenderer>() );
		GameManager.SharedGameManager.GetMono().GetComponent<DeleteComponent>().DeleteObjectComponent( go_Object.GetComponent<MeshFilter>() );
	}
}
