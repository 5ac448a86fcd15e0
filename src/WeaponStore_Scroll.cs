/*
 * Polls the left mouse button every frame and forwards drag positions to the shared GameManager,
 * which scrolls either the weapon list horizontally or the popup vertically. The target is picked
 * from the GameObject's name, and a drag origin is recorded only when the press lands inside the
 * given rect.
 */
using UnityEngine;
using System.Collections;

public class WeaponStore_Scroll : MonoBehaviour
{
	private	Rect	scrollSize;
	private	string	str_Name;
	
	public WeaponStore_Scroll() {
	}

	public void InitWeaponStoreScroll(Rect size)
	{
		scrollSize = size;
		
		// The part after the first '_' picks the target, e.g. "Store_Popup" gives "Popup"; a name
		// without '_' throws here.
		str_Name = gameObject.name.Split('_')[1];
		
		StartCoroutine(CheckWeaponStoreScroll());
	}
	
	/// <summary>
	/// Reuses the rect and name from the earlier overload, so that one must run first.
	/// </summary>
	public void InitWeaponStoreScroll()
	{
		StartCoroutine(CheckWeaponStoreScroll());
	}
	
	public void StopWeaponStoreScroll()
	{
		StopAllCoroutines();
	}

	IEnumerator CheckWeaponStoreScroll()
	{
		while (true)
		{
			// Yields first, so input is read from the next frame on.
			yield return null;
			
			if (Input.GetMouseButtonDown(0))
			{
				Vector2 mousePos = new Vector2(Input.mousePosition.x, Input.mousePosition.y);
				
				if(scrollSize.Contains(mousePos))
				{
					if(str_Name == "WeaponList")
						GameManager.SharedGameManager.SetWeaponStoreWeaponOriginPos(Input.mousePosition.x);
					else if(str_Name == "Popup")
						GameManager.SharedGameManager.SetWeaponStoreMaterialOriginPos(Input.mousePosition.y);
				}
			}
			
			// Not limited to the rect: a held button forwards positions even if the press began
			// outside it.
			if (Input.GetMouseButton(0))
			{
				if(str_Name == "WeaponList")
					GameManager.SharedGameManager.SetWeaponStoreWeaponScroll(Input.mousePosition.x);
				else if(str_Name == "Popup")
					GameManager.SharedGameManager.SetWeaponStoreMaterialScroll(Input.mousePosition.y);
			}
			
			if (Input.GetMouseButtonUp(0))
			{
				GameManager.SharedGameManager.SetWeaponStorePosRelease();
			}
		}
	}
}
