/*
 * Touchable sprite contract: handle a touch, take a time and a GameObject, and return to an
 * integer state.
 */
using UnityEngine;

public interface BSIFTouchSprite {

	void touchSprite();
	void setTimeAndGameObject(float time, GameObject go);
	void returnToState(int state);
}
