// Stand-in for the Unity engine, not the engine: the host sets and reads what the engine would.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Application
	{
		/// <summary>
		/// False stands for the editor outside play mode.
		/// </summary>
		public static bool isPlaying { get; set; } = true;

		/// <summary>
		/// Set by Quit in play mode; the host ends after the frame.
		/// </summary>
		public static bool quitRequested { get; set; }

		/// <summary>
		/// Ignored outside play mode, as in the editor.
		/// </summary>
		public static void Quit()
		{
			if (isPlaying)
				quitRequested = true;
		}
	}

	public static class Screen
	{
		public static bool showCursor { get; set; } = true;
	}

	public enum KeyCode
	{
		None = 0,
		Escape = 27
	}

	public static class Input
	{
		static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();

		public static bool GetKey(KeyCode key)
		{
			return held.Contains(key);
		}

		/// <summary>
		/// Holds the key down, or lets it go.
		/// </summary>
		public static void SetKey(KeyCode key, bool down)
		{
			if (down)
				held.Add(key);
			else
				held.Remove(key);
		}
	}
}
