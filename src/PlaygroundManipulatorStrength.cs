/*
 * Eases the first manipulator's strength toward maxStrength while the left button is held, and
 * back toward zero when it is released.
 */
using UnityEngine;
using ParticlePlayground;

public class PlaygroundManipulatorStrength : MonoBehaviour 
{
	private ParticlePlayground.ManipulatorObjectC manipulator;
	public float maxStrength = 3.0f;
	public float adjustmentSpeed = 2.0f;

	private void Start () 
	{
		manipulator = PlaygroundC.GetManipulator(0, GetComponent<PlaygroundParticlesC>());
	}
	
	
	private void Update () 
	{
		// Each frame moves a fraction of the remaining gap; with speed 2 at 60 fps, strength 0
		// rises to 0.1 toward a maximum of 3.
		manipulator.strength = Input.GetMouseButton(0) ? Mathf.Lerp(manipulator.strength, maxStrength, adjustmentSpeed * Time.deltaTime) : Mathf.Lerp(manipulator.strength, 0.0f, adjustmentSpeed * Time.deltaTime);
	}
}
