/*
 * A falling stone that sets itself up on Start. It picks a random size, then falls to local y −50
 * and spins at the same time. Both tweens use the same random duration. The stone destroys itself
 * when the fall completes.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// アースクエイク使用時のエフェクトで落ちてくる石
/// iTweenを活用した演出
/// </summary>
public class EarthQuakeStoneDropEffect : MonoBehaviour {

	void Start () {
		this.stonePrefabInit();
	}
	
	void Update () {
	}

	/// <summary>
	/// 石の初期設定
	/// </summary>
	public void stonePrefabInit() {

		// Random.value is between 0 and 1 inclusive, so x and y scale fall between 0.1 and 1.1.
		float process = Random.value;
		process += 0.1f;
		this.transform.localScale = new Vector3(process,process,1f);

		float scaleSpeed = Random.value;
		// The duration falls between 0.15 and 1.15 seconds and is shared by the fall and the spin.
		scaleSpeed += 0.15f;
		this.stoneDropStart(scaleSpeed);
		this.stoneDropRotationStart(scaleSpeed);
	}

	/// <summary>
	/// iTweenで落下
	/// </summary>
	/// <param name="time">Time.</param>
	public void stoneDropStart(float time) {

		Hashtable ht = new Hashtable();
		ht.Add("islocal",true);
		ht.Add("y",-50f);
		ht.Add("time",time);
		ht.Add("easetype",iTween.EaseType.linear);
		ht.Add("oncomplete","stoneDropOnComplete");
		ht.Add("oncompletetarget",this.gameObject);
		iTween.MoveTo(this.gameObject,ht);
	}

	/// <summary>
	/// コールバック関数で破壊
	/// </summary>
	public void stoneDropOnComplete() {
		Destroy(this.gameObject);
	}

	/// <summary>
	/// 回転演出
	/// </summary>
	/// <param name="rtime">Rtime.</param>
	public void stoneDropRotationStart(float rtime) {
		Hashtable ht = new Hashtable();
		// p is 0 or 1 and deg is 1 or 2, so the z amount is −2, −1, 1 or 2.
		int p = Random.Range(0,2);
		int deg = Random.Range(1, 3);
		if (p != 0) {
			deg = -deg;
		}
		ht.Add("islocal",true);
		ht.Add("amount", new Vector3(0f, 0f,((float)deg)));
		ht.Add("time",rtime);
		ht.Add("easetype",iTween.EaseType.linear);
		iTween.RotateBy(this.gameObject,ht);
	}
}
