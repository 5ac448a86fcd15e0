/*
 * Builds tile sprites from tile data, places them on per-layer panels, records in per-layer grids
 * the cells each tile covers, and runs the start-of-quest hide, reveal and fade-in effects. The
 * shown subclasses first hand over grids and tile lists through initDrawController or
 * reInitDrawController, then build objects with mahjongDraw or resotreStageMahjong; both placement
 * methods turn grid position and layer into a screen position and sorting order. The fade-in
 * groups objects by layer, fades them one at a time from layer 0 upward and counts completion
 * callbacks until all have reported, then starts the in-game UI. mahjongGameObjectList_ is the
 * shared state that reveal and fade-in walk, so it must be filled before they run.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public abstract class AbstractMahjongDraw : MonoBehaviour,
                                            BSIFObserver
{
	protected const int CON_LAYOUT_GRID_WIDTH = 24;		// 牌並べ左右グリッド数
	protected const int CON_LAYOUT_GRID_HEIGHT = 10;	// 牌並べ上下グリッド数
	protected const int CON_LAYOUT_START_X = 36;		// 牌並べ左マージン
	protected const int CON_LAYOUT_START_Y = 500;		// 牌並べ上マージン
	
	protected const int CON_MAHJONG_WIDTH = 102;		// 牌1枚に対する幅
	protected const int CON_MAHJONG_HEIGHT = 120;		// 牌1枚に対する高さ
	
	/// <summary>
	/// A tile covers 2 by 2 grid cells (80 by 96 units), while its image is wider and taller than
	/// that.
	/// </summary>
	protected const int CON_MAHJONG_G_WIDTH = 40;		// 牌1グリッドの幅
	protected const int CON_MAHJONG_G_HEIGHT = 48;		// 牌1グリッドの高さ
	
	/// <summary>
	/// Each layer up moves a tile 6 units left and 14 units up, so layer 2 moves it 12 left and 28
	/// up.
	/// </summary>
	protected const int CON_LAYER_ADD_HEIGHT = 14;		// 縦方向レイヤー重複最大数
	protected const int CON_LAYER_MiNUS_WIDTH = 6;		// 横方向レイヤー重複最大数
	
	
	/// <summary>
	/// One int[,] per layer, indexed [x, y]; drawing writes a tile's Index into the four cells from
	/// its Pos, and clearGridData sets every cell back to 0.
	/// </summary>
	protected List<int[,]> layoutNewGrid_; 		// 新レイアウトマスクグリッド
	
	/// <summary>
	/// Source tile list read by mahjongDraw; resotreStageMahjong replaces it with a list of the
	/// newly built components.
	/// </summary>
	protected List<AdvanceMahjongClass> mahjongCarrier_;    // 牌配置情報クラス群
	/// <summary>
	/// Plain tile data used only by resotreStageMahjong; in the shown code it is set only by the
	/// subclasses' reInitDrawController.
	/// </summary>
	protected List<AdvanceMahjongDataClass> mahjongDataCarrier_;
	protected AbstractStageController stageController_;
	
	public List<AdvanceMahjongClass> MahjongCarrier
	{
		get { return mahjongCarrier_; }
	}
	
	protected List<GameObject> mahjongGameObjectList_;
	public List<GameObject> MahjongGameObjectList
	{
		get { return mahjongGameObjectList_; }
	}
	/// <summary>
	/// Default does nothing; each subclass decides how tiles are built.
	/// </summary>
	public virtual void mahjongDraw()
	{
		
	}
	public virtual void mahjongListDraw(AbstractMahjongListController mahjongList)
	{
		
	}
	
	public virtual void dataUpdate(AbstractStageDataController dataController)
	{ 
		
	}
	
	public virtual void reInitDrawController(List<int[,]> data,
	                                         List<AdvanceMahjongDataClass> mahjongCarrier )
	{
	}
	
	/// <summary>
	/// Zeroes cells in place, keeping the same arrays, so anyone holding these grids sees the
	/// cleared values; a null grid list is skipped.
	/// </summary>
	public virtual void clearGridData()
	{
		if(layoutNewGrid_ != null)
		{
			foreach(int[,] grid in layoutNewGrid_ )
			{
				for(int i = 0; i < grid.GetLength(0); i++)
				{
					for(int j = 0; j < grid.GetLength(1); j++)
					{
						grid[i,j] = 0;
					}
				}
			}
		}
	}
	/// <summary>
	/// Stores the caller's lists by reference. This base version does not create
	/// mahjongGameObjectList_, so mahjongDraw overrides and reveal code need it created elsewhere.
	/// </summary>
	public virtual void initDrawController(List<int[,]> data,
	                                       List<AdvanceMahjongClass> mahjongCarrier )
	{
		// 牌情報クラスを保存
		mahjongCarrier_ = mahjongCarrier;
		
		layoutNewGrid_ = null;
		// レイアウト情報を保存
		layoutNewGrid_ = data;
	}
	
	
	
	/****************************************************
	 * ゲーム開始演出(牌画像非表示)
	 ****************************************************/
	public virtual void questStartEffectMahjongScreening(GameObject go)
	{
		//'牌見えない'画像に換える
		tk2dBaseSprite go_sprite = go.GetComponent<tk2dBaseSprite>();
		// Swaps the tile face for the blank sprite; questStartEffectMahjongScreeningRemove later
		// restores the face from the stored Name.
		go_sprite.SetSprite("Block-empty");
	}
	
	/****************************************************
	 * ゲーム開始演出
	 * ゲーム開始演出完了画面（スクリーンクリアー用コルーチン）
	 * @param なし
	 * @return なし
	 * 
	 ****************************************************/
	public virtual IEnumerator questStartEffectMahjongScreeningRemoveController()
	{
		// Waits 1.2 seconds before telling GameManager to start the in-game UI.
		yield return new WaitForSeconds(1.2f);
		
		// ゲーム進行開始をここで指示
		GameManager.SharedGameManager.StartInGameUI();
		yield return null;
	}
	
	/// <summary>
	/// One-shot reveal: the first call sets the flag and starts the coroutine, and later calls
	/// return at once; nothing in this class clears the flag, and forceViewMahjongImage skips this
	/// check.
	/// </summary>
	public void viewMahjongImage()
	{
		if(!isUseViewMahjongImage)
		{
			isUseViewMahjongImage = true;
		}
		else
		{
			return;
		}
		
		StartCoroutine(questStartEffectMahjongScreeningRemove());
	}
	
	/// <summary>
	/// Fade-in completion counter: the total is set when the fade starts and each tween callback
	/// adds one to the current count.
	/// </summary>
	private int targetMahjongCount_;
	private int currentTargetMahjongCount_;
	private bool isUseViewMahjongImage;
	
	public void forceViewMahjongImage()
	{
		StartCoroutine(questStartEffectMahjongScreeningRemove());
	}
	/// <summary>
	/// Sets each object's sprite to the name held in its AdvanceMahjongClass data, which the draw
	/// methods store with the prefix already added; every swap happens before the single yield, so
	/// all faces change in the same frame.
	/// </summary>
	public virtual IEnumerator questStartEffectMahjongScreeningRemove()
	{
		for(int i = 0; i < mahjongGameObjectList_.Count; i++)
		{
			GameObject go = mahjongGameObjectList_[i];
			AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
			string name = mahjong.MahjongData.Name;
			
			tk2dBaseSprite spr = go.GetComponent<tk2dBaseSprite>();
			spr.SetSprite(name);
		}
		
		yield return null;
	}
	
	
	/// <summary>
	/// Keeps the colour but sets alpha to 0, ready for the fade-in tween that raises it to 1.
	/// </summary>
	public virtual void questStartMahjongFadeOut(GameObject go)
	{
		tk2dSprite sprite = go.GetComponent<tk2dSprite>();
		Color clear_color = sprite.color;
		Color fadeclearColor = new Color(clear_color.r, clear_color.g, clear_color.b, 0.0f);
		sprite.color = fadeclearColor;
	}
	
	/// <summary>
	/// Keeps the stage controller and fades in every object built by the last draw.
	/// </summary>
	public virtual void questStartMahjongFadeInController(AbstractStageController stage)
	{
		stageController_ = stage;
		questStartMahjongFadeIn(mahjongGameObjectList_);
	}
	/// <summary>
	/// Makes 11 buckets, so every Layeridx must be from 0 to 10; the index picks the bucket
	/// directly.
	/// </summary>
	public virtual void questStartMahjongFadeIn(List<GameObject> goList)
	{
		int layerMax = 0;
		List<List<GameObject>> layerMahjongList = new List<List<GameObject>>();
		// ひとつの牌レイヤーアニメーションコントローラーを生成（コンテナ）
		for(int i = 0; i < 11; i++)
		{
			List<GameObject> list = new List<GameObject>();
			layerMahjongList.Add(list);
			
		}
		
		// レイヤーを入れる
		foreach( GameObject go in goList )
		{
			AdvanceMahjongClass mahjong = go.GetComponent<AdvanceMahjongClass>();
			int layeridx = mahjong.MahjongData.Layeridx;
			if(layeridx >= layerMax)
			{
				layerMax = layeridx;
			}
			layerMahjongList[layeridx].Add(go);
		}
		
		// 牌アニメーション数の取得
		targetMahjongCount_ = goList.Count;
		currentTargetMahjongCount_ = 0;
		GameManager.SharedGameManager.GlobalInGameBool = false;
		// リストから演出開始
		StartCoroutine(fadeInAnimationController(layerMahjongList));
	}
	
	/// <summary>
	/// Awaits each object's fade before starting the next, walking buckets in index order, so layer
	/// 0 appears first and higher layers after it. Each fade waits 0.01 s and then a frame, so 144
	/// tiles take at least 1.44 s in all.
	/// </summary>
	public virtual IEnumerator fadeInAnimationController(List<List<GameObject>> layerMahjong)
	{
		for(int i = 0; i < layerMahjong.Count; i++)
		{
			List<GameObject> animeList = layerMahjong[i];
			foreach( GameObject go in animeList )
			{
				yield return StartCoroutine(questStartMahjongFadeInAnimation(go));
			}
		}
		yield return null;
	}
	
	/****************************************************
	 * questStartMahjongFadeInAnimation
	 * 牌のアルファを0 -> 1に推移させる（ゲーム開始時）
	 * @param go 牌のゲームオブジェクト
	 ****************************************************/
	public virtual IEnumerator questStartMahjongFadeInAnimation(GameObject go)
	{
		// Tweens the tile's tk2d alpha to 1 over 0.01 s; the completion message goes to this
		// controller's gameObject, not to the tile.
		Hashtable fadeToHash = new Hashtable();
		fadeToHash.Add("tk2dalpha", 1.0f);
		fadeToHash.Add("time", 0.01f);
		fadeToHash.Add("oncomplete", "questStartMahjongFadeInAnimationOnComplete");
		fadeToHash.Add("oncompletetarget", gameObject);
		iTween.tk2dColorTo(go.gameObject, fadeToHash);
		yield return new WaitForSeconds(0.01f);
		yield return null;
	}
	/// <summary>
	/// Runs once per finished tween; on the last one it starts the in-game UI and lowers the
	/// frame-rate target to 30 if it was higher.
	/// </summary>
	public virtual void questStartMahjongFadeInAnimationOnComplete()
	{
		currentTargetMahjongCount_++;
		if(targetMahjongCount_ == currentTargetMahjongCount_)
		{
			GameManager.SharedGameManager.StartInGameUI();
			if(Application.targetFrameRate > 30)
				Application.targetFrameRate = 30;
		}
	}
	
	
	/****************************************************
	 * 牌画像配置演出を配置する
	 * @param mahjong 牌情報クラス
	 * @return 生成した牌ゲームオブジェクト
	 ****************************************************/
	public virtual GameObject prefabsOrderSetting(AdvanceMahjongClass mahjong, bool isTransform)
	{
		// 牌配置情報の取得
		int mahjong_layer_idx = mahjong.MahjongData.Layeridx;
		// Example: Pos (2,3) on layer 1 gives offsets 6 and 14, x = 36 + 80 - 6 = 110 and y = 500
		// - 144 + 14 - 120 = 250.
		BSPoint point = mahjong.MahjongData.Pos;
		
		int offset_width = CON_LAYER_MiNUS_WIDTH * mahjong_layer_idx;					// 左右レイヤー分の加算値を算出
		int offset_height = CON_LAYER_ADD_HEIGHT * mahjong_layer_idx;					// 上レイヤー分の加算値を算出
		
		// 牌の座標系を求める
		float base_x = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - offset_width;
		float base_y = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + offset_height;
		
		base_y -= CON_MAHJONG_HEIGHT;
		
		// レイヤーとボードの変更に伴い配置情報は iPhone 赤5本麻雀の様にしています。
		int sorting_order = (point.x + point.y) + (((mahjong_layer_idx) * CON_MAHJONG_HEIGHT) + 9);
		int suffix_depth = (point.x + point.y) + (((mahjong_layer_idx) * CON_MAHJONG_HEIGHT) + CON_LAYOUT_GRID_HEIGHT);
		
		sorting_order = sorting_order - 20000;
		suffix_depth = suffix_depth - 20000;
		// レイヤー情報に新しく牌のプレハブを作る
		string parentPanelName = "A" + mahjong_layer_idx + "-MahjongLayer_" + mahjong_layer_idx;
		
		// A panel named "A<layer>-MahjongLayer_<layer>" must exist for every layer used;
		// GameObject.Find returns null otherwise and GetComponent then throws.
		UIPanel panel = GameObject.Find(parentPanelName).GetComponent<UIPanel>();
		
		// Tile taps are sent as OnClickMahjong messages to this scene object through the
		// tk2dButton.
		GameObject go_go = GameObject.Find("go_GameObject");
		
		GameObject go_prefabs; // 牌画像プレハブ
		
		// The asset bundle must already be loaded by AssetBundleManager; its main asset is the
		// tile prefab that gets instantiated.
		AssetBundle bundle_obj = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
		
		go_prefabs = (GameObject)Instantiate(bundle_obj.mainAsset);
		
		tk2dBaseSprite mahjongSprite = go_prefabs.GetComponent<tk2dBaseSprite>();
		mahjongSprite.SortingOrder = sorting_order;
		
		// 牌のボタン取得と変数代入
		tk2dButton go_prefabsButton = go_prefabs.GetComponent<tk2dButton>();
		go_prefabsButton.targetObject = go_go;
		go_prefabsButton.messageName = "OnClickMahjong";
		
		// When isTransform is false the new object stays unparented at the prefab's own position
		// and scale. Otherwise z is minus the layer index.
		if(isTransform)
		{
			go_prefabs.transform.parent = panel.transform;
			// 牌の位置調整
			go_prefabs.transform.localPosition = new Vector3(base_x, base_y, mahjong_layer_idx * -1);
			go_prefabs.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
		return go_prefabs;
	}

	/// <summary>
	/// Finds tiles by tag; false only deactivates them, and since FindGameObjectsWithTag returns
	/// only active objects, hidden tiles are not found again. Destroy takes effect at the end of
	/// the frame.
	/// </summary>
	public virtual void clearMahjongDisplay(bool isDestroy)
	{
		GameObject[] mj_clear_object_list = GameObject.FindGameObjectsWithTag("MahjongPrefabsTag");
		
		foreach(GameObject go_mj_clear_obj in mj_clear_object_list)
		{
			if(isDestroy)
			{
				Destroy(go_mj_clear_obj);
			}
			else
			{
				go_mj_clear_obj.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Same position and sorting math as prefabsOrderSetting, but read from a plain data object
	/// instead of a component.
	/// </summary>
	public virtual GameObject prefabsOrderSettingByData(AdvanceMahjongDataClass mahjong, bool isTransform)
	{
		// 牌配置情報の取得
		int mahjong_layer_idx = mahjong.Layeridx;
		BSPoint point = mahjong.Pos;
		
		int offset_width = CON_LAYER_MiNUS_WIDTH * mahjong_layer_idx;					// 左右レイヤー分の加算値を算出
		int offset_height = CON_LAYER_ADD_HEIGHT * mahjong_layer_idx;					// 上レイヤー分の加算値を算出
		
		// 牌の座標系を求める
		float base_x = CON_LAYOUT_START_X + (CON_MAHJONG_G_WIDTH * point.x) - offset_width;
		float base_y = CON_LAYOUT_START_Y - (CON_MAHJONG_G_HEIGHT * point.y) + offset_height;
		
		base_y -= CON_MAHJONG_HEIGHT;
		
		// レイヤーとボードの変更に伴い配置情報は iPhone 赤5本麻雀の様にしています。
		int sorting_order = (point.x + point.y) + (((mahjong_layer_idx) * CON_MAHJONG_HEIGHT) + 9);
		int suffix_depth = (point.x + point.y) + (((mahjong_layer_idx) * CON_MAHJONG_HEIGHT) + CON_LAYOUT_GRID_HEIGHT);
		
		sorting_order = sorting_order - 20000;
		suffix_depth = suffix_depth - 20000;
		// レイヤー情報に新しく牌のプレハブを作る
		string parentPanelName = "A" + mahjong_layer_idx + "-MahjongLayer_" + mahjong_layer_idx;
		
		UIPanel panel = GameObject.Find(parentPanelName).GetComponent<UIPanel>();
		
		GameObject go_go = GameObject.Find("go_GameObject");
		
		GameObject go_prefabs; // 牌画像プレハブ
		
		AssetBundle bundle_obj = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_SC_NewShadowMahjongPrefab_B");
		
		go_prefabs = (GameObject)Instantiate(bundle_obj.mainAsset);
		
		tk2dBaseSprite mahjongSprite = go_prefabs.GetComponent<tk2dBaseSprite>();
		mahjongSprite.SortingOrder = sorting_order;
		
		// 牌のボタン取得と変数代入
		tk2dButton go_prefabsButton = go_prefabs.GetComponent<tk2dButton>();
		go_prefabsButton.targetObject = go_go;
		go_prefabsButton.messageName = "OnClickMahjong";
		
		if(isTransform)
		{
			go_prefabs.transform.parent = panel.transform;
			// 牌の位置調整
			go_prefabs.transform.localPosition = new Vector3(base_x, base_y, mahjong_layer_idx * -1);
			go_prefabs.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		}
		
		return go_prefabs;
	}
	
	/// <summary>
	/// Rebuilds tiles from mahjongDataCarrier_; it needs reInitDrawController first, which sets
	/// that list, creates mahjongGameObjectList_ and zeroes the grids. Objects are named in list
	/// order starting at 1.
	/// </summary>
	public void resotreStageMahjong()
	{
		mahjongCarrier_ = new List<AdvanceMahjongClass>();
		int mahjong_idx = 1;
		foreach( AdvanceMahjongDataClass mahjongData in mahjongDataCarrier_ )
		{
			GameObject mahjongObj = prefabsOrderSettingByData(mahjongData, true);
			
			mahjongObj.name = "CreateMahjongDrawData " + mahjong_idx++;
			AdvanceMahjongClass mahjongClass = mahjongObj.GetComponent<AdvanceMahjongClass>();
			
			if(mahjongClass.MahjongData == null)
				mahjongClass.MahjongData = new AdvanceMahjongDataClass();
	
			mahjongClass.MahjongData.Index = mahjongData.Index;
			mahjongClass.MahjongData.Name = "BS_ZALVANO_" + mahjongData.Name;
			mahjongClass.MahjongData.Pos = mahjongData.Pos;
			mahjongClass.MahjongData.UniqueIndex = mahjongData.UniqueIndex;
			mahjongClass.MahjongData.Layeridx = mahjongData.Layeridx;
	
			tk2dBaseSprite sprite = mahjongObj.GetComponent<tk2dBaseSprite>();
			// Saved names carry no prefix, so it is added to the stored Name above, which then
			// holds the full sprite name.
			sprite.SetSprite(mahjongClass.MahjongData.Name);
	
			BSPoint mahjongPoint = mahjongData.Pos;
			// Example: Pos (4,2) with Index 7 writes 7 into [4,2], [5,2], [4,3] and [5,3], so each
			// layer grid must be at least x + 2 by y + 2.
			int[,] mahjongLayer = layoutNewGrid_[mahjongClass.MahjongData.Layeridx];
			mahjongLayer[mahjongPoint.x, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
			mahjongLayer[mahjongPoint.x + 1, mahjongPoint.y + 1] = mahjongClass.MahjongData.Index;
	
			mahjongClass.ParentObject = mahjongObj;
	
			mahjongCarrier_.Add(mahjongClass);
			mahjongGameObjectList_.Add(mahjongObj);
		}
	}
}
