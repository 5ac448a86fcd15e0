/*
 * Each frame, orbits this object around the world origin about world up, at rotationSpeed degrees
 * per second.
 */
using UnityEngine;

public class PlaygroundAutoRotate : MonoBehaviour 
{
	private Transform thisTransform;
	public float rotationSpeed = 10.0f;

	
	private void Start () 
	{
		thisTransform = transform;
	}
	
	
	private void Update () 
	{
		thisTransform.RotateAround(Vector3.zero, Vector3.up, rotationSpeed * Time.deltaTime);
	}

}
