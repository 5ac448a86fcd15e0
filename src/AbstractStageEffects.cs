/*
 * Draws the break and selection effects for mahjong tiles and reports when a break starts and ends
 * to registered observers. A pair break goes mahjongDestroyEffect → firstParticleBlasting and
 * secondParticleBlasting → gameObjectHide. A single break goes singleMahjongDestroyEffect →
 * singleParticleBlasting → singleGameObjectHide. Each path calls changeDestroyFlag(true) when it
 * starts and changeDestroyFlag(false) when the tiles are hidden, and only a change of
 * isDestroyMahjong reaches the observers. The pair path needs StageController to be set and
 * initStageEffectData to have stored the weapon. Particles are parented under the scene object
 * named B-MahjongLayer_1 and destroyed 2.5 seconds after they spawn.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using ParticlePlayground;
using Spine;

/// <summary>
/// Abstract stage effects.
/// 空白を基本としたステージのエフェクト用クラス.
/// 
/// 割れたガラスのパーティクルやガラスが割れた音などを扱う.
/// </summary>
public class AbstractStageEffects : MonoBehaviour, BSIFStageEffectSubject {

	#region [private Member]
	/// <summary>
	/// The stage controller.
	/// ステージコントローラ.
	/// </summary>
	protected AbstractStageController stageController_;
	#endregion
	
	#region [public & protected Member]

	/// <summary>
	/// The current index of the weapon.
	/// 現在選択している装備No.
	/// </summary>
	protected int currentWeaponIndex_;

	/// <summary>
	/// The is destroy mahjong.
	/// 2つのマージャンが壊れてるか判定用フラグ.
	/// true = 破壊中.
	/// false = 非破壊.
	/// </summary>
	public bool isDestroyMahjong;

	/// <summary>
	/// The is select effect remove.
	/// 選択画面のエフェクト用Spriteを消したかどうかのフラグ.
	/// true = 消した.
	/// false = まだ消してない.
	/// </summary>
	protected bool isSelectEffectRemove_;

	/// <summary>
	/// The current select effect count.
	/// 現在の残ってる選択エフェクトの数.
	/// </summary>
	protected int currentSelectEffectCount_;

	/// <summary>
	/// The particle blasting life time.
	/// マージャン破壊エフェクトの延長時間用変数.
	/// デフォルトの数値は2f.
	/// スキル使用予告演出が入った時に起こるエフェクト遅延防ぐ為に使う.
	/// </summary>
	protected float particleBlastingLifeTime_ = 2f;

	/// <summary>
	/// The observer list.
	/// オブザーバーのリスト.
	/// 外部のクラス（ビューなど）がオブザーバーとして登録される.
	/// </summary>
	protected List<BSIFStageEffectObserver> observerList_ = new List<BSIFStageEffectObserver>();

	#endregion

	#region [virtual function]
	
	/// <summary>
	/// { observable }
	/// </summary>
	public virtual event DelegateDestroyMahjongBossEffect DestroyMahjongBossEffectEvent;

	#endregion
	
	
	/// <summary>
	/// secondParticleBlasting passes both tiles to this controller through layoutWork, so it must
	/// be assigned before any pair break runs.
	/// </summary>
	public AbstractStageController StageController {
		get {
			return this.stageController_;
		}
		
		set {
			this.stageController_ = value;
		}
	}

	/// <summary>
	/// Read-only from outside. Subclasses change the protected field to lengthen the line and
	/// sphere particle lifetimes that the blasting coroutines set.
	/// </summary>
	public float ParticleBlastingLifeTime {
		get {
			return this.particleBlastingLifeTime_;
		}
	}

	#region [Observable]
	
	/// <summary>
	/// オブザーバーを登録.
	/// </summary>
	public virtual void effectSubjectRegisterObserver(BSIFStageEffectObserver o) {
		// Rebuilds the list if a subclass has cleared it to null, so registration never throws on
		// a missing list.
		if(this.observerList_ == null) {
			this.observerList_ = new List<BSIFStageEffectObserver>();
		}
		
		// Duplicates are not checked, so an observer registered twice is notified twice per
		// change.
		this.observerList_.Add(o);
	}

	/// <summary>
	/// オブザーバーを削除.
	/// </summary>
	public virtual void effectSubjectRemoveObserver(BSIFStageEffectObserver o) {
		// Only the first matching entry is removed; an observer that is not in the list leaves it
		// unchanged.
		int i = this.observerList_.IndexOf(o);
		
		if(i >= 0) {
			this.observerList_.RemoveAt(i);
		}
	}

	/// <summary>
	/// 状態が変わったことを外部通知.
	/// </summary>
	public virtual void effectSubjectNotifyObservers() {
	}

	/// <summary>
	/// マージャンの破壊フラグを通知.
	/// 
	/// Observable通知用メソッド.
	/// </summary>
	public virtual void notifyObserversDestroyMahjongFlag() {
		// Each observer receives the current value of isDestroyMahjong, in the order the observers
		// were registered.
		for(int i = 0; i < this.observerList_.Count; ++i) {
			BSIFStageEffectObserver observer = this.observerList_[i];
			observer.destroyMahjongFlag(this.isDestroyMahjong);
		}

	}
	
	/// <summary>
	/// マージャンの破壊フラグを切り替え
	/// もし切り替えたら、
	/// マージャンの破壊フラグを通知を行う。
	/// </summary>
	public virtual void changeDestroyFlag(bool isFlag) {
		// Notifies only on a real change, so calling changeDestroyFlag(true) twice in a row sends
		// a single notification.
		if(this.isDestroyMahjong != isFlag) {
			this.isDestroyMahjong = isFlag;
			notifyObserversDestroyMahjongFlag();
		}
	}

	#endregion

	#region [装備エフェクト初期化関連]

	/// <summary>
	/// Inits the stage effect data.
	/// エフェクト初期化データ関数.
	/// 装備を引数に入れて、保持しておく.
	/// サウンド管理目的でやってるんだが、何とかならなかったかなぁ・・・
	/// </summary>
	/// <param name="weapon">装備ID.</param>
	public virtual void initStageEffectData(int weapon) {
		// Stored here and read later by mahjongDestroyEffect to choose the monster break sound. It
		// stays 0 until this method is called.
		currentWeaponIndex_ = weapon;
	}

	/// <summary>
	/// 装備のサウンドIndexを返す.
	/// </summary>
	/// <returns>The weapon effect sound index.</returns>
	/// <param name="index">装備Index.</param>
	public virtual int findWeaponEffectSoundIndex(int index) {
		// Any property not listed below returns 0.
		int findIndex = 0;

		switch (index) {
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_KOGANEARMER:
				findIndex = 3;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_HAGANEARMER:
				findIndex = 5;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_TETUARMER:
				findIndex = 7;
				break;
			// Two different properties share sound index 7.
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_HAGANECAP:
				findIndex = 7;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_BLACKLIGHTKNIGHT:
				findIndex = 8;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_CROWNARMER:
				findIndex = 9;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_NERFARMER:
				findIndex = 11;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_STORMBRINGER:
				findIndex = 13;
				break;
			case (int)ItemProperty.ITEM_PROPERTY_TYPE.ITEM_PROPERTY_RAGING:
				findIndex = 15;
				break;
		}
		return findIndex;
	}
	#endregion


	#region [マージャン選択演出関連]

	/// <summary>
	/// The is select effect remove.
	/// マージャン選択演出でインスタンスしたエフェクトが全部消してるかどうかのフラグ.
	/// 
	/// 理由:
	/// マージャン選択演出を出来るだけ速く消す為に、
	/// わざわkoinegoInitStart()で初期化してから,
	/// アイテム使用関連のマージャン消し演出を始まらないと、
	/// 残ったエフェクトが邪魔して綺麗なアイテム使用演出にならない為.
	/// </summary>
	public bool IsSelectEffectRemove {
		get {
			return this.isSelectEffectRemove_;
		}

		set {
			this.isSelectEffectRemove_ = value;
		}
	}


	/// <summary>
	/// Settings the selete sprite to mahjong.
	/// マージャン選択時のカーソル係エフェクトを設定.
	/// </summary>
	/// <param name="go">Go.</param>
	public virtual void settingSeleteSpriteToMahjong(GameObject go) {
		
		tk2dBaseSprite mspt = go.GetComponent<tk2dBaseSprite>();
		float xf = mspt.transform.localPosition.x;
		float yf = mspt.transform.localPosition.y;

		int mahjongIndex = mspt.SortingOrder;

		// Every call instantiates a new copy of the bundle's main asset. Earlier copies stay until
		// removeAllSeleteSprite destroys them by tag.
		AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_MahjongSelectAnimationPrefs_A");

		GameObject ins = (GameObject)Instantiate(prefab.mainAsset);

		GameObject layer = GameObject.Find("B-MahjongLayer_1");

		string mahjongName = BSObject.makeMahjongPosBaseName(go);
		
		// When makeMahjongPosBaseName returns null, the instance keeps the default name that
		// Instantiate gave it.
		if(mahjongName != null) {
			ins.name = mahjongName;
		}
		
		// The parent is set before localPosition so the offset is applied in the layer's space.
		// Example: a tile at local (100, 200) puts the cursor at (136, 270, 0).
		ins.transform.parent = layer.transform;
		ins.transform.localPosition = new Vector3((go.transform.localPosition.x + 36f), (go.transform.localPosition.y + 70f),0);
		ins.transform.localScale    = new Vector3(1f, 1f, 1f);

	}

	/// <summary>
	/// Removes all selete sprite.
	/// マージャン選択画面で設置したエフェクトを全部消去する.
	/// </summary>
	public virtual void removeAllSeleteSprite() {
		
		// FindGameObjectsWithTag returns only active objects, and Destroy takes effect at the end
		// of the frame. Cursors on every tile are removed, not just one.
		GameObject[] tagsprites = GameObject.FindGameObjectsWithTag("SelectAnimationSprTag");
		
		for(int i = 0; i < tagsprites.Length; ++i) {
			GameObject go = tagsprites[i];
			Destroy(go);
		}
	}
	#endregion



	#region [マージャン関連 その1 エフェクト関数]

	/// <summary>
	/// Shakes the mahjong sprite.
	/// マージャンSpriteを震えさせる.
	/// </summary>
	/// <param name="mahjong">Mahjong.</param>
	public virtual void shakeMahjongSprite(GameObject mahjong) {
		// Shakes in world space (islocal false) along x by 0.03 for 0.5 seconds.
		Hashtable ht = new Hashtable();
		ht.Add("islocal",false);
		ht.Add("x",0.03f);
		ht.Add("time",0.5f);
		iTween.ShakePosition(mahjong,ht);
	}
	
	/// <summary>
	/// Shakes the mahjong layer controller.
	/// 全てのMahjongLayerを震えさせる.
	/// </summary>
	public virtual void shakeMahjongLayerController() {
		// Shakes every active object tagged MahjongLayerTag, each with its own iTween.
		GameObject[] mahjonglayers = GameObject.FindGameObjectsWithTag("MahjongLayerTag");
		for(int i = 0; i < mahjonglayers.Length; ++i) {
			this.shakeMahjongLayer(mahjonglayers[i]);
		}
	}
	
	/// <summary>
	/// Shakes the mahjong layer.
	/// マージャンの乗るレイヤーを震えさせる.
	/// </summary>
	/// <param name="layer">Layer.</param>
	public virtual void shakeMahjongLayer(GameObject layer) {
		
		// Same amplitude as shakeMahjongSprite but lasts 2.0 seconds.
		Hashtable ht = new Hashtable();
		ht.Add("islocal",false);
		ht.Add("x",0.03f);
		ht.Add("time",2.0f);
		iTween.ShakePosition(layer,ht);
	}

	/// <summary>
	/// particleTargetObject
	/// エフェクトの目標となるオブジェクトを返す関数
	/// </summary>
	/// <returns>ターゲットゲームオブジェクト</returns>
	/// <param name="ma">マージャンクラス</param>
	public GameObject particleTargetObject(AdvanceMahjongClass ma) {
		
		string findName = string.Empty;

		// Non-monster tiles aim at Gravity_No_2 and monster tiles at Gravity_No_1.
		if(ma.MahjongData.IsMonsterMahjong == false) {
			findName = "Gravity_No_2";
		}
		else {
			findName = "Gravity_No_1";
		}

		// GameObject.Find returns null when no active object has that name.
		GameObject findGo = GameObject.Find(findName);
		return findGo;
	}

	#endregion

	#region [マージャン関連 その2 エフェクト関数]

	/// <summary>
	/// マージャン１のパーティクルエフェクト
	/// </summary>
	public IEnumerator firstParticleBlasting(GameObject go) {
		
		// Spawns four particle presets at the tile and points the line and sphere systems at the
		// target from particleTargetObject. Unlike the other two blasting coroutines, it does not
		// hide the tile.
		if(go != null) {
			
			AdvanceMahjongClass ma = go.GetComponent<AdvanceMahjongClass>();
			
			// 目標オブジェクトを探す
			GameObject target = this.particleTargetObject(ma);

			// エフェクト用変数
			string lineName       = string.Empty;
			string shpereName     = string.Empty;

			// Monster tiles use the Monster presets and all other tiles use the Item presets.
			if(ma.MahjongData.IsMonsterMahjong == true) {
				lineName          = "BreakMonsterMahjongParticle_Line_A";
				shpereName        = "BreakMonsterMahjongParticle_Sphere_A";
			}
			else {
				lineName          = "BreakItemMahjongParticle_Line_A";
				shpereName        = "BreakItemMahjongParticle_Sphere_A";
			}
			
			PlaygroundParticlesC particleLine   = PlaygroundC.InstantiatePreset(lineName);
			PlaygroundParticlesC particleShpere = PlaygroundC.InstantiatePreset(shpereName);

			// エフェクト用変数
			PlaygroundParticlesC starA          = PlaygroundC.InstantiatePreset("TestToonStar_A");
			PlaygroundParticlesC starB          = PlaygroundC.InstantiatePreset("TestToonStar_B");
			
			
			GameObject shpereStart     = GameObject.Find("B-MahjongLayer_1");
			
			particleLine.particleSystemTransform.parent   = shpereStart.transform;
			// Every system gets the same offset from the tile. Example: a tile at (100, 200) puts
			// the particles at (141, 249, 0) in the layer's space.
			particleLine.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			particleShpere.particleSystemTransform.parent = shpereStart.transform;
			particleShpere.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			
			
			starA.particleSystemTransform.parent   = shpereStart.transform;
			starA.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			starB.particleSystemTransform.parent = shpereStart.transform;
			starB.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			
			// ターゲットのセッティング
			ManipulatorObjectC manipulatorShpere = particleShpere.manipulators[0];
			// Only manipulator 0 of each preset is bound to the target transform; the star presets
			// get no target.
			manipulatorShpere.transform.transform = target.transform;
			
			// With the default of 2 seconds, these particles expire 0.5 seconds before the 2.5
			// second wait ends. Any value above 2.5 would be cut short by the Destroy calls.
			particleShpere.lifetime = this.particleBlastingLifeTime_;
			
			ManipulatorObjectC manipulatorLine = particleLine.manipulators[0];
			manipulatorLine.transform.transform = target.transform;
			
			particleLine.lifetime = this.particleBlastingLifeTime_;


			// エフェクトの大部分が終わる時間を待つ
			yield return new WaitForSeconds(2.5f);

			// ゲームオブジェクトを消して初期化
			PlaygroundParticlesC.Destroy(particleLine);
			PlaygroundParticlesC.Destroy(particleShpere);
			PlaygroundParticlesC.Destroy(starA);
			PlaygroundParticlesC.Destroy(starB);
			
		}
		else {
			// A null tile is only logged, and no flag change or notification happens.
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}

		yield return null;
	}

	/// <summary>
	/// マージャン２のパーティクルエフェクト
	/// </summary>
	public IEnumerator secondParticleBlasting(GameObject one, GameObject two) {
		// Particles, target and presets all come from tile two. Tile one is used only for
		// layoutWork and hiding.
		if(one != null && two != null) {
			
			AdvanceMahjongClass ma     = two.GetComponent<AdvanceMahjongClass>();

			GameObject target = this.particleTargetObject(ma);
			
			GameObject shpereStart = GameObject.Find("B-MahjongLayer_1");
			
			// エフェクト用変数
			string lineName              = string.Empty;
			string shpereName            = string.Empty;

			if(ma.MahjongData.IsMonsterMahjong == true) {
				lineName                 = "BreakMonsterMahjongParticle_Line_A";
				shpereName               = "BreakMonsterMahjongParticle_Sphere_A";
			}
			else {
				lineName                 = "BreakItemMahjongParticle_Line_A";
				shpereName               = "BreakItemMahjongParticle_Sphere_A";
			}
			
			PlaygroundParticlesC particleLine   = PlaygroundC.InstantiatePreset(lineName);
			
			PlaygroundParticlesC particleShpere = PlaygroundC.InstantiatePreset(shpereName);
			
			// エフェクト用変数
			PlaygroundParticlesC starA          = PlaygroundC.InstantiatePreset("TestToonStar_A");
			PlaygroundParticlesC starB          = PlaygroundC.InstantiatePreset("TestToonStar_B");
			
			particleLine.particleSystemTransform.parent   = shpereStart.transform;
			// Placed at tile two with the same +41, +49 offset.
			particleLine.particleSystemTransform.localPosition = new Vector3((two.transform.localPosition.x + 41), (two.transform.localPosition.y + 49f),0.0f);
			
			particleShpere.particleSystemTransform.parent = shpereStart.transform;
			particleShpere.particleSystemTransform.localPosition = new Vector3((two.transform.localPosition.x + 41), (two.transform.localPosition.y + 49f),0.0f);
			
			starA.particleSystemTransform.parent   = shpereStart.transform;
			starA.particleSystemTransform.localPosition = new Vector3((two.transform.localPosition.x + 41), (two.transform.localPosition.y + 49f),0.0f);
			
			starB.particleSystemTransform.parent = shpereStart.transform;
			starB.particleSystemTransform.localPosition = new Vector3((two.transform.localPosition.x + 41), (two.transform.localPosition.y + 49f),0.0f);
			
			// ターゲットのセッティング
			ManipulatorObjectC manipulatorShpere = particleShpere.manipulators[0];
			manipulatorShpere.transform.transform = target.transform;
			
			particleShpere.lifetime = this.particleBlastingLifeTime_;
			
			ManipulatorObjectC manipulatorLine = particleLine.manipulators[0];
			manipulatorLine.transform.transform = target.transform;
			
			particleLine.lifetime = this.particleBlastingLifeTime_;
			
			
			if(one == null || two == null) {
				yield return null;
			}
			
			// ゲームオブジェクトの管理を、
			// ビュオーから、ステージコントローラーに移す
			AdvanceMahjongClass one_ma = one.GetComponent<AdvanceMahjongClass>();
			AdvanceMahjongClass two_ma = two.GetComponent<AdvanceMahjongClass>();
			
			stageController_.layoutWork(one_ma,two_ma);

			// StartCoroutine runs gameObjectHide straight away up to its first yield, so the tiles
			// disappear now, not after the 2.5 second wait.
			this.StartCoroutine(this.gameObjectHide(one,two));

			// エフェクトの大部分が終わる時間を待つ
			yield return new WaitForSeconds(2.5f);

			// ゲームオブジェクトを消して初期化
			PlaygroundParticlesC.Destroy(particleLine);
			PlaygroundParticlesC.Destroy(particleShpere);
			PlaygroundParticlesC.Destroy(starA);
			PlaygroundParticlesC.Destroy(starB);

		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}

		yield return null;
	}


	/// <summary>
	/// マージャンの削除タイミング.
	/// </summary>
	public IEnumerator gameObjectHide(GameObject one,GameObject two) {
		

		// Both tiles are required; if either is missing, nothing is hidden and the flag stays
		// true.
		if(one != null && two != null) {
			one.SetActive(false);
			two.SetActive(false);
			
			// Clears every selection cursor, then lowers the flag, which notifies observers that
			// the break has ended.
			this.removeAllSeleteSprite();
			this.changeDestroyFlag(false);
		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}
		
		yield return null;
	}

	/// <summary>
	/// Single-tile version of the blasting. It also hides the tile itself through
	/// singleGameObjectHide instead of going through the stage controller.
	/// </summary>
	public virtual IEnumerator singleParticleBlasting(GameObject go) {
		if(go != null) {
			
			AdvanceMahjongClass ma = go.GetComponent<AdvanceMahjongClass>();
			
			// 目標オブジェクトを探す
			GameObject target = this.particleTargetObject(ma);
			
			// エフェクト用変数
			string lineName                = string.Empty;
			string shpereName              = string.Empty;
			
			if(ma.MahjongData.IsMonsterMahjong == true) {
				lineName                   = "BreakMonsterMahjongParticle_Line_A";
				shpereName                 = "BreakMonsterMahjongParticle_Sphere_A";
			}
			else {
				lineName                   = "BreakItemMahjongParticle_Line_A";
				shpereName                 = "BreakItemMahjongParticle_Sphere_A";
			}
			
			PlaygroundParticlesC particleLine   = PlaygroundC.InstantiatePreset(lineName);
			PlaygroundParticlesC particleShpere = PlaygroundC.InstantiatePreset(shpereName);
			
			// エフェクト用変数
			PlaygroundParticlesC starA          = PlaygroundC.InstantiatePreset("TestToonStar_A");
			PlaygroundParticlesC starB          = PlaygroundC.InstantiatePreset("TestToonStar_B");
			
			
			
			GameObject start                    = GameObject.Find("B-MahjongLayer_1");
			
			particleLine.particleSystemTransform.parent   = start.transform;
			particleLine.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			particleShpere.particleSystemTransform.parent = start.transform;
			particleShpere.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			
			
			starA.particleSystemTransform.parent   = start.transform;
			starA.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			starB.particleSystemTransform.parent = start.transform;
			starB.particleSystemTransform.localPosition = new Vector3((go.transform.localPosition.x + 41), (go.transform.localPosition.y + 49f),0.0f);
			
			
			// ターゲットのセッティング
			ManipulatorObjectC manipulatorShpere = particleShpere.manipulators[0];
			manipulatorShpere.transform.transform = target.transform;
			
			particleShpere.lifetime = this.particleBlastingLifeTime_;
			
			ManipulatorObjectC manipulatorLine = particleLine.manipulators[0];
			manipulatorLine.transform.transform = target.transform;
			
			particleLine.lifetime = this.particleBlastingLifeTime_;
			
			
			
			// MCカードの破壊タイミング
			this.StartCoroutine(this.singleGameObjectHide(go));
			
			
			// エフェクトの大部分が終わる時間を待つ
			yield return new WaitForSeconds(2.5f);
			
			
			// ゲームオブジェクトを消して初期化
			PlaygroundParticlesC.Destroy(particleLine);
			PlaygroundParticlesC.Destroy(particleShpere);
			PlaygroundParticlesC.Destroy(starA);
			PlaygroundParticlesC.Destroy(starB);
			
		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}
		
		yield return null;
	}

	public virtual IEnumerator singleGameObjectHide(GameObject one) {
		
		BS.log("<color=purple> Single Destroy Mahjong!! </color>");

		// Same steps as gameObjectHide but for one tile.
		if(one != null) {

			if(one != null) {
				one.SetActive(false);
				this.removeAllSeleteSprite();
				this.changeDestroyFlag(false);
			}
		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}
		
		yield return null;
	}



	/// <summary>
	/// マージャン一つの破壊エフェクトを再生する関数.
	/// </summary>
	public virtual IEnumerator singleMahjongDestroyEffect(GameObject one) {
		// Single break: raises the flag, adds broken glass and starts the blasting. Unlike the
		// pair path, it plays no sound.
		if(one != null) {


			// 演出の始まりに、完全に演出が入った事を通知
			this.changeDestroyFlag(true);
			
			// エフェクト用Sprテスト
			tk2dBaseSprite onespr = one.GetComponent<tk2dBaseSprite>();
			
			// The tile's own sorting order is used as the base for the glass order below.
			int oneoder = onespr.SortingOrder;
			
			// 割れたガラス
			AssetBundle assetbundle         = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2dBrokenglass_A");
			GameObject oneprefab            = (GameObject)Instantiate(assetbundle.mainAsset);
			
			tk2dBaseSprite effone           = oneprefab.GetComponent<tk2dBaseSprite>();
			
			effone.transform.parent         = onespr.transform;
			// The glass becomes a child of the tile sprite, 21 units above its centre, so it
			// follows the tile's transform and active state.
			effone.transform.localPosition  = new Vector3(0f,21f,0f);
			effone.transform.localScale     = new Vector3(1f, 1f, 1f);
			
			// One above the tile, so the glass draws on top. Example: a tile at order 5 gives
			// glass at order 6.
			effone.SortingOrder             = oneoder + 1;

			
			// 爆破エフェクトスタート
			this.StartCoroutine(this.singleParticleBlasting(one));

		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}
		
		yield return null;
	}

	/// <summary>
	/// マージャン破壊エフェクト.
	/// ここではパーティクルは関係無く、物を壊す所と、破壊音などのエフェクトSpriteの設置を行うのみ.
	/// </summary>
	public virtual IEnumerator mahjongDestroyEffect(GameObject one,GameObject two) {
		// Raises the flag, plays a sound chosen from the first tile, puts broken glass on both
		// tiles and starts both blasting coroutines.
		if(one != null && two != null) {


			// 演出の始まりに、完全に演出が入った事を通知
			this.changeDestroyFlag(true);

			// 破壊音は魔法力ドーン系と、
			// マージャン自体の爆発は素材系の2つを使おうと思ってる

			// 装備別のSE
			int index = findWeaponEffectSoundIndex(this.currentWeaponIndex_);

			AdvanceMahjongClass mah = one.GetComponent<AdvanceMahjongClass>();

			if(mah.MahjongData.IsMonsterMahjong == false) {

				// Inclusive range of seven values. Index 16 or 22 plays clip 50 of group 2, and
				// Index 23 plays clip 43.
				if(mah.MahjongData.Index >= 16 && mah.MahjongData.Index <= 22) {
					// 経験値とコイン
					SoundManager.SharedSoundManager.PlaySFX(2,50);
				}
				else {
					// マージャン
					SoundManager.SharedSoundManager.PlaySFX(2,43);
				}
			}
			else {
				// モンスター
				SoundManager.SharedSoundManager.PlaySFX(1,index,1f,0.7f);
			}

			// エフェクト用Sprテスト
			
			
			tk2dBaseSprite onespr = one.GetComponent<tk2dBaseSprite>();
			tk2dBaseSprite twospr = two.GetComponent<tk2dBaseSprite>();


			int oneoder = onespr.SortingOrder;
			int twooder = twospr.SortingOrder;
			
			// 割れたガラス
			AssetBundle assetbundle = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2dBrokenglass_A");
			GameObject oneprefab = (GameObject)Instantiate(assetbundle.mainAsset);
			
			tk2dBaseSprite effone = oneprefab.GetComponent<tk2dBaseSprite>();
			
			effone.transform.parent = onespr.transform;
			effone.transform.localPosition = new Vector3(0f,21f,0f);
			effone.transform.localScale    = new Vector3(1f, 1f, 1f);
			
			
			effone.SortingOrder = oneoder + 1;
			
			
			// A separate glass instance is made for the second tile, parented and ordered the same
			// way.
			AssetBundle assetbundle2   = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2dBrokenglass_A");
			GameObject twoprefab       = (GameObject)Instantiate(assetbundle2.mainAsset);
			
			tk2dBaseSprite efftwo      = twoprefab.GetComponent<tk2dBaseSprite>();
			
			efftwo.transform.parent    = twospr.transform;
			efftwo.transform.localPosition = new Vector3(0f,21f,0f);
			efftwo.transform.localScale    = new Vector3(1f, 1f, 1f);
			
			efftwo.SortingOrder        = twooder + 1;
			
			// 爆破エフェクトスタート
			this.StartCoroutine(this.firstParticleBlasting(one));
			this.StartCoroutine(this.secondParticleBlasting(one,two));
			
			
		}
		else {
			BS.log("<color=red> GameObject is NULL!!  </color>");
		}
		
		yield return null;
	}

	/// <summary>
	/// スキル魔方陣のエフェクトを生成.
	/// </summary>
	/// <param name="go">Go.</param>
	public virtual void magicCircleEffect(GameObject go, AbstractBossSkill skill) {

	}

	/// <summary>
	/// Empty here; BossStageEffect overrides it with a Spine-animated circle.
	/// </summary>
	public virtual void newMagicCircleEffect(GameObject go, AbstractBossSkill skill) {

	}

	#endregion


	public virtual void mahjongFadeInStart(GameObject go) {

		Hashtable hashTable = new Hashtable();
		// Tweens the tk2d alpha from its current value up to 1 over 1.3 seconds.
		hashTable.Add("tk2dalpha", 1.0f);
		hashTable.Add("time", 1.3f);

		iTween.tk2dColorTo(go, hashTable);
	}

}
