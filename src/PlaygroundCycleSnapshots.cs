/*
 * Draws a top-right button labelled with the current snapshot's name. Each press loads the next
 * snapshot and, when a PlaygroundScenes object exists, refreshes its particle label.
 */
using UnityEngine;
using ParticlePlayground;

public class PlaygroundCycleSnapshots : MonoBehaviour 
{
	private PlaygroundParticlesC particles;

	private PlaygroundScenes sceneScript;

	private void Start () 
	{
		particles = GetComponent<PlaygroundParticlesC>();

		sceneScript = FindObjectOfType<PlaygroundScenes>();
	}
	
	private void OnGUI()
	{
		// The label takes loadFrom modulo the snapshot count, so with 3 snapshots and loadFrom 4
		// it shows snapshot 1.
		if(GUI.Button (new Rect(Screen.width - 160, 10, 150, 32), particles.snapshots[particles.loadFrom % particles.snapshots.Count].name))
		{
			particles.Load(++particles.loadFrom);
			if(sceneScript != null)
			{
				sceneScript.UpdateParticlesLabel();
			}
		}
	}
}
