/*
 * Each left-click toggles emission by passing the inverse of the system's current emit flag.
 */
using UnityEngine;

public class EmitOnOffOnClickC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	
	
	private void Update () 
	{
		if(Input.GetMouseButtonDown(0))
		{
			particles.Emit(!particles.emit);
		}
	}
}
