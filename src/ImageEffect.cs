using UnityEngine;

/// <summary>
/// Image effect.
/// </summary>
[ExecuteInEditMode]
public class ImageEffect : MonoBehaviour
{
	/// <summary>
	/// Material used by Blit; every listed float property is pushed onto it each frame before
	/// drawing.
	/// </summary>
	[SerializeField]
	private Material mtl;
	
	[System.Serializable]
	private class FloatAttribute
	{
		public string name;
		public float value;
	}
	
	[SerializeField]
	private FloatAttribute[] fproperties = new FloatAttribute[0];
	
	/// <summary>
	/// Raises the render image event.
	/// </summary>
	/// <param name="src">Source.</param>
	/// <param name="dst">Destination.</param>
	private void OnRenderImage(RenderTexture src, RenderTexture dst)
	{
		// Values are re-set every frame, so edits in the inspector show up immediately, also in
		// edit mode.
		foreach(FloatAttribute attr in fproperties)
		{
			mtl.SetFloat(attr.name, attr.value);
		}
		Graphics.Blit(src, dst, mtl);
	}
}
