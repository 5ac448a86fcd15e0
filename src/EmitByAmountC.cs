/*
 * On each left-click, emits amount particles at a fixed position. Their velocities are bounded by
 * the minimum and maximum vectors. Start falls back to a particle system on the same GameObject
 * when none is assigned.
 */
using UnityEngine;

public class EmitByAmountC : MonoBehaviour 
{
	public Vector3 position;
	public ParticlePlayground.PlaygroundParticlesC particles;
	public int amount = 10;
	public Vector3 minimumVelocity = new Vector3(-10.0f, -10.0f, -10.0f);
	public Vector3 maximumVelocity = new Vector3(10.0f, 10.0f, 10.0f);
	public Color color = Color.white;
	
	private void Start () 
	{
		if(particles == null)
		{
			particles = GetComponent<ParticlePlayground.PlaygroundParticlesC>();
		}
	}
	
	
	private void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			particles.Emit(amount, position, minimumVelocity, maximumVelocity, color);
		}
	}
}
