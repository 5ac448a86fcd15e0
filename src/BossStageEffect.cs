/*
 * Boss-stage version of the stage effects. It adds two ways to place a magic circle over a source
 * sprite and routes tile breaks through a boss event. The Spine circle keeps the skill it was
 * given, and any Spine event from that circle calls the skill's magicCicleComplete with this
 * effect's GameObject. mahjongDestroyEffect raises DestroyMahjongBossEffectEvent first, then runs
 * the same sound, glass and blasting steps as the base class.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using ParticlePlayground;
using Spine;

public class BossStageEffect : AbstractStageEffects {

	/// <summary>
	/// スキル情報を保持しておくため.
	/// </summary>
	private AbstractBossSkill bossSkill_;

	/// <summary>
	/// An overriding field-like event gets its own backing delegate. Subscriptions made through
	/// this type are the ones that mahjongDestroyEffect checks and invokes.
	/// </summary>
	public override event DelegateDestroyMahjongBossEffect DestroyMahjongBossEffectEvent;

	#region [override Function]
	/// <summary>
	/// Magics the circle effect.
	/// スキル魔方陣のエフェクトを生成.
	/// </summary>
	/// <param name="go">元となる魔方陣Sprite</param>
	public override void magicCircleEffect(GameObject go, AbstractBossSkill skill) {
		
		tk2dSprite spr   = go.GetComponent<tk2dSprite>();
		
		// エフェクトSprite
		AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_tk2d_BossEffect_MagicCircle_Sprite");
		
		GameObject ins   = (GameObject)Instantiate(prefab.mainAsset);
		
		tk2dSprite circleSprite = ins.GetComponent<tk2dSprite>();
		
		// The circle sits one above the source and the outline one below the circle. Example: a
		// source at order 10 gives a circle at 11 and an outline at 10.
		circleSprite.SortingOrder = spr.SortingOrder + 1;
		
		tk2dSprite outlineSprite = ins.transform.FindChild("BS_BossEffect_Sprite_MagicCircle_Outline").GetComponent<tk2dSprite>();
		
		outlineSprite.SortingOrder = circleSprite.SortingOrder - 1;
		
		InGameBossEffectCommonClass inEffClass = ins.GetComponent<InGameBossEffectCommonClass>();

		// 情報をセット
		inEffClass.SkillObject   = skill;

		string layerName = "B-MahjongLayer_2";

		// The circle goes under B-MahjongLayer_2, not the layer that break particles use.
		UIPanel eparent = GameObject.Find(layerName).GetComponent<UIPanel>();

		ins.transform.parent = eparent.transform;

		// Offset +38, +71 from the source, with the source's z kept.
		ins.transform.localPosition = new Vector3((go.transform.localPosition.x + 38),
		                                          (go.transform.localPosition.y + 71),
		                                          go.transform.localPosition.z);
		
		ins.transform.localScale = new Vector3(1f, 1f, 1f);
		
	}

	public override void newMagicCircleEffect(GameObject go, AbstractBossSkill skill) {

		// スキル情報を保持
		bossSkill_ = skill;

		tk2dSprite spr   = go.GetComponent<tk2dSprite>();

		// エフェクトSprite
		AssetBundle prefab = AssetBundleManager.SharedAssetBundleManager.GetAssetBundle("BS_Spine_MagicCircle_1");

		GameObject ins   = (GameObject)Instantiate(prefab.mainAsset);

		SkeletonAnimation spAni = ins.GetComponent<SkeletonAnimation>();
		// Subscribed before SetAnimation, so events in the start clip are caught.
		spAni.state.Event += AnimationEvent;

		SkeletonUtilitySubmeshRenderer spr2 = spAni.GetComponentInChildren<SkeletonUtilitySubmeshRenderer>();
		spr2.sortingOrder = spr.SortingOrder + 1;

		string layerName = "B-MahjongLayer_2";
		
		UIPanel eparent = GameObject.Find(layerName).GetComponent<UIPanel>();

		ins.transform.parent = eparent.transform;
		
		ins.transform.localPosition = new Vector3((go.transform.localPosition.x + 38),
		                                          (go.transform.localPosition.y + 71),
		                                          go.transform.localPosition.z);

		// Drawn at half scale, unlike the tk2d circle, which uses scale 1.
		ins.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);

		// Plays start on track 0 once, without looping.
		spAni.state.SetAnimation(0,"start",false);
	}

	/// <summary>
	/// Runs for every Spine event on the circle's state, whatever its name, and calls the stored
	/// skill each time.
	/// </summary>
	public void AnimationEvent(Spine.AnimationState state, int trackIndex, Spine.Event e) {
		// マージャン選択画面
		// chose_Mahjongを実行
		this.bossSkill_.magicCicleComplete(this.gameObject);
	}


	/// <summary>
	/// マージャン破壊エフェクト.
	/// ここではパーティクルは関係無く、物を壊す所と、破壊音などのエフェクトSpriteの設置を行うのみ.
	/// </summary>
	public override IEnumerator mahjongDestroyEffect(GameObject one,GameObject two) {


		// Subscribers are called before the null check, so they can receive null tiles.
		if(this.DestroyMahjongBossEffectEvent != null) {
			this.DestroyMahjongBossEffectEvent(one, two);
		}

		// Stops silently when either tile is null. The base class logs this case instead.
		if(one == null || two == null) {
			yield break;
		}
		

		// 演出の始まりに、完全に演出が入った事を通知
		this.changeDestroyFlag(true);

		// 装備別のSE
		int index = findWeaponEffectSoundIndex(this.currentWeaponIndex_);
		

		AdvanceMahjongClass mah = one.GetComponent<AdvanceMahjongClass>();
		
		if(mah.MahjongData.IsMonsterMahjong == false) {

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

		yield return null;
	}
	#endregion

}
