using UnityEngine;

/// <summary>
/// An object is visible in a straightforward way. Enables/Disables game sobject rendering, not status itself.
/// </summary>
public class Visible : TimedNode {
	/// <summary>
	/// Raises the create event.
	/// </summary>
	public override void Enter ()
	{
		// Only renderers are switched, not the GameObject's active state, so scripts on it keep
		// running.
		Scheduler.EnableRenderers(gameObject);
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
	public override void Leave ()
	{	
		Scheduler.DisableRenderers(gameObject);
	}
}
