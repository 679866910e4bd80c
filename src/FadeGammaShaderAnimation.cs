using UnityEngine;
using System;

[ExecuteInEditMode]
public class FadeGammaShaderAnimation : TimedNode {	
	public bool timeAsParameter = true;
	
	// target shader material
	[SerializeField]
	public Material destination;
	
	[System.Serializable]
	public class FloatKey
	{
		public float value;
		public float time;
	}

	[SerializeField]
	public FloatKey[] keys = new FloatKey[0];
	
	/// <summary>
	/// Keys must be in time order for the segment search in Apply, so they are sorted once on load.
	/// </summary>
	public void Awake()
	{
		// sort keys by time
		Array.Sort(keys, delegate(FloatKey x, FloatKey y) {
			return x.time.CompareTo(y.time);
		});
	}
	
	public override void Enter()
	{
		// no animation?
		if (keys.Length == 0)
			return;
		
		// set beginning of this fading
		destination.SetFloat("_Mult", keys[0].value);
	}
	
	/// <summary>
	/// Apply the specified time.
	/// </summary>
	/// <param name="time">Time.</param>
	public override void Apply(float time)
	{
		// convert from in seconds to normalized time
		if (timeAsParameter)
		{
			// Maps the node's window to 0..1, e.g. time 12 in a 10..20 window gives 0.2; key times
			// are then fractions.
			time = (time - start_seconds) / ( end_seconds - start_seconds );
		}
		
		// no animation?
		if (keys.Length == 0)
			return;
		
		// time is out of range? return the first key
		if (time < keys[0].time)
		{
			destination.SetFloat("_Mult", keys[0].value);
			return;
		}
		
		// look for key here
		for (int i = 1; i < keys.Length; i++)
		{
			// still no proper key
			if (keys[i].time < time)
				continue;
		
			// interpolate between current and previous
			float a = time - keys[i-1].time;
			float range = keys[i].time - keys[i-1].time;
			// Two keys with the same time give range 0 and a non-finite norm.
			float norm = a / range;
			
			float value = (keys[i].value - keys[i-1].value) * norm + keys[i-1].value;
			destination.SetFloat("_Mult", value);
			
			// out of loop
			return;
		}
		
		// out of range? return last key
		destination.SetFloat("_Mult", keys[keys.Length-1].value);
	}
	
	public override void Leave()
	{
		// no animation?
		if (keys.Length == 0)
			return;
		
		// correct last key
		// Pins the final value so the fade stays at its last key after the window ends.
		destination.SetFloat("_Mult", keys[keys.Length-1].value);
	}
}
