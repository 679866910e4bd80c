// Stand-in for the Unity engine, not the engine: there is no renderer, and nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// Holds a shader's float properties by name.
	/// </summary>
	public class Material : Object
	{
		internal readonly Dictionary<string, float> floats = new Dictionary<string, float>();

		public void SetFloat(string name, float value)
		{
			floats[name] = value;
		}

		public float GetFloat(string name)
		{
			float value;
			floats.TryGetValue(name, out value);
			return value;
		}
	}

	/// <summary>
	/// Has no pixels: records what was last drawn into it, through which material, with that
	/// material's float values as they stood then.
	/// </summary>
	public class RenderTexture : Object
	{
		public RenderTexture drawnFrom;
		public Material drawnWith;
		public Dictionary<string, float> drawnFloats;
	}

	public static class Graphics
	{
		public static void Blit(RenderTexture source, RenderTexture dest, Material mat)
		{
			dest.drawnFrom = source;
			dest.drawnWith = mat;
			dest.drawnFloats = new Dictionary<string, float>(mat.floats);
		}
	}
}
