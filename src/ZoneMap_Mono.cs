/*
 * Polls the left mouse button once per frame while zone moving is on, passing the press point,
 * each held position and the release to the game manager; InitZoneMove starts this and EndZoneMove
 * stops it.
 */
using UnityEngine;
using System.Collections;

public class ZoneMap_Mono : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void InitZoneMove()
    {
        StartCoroutine(CheckZoneMap());
    }

    public void EndZoneMove()
    {
        StopAllCoroutines();
    }

    IEnumerator CheckZoneMap()
    {
        while (true)
        {
            // Yielding before each check keeps this endless loop to one pass per frame.
            yield return null;

            if (Input.GetMouseButtonDown(0))
            {
                GameManager.SharedGameManager.SetZonePos(Input.mousePosition.x, Input.mousePosition.y);
            }
            // Also true on the press frame, so MoveZone follows SetZonePos then.
            if (Input.GetMouseButton(0))
            {
                GameManager.SharedGameManager.MoveZone(Input.mousePosition.x, Input.mousePosition.y);
            }
            if (Input.GetMouseButtonUp(0))
            {
                GameManager.SharedGameManager.ClearZonePos();
            }
        }
    }
}
