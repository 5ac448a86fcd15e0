/*
 * On each left-click, casts a ray from the main camera through the cursor up to 1000 units and
 * emits one particle at the hit point, using the set velocity and color.
 */
using UnityEngine;
using ParticlePlayground;

public class EmitAtMousePosition : MonoBehaviour 
{
	public PlaygroundParticlesC particles;
	public Vector3 velocity;
	public Color32 color = Color.white;

	private void Start () 
	{
		// Falls back to a particle system on the same GameObject when none is assigned.
		if(particles == null)
		{
			particles = GetComponent<PlaygroundParticlesC>();
		}
	}
	
	private void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			if(Physics.Raycast(ray, out hit, 1000.0f))
			{
				particles.Emit(hit.point, velocity, color);
			}
		}
	}
}
