using UnityEngine;

/// <summary>
/// Nodes also run in edit mode, so the timeline can be previewed outside play mode.
/// </summary>
[ExecuteInEditMode]
public abstract class TimedNode : MonoBehaviour {
	/// <summary>
	/// Start time in seconds
	/// </summary>
	public float start_seconds = 0;
	
	/// <summary>
	/// End time in seconds
	/// </summary>
	public float end_seconds = 1.0f;
	
	/// <summary>
	/// Internal use only. Identifies track number.
	/// </summary>
	public int track = 0;
	
	/// <summary>
	/// Internal use only. Do not modify.
	/// </summary>
	[HideInInspector]
	public bool isActive;
	
	/// <summary>
	/// Virtual function called when timeline enters node.
	/// </summary>
	public abstract void Enter();
	
	/// <summary>
	/// Virtual functioncalled every frame while timeline is within that node.
	/// </summary>
	/// <param name="time">Time, in seconds.</param>
	public abstract void Apply (float time);
	
	/// <summary>
	/// Virtual function called when timeline leaves node.
	/// </summary>
	public abstract void Leave();
	
	
	/// <summary>
	/// The node is in the list
	/// </summary>
	public virtual void OnCreate()
	{
		// Every node starts inactive and its Leave runs once, so the scene begins in each node's
		// "off" state.
		isActive = false;
		
		// Guards against duplicate entries when OnCreate is called again.
		if (!Timeline.nodes.Contains(this))
			Timeline.nodes.Add(this);

		// just call Leave() method
		Leave ();
	}

	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	void OnApplicationQuit()
	{		
		// the code is the same more or less
		OnDestroy();
	}
	
	/// <summary>
	/// The node has been deleted
	/// </summary>
	protected virtual void OnDestroy()
	{
		// remove itself from the list
		Timeline.nodes.Remove(this);
	}
}
