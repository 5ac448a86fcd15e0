/*
 * Runs a magic-circle effect: on Start the centre sprite goes to alpha 0, then fades to 0.6 over 1
 * s while it spins, and the outline spins three turns the other way. While the outline spins, its
 * alpha swings between 0.8 and 1.0 every 0.2 s through two completion callbacks that start each
 * other. When the spin ends, the object is destroyed and the skill is told through
 * magicCicleComplete.
 */
using UnityEngine;
using System.Collections;


public class InGameBossEffectCommonClass : MonoBehaviour
{
	private tk2dSprite magicCircleOutline_;
	private tk2dSprite magicCircleCenter_;
	private bool isCompleteRotation_;
	
	protected AbstractBossSkill skillObject_;
	public AbstractBossSkill SkillObject
	{
		get { return skillObject_; }
		set { skillObject_ = value; }
	}
 
	// Use this for initialization
	void Start ()
	{
		// The child must have exactly this name; FindChild returns null otherwise and GetComponent
		// then throws.
		magicCircleOutline_ = transform.FindChild("BS_BossEffect_Sprite_MagicCircle_Outline").GetComponent<tk2dSprite>();
		magicCircleCenter_ = gameObject.GetComponent<tk2dSprite>();
	
		Color tempColor = magicCircleCenter_.color;
		Color fadeclearColor = new Color( tempColor.r, tempColor.g, tempColor.b, 0.0f );
		magicCircleCenter_.color = fadeclearColor;
	
		centerFadeInStart ();
		centerRotationRun ();
		outlineRotationRun ();
		outlineFadeOutStart();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	/// <summary>
	/// Tweens the centre sprite's alpha to 0.6 over one second; the completion callback does
	/// nothing.
	/// </summary>
	public void centerFadeInStart()
	{
		Hashtable tk2dHashTable = new Hashtable();
		tk2dHashTable.Add("tk2dalpha", 0.6f);
		tk2dHashTable.Add("time", 1.0f);
		tk2dHashTable.Add("oncomplete", "centerFadeInOnComplete");
		tk2dHashTable.Add("oncompletetarget", gameObject);
		iTween.tk2dColorTo(magicCircleCenter_.gameObject, tk2dHashTable);
	}
	
	public void centerFadeInOnComplete()
	{
		
	}
	public void centerRotationRun()
	{
		Hashtable forwardHash = new Hashtable();
		forwardHash.Add("islocal", true);
		// RotateBy takes its amount in full turns: 1 on z for the centre and -3 for the outline.
		forwardHash.Add("amount", new Vector3(0.0f, 0.0f, 1.0f));
		forwardHash.Add("speed", 150.0f);
		forwardHash.Add("easetype", iTween.EaseType.linear);
		iTween.RotateBy(magicCircleCenter_.gameObject, forwardHash );
	}
	public void outlineRotationRun()
	{
		Hashtable forwardHash = new Hashtable();
		forwardHash.Add("islocal", true);
		forwardHash.Add("amount", new Vector3(0.0f, 0.0f, -3.0f));
		forwardHash.Add("speed", 450.0f);
		forwardHash.Add("easetype", iTween.EaseType.linear);
		forwardHash.Add("oncomplete", "outlineRotationOnComplete");
		forwardHash.Add("oncompletetarget", gameObject);
		iTween.RotateBy(magicCircleOutline_.gameObject, forwardHash );
	}
	public void outlineRotationOnComplete()
	{
		// Destroy only acts at the end of the frame, so the flag and the callback below still run,
		// and the skill still gets a live object.
		Destroy(gameObject);
		isCompleteRotation_ = true;
		// SkillObject must be set before the outline spin ends.
		skillObject_.magicCicleComplete(gameObject);
	}
	public void outlineFadeOutStart()
	{
		Hashtable tk2dHashTable = new Hashtable();
		tk2dHashTable.Add("tk2dalpha", 0.8f);
		tk2dHashTable.Add("time", 0.2f);
		tk2dHashTable.Add("oncomplete", "outlineFadeOutOnComplete");
		tk2dHashTable.Add("oncompletetarget", gameObject);
		iTween.tk2dColorTo(magicCircleOutline_.gameObject, tk2dHashTable);
	}
	public void outlineFadeOutOnComplete()
	{
		// Once the spin has ended, a fade tween that was still running would otherwise start the
		// next fade on its completion.
		if (isCompleteRotation_) return;	// fadeIn複製防止
		outlineFadeInStart ();
	}
	public void outlineFadeInStart()
	{
		Hashtable tk2dHashTable = new Hashtable();
		tk2dHashTable.Add("tk2dalpha", 1.0f);
		tk2dHashTable.Add("time", 0.2f);
		tk2dHashTable.Add("oncomplete", "outlineFadeInOnComplete");
		tk2dHashTable.Add("oncompletetarget", gameObject);
		iTween.tk2dColorTo(magicCircleOutline_.gameObject, tk2dHashTable);
	}
	public void outlineFadeInOnComplete()
	{
		if (isCompleteRotation_) return;	// fadeOut複製防止
		outlineFadeOutStart ();
	}
}
