/*
 * While the left button is held, casts a ray from the main camera through the cursor. It emits
 * particles in a box reaching 0.2 units each way from the hit point, and moves the control
 * transform there when one is set.
 */
using UnityEngine;
using ParticlePlayground;

public class PlaygroundInk : MonoBehaviour 
{
	private PlaygroundParticlesC particles;
	public Transform controlTransform;

	
	private void Start () 
	{
		particles = GetComponent<PlaygroundParticlesC>();
	}

	private void Update () 
	{
		if(Input.GetMouseButton(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000.0f))
			{
				// The count scales with frame time, about 4000 per second; at 60 fps that is
				// RoundToInt(66.7) = 67 per frame, each with a velocity from -1 to 1 per axis.
				particles.Emit(Mathf.RoundToInt(4000 * Time.deltaTime), hit.point - new Vector3(0.2f, 0.2f, 0.2f), hit.point + new Vector3(0.2f, 0.2f, 0.2f), new Vector3(-1.0f, -1.0f, -1.0f), new Vector3(1.0f, 1.0f, 1.0f), Color.white);

				if(controlTransform != null)
				{
					controlTransform.position = hit.point;
				}
			}
		}
	}

}
