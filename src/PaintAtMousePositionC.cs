/*
 * Switches a particle system to paint mode once at start. After that, each left-click casts a ray
 * from the main camera through the cursor and paints at the point where it hits.
 */
using UnityEngine;
using ParticlePlayground;

public class PaintAtMousePositionC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	public ParticlePlayground.COLLISIONTYPEC collisionType;
	public Color color = Color.white;
	
	private void Start () 
	{
		if(particles == null)
		{
			particles = GetComponent<ParticlePlayground.PlaygroundParticlesC>();
		}
		if(particles != null)
		{
			// Set here once, so every later Paint call in Update goes to a paint-sourced system
			// using the chosen collision type.
			particles.source = SOURCEC.Paint;
			particles.paint.collisionType = collisionType;
			particles.calculateDeltaMovement = false;
		}
		else
		{
			Debug.Log("Please assign a particle system to this script.", gameObject);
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
				// Passes the surface normal and the hit object's transform along with the point
				// and color.
				PlaygroundC.Paint(particles, hit.point, hit.normal, hit.transform, color);
			}
		}
	}
}
