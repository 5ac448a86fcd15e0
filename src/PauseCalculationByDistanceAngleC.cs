/*
 * Every frame, lets the particle system calculate only while it is closer than distance to the
 * target. The direction from target to system must also lie within angle degrees of the target's
 * forward. With angle 90, a system straight behind the target measures 180 and is paused.
 */
using UnityEngine;

public class PauseCalculationByDistanceAngleC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	public Transform target;
	public float distance = 100.0f;
	public float angle = 90.0f;
	
	private void Start () 
	{
		if(particles == null)
		{
			particles = GetComponent<ParticlePlayground.PlaygroundParticlesC>();
		}
	}
	
	private void Update () 
	{
		particles.calculate = ((Vector3.Distance(particles.particleSystemTransform.position, target.position) < distance) && (Vector3.Angle(particles.particleSystemTransform.position - target.position, target.forward) < angle));
	}
}
