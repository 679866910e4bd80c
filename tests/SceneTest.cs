using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// Timeline, Scheduler and the engine's list of objects are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Builds a scene as the engine's loader does and runs it through MusicShotTimer. Dispose hides
/// the test's nodes from the hierarchy, which MusicShotTimer skips, and drains the Scheduler.
/// </summary>
public abstract class SceneTest : IDisposable
{
	protected MusicShotTimer timer;

	protected static T Node<T>(float start, float end) where T : TimedNode
	{
		T node = new GameObject(typeof(T).Name).AddComponent<T>();
		node.start_seconds = start;
		node.end_seconds = end;
		return node;
	}

	protected static Renderer Child(GameObject parent)
	{
		GameObject child = new GameObject("child");
		child.transform.parent = parent.transform;
		return child.AddComponent<Renderer>();
	}

	protected static SimpleAnimation.Transform Key(float time, float x, float yaw, float scale)
	{
		return new SimpleAnimation.Transform { time = time, translation = new Vector3(x, 0, 0), rotation = new Vector3(0, yaw, 0), scale = new Vector3(scale, scale, scale) };
	}

	/// <summary>
	/// Sets the private serialized fields as the engine's loader does.
	/// </summary>
	protected static ImageEffect Effect(Material mtl, string name, float value)
	{
		ImageEffect effect = new GameObject("Camera").AddComponent<ImageEffect>();
		Type attribute = typeof(ImageEffect).GetNestedType("FloatAttribute", BindingFlags.NonPublic);
		object property = Activator.CreateInstance(attribute);
		attribute.GetField("name").SetValue(property, name);
		attribute.GetField("value").SetValue(property, value);
		Array properties = Array.CreateInstance(attribute, 1);
		properties.SetValue(property, 0);
		typeof(ImageEffect).GetField("fproperties", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(effect, properties);
		typeof(ImageEffect).GetField("mtl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(effect, mtl);
		return effect;
	}

	/// <summary>
	/// Awake as the engine sends it: to the nodes first, MusicShotTimer's last.
	/// </summary>
	protected void Awake(params TimedNode[] nodes)
	{
		foreach (TimedNode node in nodes)
			node.gameObject.SendMessage("Awake");
		timer = new GameObject("Music").AddComponent<MusicShotTimer>();
		timer.gameObject.SendMessage("Awake");
	}

	/// <summary>
	/// One frame at the music's position.
	/// </summary>
	protected void Play(float time)
	{
		timer.GetComponent<AudioSource>().time = time;
		timer.gameObject.SendMessage("LateUpdate");
	}

	public void Dispose()
	{
		foreach (UnityEngine.Object o in Resources.FindObjectsOfTypeAll(typeof(TimedNode)))
			o.hideFlags = HideFlags.HideInHierarchy;
		Timeline.nodes.Clear();
		for (int i = 0; i < 10; i++)
			Scheduler.Update();
		Application.isPlaying = true;
		Application.quitRequested = false;
		Input.SetKey(KeyCode.Escape, false);
		Screen.showCursor = true;
	}
}

/// <summary>
/// Logs what the Timeline calls.
/// </summary>
public class Probe : TimedNode
{
	public List<string> log = new List<string>();

	public override void Enter()
	{
		log.Add("Enter");
	}

	public override void Apply(float time)
	{
		log.Add("Apply " + time);
	}

	public override void Leave()
	{
		log.Add("Leave " + isActive);
	}
}
