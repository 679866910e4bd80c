// The engine's part and no more: builds a small scene from the scripts, sends it the engine's
// messages frame after frame, about 25 a second, and prints what the scene shows. With a time in
// seconds it previews that time as the editor does outside play mode.
using System;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading;
using UnityEngine;

static class Example
{
	/// <summary>
	/// The soundtrack's length in seconds.
	/// </summary>
	const float Length = 8;

	static T Node<T>(GameObject target, float start, float end) where T : TimedNode
	{
		T node = target.AddComponent<T>();
		node.start_seconds = start;
		node.end_seconds = end;
		return node;
	}

	static GameObject Renderers(string name, int count)
	{
		GameObject parent = new GameObject(name);
		for (int i = 0; i < count; i++)
		{
			GameObject child = new GameObject(name + " " + i);
			child.transform.parent = parent.transform;
			child.AddComponent<Renderer>();
		}
		return parent;
	}

	static void Main(string[] args)
	{
		GameObject music = new GameObject("Music");
		AudioSource audio = music.AddComponent<MusicShotTimer>().GetComponent<AudioSource>();

		Material material = new Material();
		GameObject camera1 = new GameObject("Camera 1");
		Shot shot1 = Node<Shot>(camera1, 0, Length / 2);
		ImageEffect effect = camera1.AddComponent<ImageEffect>();
		Type attribute = typeof(ImageEffect).GetNestedType("FloatAttribute", BindingFlags.NonPublic);
		object gamma = Activator.CreateInstance(attribute);
		attribute.GetField("name").SetValue(gamma, "_Gamma");
		attribute.GetField("value").SetValue(gamma, 2.2f);
		Array properties = Array.CreateInstance(attribute, 1);
		properties.SetValue(gamma, 0);
		typeof(ImageEffect).GetField("fproperties", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(effect, properties);
		typeof(ImageEffect).GetField("mtl", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(effect, material);
		FadeGammaShaderAnimation fade = Node<FadeGammaShaderAnimation>(camera1, 0, Length / 2);
		fade.destination = material;
		fade.keys = new[] { new FadeGammaShaderAnimation.FloatKey { time = 0.5f, value = 1 }, new FadeGammaShaderAnimation.FloatKey { time = 0, value = 0 } };

		GameObject camera2 = new GameObject("Camera 2");
		Node<Shot>(camera2, Length / 2, Length);

		GameObject animated = Renderers("Animated", 2);
		Node<Active>(animated, 1, 6);
		SimpleAnimation animation = Node<SimpleAnimation>(animated, 1, 6);
		animation.keys = new[]
		{
			new SimpleAnimation.Transform { time = 1, translation = new Vector3(4, 2, 0), rotation = new Vector3(0, 180, 0), scale = new Vector3(2, 2, 2) },
			new SimpleAnimation.Transform { time = 0 }
		};
		GameObject visible = Renderers("Visible", 1);
		Node<Visible>(visible, 2, 7);
		GameObject crowd = Renderers("Crowd", 30);
		Node<ActiveQueued>(crowd, 3, 6);

		GameObject[] scene = { camera1, camera2, animated, visible, crowd, music };
		RenderTexture frame = new RenderTexture();
		RenderTexture screen = new RenderTexture();
		if (args.Length > 0)
		{
			Application.isPlaying = false;
			audio.time = float.Parse(args[0], CultureInfo.InvariantCulture);
		}
		foreach (GameObject o in scene)
			o.SendMessage("Awake");

		Stopwatch clock = Stopwatch.StartNew();
		string printed = null;
		for (int n = 0; !Application.quitRequested; n++)
		{
			bool escape = false;
			while (!Console.IsInputRedirected && Console.KeyAvailable)
				escape |= Console.ReadKey(true).Key == ConsoleKey.Escape;
			Input.SetKey(KeyCode.Escape, escape);
			if (audio.isPlaying)
				audio.time = (float)clock.Elapsed.TotalSeconds;
			if (audio.time >= Length)
				audio.Stop();
			music.SendMessage("LateUpdate");
			if (shot1.camera.enabled)
				camera1.SendMessage("OnRenderImage", frame, screen);

			if (!Application.isPlaying && n < 2)
				continue;
			string states = State(animated) + "  " + State(visible) + "  " + State(crowd);
			if (n % 5 == 0 || states != printed)
			{
				printed = states;
				Console.WriteLine("{0:F2}s  {1} on  _Mult {2:F2}  last blit: {3}", audio.time, shot1.camera.enabled ? camera1.name : camera2.name, material.GetFloat("_Mult"),
					screen.drawnWith == null ? "none" : string.Join(" ", screen.drawnFloats.Select(p => p.Key + " " + p.Value.ToString("F2"))));
				Console.WriteLine("  {0}\n  Animated at {1}, turned {2}, scaled {3}", states, animated.transform.localPosition, animated.transform.localRotation, animated.transform.localScale);
			}
			if (!Application.isPlaying)
			{
				Console.WriteLine("preview: music playing {0}, quit asked {1}", audio.isPlaying, Application.quitRequested);
				return;
			}
			Thread.Sleep(40);
		}

		foreach (GameObject o in scene)
			o.SendMessage("OnApplicationQuit");
		Console.WriteLine("quit: {0}; the Timeline holds {1} nodes", audio.isPlaying ? "Escape" : "the music ended", Timeline.nodes.Count);
	}

	/// <summary>
	/// How many of the hierarchy's objects are active and how many of its renderers are on.
	/// </summary>
	static string State(GameObject root)
	{
		Transform[] objects = root.GetComponentsInChildren<Transform>(true);
		Renderer[] renderers = root.GetComponentsInChildren<Renderer>(true);
		return string.Format("{0}: active {1}/{2}, renderers {3}/{4}", root.name, objects.Count(t => t.gameObject.activeSelf), objects.Length, renderers.Count(r => r.enabled), renderers.Length);
	}
}
