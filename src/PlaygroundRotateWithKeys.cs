/*
 * Orbits this object around the world origin from the Horizontal and Vertical axes, about its own
 * up and right axes, at up to speed degrees per second.
 */
using UnityEngine;

public class PlaygroundRotateWithKeys : MonoBehaviour 
{
	private Transform thisTransform;
	public float speed = 200.0f;

	
	private void Start () 
	{
		thisTransform = transform;
	}
	
	
	private void Update () 
	{
		// Horizontal is negated, so a positive axis value rotates by a negative angle.
		thisTransform.RotateAround(Vector3.zero, thisTransform.up, (-Input.GetAxis("Horizontal")) * speed * Time.deltaTime);
		thisTransform.RotateAround(Vector3.zero, thisTransform.right, (Input.GetAxis("Vertical")) * speed * Time.deltaTime);
	}
}
