/*
 * Queues this object, its children and their renderers on when its window starts, off when it
 * ends.
 */
using UnityEngine;

public class Active : TimedNode {
	public override void Enter()
	{
		Scheduler.Activate(transform);
		Scheduler.EnableRenderers(gameObject);
	}
	
	public override void Apply(float time)
	{

	}
	
	public override void Leave()
	{
		Scheduler.Deactivate(transform);
		Scheduler.DisableRenderers(gameObject);
	}
}
