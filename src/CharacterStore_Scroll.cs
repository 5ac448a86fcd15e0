/*
 * Polls the left mouse button once per frame and forwards press, drag and release to
 * GameManager.SharedGameManager using only the pointer's horizontal position. A drag origin is
 * recorded only when the press lands inside scrollSize.
 */
using System.Collections;
using UnityEngine;

public class CharacterStore_Scroll : MonoBehaviour {
    private Rect scrollSize;

    public void InitCharacterStoreScroll(Rect size) {
        scrollSize = size;
        StartCoroutine(CheckCharacterStoreScroll());
    }

    /// <summary>
    /// Restarts polling with the rectangle already stored.
    /// </summary>
    public void InitCharacterStoreScroll() {
        StartCoroutine(CheckCharacterStoreScroll());
    }


    public void StopCharacterStoreScroll() {
        // Also stops any other coroutine on this component.
        StopAllCoroutines();
    }

    IEnumerator CheckCharacterStoreScroll() {
        while (true) {
            yield return null;

            if (Input.GetMouseButtonDown(0)) {
                Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);

                // Input.mousePosition is in screen pixels, so scrollSize must be too.
                if (scrollSize.Contains(mousePos))
                    GameManager.SharedGameManager.SetCharacterStoreOriginPos(Input.mousePosition.x);
            }

            // Sent every held frame, even if the press began outside scrollSize.
            if (Input.GetMouseButton(0))
                GameManager.SharedGameManager.SetCharacterStoreScroll(Input.mousePosition.x);

            if (Input.GetMouseButtonUp(0))
                GameManager.SharedGameManager.SetCharacterStorePosRelease();
        }
    }
}
