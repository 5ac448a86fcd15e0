/*
 * On each left-click, casts a ray up to 100 units from the main camera through the cursor and
 * instantiates the prefab unrotated at the hit point.
 */
using UnityEngine;

public class SpawnPrefabOnClickC : MonoBehaviour 
{
	public GameObject prefab;
	
	
	private void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			
			if(Physics.Raycast(ray, out hit, 100.0f))
			{
				Instantiate(prefab, hit.point, Quaternion.identity);
			}
		}
	}
}
