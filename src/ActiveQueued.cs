/*
 * Queues this object and its children active during its window, leaving renderers untouched.
 */
using UnityEngine;

public class ActiveQueued : TimedNode {
	public override void Enter()
	{
		Scheduler.Activate(transform);
	}
	
	public override void Apply(float time)
	{
		
	}
	
	public override void Leave()
	{
		Scheduler.Deactivate(transform);
	}
}
