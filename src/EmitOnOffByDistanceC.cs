/*
 * Every frame, turns emission on while the target is within distance of the particle system's
 * transform, counting equality as in range, and off otherwise.
 */
using UnityEngine;

public class EmitOnOffByDistanceC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	public Transform target;
	public float distance = 10.0f;
	
	private void Update () 
	{
		particles.emit = (Vector3.Distance(target.position, particles.particleSystemTransform.position) <= distance);
	}
}
