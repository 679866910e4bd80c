using System.Collections.Generic;

/// <summary>
/// Timeline. Singleton.
/// </summary>
public static class Timeline {
	/// <summary>
	/// The nodes list.
	/// </summary>
	public static List<TimedNode> nodes = new List<TimedNode>();
	
	/// <summary>
	/// Applying nodes.
	/// </summary>
	public static void Update (float time)
	{
		// pass all nodes
		for (int i = 0; i < nodes.Count; i++)
		{
			// if in band [begin; end]
			if (time >= nodes[i].start_seconds && time < nodes[i].end_seconds)
			{
				// if node is inactive, enter it
				if (!nodes[i].isActive)
					nodes[i].Enter();
				
				// active now
				nodes[i].isActive = true;
								
				// apply current status
				nodes[i].Apply(time);
			}
		// if node is deactivated
			else if (nodes[i].isActive)
			{
				// Cleared before Leave, so a Leave that touches the timeline sees the node already
				// off.
				nodes[i].isActive = false;
				
				// leave it
				nodes[i].Leave();
			}
		}
	}
}
