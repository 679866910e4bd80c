using UnityEngine;
using System;

/// <summary>
/// Keyframes local position, rotation and scale over the node's window; key times are fractions
/// 0..1 of the window, or seconds when timeAsParameter is false.
/// </summary>
public class SimpleAnimation : TimedNode {	
	public bool timeAsParameter = true;
	
	[System.Serializable]
	public class Transform
	{
		public float time;
		public Vector3 translation;
		public Vector3 rotation;
		public Vector3 scale = Vector3.one;
	}

	[SerializeField]
	public Transform[] keys = new Transform[0];
	
	/// <summary>
	/// Sorted once so Apply can find the first key not earlier than the current time.
	/// </summary>
	public void Awake()
	{
		// sort keys by time
		Array.Sort(keys, delegate(Transform x, Transform y) {
			return x.time.CompareTo(y.time);
		});
	}
	
	public override void Enter()
	{
	}
	
	/// <summary>
	/// Apply the specified time.
	/// </summary>
	/// <param name="time">Time.</param>
	public override void Apply(float time)
	{
		// convert from in seconds to normalized time
		if (timeAsParameter)
			time = (time - start_seconds) / ( end_seconds - start_seconds );
		
		// no animation?
		if (keys.Length == 0)
			return;
		
		// time is out of range? return the first key
		if (time < keys[0].time)
		{
			transform.localPosition = keys[0].translation;
			transform.localRotation = Quaternion.Euler(keys[0].rotation);
			transform.localScale = keys[0].scale;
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
			// Equal key times make range zero and norm non-finite.
			float norm = a / range;
			transform.localPosition = Vector3.Lerp(keys[i-1].translation, keys[i].translation, norm);
			// Euler angles are converted per key and slerped, so rotation takes the shortest path
			// rather than the raw angle difference.
			transform.localRotation = Quaternion.Slerp(Quaternion.Euler(keys[i-1].rotation), Quaternion.Euler(keys[i].rotation), norm);
			transform.localScale = Vector3.Lerp(keys[i-1].scale, keys[i].scale, norm);
			
			// out of loop
			return;
		}
		
		// out of range? return last key
		{
			transform.localPosition = keys[keys.Length-1].translation;
			transform.localRotation = Quaternion.Euler(keys[keys.Length-1].rotation);
			transform.localScale = keys[keys.Length-1].scale;		
		}
	}
	
	/// <summary>
	/// The transform keeps whatever pose was applied last.
	/// </summary>
	public override void Leave()
	{
	}
}
