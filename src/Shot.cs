using UnityEngine;

/// <summary>
/// Shot.
/// </summary>
[RequireComponent (typeof (Camera))]
public class Shot : TimedNode
{	
	/// <summary>
	/// Raises the create event.
	/// </summary>
	public override void Enter ()
	{
		// Camera switches directly, without the Scheduler, so the cut is exact to the frame.
		camera.enabled = true;
	}
	
	/// <summary>
	/// Refresh the Timed node.
	/// </summary>
	/// <param name="time">Time in seconds.</param>
	public override void Apply (float time)
	{
	}
	
	/// <summary>
	/// Raises the destroy event.
	/// </summary>
	public override void Leave()
	{
		camera.enabled = false;
	}
}
