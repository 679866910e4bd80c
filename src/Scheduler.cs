using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A singleton that can manage components and renderers on a rolling basis.
/// </summary>
public static class Scheduler {
	/// <summary>
	/// At most this many GameObjects change active state per Update, in each direction, to spread
	/// the cost over frames.
	/// </summary>
	const int MAX_ACTIVATE_CHUNK = 20;
	
	static List<GameObject> activate = new List<GameObject>();
	static List<GameObject> deactivate = new List<GameObject>();
	
	static List<Behaviour> enable = new List<Behaviour>();
	static List<Behaviour> disable = new List<Behaviour>();
	
	static List<Renderer> enableRenderers = new List<Renderer>();
	static List<Renderer> disableRenderers = new List<Renderer>();

	/// <summary>
	/// Enable the specified component.
	/// </summary>
	/// <param name="component">Component.</param>
	public static void Enable(Behaviour component)
	{
		enable.Add(component);
	}
	
	/// <summary>
	/// Disable the specified component.
	/// </summary>
	/// <param name="component">Component.</param>
	public static void Disable(Behaviour component)
	{
		disable.Add (component);
	}
	
	/// <summary>
	/// Enables game object rendering in a next update loop.
	/// </summary>
	/// <param name="target">Target.</param>
	public static void EnableRenderers(GameObject target, bool recursive = true)
	{
		if (recursive == false)
		{
			Renderer r = target.GetComponent<Renderer>();
			if (r)
				enableRenderers.Add (r);
		}
		else
			foreach(Renderer r in target.GetComponentsInChildren<Renderer>(true))
				enableRenderers.Add (r);
	}
	
	/// <summary>
	/// Disables game object rendering in a next update loop.
	/// </summary>
	/// <param name="target">Target.</param>
	public static void DisableRenderers(GameObject target, bool recursive = true)
	{
		if (recursive == false)
		{
			Renderer r = target.GetComponent<Renderer>();
			if (r)
				disableRenderers.Add (r);
		}
		else
			foreach(Renderer r in target.GetComponentsInChildren<Renderer>(true))
				disableRenderers.Add (r);
	}
	
	/// <summary>
	/// Activates the target and select whether the target children. Works in next update loop
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="recursive">If set to <c>true</c> recursive.</param>
	public static void Activate(Transform target, bool recursive = true)
	{
		// Drops the object's leftover deactivations, which would run after this and switch it off.
		deactivate.RemoveAll(o => o == target.gameObject);
		if (recursive == false)
			activate.Add(target.gameObject);
		else
		{
			// Children are queued before their parent, so with the chunk limit a deep tree turns
			// on bottom-up over several frames.
			foreach(Transform child in target)
				Activate(child, recursive);
			activate.Add(target.gameObject);
		}
	}
	
	/// <summary>
	/// Deactivate the target and optionally target children. Works in next update loop.
	/// </summary>
	/// <param name="target">Target.</param>
	/// <param name="recursive">If set to <c>true</c> recursive.</param>
	public static void Deactivate(Transform target, bool recursive = true)
	{
		if (recursive == false)
			deactivate.Add(target.gameObject);
		else
		{
			foreach(Transform child in target)
				Deactivate(child, recursive);
			deactivate.Add(target.gameObject);
		}
	}
	
	/// <summary>
	/// Refreash the scheduler. Done in a LateUpdate().
	/// </summary>
	public static void Update()
	{
		// apply activation
		int max = activate.Count;
		// Leftover activations stay queued in order for the next call.
		if (max > MAX_ACTIVATE_CHUNK)
			max = MAX_ACTIVATE_CHUNK;
		for (int i = 0; i < max; i++)
			activate[i].SetActive(true);
		activate.RemoveRange(0, max);
			
		// apply refresh
		for (int i = 0; i < enable.Count; i++)
			enable[i].enabled = true;
		// Component and renderer switches have no limit and are all applied in one call.
		enable.Clear();
		
		// apply refresh in renderers
		for (int i = 0; i < enableRenderers.Count; i++)
			enableRenderers[i].enabled = true;
		enableRenderers.Clear();
		
		// apply deactivation
		max = deactivate.Count;
		// Deactivation runs after activation, so an object activated, then deactivated ends up inactive.
		if (max > MAX_ACTIVATE_CHUNK)
			max = MAX_ACTIVATE_CHUNK;
		for (int i = 0; i < max; i++)
			deactivate[i].SetActive(false);
		deactivate.RemoveRange(0, max);
		
		// apply refresh
		for (int i = 0; i < disable.Count; i++)
			disable[i].enabled = false;
		disable.Clear();
		
		// apply refresh in renderers
		for (int i = 0; i < disableRenderers.Count; i++)
			disableRenderers[i].enabled = false;
		disableRenderers.Clear();
	}
}
