/*
 * Moves or rotates a GameObject with iTween along a randomly chosen direction, then later tweens
 * it again using that same choice. The choice is kept in tweenDirection between calls: tweenToOBJ
 * picks one only while it is 0, and tweenFromOBJ reads it and then resets it to 0, so the two
 * calls are meant to alternate in that order. Each tween reports completion by having iTween send
 * the caller's method name to the GameObject named "Mono".
 */
using UnityEngine;
using System.Collections;
using System;

public class Tweener {
	//Variables: 

	//Constants: 
	private const float TWEEN_TIME = 0.6f;
	//Components/GameObjects: 
	private GameObject go_Mono;
	//Integers: 
	private int tweenDirection;

	/// <summary>
	/// The "Mono" object is looked up once here, and every tween uses it as the completion target,
	/// so the callback named by the caller must exist on that object.
	/// </summary>
	public Tweener() {
		go_Mono = GameObject.Find("Mono");
		tweenDirection = 0;
	}
	~Tweener() {
	}
	/// <summary>
	/// Does nothing while a direction is still pending from an earlier call. Otherwise it picks a
	/// direction and starts the tween, using method as the completion callback name.
	/// </summary>
	public void tweenToOBJ(GameObject obj, String method, int min, int max) {
		var iTweenArgs = new Hashtable();


		if(tweenDirection == 0) {
			// The int overload of Random.Range excludes its upper bound, hence max + 1: with min 1
			// and max 4 the result is 1, 2, 3 or 4. A result of 0 starts nothing and leaves later
			// calls free to pick again. A value above 6 also starts no tween, but it blocks later
			// calls until tweenFromOBJ runs.
			tweenDirection = UnityEngine.Random.Range(min,max + 1);

			switch(tweenDirection) {
				case 1: //Bottom to Middle
					iTweenArgs.Add("islocal", true);
					// The target is 640 below the current position: an object at y 100 moves to y
					// -540 over TWEEN_TIME seconds.
					iTweenArgs.Add("y", obj.transform.position.y - 640f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutBounce);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveTo(obj,iTweenArgs);
					break;

				case 2: //Top to Middle
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("y", obj.transform.position.y + 640f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveTo(obj,iTweenArgs);
					break;

				case 3: //Left to Middle
					iTweenArgs.Add("islocal", true);
					// The horizontal cases shift by 1136 instead: from x 0 the object goes to
					// -1136 here and to 1136 in case 4.
					iTweenArgs.Add("x", obj.transform.position.x - 1136f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveTo(obj,iTweenArgs);

					break;

				case 4: //Right to Middle
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("x", obj.transform.position.x + 1136f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveTo(obj,iTweenArgs);

					break;

				case 5: //Middle to Middle
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("x", 0);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveTo(obj,iTweenArgs);
					break;

				case 6: //Rotate
					iTweenArgs.Add("islocal", true);
					// Turns a quarter turn from the current local z angle, for example from 30 to
					// -60, and takes slightly longer than TWEEN_TIME.
					iTweenArgs.Add("z", obj.transform.localEulerAngles.z - 90);
					iTweenArgs.Add("time", 0.70000005f);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.RotateTo(obj,iTweenArgs);
					break;
			}
		} else {
			//NOT TWEENABLE
		}
	}
	/// <summary>
	/// Uses the direction stored by tweenToOBJ. The iTween From calls place the object at the given
	/// value at once and then animate it back to where it was.
	/// </summary>
	public void tweenFromOBJ(GameObject obj, String method) {
		var iTweenArgs = new Hashtable();

		if(tweenDirection != 0) {
			switch(tweenDirection) {
				case 1: //Middle to Bottom
					iTweenArgs.Add("islocal", true);
					// Case 1 therefore starts the object 640 above its position and animates it
					// down to that position.
					iTweenArgs.Add("y", obj.transform.position.y + 640f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutBounce);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveFrom(obj,iTweenArgs);
					break;

				case 2: //Middle to Top
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("y", obj.transform.position.y - 640f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveFrom(obj,iTweenArgs);
					break;

				case 3: //Middle to Left
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("x", obj.transform.position.x + 1136f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveFrom(obj,iTweenArgs);
					break;

				case 4: //Middle to Right
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("x", obj.transform.position.x - 1136f);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.MoveFrom(obj,iTweenArgs);
					break;

				case 6: //Rotate
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("z", obj.transform.localEulerAngles.z + 90);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutBounce);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					iTween.RotateFrom(obj,iTweenArgs);
					break;

				case 5: //Middle to Middle
					iTweenArgs.Add("islocal", true);
					iTweenArgs.Add("x", 0);
					iTweenArgs.Add("time", TWEEN_TIME);
					iTweenArgs.Add("easetype",iTween.EaseType.easeOutQuint);
					iTweenArgs.Add("oncomplete",method);
					iTweenArgs.Add("oncompletetarget",go_Mono);
					// This case tweens to x 0, whereas the other cases tween from the given value.
					iTween.MoveTo(obj,iTweenArgs);
					break;
			}
		}	
		// Runs even when no direction was stored, so tweenToOBJ can pick a new one afterwards.
		tweenDirection = 0;
	}
	
}
