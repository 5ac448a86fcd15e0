/*
 * Moves the overflow offset around the value it had at Start. Each axis shifts by at most amount,
 * on a cycle of 2π seconds; x and z share the cosine.
 */
using UnityEngine;
using ParticlePlayground;

public class PlaygroundSineOverflow : MonoBehaviour 
{
	private PlaygroundParticlesC particles;

	private Vector3 initialOverflow;
	private float amount = 0.1f;

	private void Start () 
	{
		particles = GetComponent<PlaygroundParticlesC>();
		initialOverflow = particles.overflowOffset;
	}
	
	private void Update () 
	{
		particles.overflowOffset = initialOverflow + new Vector3(Mathf.Cos(Time.time) * amount, Mathf.Sin(Time.time) * amount, Mathf.Cos(Time.time) * amount);
	}

}
