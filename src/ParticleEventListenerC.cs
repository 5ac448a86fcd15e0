using UnityEngine;

public class ParticleEventListenerC : MonoBehaviour 
{
	public ParticlePlayground.PlaygroundParticlesC particles;
	private ParticlePlayground.PlaygroundEventC playgroundEvent; 
	private Vector3 gizmoPosition;
	
	//Setup listeneres in the Initialize function as the particle system may not have created the events yet. This is done in Start.
	private void Start () 
	{
		// Index 0 is the first event on the system. The listener is attached once, in Start.
		playgroundEvent = ParticlePlayground.PlaygroundC.GetEvent(0, particles);
		AddListener();
	}
	
	private void AddListener()
	{
		playgroundEvent.particleEvent += DoSomething;
	}
	
	private void DoSomething(ParticlePlayground.PlaygroundEventParticle particle)
	{
		gizmoPosition = particle.position;
	}
	
	
	/// <summary>
	/// Draws at the last event position, which is the origin until an event fires.
	/// </summary>
	private void OnDrawGizmos()
	{
		Gizmos.DrawWireSphere(gizmoPosition, 1.0f);
	}
}
