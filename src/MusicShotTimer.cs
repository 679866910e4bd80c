using UnityEngine;
using System;

[Serializable]
public class Pattern
{
	/// <summary>
	/// Pattern timing values are only stored here.
	/// </summary>
	public float bpm = 125.0f;
	public int lpb = 4;
	public int lines = 64;
}

/// <summary>
/// Music shot timer. Basing on a gameobject and AudioSource to avoid weird Unity code.
/// </summary>
[ExecuteInEditMode]
[RequireComponent(typeof (AudioSource))]
[RequireComponent(typeof (AudioListener))]
public class MusicShotTimer : MonoBehaviour {
	public Pattern[] track;
	
	/// <summary>
	/// Raises the create event. Scans components and distributes them between Timeline and Scheduler.
	/// </summary>
	void Awake ()
	{			
		// reset timeline
		Timeline.nodes.Clear();
		
		// look for all Timed nodes
		foreach(TimedNode n in Resources.FindObjectsOfTypeAll(typeof (TimedNode)))
		{
			// Finds inactive and asset objects too; those hidden in the hierarchy are skipped,
			// leaving scene instances.
			// if in scene, take
			if (n.hideFlags == HideFlags.HideInHierarchy)
				continue;
			n.OnCreate();
		}
		
		// Applies the queued Leave calls once before the first frame; large queues still take more
		// frames at 20 per call.
		Scheduler.Update();
		
		if (Application.isPlaying)
			GetComponent<AudioSource>().Play();
		
		Screen.showCursor = false;
	}
	
	/// <summary>
	/// Raises the after update event.
	/// </summary>
	void LateUpdate()
	{
		// Music ending ends the program, so the soundtrack's length sets the demo's length.
		if (!GetComponent<AudioSource>().isPlaying)
			Application.Quit ();
	
		if (Input.GetKey(KeyCode.Escape))
		{
			Application.Quit();
		}
	
		// Audio position drives the timeline so visuals stay locked to the music even if frames
		// drop.
		Timeline.Update (GetComponent<AudioSource>().time);
		Scheduler.Update();
	}
}
