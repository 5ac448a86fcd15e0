/*
 * Every frame, activates the particle system's GameObject while the target is within distance of
 * it, counting equality as in range, and deactivates it otherwise.
 */
using UnityEngine;

public class EnableDisableByDistanceC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	public Transform target;
	public float distance = 10.0f;
	
	private void Update () 
	{
		particles.particleSystemGameObject.SetActive(Vector3.Distance(target.position, particles.particleSystemTransform.position) <= distance);
	}
}
